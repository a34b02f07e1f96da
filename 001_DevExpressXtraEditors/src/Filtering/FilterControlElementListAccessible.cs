/*
 * Builds the accessibility tree for one filter-control node, which appears as an outline for
 * groups and as an outline item otherwise. Its children are an accessible for each visible
 * element, followed, for non-empty groups, by one nested list accessible per child node. The child
 * list is created lazily and rebuilt by OnChildrenCountChanged, which disposes the old objects and
 * recreates them from the control's current model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Accessibility;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data.Filtering.Helpers;
namespace DevExpress.XtraEditors.Filtering {
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class FilterControlElementListAccessible : FilterControlNodeAccessibleBase {
        /// <summary>
        /// Created on first access through ChildrenList and replaced on every rebuild, when its
        /// items are also added to the base Children collection.
        /// </summary>
        private List<FilterControlNodeAccessibleBase> childrenList;
        public FilterControlElementListAccessible(Node node)
            : base(node)
        {
        }
        protected override AccessibleRole GetRole() {
            if(this.Node is GroupNode)
                return AccessibleRole.Outline;
            return AccessibleRole.OutlineItem;
        }
        protected override ChildrenInfo GetChildrenInfo() {
            return new ChildrenInfo(ChildType.SystemCustomAccessibleObjects, ChildrenList.Count);
        }
        /// <summary>
        /// A group node counts here only with exactly 3 elements in the visual criteria display
        /// style, or exactly 2 otherwise.
        /// </summary>
        bool IsGroupType() {
            if(this.FilterControl?.IsVisualFilterCriteriaDisplayStyle() ?? false) {
                return (this.Node is GroupNode && this.Node?.Elements?.Count == 3);
            }
            return (this.Node is GroupNode && this.Node?.Elements?.Count == 2);
        }
        bool IsNotEmptyGroup() {
            return (IsGroupType() && this.Node.GetChildren().Count > 0);
        }
        List<FilterControlNodeAccessibleBase> ChildrenList {
            get {
                if(childrenList == null) {
                    childrenList = CreateChildrenList();
                }
                return childrenList;
            }
        }
        internal void RebuildChildren()
        {
            OnChildrenCountChanged();
        }
        /// <summary>
        /// Returns an empty list when the model holds no label info for the node.
        /// </summary>
        List<FilterControlNodeAccessibleBase> CreateChildrenList() {
            List<FilterControlNodeAccessibleBase> result = new List<FilterControlNodeAccessibleBase>();
            FilterControlLabelInfo flivi = this.FilterControl.Model[this.Node];
            if(flivi == null)
                return result;
            if(flivi.ViewInfo is FilterElementsViewInfo) {
                FilterElementsViewInfo fiviinfo = flivi.ViewInfo as FilterElementsViewInfo;
                // i walks the view items while j walks the node's Elements. Space separators are
                // skipped, and separator words and aggregate operations become Word space elements
                // given their view position i. Every other item takes the next element until
                // Elements runs out.
                int j = 0;
                for(int i = 0; i < fiviinfo.Count; i++) {
                    FilterElementViewInfo felementviewinfo = fiviinfo[i] as FilterElementViewInfo;
                    if(felementviewinfo != null) {
                        if(felementviewinfo.ElementType != NodeElementType.SeparatorSpace) {
                            if(felementviewinfo.ElementType == NodeElementType.SeparatorWord || felementviewinfo.ElementType == NodeElementType.AggregateOperation)
                                result.Add(new FilterControlElementAccessible(this.Node, new SpaceNodeEditableElement(this.Node, ElementType.Word, felementviewinfo.TextElement.Text, i)));
                            else {
                                if(this.Node.Elements.Count > j)
                                    result.Add(new FilterControlElementAccessible(this.Node, this.Node.Elements[j++]));
                            }
                        }
                    }
                }
            }
            else {
                // Without element view info, each element is exposed in its stored order.
                foreach(NodeEditableElement item in this.Node.Elements) {
                    result.Add(new FilterControlElementAccessible(this.Node, item));
                }
            }
            // Child nodes follow the node's own elements, so the tree recurses through nested
            // groups.
            if(IsNotEmptyGroup()) {
                foreach(Node item in this.Node.GetChildren()) {
                    result.Add(new FilterControlElementListAccessible(item));
                }
            }
            return result;
        }
        protected override void OnChildrenCountChanged() {
            base.OnChildrenCountChanged();
            BaseAccessibleCollection acoll = this.Children;
            // Old children in both the base collection and the cached list are disposed before a
            // new list is built and registered.
            foreach(BaseAccessible acc in acoll.ToArray()) {
                acc.Dispose();
            }
            acoll.Clear();
            if(childrenList != null) {
                foreach(FilterControlNodeAccessibleBase accessibleBase in childrenList) {
                    accessibleBase.Dispose();
                }
            }
            childrenList = CreateChildrenList();
            foreach(FilterControlNodeAccessibleBase accessibleBase in childrenList) {
                acoll.Add(accessibleBase);
            }
        }
        public override Rectangle ClientBounds
        {
            get
            {
                if(this.FilterControl == null)
                    return Rectangle.Empty;
                // Bounds span the node's whole label, taken from its location and size in the
                // model.
                FilterControlLabelInfo flinfo = this.FilterControl.Model[this.Node];
                if(flinfo == null)
                    return Rectangle.Empty;
                return new Rectangle(flinfo.ClientLocation, flinfo.ClientSize);
            }
        }
        protected override string GetName()
        {
            return this.Node?.Text;
        }
    }
}

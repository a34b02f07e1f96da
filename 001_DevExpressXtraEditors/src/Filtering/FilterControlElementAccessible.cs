/*
 * Exposes one editable piece of a filter-control node, such as a property, operation, value, group
 * operator or fixed word, to accessibility clients and UI Automation. Role, state, name and bounds
 * all come from the element once EnsureElementAlive has confirmed it is usable. When the element's
 * index has gone negative, EnsureElementAlive re-resolves it from the control's root node through
 * a stored ElementPath. Bounds are found by matching the element against the node's label view
 * items, and the default action replays a left click there.
 */
using System;
using DevExpress.Accessibility;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.UIAutomation;
namespace DevExpress.XtraEditors.Filtering {
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class FilterControlElementAccessible : FilterControlNodeAccessibleBase, IExpandCollapseProvider {
        /// <summary>
        /// Last bounds matched for the element; returned when it cannot be matched to a view item,
        /// and Rectangle.Empty until the first match.
        /// </summary>
        private Rectangle cachedClientBounds = Rectangle.Empty;
        ElementPath elementPath;
        public FilterControlElementAccessible(Node node, NodeEditableElement elem)
            : base(node) {
            Element = elem;
            // A path is recorded only for a non-null element whose index is above zero, so
            // elements at index zero cannot be looked up again later.
            if(Element != null && Element.Index > 0) {
                this.elementPath = ElementPath.BuildElementPath(node, Element.Index);
            }
        }
        public NodeEditableElement Element {
            get;
            set;
        }
        public override object GetOwner() {
            return this.Element;
        }
        /// <summary>
        /// Returns false when disposed or without an element. An element with a negative index
        /// (other than a space element) is looked up again from the owning FilterControl's root
        /// node via the stored path, and on success both Element and Node are replaced so later
        /// calls use the current objects. Without a stored path, such an element is still reported
        /// alive.
        /// </summary>
        internal bool EnsureElementAlive() {
            if(IsDisposed || this.Element == null)
                return false;
            if(Element.Index < 0 && !IsDisposed && !(Element is SpaceNodeEditableElement) && elementPath != null) {
                NodeEditableElement elem = elementPath.GetElementByRoot((GetOwnerControl() as FilterControl).RootNode);
                if(elem != null) {
                    Element = elem;
                    Node = Element.Node;
                    return true;
                } else {
                    return false;
                }
            }
            return true;
        }
        protected override AccessibleRole GetRole() {
            if(!EnsureElementAlive())
                return AccessibleRole.None;
            switch(Element.ElementType) {
                case ElementType.Operation:
                case ElementType.Value:
                case ElementType.Property:
                case ElementType.AggregateProperty:
                case ElementType.Aggregate:
                    return AccessibleRole.ComboBox;
                case ElementType.Not:
                case ElementType.And:
                case ElementType.Or:
                    return AccessibleRole.PushButton;
                case ElementType.Word:
                    return AccessibleRole.Text;
                default:
                    return AccessibleRole.PushButton;
            }
        }
        protected override void DoDefaultAction() {
            if(Element is SpaceNodeEditableElement)
                return;
            if(!EnsureElementAlive())
                return;
            // Simulates a click one pixel inside the element's top-left corner, in this order:
            // pick the active label at that point, hot-track the matching view item, raise a left
            // mouse-down, then raise the element click.
            int x = this.ClientBounds.Left + 1, y = this.ClientBounds.Top + 1;
            this.FilterControl.SetActiveLabelInfo(x, y);
            FilterControlLabelInfo info = this.FilterControl.Model[this.Element.Node];
            if (info != null) {
                this.FilterControl.HotTrackLabelInfoViewInfo.ActiveItem = info.ViewInfo[this.GetRealIndex(info, this.Element)];
                this.FilterControl.SetMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                this.FilterControl.OnElementClick(this.Element);
            }
        }
        /// <summary>
        /// Maps the element's logical Index to its position among the label's view items;
        /// separators and items whose text is a single space cost no index, because index++ cancels
        /// the index-- below. Example: Index 1 over [property, space separator, operation]: item 0
        /// drops index to 0, the separator keeps it at 0, and the operation either matches its tag
        /// and returns 2 or drops index to -1, which ends the loop and returns 2. Returns -1 if the
        /// items run out first.
        /// </summary>
        int GetRealIndex(FilterControlLabelInfo flivi, NodeEditableElement element) {
            int index = element.Index;
            int realindex = 0;
            while(index >= 0) {
                if(flivi.ViewInfo.Count <= realindex)
                    return -1;
                FilterLabelInfoTextViewInfo linfo = (FilterLabelInfoTextViewInfo)flivi.ViewInfo[realindex];
                if(linfo?.InfoText?.Tag == element) {
                    return realindex;
                }
                bool sseparator = false;
                if(linfo is FilterElementViewInfo) {
                    FilterElementViewInfo felementinfo = linfo as FilterElementViewInfo;
                    sseparator = (felementinfo.ElementType == NodeElementType.SeparatorSpace 
                        || felementinfo.ElementType == NodeElementType.SeparatorWord 
                        || felementinfo.ElementType == NodeElementType.SeparatorDot);
                }
                // An item of exactly the base text view-info type, not a subclass, also counts as
                // a separator.
                if(linfo.GetType() == typeof(FilterLabelInfoTextViewInfo))
                    sseparator = true;
                if(linfo.TextElement.Text == " " || sseparator)
                    index++;
                realindex++;
                index--;
            }
            return realindex - 1;
        }
        public override Rectangle ClientBounds {
            get {
                if (!EnsureElementAlive())
                    return Rectangle.Empty;
                FilterControlLabelInfo flivi = (this.FilterControl.Model[this.Element.Node]);
                if (flivi == null)
                    return Rectangle.Empty;
                // Space elements already carry their view position; other elements are located by
                // GetRealIndex.
                int index = (Element is SpaceNodeEditableElement) ? ((SpaceNodeEditableElement)Element).RealIndex : GetRealIndex(flivi, this.Element);
                if (index >= 0) {
                    DevExpress.Utils.Frames.LabelInfoTextViewInfoBase info = flivi.ViewInfo[index];
                    FilterLabelInfoTextViewInfo linfo = info as FilterLabelInfoTextViewInfo;
                    this.cachedClientBounds = linfo.ItemBounds;
                    return linfo.ItemBounds;
                }
                return this.cachedClientBounds;
            }
        }
        protected override string GetDefaultAction() {
            return GetName();
        }
        protected override AccessibleStates GetState() {
            if(!EnsureElementAlive())
                return AccessibleStates.None;
            // Or and Not report only Default. Every other element is selectable and focusable, is
            // focused when it matches the control's focus node and element index, and is read-only
            // if it is a space element.
            if(Element.ElementType == ElementType.Or || Element.ElementType == ElementType.Not) {
                return AccessibleStates.Default;
            } else {
                AccessibleStates res = AccessibleStates.Selectable | AccessibleStates.Focusable;
                if(this.FilterControl.FocusInfo.Node == this.Node && Element.Index == this.FilterControl.FocusInfo.ElementIndex)
                    res |= AccessibleStates.Focused;
                if(Element is SpaceNodeEditableElement)
                    res |= AccessibleStates.ReadOnly;
                return res;
            }
        }
        protected override object GetPatternProvider(AutomationPattern pattern) {
            // Only combo-box roles (property, operation, value and aggregate elements) expose
            // ExpandCollapse.
            if(pattern == AutomationPattern.ExpandCollapse && GetRole() == AccessibleRole.ComboBox) {
                return this;
            }
            return base.GetPatternProvider(pattern);
        }
        #region IExpandCollapseProvider
        void IExpandCollapseProvider.Expand() {
            DoDefaultAction();
        }
        void IExpandCollapseProvider.Collapse() {
            this.FilterControl.CloseDropDown();
        }
        /// <summary>
        /// Reports Expanded whenever the FilterControl has any active editor, not only one opened
        /// for this element.
        /// </summary>
        ExpandCollapseState IExpandCollapseProvider.ExpandCollapseState {
            get {
                if(FilterControl?.ActiveEditor == null)
                    return ExpandCollapseState.Collapsed;
                return ExpandCollapseState.Expanded;
            }
        }
        #endregion
        protected override string GetName() {
            if(!EnsureElementAlive())
                return "";
            // The markers "@-" and "@+" get the readable names Remove and Add.
            switch(this.Element.Text) {
                case "@-" : return "Remove";
                case "@+" : return "Add";
                default: return Element.Text;
            }
        }
    }
}

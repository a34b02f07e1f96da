/*
 * Exposes the filter control and its node tree to accessibility clients. FilterControlAccessible
 * is the control-level object and adds a child built over the filter's root node. It answers hit
 * tests by walking the node accessibles, rebuilding each node's children through GetNewChildren
 * along the way, and returns the deepest node whose client bounds contain the point. The walk
 * keeps its best match in the shared found and level fields, so these are reset before each
 * top-level child is searched.
 */
using DevExpress.Accessibility;
using DevExpress.XtraEditors.Filtering;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Filtering {
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class FilterControlNodeAccessibleBase : BaseAccessible {
        public FilterControlNodeAccessibleBase(Node node) : base() {
            this.Node = node;
        }
        public override object GetOwner() {
            return Node;
        }
        public Node Node { get; set; }
        public FilterControl FilterControl { get { return GetOwnerControl() as FilterControl; } }

        /// <summary>
        /// Throws away the current child accessibles and builds them again, so the children follow
        /// the node's present state rather than a cached one.
        /// </summary>
        protected override void OnChildrenCountChanged() {
            DestroyChildren();
            CreateCollection();
        }
        /// <summary>
        /// Forces a rebuild before reading, so each call returns fresh objects; children not of
        /// this base type are filtered out.
        /// </summary>
        public List<FilterControlNodeAccessibleBase> GetNewChildren() {
            OnChildrenCountChanged();
            return this.Children.OfType<FilterControlNodeAccessibleBase>().ToList();
        }

        /// <summary>
        /// Stops a second dispose from reaching the base class.
        /// </summary>
        public override void Dispose() {
            if(!IsDisposed) base.Dispose();
        }
    }
    public class SpaceNodeEditableElement : NodeEditableElement {
        public SpaceNodeEditableElement(Node node, ElementType elementType, string text, int realIndex) : base(node, elementType, text) {
            this.RealIndex = realIndex;
        }
        public int RealIndex { get; set; }
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class FilterControlAccessible : BaseControlAccessible {
        public FilterControlAccessible(System.Windows.Forms.Control control) : base(control) { }

        public FilterControl FilterControl { get { return (GetOwnerControl() as FilterControl); } }

        protected override AccessibleRole GetRole() {
            return AccessibleRole.Outline;
        }
        protected override AccessibleStates GetState() {
            AccessibleStates states = AccessibleStates.Focusable | AccessibleStates.Selectable;
            if(this.FilterControl != null && this.FilterControl.Focused) {
                states |= AccessibleStates.Focused;
            }
            return states;
        }
        internal ElementPath delayedFocusPath;

        FilterControlNodeAccessibleBase found;
        int level;
        /// <summary>
        /// Keeps a candidate only if it is strictly deeper than the current best, so among matches
        /// at the same depth the first one reached wins.
        /// </summary>
        void SetFound(FilterControlNodeAccessibleBase node, int _level) {
            if(_level > level) {
                level = _level;
                found = node;
            }
        }

        /// <summary>
        /// Depth-first: children are searched before the node itself, each one level deeper than
        /// its parent, and any node whose bounds hold the point is offered to SetFound. Example: a
        /// point inside a depth-2 child that also lies in its depth-1 parent ends with the child,
        /// since 2 beats 1.
        /// </summary>
        void DoRecursive(FilterControlNodeAccessibleBase node, int x, int y, int _level) {
            foreach(FilterControlNodeAccessibleBase item in node.GetNewChildren()) {
                DoRecursive(item, x, y, _level + 1);

                if(item.ClientBounds.Contains(x, y)) {
                    SetFound(item, _level);
                }
            }
            if(node.ClientBounds.Contains(x, y)) {
                SetFound(node, _level);
            }
        }
        /// <summary>
        /// Converts the screen point to client coordinates first, because all ClientBounds checks
        /// are in client space. The first top-level child that yields a match ends the loop;
        /// otherwise the control itself is returned if it holds the point, else null.
        /// </summary>
        public override BaseAccessible GetBaseAccessible(int x, int y, bool recursive) {
            Point pt = PointToClient(new Point(x, y));
            x = pt.X;
            y = pt.Y;

            foreach(FilterControlNodeAccessibleBase item in this.Children) {
                // Starting level at -1 lets a match at depth 0 be accepted.
                found = null;
                level = -1;
                DoRecursive(item, x, y, 0);
                if(found != null) return found;

                if(item.ClientBounds.Contains(x, y))
                    return item;
            }
            if(ClientBounds.Contains(x, y))
                return this;
            return null;
        }
        /// <summary>
        /// Empty when no FilterControl owns this object, and an empty rectangle contains no point,
        /// so hit tests on it fail.
        /// </summary>
        public override Rectangle ClientBounds {
            get { return this.FilterControl != null ? this.FilterControl.ClientRectangle : Rectangle.Empty; }
        }

        protected override string GetName() {
            return "Filter control";
        }

        protected override ChildrenInfo GetChildrenInfo() {
            return new ChildrenInfo("Node", 1);
        }
        /// <summary>
        /// After the base rebuild, adds the accessible for the filter's root node, which is where
        /// hit testing starts.
        /// </summary>
        protected override void OnChildrenCountChanged() {
            base.OnChildrenCountChanged();
            this.Children.Add(new FilterControlElementListAccessible(FilterControl.RootNode));
        }
    }
}

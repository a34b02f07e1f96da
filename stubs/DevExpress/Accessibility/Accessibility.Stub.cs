// Stand-in for the editor suite's accessibility layer (DevExpress.Accessibility and
// DevExpress.UIAutomation) that the library's filter-control accessibles build on: an accessible
// with a parent, a child collection rebuilt through OnChildrenCountChanged, the owner control
// found through the parents, and its name, role, state and default action read through public
// properties. Nothing is published to an accessibility client here.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.UIAutomation;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.UIAutomation {
    public enum ExpandCollapseState { Collapsed, Expanded, PartiallyExpanded, LeafNode }
    public partial class AutomationPattern {
        public static readonly AutomationPattern ExpandCollapse = new AutomationPattern();
    }
    public partial interface IExpandCollapseProvider {
        void Expand();
        void Collapse();
        ExpandCollapseState ExpandCollapseState { get; }
    }
}

namespace DevExpress.Accessibility {
    public enum ChildType { Accessible, SystemCustomAccessibleObjects }

    public partial class ChildrenInfo {
        public ChildrenInfo(string name, int count) { Name = name; Count = count; }
        public ChildrenInfo(ChildType type, int count) { Type = type; Count = count; }
        public string Name { get; }
        public ChildType Type { get; }
        public int Count { get; }
    }

    /// <summary>The children of an accessible; each child added gets that accessible as its parent.</summary>
    public partial class BaseAccessibleCollection : Collection<BaseAccessible> {
        readonly BaseAccessible owner;
        public BaseAccessibleCollection(BaseAccessible owner) { this.owner = owner; }
        protected override void InsertItem(int index, BaseAccessible item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    public partial class BaseAccessible : IDisposable {
        BaseAccessibleCollection children;
        public BaseAccessible Parent { get; internal set; }
        public bool IsDisposed { get; private set; }
        public virtual object GetOwner() { return null; }
        public virtual Control GetOwnerControl() { return Parent?.GetOwnerControl(); }
        /// <summary>The children, built by OnChildrenCountChanged on first read.</summary>
        public BaseAccessibleCollection Children {
            get {
                if(children == null) OnChildrenCountChanged();
                if(children == null) CreateCollection();
                return children;
            }
        }
        protected void CreateCollection() { children = new BaseAccessibleCollection(this); }
        protected void DestroyChildren() {
            BaseAccessible[] old = children?.ToArray();
            children = null;
            if(old != null) foreach(BaseAccessible child in old) child.Dispose();
        }
        protected virtual void OnChildrenCountChanged() { DestroyChildren(); CreateCollection(); }
        protected virtual ChildrenInfo GetChildrenInfo() { return null; }
        public virtual void Dispose() { IsDisposed = true; DestroyChildren(); }

        public string Name { get { return GetName(); } }
        public AccessibleRole Role { get { return GetRole(); } }
        public AccessibleStates State { get { return GetState(); } }
        public object GetPattern(AutomationPattern pattern) { return GetPatternProvider(pattern); }
        protected virtual string GetName() { return null; }
        protected virtual AccessibleRole GetRole() { return AccessibleRole.Default; }
        protected virtual AccessibleStates GetState() { return AccessibleStates.None; }
        protected virtual string GetDefaultAction() { return null; }
        protected virtual void DoDefaultAction() { }
        protected virtual object GetPatternProvider(AutomationPattern pattern) { return null; }

        public virtual Rectangle ClientBounds { get { return Rectangle.Empty; } }
        protected Point PointToClient(Point point) { return GetOwnerControl()?.PointToClient(point) ?? point; }
        public virtual BaseAccessible GetBaseAccessible(int x, int y, bool recursive) { return null; }
    }

    public partial class BaseControlAccessible : BaseAccessible {
        readonly Control control;
        public BaseControlAccessible(Control control) { this.control = control; }
        public override Control GetOwnerControl() { return control; }
    }

    public partial class RadioGroupAccessible : BaseAccessible { }

    public partial class LookUpEditAccessible : BaseAccessible {
        public LookUpEditAccessible(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
    }
}

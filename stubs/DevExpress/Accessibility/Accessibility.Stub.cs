// Stand-in for the editor suite's accessibility layer (DevExpress.Accessibility and
// DevExpress.UIAutomation) that the library's accessible objects build on: the accessible object
// base (role, name, state, value, default action and children, asked through virtual methods; a
// child collection rebuilt through OnChildrenCountChanged whenever the children's counts change,
// each child getting its parent; the owner control found through the parents), its control and
// editor kinds, the accessibility strings and the UI Automation pattern interfaces. The objects
// answer questions; nothing is sent to a screen reader or published to an accessibility client.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.UIAutomation;

namespace DevExpress.Accessibility {
    public enum AccStringId { DefaultActionCheck, DefaultActionUnCheck, DefaultActionClick, ShowMenu, HideMenu, GridRowName, GridRowActionActivate }

    /// <summary>The accessibility strings, in English.</summary>
    public partial class AccLocalizer {
        public static AccLocalizer Active { get; set; } = new AccLocalizer();
        public virtual string GetLocalizedString(AccStringId id) {
            switch(id) {
                case AccStringId.DefaultActionCheck: return "Check";
                case AccStringId.DefaultActionUnCheck: return "Uncheck";
                case AccStringId.DefaultActionClick: return "Press";
                case AccStringId.ShowMenu: return "Show Menu";
                case AccStringId.HideMenu: return "Hide Menu";
                case AccStringId.GridRowName: return "Row {0}";
                default: return "Activate";
            }
        }
    }

    public enum ChildType { Item, Edit, ListItem, SystemCustomAccessibleObjects }

    /// <summary>How many children of each kind an object has.</summary>
    public partial class ChildrenInfo : Dictionary<string, int> {
        public ChildrenInfo() { }
        public ChildrenInfo(string name, int count) { this[name] = count; }
        public ChildrenInfo(ChildType type, int count) { this[type] = count; }
        public int this[ChildType type] { get { return TryGetValue(type.ToString(), out int n) ? n : 0; } set { this[type.ToString()] = value; } }
    }

    /// <summary>The children of an accessible; each child added gets that accessible as its parent.</summary>
    public partial class BaseAccessibleCollection : Collection<BaseAccessible> {
        readonly BaseAccessible owner;
        public BaseAccessibleCollection(BaseAccessible owner) { this.owner = owner; }
        protected override void InsertItem(int index, BaseAccessible item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    public partial class AccessibleCustomInfo {
        public AccessibleCustomInfo(object owner) { Owner = owner; }
        public object Owner { get; }
    }

    /// <summary>
    /// An accessible object: its role, name, state, value and default action come from the virtual
    /// Get methods; its children are rebuilt (OnChildrenCountChanged, on a new collection) on the
    /// first read and whenever their counts (GetChildrenInfo) change.
    /// </summary>
    public partial class BaseAccessible : IDisposable {
        BaseAccessibleCollection children;
        ChildrenInfo lastInfo;
        bool building;
        public BaseAccessible Parent { get; internal set; }
        public bool IsDisposed { get; private set; }
        public AccessibleCustomInfo CustomInfo { get; set; }
        public AccessibleRole Role { get { return GetRole(); } }
        public string Name { get { return GetName(); } }
        public AccessibleStates State { get { return GetState(); } }
        public string DefaultAction { get { return GetDefaultAction(); } }
        public void PerformDefaultAction() { DoDefaultAction(); }
        public object GetPattern(AutomationPattern pattern) { return GetPatternProvider(pattern); }
        public virtual string Value { get { return null; } set { } }
        public virtual Rectangle ClientBounds { get { return Rectangle.Empty; } }
        public virtual Control GetOwnerControl() { return Parent?.GetOwnerControl(); }
        public virtual object GetOwner() { return null; }
        public virtual BaseAccessible GetBaseAccessible(int x, int y, bool recursive) { return null; }
        /// <summary>The children, rebuilt when their counts changed since the last read.</summary>
        public BaseAccessibleCollection Children { get { EnsureChildren(); return children; } }
        protected virtual AccessibleRole GetRole() { return AccessibleRole.Default; }
        protected virtual string GetName() { return null; }
        protected virtual AccessibleStates GetState() { return AccessibleStates.None; }
        protected virtual string GetDefaultAction() { return null; }
        protected virtual void DoDefaultAction() { }
        protected virtual string GetAutomationId() { return GetOwnerControl()?.Name; }
        protected virtual object GetPatternProvider(AutomationPattern pattern) { return null; }
        protected virtual ChildrenInfo GetChildrenInfo() { return null; }
        protected virtual void OnChildrenCountChanged() { }
        protected void CreateCollection() { children = new BaseAccessibleCollection(this); }
        protected void DestroyChildren() {
            BaseAccessible[] old = children?.ToArray();
            children = null;
            if(old != null) foreach(BaseAccessible child in old) child.Dispose();
        }
        protected void AddChild(BaseAccessible child) { children.Add(child); }
        protected void ForceUpdateChildren() { lastInfo = null; EnsureChildren(); }
        void EnsureChildren() {
            if(building) { if(children == null) CreateCollection(); return; }
            ChildrenInfo info = GetChildrenInfo() ?? new ChildrenInfo();
            if(children != null && lastInfo != null && SameCounts(lastInfo, info)) return;
            lastInfo = info;
            building = true;
            try {
                DestroyChildren();
                CreateCollection();
                OnChildrenCountChanged();
                if(children == null) CreateCollection();
            }
            finally { building = false; }
        }
        static bool SameCounts(ChildrenInfo a, ChildrenInfo b) {
            if(a.Count != b.Count) return false;
            foreach(var pair in a) if(!b.TryGetValue(pair.Key, out int n) || n != pair.Value) return false;
            return true;
        }
        protected string GetString(AccStringId id) { return AccLocalizer.Active.GetLocalizedString(id); }
        protected string RemoveMnemonic(string text) { return text?.Replace("&&", "\u0001").Replace("&", "").Replace("\u0001", "&"); }
        protected Point PointToClient(Point point) { return GetOwnerControl()?.PointToClient(point) ?? point; }
        public virtual void Dispose() { IsDisposed = true; DestroyChildren(); }
    }

    public partial class BaseControlAccessible : BaseAccessible {
        public BaseControlAccessible(Control control) { Control = control; }
        public Control Control { get; }
        public override Control GetOwnerControl() { return Control; }
        public override Rectangle ClientBounds { get { return Control == null ? Rectangle.Empty : Control.ClientRectangle; } }
        protected override string GetName() { return Control?.AccessibleName ?? Control?.Text; }
        protected override AccessibleStates GetState() {
            AccessibleStates state = AccessibleStates.None;
            if(Control == null) return state;
            if(Control.CanFocus) state |= AccessibleStates.Focusable;
            if(Control.Focused) state |= AccessibleStates.Focused;
            if(!Control.Enabled) state |= AccessibleStates.Unavailable;
            if(!Control.Visible) state |= AccessibleStates.Invisible;
            return state;
        }
    }

    /// <summary>An editor's accessible object: the editor's settings (Item) and the editor itself (Edit, when it has one).</summary>
    public partial class BaseEditAccessible : BaseAccessible {
        public BaseEditAccessible(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
        public BaseEdit Edit { get { return Item?.OwnerEdit; } }
        public override Control GetOwnerControl() { return Edit; }
        public override Rectangle ClientBounds { get { return Edit == null ? Rectangle.Empty : Edit.ClientRectangle; } }
        protected override string GetName() { return Edit?.AccessibleName; }
        public override string Value { get { return Edit?.Text; } set { if(Edit != null) Edit.Text = value; } }
        protected override AccessibleStates GetState() {
            AccessibleStates state = AccessibleStates.Focusable;
            if(Edit == null) return state;
            if(Edit.ContainsFocus) state |= AccessibleStates.Focused;
            if(Item.ReadOnly) state |= AccessibleStates.ReadOnly;
            if(!Edit.Enabled) state |= AccessibleStates.Unavailable;
            return state;
        }
    }

    public partial class PopupEditAccessible : BaseEditAccessible {
        public PopupEditAccessible(RepositoryItem item) : base(item) { }
        public BaseAccessible Text { get { return this; } }
    }

    public partial class LookUpEditAccessible : PopupEditAccessible {
        public LookUpEditAccessible(RepositoryItem item) : base(item) { }
    }

    public partial class RadioGroupAccessible : BaseEditAccessible {
        public RadioGroupAccessible(RepositoryItem item) : base(item) { }
    }
}

namespace DevExpress.UIAutomation {
    public enum AutomationPattern { ExpandCollapse, RangeValue }
    public enum ExpandCollapseState { Collapsed, Expanded, PartiallyExpanded, LeafNode }
    public partial interface IExpandCollapseProvider {
        void Expand();
        void Collapse();
        ExpandCollapseState ExpandCollapseState { get; }
    }
    public partial interface IRangeValueProvider {
        bool IsReadOnly { get; }
        double Minimum { get; }
        double Maximum { get; }
        double Value { get; }
        double SmallChange { get; }
        double LargeChange { get; }
        void SetValue(double value);
    }
}

namespace DevExpress.Accessibility {
    /// <summary>A list control's accessible object: one child per item, asked through the virtual item members.</summary>
    public partial class ListControlAccessible : BaseControlAccessible {
        public ListControlAccessible(Control control) : base(control) { }
        protected virtual int ItemCount { get { return 0; } }
        protected virtual object SelectedItem { get { return null; } }
        protected internal virtual int SelectedIndex { get { return -1; } set { } }
        protected internal virtual Rectangle GetItemRectangle(int index) { return Rectangle.Empty; }
        protected internal virtual string GetItemText(int index) { return null; }
        protected internal virtual object GetItemOwner(int index) { return null; }
        protected virtual void AddItem(int index) { AddChild(new ListControlItemAccessible(this, index)); }
        protected override AccessibleRole GetRole() { return AccessibleRole.List; }
        protected override ChildrenInfo GetChildrenInfo() { return new ChildrenInfo(ChildType.ListItem, ItemCount); }
        protected override void OnChildrenCountChanged() { for(int i = 0; i < ItemCount; i++) AddItem(i); }
    }

    /// <summary>An item of a list control: its text, bounds and owner come from the list's accessible object.</summary>
    public partial class ListControlItemAccessible : BaseAccessible {
        public ListControlItemAccessible(ListControlAccessible listAccessible, int index) { ListAccessible = listAccessible; Index = index; }
        protected ListControlAccessible ListAccessible { get; }
        public int Index { get; }
        protected override AccessibleRole GetRole() { return AccessibleRole.ListItem; }
        protected override string GetName() { return ListAccessible?.GetItemText(Index); }
        public override Rectangle ClientBounds { get { return ListAccessible == null ? Rectangle.Empty : ListAccessible.GetItemRectangle(Index); } }
        public override object GetOwner() { return ListAccessible?.GetItemOwner(Index); }
        protected override AccessibleStates GetState() {
            AccessibleStates state = AccessibleStates.Focusable | AccessibleStates.Selectable;
            if(ListAccessible != null && ListAccessible.SelectedIndex == Index) state |= AccessibleStates.Focused | AccessibleStates.Selected;
            return state;
        }
    }
}

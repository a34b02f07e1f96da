// Stand-in for the editor suite's list box base that the library's list adapter, sorter, search
// provider and drag-and-drop source work on: items or a bound data source (through the library's
// ListDataAdapter), the selected indices, a view info of fixed-height rows (16 px at the top of the
// client area, from TopIndex on), the handler's key and drag state, and the template helper. The
// list box draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ListControls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.Data.Filtering {
    public partial interface IControlFilterColumn {
        string Name { get; }
        string Caption { get; }
        Type Type { get; }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public partial class ListBoxItemCollection {
        public void DoSort(IComparer comparer) { InnerList.Sort(comparer); OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1)); }
        public void DoSort(SortOrder order) {
            if(order == SortOrder.None) return;
            IComparer comparer = Comparer<object>.Create((a, b) => string.Compare(a?.ToString(), b?.ToString(), StringComparison.CurrentCulture));
            DoSort(order == SortOrder.Ascending ? comparer : Comparer<object>.Create((a, b) => comparer.Compare(b, a)));
        }
    }
}

namespace DevExpress.XtraEditors {
    public partial class ListBoxSelectedIndexCollection : IEnumerable<int> {
        readonly List<int> indices = new List<int>();
        public int Count { get { return indices.Count; } }
        public int this[int index] { get { return indices[index]; } }
        public bool Contains(int index) { return indices.Contains(index); }
        public void BeginUpdate() { }
        public void CancelUpdate() { }
        public void Set(IEnumerable<int> values) { indices.Clear(); indices.AddRange(values); }
        internal void Add(int index) { if(!indices.Contains(index)) indices.Add(index); }
        internal void Remove(int index) { indices.Remove(index); }
        internal void Clear() { indices.Clear(); }
        public IEnumerator<int> GetEnumerator() { return indices.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class ListBoxControlHandler {
        public partial class ControlStateBase { public int pressedItemIndex = -1; }
        public partial class SingleSelectState : ControlStateBase { public void ResetFocusedIndex() { } }
        internal bool isDragging;
        public bool IsControlPressed { get { return (Control.ModifierKeys & Keys.Control) != 0; } }
        public bool IsShiftPressed { get { return (Control.ModifierKeys & Keys.Shift) != 0; } }
        public ControlStateBase ControlState { get; } = new SingleSelectState();
    }

    /// <summary>A list of its Items, or of its DataSource's rows through DataAdapter.</summary>
    public partial class BaseListBoxControl : BaseStyleControl {
        object dataSource;
        string displayMember = string.Empty;
        public BaseListBoxControl() { ItemsCore = new ListBoxItemCollection(); ViewInfo = new BaseListBoxViewInfo(this); }
        public ListBoxItemCollection ItemsCore { get; }
        public ListDataAdapter DataAdapter { get; } = new ListDataAdapter();
        public object DataSource { get { return dataSource; } set { dataSource = value; DataAdapter.SetDataSource(value, DisplayMember, string.Empty); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? string.Empty; DataAdapter.SetDataSource(DataSource, displayMember, string.Empty); } }
        public bool IsBoundMode { get { return DataSource != null; } }
        public bool IsTemplateMode { get { return false; } }
        public SortOrder SortOrder { get; set; }
        public virtual IComparer GetItemsComparer() { return null; }
        public ListBoxSelectedIndexCollection SelectedIndices { get; } = new ListBoxSelectedIndexCollection();
        public IEnumerable<object> SelectedItems { get { return SelectedIndices.Select(GetItem); } }
        public int ItemCount { get { return IsBoundMode ? DataAdapter.ItemCount : ItemsCore.Count; } }
        public object GetItem(int index) {
            if(index < 0 || index >= ItemCount) return null;
            return IsBoundMode ? DataAdapter.GetRow(index) : ItemsCore[index];
        }
        public int TopIndex { get; set; }
        public BaseListBoxViewInfo ViewInfo { get; }
        public ListBoxControlHandler Handler { get; } = new ListBoxControlHandler();
        public bool IsRightToLeft { get { return RightToLeft == RightToLeft.Yes; } }
        public int IndexFromPoint(Point p) { return ViewInfo.GetItemInfoByPoint(p)?.Index ?? -1; }
        /// <summary>
        /// BeginUpdate does nothing in this stub, and EndUpdate only invalidates. In the library's
        /// list box, BeginUpdate holds back repainting until EndUpdate is called.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { Invalidate(); }
        public void UnSelectAll() { SelectedIndices.Clear(); }
        public void SetSelected(int index, bool value) { if(value) SelectedIndices.Add(index); else SelectedIndices.Remove(index); }
        public bool DragDropBehaviorAttached { get; private set; }
        public void AttachDragDropBehavior() { DragDropBehaviorAttached = true; }
        public void DetachDragDropBehavior() { DragDropBehaviorAttached = false; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo {
    public partial class ListBoxItemObjectInfoArgs : StyleObjectInfoArgs {
        public AppearanceObject PaintAppearance { get; set; }
        public void AssignFromItemInfo(BaseListBoxViewInfo.ItemInfo info) { Bounds = info.Bounds; }
    }

    /// <summary>Rows of 16 px from TopIndex on, over the client area.</summary>
    public partial class BaseListBoxViewInfo : BaseStyleControlViewInfo {
        /// <summary>
        /// Every row is a fixed 16 px high in this stub. In the library's list box, item height
        /// comes from the font and appearance, or from the ItemHeight setting when one is given.
        /// </summary>
        public const int ItemHeight = 16;
        public BaseListBoxViewInfo(BaseListBoxControl owner) : base(owner) { ListBox = owner; }
        BaseListBoxControl ListBox { get; }
        public partial class ItemInfo {
            public int Index { get; set; }
            public object Item { get; set; }
            public Rectangle Bounds { get; set; }
        }
        public override Rectangle ClientRect { get { return ListBox.ClientRectangle; } }
        public Rectangle ContentRect { get { return ListBox.ClientRectangle; } }
        public bool IsNeededVScroll { get { return ListBox.ItemCount * ItemHeight > ClientRect.Height; } }
        public ListBoxItemObjectInfoArgs ListBoxItemInfoArgs { get; } = new ListBoxItemObjectInfoArgs();
        public ObjectPainter ListBoxItemPainter { get; } = new ObjectPainter();
        public List<ItemInfo> VisibleItemsInternal {
            get {
                var items = new List<ItemInfo>();
                for(int i = ListBox.TopIndex; i < ListBox.ItemCount && (i - ListBox.TopIndex) * ItemHeight < ClientRect.Height; i++) items.Add(GetItemByIndex(i));
                return items;
            }
        }
        public ItemInfo GetItemByIndex(int index) {
            if(index < 0 || index >= ListBox.ItemCount) return null;
            return new ItemInfo { Index = index, Item = ListBox.GetItem(index), Bounds = new Rectangle(0, (index - ListBox.TopIndex) * ItemHeight, ClientRect.Width, ItemHeight) };
        }
        public ItemInfo GetItemInfoByPoint(Point p) { return VisibleItemsInternal.FirstOrDefault(i => i.Bounds.Contains(p)); }
        public ItemInfo CalcDragItemInfo(int index, int top) {
            ItemInfo info = GetItemByIndex(index);
            if(info != null) info.Bounds = new Rectangle(0, top, info.Bounds.Width, ItemHeight);
            return info;
        }
    }
}

namespace DevExpress.Utils {
    public partial class AppearanceObject {
        public Color GetBackColor() { return BackColor.IsEmpty ? SystemColors.Window : BackColor; }
    }
}

namespace DevExpress.XtraEditors.TableLayout {
    public static partial class TileTemplateHelper {
        public static IEnumerable<string> GetUsedColumns(BaseListBoxControl listBox, bool includeHidden) { return Enumerable.Empty<string>(); }
    }
}

/*
 * Lets a list box act as a drag source and drop target. A plain left press on an already selected
 * item starts a drag that carries a copy of the selected items and a preview image. While the drag
 * moves over a list box, DragOver works out where the items would go, whether the drop is a move
 * or a copy, the insert indicator and any auto-scroll. DragDrop inserts the items into the
 * target's bound data or item collection and, for moves, removes them from the source. InitData
 * fills the shared dragObjectsCache before each DragOver or DragDrop and ReleaseData clears it
 * afterwards, so the helpers that read the cache rely on being called between those two.
 */
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.DragDrop;
using DevExpress.Utils.DragDrop.Internal;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
    public class DragDropBehaviorSourceForListBox : DragDropBehaviorSourceBase<BaseListBoxControl> {
        /// <summary>
        /// Registers a factory with BehaviorManager so that a BaseListBoxControl gets this behavior
        /// as its DragDropBehavior source.
        /// </summary>
        public static void Register() {
            BehaviorManager.Register<BaseListBoxControl, DragDropBehavior, DragDropBehaviorSourceForListBox>((BaseListBoxControl source) => {
                return new DragDropBehaviorSourceForListBox(source);
            });
        }
        public static void Suppress(Type componentType) {
            BehaviorManager.Suppress(componentType, typeof(DragDropBehaviorSourceForListBox));
        }
        private BaseListBoxControl ListBox { get { return Owner; } }
        /// <summary>
        /// Reusable buffer for drag data that does not arrive as a List&lt;object&gt;. ReleaseData
        /// empties it after each event so it never collects items from earlier events.
        /// </summary>
        List<object> defaultCache = new List<object>();
        /// <summary>
        /// Points either at the incoming List&lt;object&gt; itself or at defaultCache. It is null
        /// outside an InitData/ReleaseData pair.
        /// </summary>
        List<object> dragObjectsCache;
        int selectedIndex = -1;
        /// <summary>
        /// Largest number of items drawn in the drag preview. Any further items are represented by
        /// a count legend.
        /// </summary>
        const int itemVisibleCount = 4;
        /// <summary>
        /// Sentinel index returned by DataTarget.IndexOf when it cannot locate an item. DropItems
        /// refuses a drop whose destination equals it.
        /// </summary>
        const int NoDrop = -1000;
        public DragDropBehaviorSourceForListBox(BaseListBoxControl listBox)
            : base(listBox) {
            // This subscription is removed again in OnDisposeCore.
            listBox.MouseDown += new MouseEventHandler(OnMouseDown);
            listBox.AttachDragDropBehavior();
        }
        protected virtual void OnMouseDown(object sender, MouseEventArgs e) {
            // Ctrl and Shift clicks are left to the list box so they can change the selection
            // instead of starting a drag.
            if (!e.Button.HasLeft() || Owner.Handler.IsControlPressed || Owner.Handler.IsShiftPressed)
                return;
            selectedIndex = ListBox.IndexFromPoint(e.Location);
            // A drag starts only when the press lands on an item that is already selected. Any
            // other press falls through to normal click selection.
            if (!Owner.SelectedIndices.Contains(selectedIndex)) return;
            // The selection is snapshotted as a List<object>, so InitData can use it directly
            // without copying it into defaultCache.
            var selectedItems = new List<object>(Owner.SelectedItems);
            DoDragDropEventArgs args = DoDragDropEventArgs.Create(Owner, selectedItems, DragDropActions.All, GetPreviewImage, false);
            DoDragDrop(args);
            // Marks the handler as dragging. EndDragDrop clears the flag again.
            Owner.Handler.isDragging = true;
        }
        public override void EndDragDrop(EndDragDropEventArgs e) {
            base.EndDragDrop(e);
            Owner.Handler.isDragging = false;
            // Resets the handler's pressed item index once the drag finishes.
            ListBox.Handler.ControlState.pressedItemIndex = -1;
        }
        protected override void OnDisposeCore() {
            ListBox.MouseDown -= new MouseEventHandler(OnMouseDown);
            ListBox.DetachDragDropBehavior();
            base.OnDisposeCore();
        }
        /// <summary>
        /// Builds the preview by stacking up to itemVisibleCount selected items vertically. For
        /// example, with 6 selected items, itemCount is 4 and hasHiddenItems is true, so a legend
        /// showing 6 is drawn. With 3 selected items, all 3 are drawn and no legend appears.
        /// </summary>
        protected virtual Image GetPreviewImage() {
            IList<BaseListBoxViewInfo.ItemInfo> itemInfos = new List<BaseListBoxViewInfo.ItemInfo>();
            IEnumerable<int> indices = Owner.SelectedIndices;
            int count = indices.Count();
            if (count == 0) return null;
            int itemCount = Math.Min(itemVisibleCount, count);
            bool hasHiddenItems = (itemCount == itemVisibleCount && count > itemVisibleCount);

            IEnumerator<int> enumerator = indices.GetEnumerator();
            Size imageSize = Size.Empty;
            // Each item is laid out at the height accumulated so far, so the items stack downward.
            // The image width is taken from the last item measured.
            while (itemCount > itemInfos.Count && enumerator.MoveNext()) {
                BaseListBoxViewInfo.ItemInfo itemInfo = ListBox.ViewInfo.CalcDragItemInfo(enumerator.Current, imageSize.Height);
                itemInfos.Add(itemInfo);
                imageSize.Height += itemInfo.Bounds.Height;
                imageSize.Width = itemInfo.Bounds.Width;
            }
            if (imageSize.Height == 0 || imageSize.Width == 0) return null;
            using (DragPreviewRenderContext renderContext = new DragPreviewRenderContext()) {
                // Graphics are attached only long enough to measure the legend, then released
                // before rendering.
                ListBox.ViewInfo.GInfo.AddGraphics(null, ListBox.ScaleDPI);
                Size legendSize = hasHiddenItems ? renderContext.CalcLegendMinSize(ListBox.ViewInfo.GInfo.Cache, count) : Size.Empty;
                ListBox.ViewInfo.GInfo.ReleaseGraphics();
                Rectangle imageBounds = CalcDragImageBounds(legendSize, imageSize);
                if (imageBounds.Height == 0 || imageBounds.Width == 0) return null;
                GraphicsCache cache = renderContext.Allocate(imageBounds.Size);
                cache.ClipInfo.MaximumBounds = imageBounds;
                Color backColor = ListBox.ViewInfo.PaintAppearance.GetBackColor();
                renderContext.Clear(backColor);
                DrawItems(cache, itemInfos);

                int suppressBorderHeight = 0;
                if (hasHiddenItems) {
                    // In left-to-right layout the legend sits at the right edge of the image. In
                    // right-to-left layout it sits at x 0.
                    int rightToLeftOffset = ListBox.IsRightToLeft ? 0 : imageBounds.Right - legendSize.Width;
                    Rectangle legendBounds = new Rectangle(rightToLeftOffset, 0, legendSize.Width, legendSize.Height);
                    renderContext.DrawLegend(legendBounds, backColor, count);
                    // The height of the last drawn item is passed to Render as
                    // suppressBorderHeight.
                    suppressBorderHeight = itemInfos[itemInfos.Count - 1].Bounds.Height;
                }
                return renderContext.Render(suppressBorderHeight);
            }
        }
        /// <summary>
        /// Makes the image at least 30 pixels wider than the legend. For example, a legend 50 wide
        /// with items 40 wide gives a width of 80.
        /// </summary>
        Rectangle CalcDragImageBounds(Size legendSize, Size imageSize) {
            int width = Math.Max(legendSize.Width + 30, imageSize.Width);
            return new Rectangle(0, 0, width, Math.Max(legendSize.Height, imageSize.Height));
        }
        /// <summary>
        /// Reuses the view info's shared item args for painting. Its cache and appearance are reset
        /// to null afterwards so the shared args keep no reference to the preview cache.
        /// </summary>
        protected virtual void DrawItems(GraphicsCache cache, IEnumerable<BaseListBoxViewInfo.ItemInfo> infos) {
            BaseListBoxViewInfo vi = Owner.ViewInfo;
            vi.ListBoxItemInfoArgs.Cache = cache;
            cache.Graphics.Clear(vi.PaintAppearance.GetBackColor());
            foreach (BaseListBoxViewInfo.ItemInfo info in infos) {
                vi.ListBoxItemInfoArgs.AssignFromItemInfo(info);
                vi.ListBoxItemPainter.DrawObject(vi.ListBoxItemInfoArgs);
            }
            vi.ListBoxItemInfoArgs.Cache = null;
            vi.ListBoxItemInfoArgs.PaintAppearance = null;
        }

        protected override bool AllowSystemDrop { get { return Owner.AllowDrop; } }
        protected override IntPtr Handle { get { return Owner.Handle; } }
        protected override bool IsHandleCreated { get { return Owner.IsHandleCreated; } }

        public override void DragDrop(DragDropEventArgs e) {
            // Ignores drops whose source is not a list box, and drops with no action or no insert
            // type.
            if (!(e.Source is BaseListBoxControl)) return;
            if (e.Action == DragDropActions.None || e.InsertType == InsertType.None) return;

            InitData(e);
            Point pt = ListBox.PointToClient(e.Location);
            BaseListBoxViewInfo.ItemInfo hitInfo = GetItemInfoByPoint(pt);
            int destIndex = CalcDropIndex(hitInfo);
            // After moves the target one slot down. Dropping below the last of 5 items gives
            // hitInfo null, index 4 and After, so the result is 5, an append. In an empty list the
            // result is 0 with Between.
            if (e.InsertType == InsertType.After) destIndex++;

            DropItems(destIndex, e);

            ReleaseData();
        }
        int CalcDropIndex(BaseListBoxViewInfo.ItemInfo hitInfo) {
            if (hitInfo != null) return hitInfo.Index;
            if (ListBox.ItemCount > 0)
                return ListBox.ItemCount - 1;
            return 0;
        }
        protected BaseListBoxViewInfo.ItemInfo GetItemInfoByPoint(Point hitPoint) {
            BaseListBoxViewInfo.ItemInfo itemInfo = ListBox.ViewInfo.GetItemInfoByPoint(hitPoint);
            return itemInfo;
        }
        /// <summary>
        /// An item's upper half means insert before it (Between) and its lower half means After.
        /// For an item with top 20 and bottom 40, y=35 gives 15 &gt; 5, so After. Empty space below
        /// the items gives After, or Between when the list is empty.
        /// </summary>
        InsertType CalcInsertType(BaseListBoxViewInfo.ItemInfo hitInfo, Point location) {
            if (!ListBox.ViewInfo.ClientRect.Contains(location))
                return InsertType.None;
            if (hitInfo == null) {
                if (ListBox.ItemCount > 0)
                    return InsertType.After;
                return InsertType.Between;
            }
            if (location.Y - hitInfo.Bounds.Top > hitInfo.Bounds.Bottom - location.Y)
                return InsertType.After;
            return InsertType.Between;
        }
        protected virtual void DropItems(int destIndex, DragDropEventArgs e) {
            var source = e.Source as BaseListBoxControl;
            if (dragObjectsCache.Count == 0) return;
            bool isCopy = e.Action == DragDropActions.Copy;
            DataSource sourceActions = new DataSource(source.IsBoundMode ? source.DataSource : source.ItemsCore);
            DataTarget ItemsActions = new DataTarget(ListBox.IsBoundMode ? ListBox.DataSource : ListBox.ItemsCore);
            // Only the first dragged object is checked to decide whether the target accepts the
            // insert.
            if (destIndex == NoDrop || !ItemsActions.AllowInsert(dragObjectsCache[0], isCopy)) return;

            // For a DataView source this is false on copy. For an IList source it depends only on
            // the list being writable.
            bool allowDelete = sourceActions.AllowDelete(isCopy);
            ListBox.BeginUpdate();
            source.BeginUpdate();
            
            // The source selection is cleared before the collections are changed.
            source.UnSelectAll();
            if (source == ListBox) {
                if (ItemsActions.IsDataView) {
                    // Walks backwards, inserting each item at the same destIndex so the dragged
                    // items keep their order. Each insert adds a copied row before the old row is
                    // removed. Example with rows A,B,C,D and A dropped at 3: index 0, the insert
                    // gives A,B,C,A',D, removing at 0 gives B,C,A',D, and destIndex becomes 2.
                    for (int i = dragObjectsCache.Count - 1; i >= 0; i--) {
                        int index = ItemsActions.IndexOf(dragObjectsCache[i]);
                        ItemsActions.Insert(destIndex, dragObjectsCache[i]);
                        if (allowDelete) {
                            // The new row was inserted before the old one, so the old row moved
                            // down by one.
                            if (destIndex < index) index++;
                            sourceActions.RemoveAt(index);
                            if (index < destIndex) destIndex--;
                        }
                    }
                } else {
                    // The item is removed first and then inserted. For list A,B,C,D with A dropped
                    // at 3: index 0 < 3 so destIndex becomes 2, removing gives B,C,D, and
                    // inserting at 2 gives B,C,A,D.
                    for (int i = dragObjectsCache.Count - 1; i >= 0; i--) {
                        int index = ItemsActions.IndexOf(dragObjectsCache[i]);
                        if (index < destIndex) destIndex--;
                        if (allowDelete) sourceActions.Delete(dragObjectsCache[i]);
                        ItemsActions.Insert(destIndex, dragObjectsCache[i]);
                    }
                }
            } else {
                // Between different controls, each item is inserted at the same destIndex in
                // forward order, so later items land ahead of earlier ones.
                for (int i = 0; i < dragObjectsCache.Count; i++) {
                    ItemsActions.Insert(destIndex, dragObjectsCache[i]);
                    if (allowDelete) sourceActions.Delete(dragObjectsCache[i]);
                }
            }
            ListBox.UnSelectAll();
            // Leaves only the item at the final destIndex selected in the target.
            ListBox.SetSelected(destIndex, true);
            source.EndUpdate();
            ListBox.EndUpdate();
        }

        public override void DragEnter(DragEnterEventArgs e) {
        }
        public override void DragLeave(DragLeaveEventArgs e) {
            e.Cursor = Cursors.No;
        }
        /// <summary>
        /// Runs on every move over the control. e.Location is in screen coordinates and is
        /// converted to client coordinates before hit testing.
        /// </summary>
        public override void DragOver(DragOverEventArgs e) {
            InitData(e);
            Point screenPt = ListBox.PointToClient(e.Location);
            BaseListBoxViewInfo.ItemInfo hitInfo = GetItemInfoByPoint(screenPt);
            UpdateScroll(hitInfo);
            e.InsertType = CalcInsertType(hitInfo, screenPt);
            e.Action = CalcAction(hitInfo, e.InsertType, e.KeyState, e.Source);
            Rectangle bounds = CalcInsertBounds(hitInfo, e.InsertType);
            e.InsertIndicatorLocation = bounds.Location;
            e.InsertIndicatorSize = bounds.Size;
            e.Cursor = (e.Action == DragDropActions.None ? Cursors.No : Cursors.Default);
            ReleaseData();
        }
        void InitData(DXDragEventArgs e) {
            // When the data is not an IEnumerable<object>, the cache is left as it was.
            IEnumerable<object> collection = e.Data as IEnumerable<object>;
            if (collection == null) return;
            if (!(collection is List<object>)) {
                dragObjectsCache = defaultCache;
                dragObjectsCache.AddRange(collection);
            } else dragObjectsCache = (List<object>)collection;
        }
        void ReleaseData() {
            defaultCache.Clear();
            dragObjectsCache = null;
        }
        /// <summary>
        /// The indicator is a strip a quarter of the item's height: the top quarter for Between and
        /// the bottom quarter for After. For example, an item at Y 100 with height 20 gives, for
        /// After, Y 115 and height 5.
        /// </summary>
        Rectangle CalcInsertBounds(BaseListBoxViewInfo.ItemInfo info, InsertType type) {
            if (type == InsertType.None) return Rectangle.Empty;
            Rectangle bounds = new Rectangle();
            if (info == null) {
                // Over empty space, the strip runs from the last item's bottom to the content
                // bottom. With no items it covers the whole content rectangle.
                bounds = ListBox.ViewInfo.ContentRect;
                if (ListBox.ItemCount > 0) {
                    BaseListBoxViewInfo.ItemInfo last = ListBox.ViewInfo.GetItemByIndex(ListBox.ItemCount - 1);
                    if (last == null) return bounds;
                    bounds.Height = ListBox.ViewInfo.ContentRect.Bottom - last.Bounds.Bottom;
                    bounds.Y = last.Bounds.Bottom;
                }
            } else {
                bounds = info.Bounds;
                if (type == InsertType.After) bounds.Y = bounds.Bottom - bounds.Height / 4;
                bounds.Height = bounds.Height / 4;
            }

            // The bounds are returned in screen coordinates because the indicator location is set
            // from them.
            bounds.Location = ListBox.PointToScreen(bounds.Location);
            return bounds;
        }
        /// <summary>
        /// Hovering the top visible item scrolls up one row, and hovering the last visible item
        /// scrolls down one row, on each DragOver.
        /// </summary>
        void UpdateScroll(BaseListBoxViewInfo.ItemInfo info) {
            if (!ListBox.ViewInfo.IsNeededVScroll) return;
            if (info == null || ListBox.ViewInfo.VisibleItemsInternal.Count == 0) return;
            if (ListBox.TopIndex == info.Index) {
                ListBox.TopIndex--;
                return;
            }
            if (ListBox.ViewInfo.VisibleItemsInternal.Last() == info) ListBox.TopIndex++;
        }
        bool CanDropItems(BaseListBoxViewInfo.ItemInfo info, InsertType insertType, bool isOuterDrag, bool isCopy) {
            if (insertType == InsertType.None) return false;
            // Drops from another control, copies, and drops into empty space are accepted without
            // checking the cache.
            if (isOuterDrag || isCopy || info == null) return true;
            if (dragObjectsCache.Count == 0 || dragObjectsCache.Contains(info.Item))
                return false;
            // A move within the same list is refused onto a dragged item, or next to one: the item
            // above for Between, the item below for After.
            int index = insertType == InsertType.After ? info.Index + 1 : info.Index - 1;
            object item = ListBox.GetItem(index);
            return !dragObjectsCache.Contains(item);
        }
        protected virtual DragDropActions CalcAction(BaseListBoxViewInfo.ItemInfo info, InsertType insertType, DragDropKeyState state, Object source) {
            // Only a source of exactly the same control type is accepted. Holding Ctrl turns the
            // drop into a copy, otherwise it is a move.
            if (ListBox.GetType() != source.GetType()) return DragDropActions.None;
            bool isCopy = (state & DragDropKeyState.DDKeyCtrl) != 0;
            bool isOuterDrag = source != ListBox;
            if (!CanDropItems(info, insertType, isOuterDrag, isCopy)) return DragDropActions.None;
            if (!isCopy) return DragDropActions.Move;
            return DragDropActions.Copy;
        }
        /// <summary>
        /// Normalizes a data source: a DataView is used as is, a DataTable through its DefaultView,
        /// and otherwise an IList. Anything else leaves both fields null and Count at 0.
        /// </summary>
        class DataSourceCore {
            protected DataView dataView;
            protected System.Collections.IList list;
            public DataSourceCore(object source) {
                InitSource(source);
            }
            public int Count {
                get {
                    if (dataView != null)
                        return dataView.Count;
                    if (list != null)
                        return list.Count;
                    return 0;
                }
            }
            void InitSource(object source) {
                if (source is DataView) {
                    dataView = (DataView)source;
                    return;
                }
                if (source is DataTable) {
                    dataView = ((DataTable)source).DefaultView;
                    return;
                }
                if (source is System.Collections.IList) list = (System.Collections.IList)source;
            }
            /// <summary>
            /// Accepts a DataRowView or a DataRow. Any other value yields null.
            /// </summary>
            protected DataRow GetDataRow(object data) {
                if (data is DataRowView)
                    return ((DataRowView)data).Row;
                return data as DataRow;
            }
        }
        class DataSource : DataSourceCore {
            public DataSource(object source) : base(source) { }
            public bool AllowDelete(bool isCopy) {
                if (dataView != null) return !isCopy && dataView.AllowDelete;
                return list != null && !list.IsReadOnly;
            }
            /// <summary>
            /// Removes by index from the underlying table rows, not from the view's ordering.
            /// </summary>
            public void RemoveAt(int index) {
                if (dataView != null) dataView.Table.Rows.RemoveAt(index);
                if (list != null) list.RemoveAt(index);
            }
            public void Delete(object data) {
                if (dataView != null) dataView.Table.Rows.Remove(GetDataRow(data));
                if (list != null) list.Remove(data);
            }
        }
        class DataTarget : DataSourceCore {
            public DataTarget(object source) : base(source) { }
            /// <summary>
            /// Compares the list's first generic argument with the exact runtime type of data, so a
            /// derived instance does not match a base-type argument. Non-generic lists accept
            /// anything.
            /// </summary>
            bool CheckGenericType(object data) {
                Type type = list.GetType();
                Type[] types = type.GetGenericArguments();
                if (types == null || types.Length == 0) return true;
                return types[0] == data.GetType();
            }
            /// <summary>
            /// For tables, the index is the row's position in Table.Rows. An object that is not a
            /// row yields NoDrop.
            /// </summary>
            public int IndexOf(object data) {
                if (dataView != null) {
                    DataRow row = GetDataRow(data);
                    if (row == null) return NoDrop;
                    return dataView.Table.Rows.IndexOf(row);
                }
                if (list != null)
                    return list.IndexOf(data);
                return NoDrop;
            }
            /// <summary>
            /// A table accepts rows from itself when AllowNew is set. Rows from another table are
            /// accepted when each source column matches the target column at the same position by
            /// type and name. A list accepts moves only, and only when it is writable and the type
            /// check passes.
            /// </summary>
            public bool AllowInsert(Object data, bool isCopy) {
                if (dataView != null) {
                    DataRow row = GetDataRow(data);
                    if (row == null) return false;
                    if (!dataView.AllowNew) return false;
                    if (row.Table == dataView.Table) return true;
                    for (int i = 0; i < row.Table.Columns.Count; i++) {
                        DataColumn sourceColumn = row.Table.Columns[i];
                        DataColumn targetColumn = dataView.Table.Columns[i];
                        if (sourceColumn.DataType != targetColumn.DataType || sourceColumn.ColumnName != targetColumn.ColumnName)
                            return false;
                    }
                    return true;
                }
                if (list == null || list.IsReadOnly) return false;
                if (isCopy) return false;
                return CheckGenericType(data);
            }
            /// <summary>
            /// Always inserts a new row holding copied values, not the dragged row itself. Within
            /// the same table ItemArray is copied; otherwise values are copied column by column by
            /// position.
            /// </summary>
            void InsertTable(int index, Object data) {
                DataRow row = GetDataRow(data);
                DataRow newRow = dataView.Table.NewRow();
                if (dataView.Table == row.Table)
                    newRow.ItemArray = row.ItemArray;
                else {
                    for (int i = 0; i < row.Table.Columns.Count; i++) {
                        DataColumn sourceColumn = row.Table.Columns[i];
                        DataColumn targetColumn = newRow.Table.Columns[i];
                        newRow[targetColumn] = row[sourceColumn];
                    }
                }
                dataView.Table.Rows.InsertAt(newRow, index);
            }
            public bool IsDataView { get { return dataView != null; } }
            public void Insert(int index, object data) {
                if (dataView != null) {
                    InsertTable(index, data);
                    return;
                }
                if (list != null) list.Insert(index, data);
            }
        }
    }
}

/*
 * Holds the view info for one tile group. The constructor registers it as the group's GroupInfo.
 * It then finds the matching layout group and pulls each item's cached view info, linking item,
 * layout item and group together. LayoutGroup later copies the calculated bounds and places the
 * items. The remaining members derive the group's bounds, caption rectangle, hit testing, offsets
 * and row breaks, and a best row count through TileGroupRowCountHelper.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Text;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors {
    public class TileGroupViewInfo {
        public TileGroup Group { get; private set; }
        public TileControlViewInfo ControlInfo { get; protected internal set; }
        /// <summary>
        /// Created lazily by Items. GetHasVisibleItems and GetVisibleItemsCount read this field
        /// directly, so they report no visible items until something has touched Items.
        /// </summary>
        TileItemViewInfoCollection items;

        public TileGroupViewInfo(TileGroup group) : this(group, null) {
        }
        /// <summary>
        /// ControlInfo may be null here. GetLayoutGroup then falls back to the group control's
        /// ViewInfo.
        /// </summary>
        public TileGroupViewInfo(TileGroup group, TileControlViewInfo controlInfo) {
            this.Group = group;
            this.Group.GroupInfo = this;
            this.ControlInfo = controlInfo;
            this.StringInfo = new StringInfo();
            CreateItems();
        }

        /// <summary>
        /// True only in design mode, while an item is being dragged over this empty group and the
        /// drop info targets this exact instance for insertion.
        /// </summary>
        public virtual bool ShouldDrawDragItemPlacement {
            get {
                return ControlInfo.DragItem != null &&
                    Group.Items.Count == 0 &&
                    Group.Control.IsDesignMode &&
                    ControlInfo.DropInfo != null &&
                    (object)ControlInfo.DropInfo.GroupInfo == (object)this &&
                    ControlInfo.DropInfo.InsertIntoGroup;
            }
        }
        /// <summary>
        /// Matches by reference. When nothing matches it returns null, and CreateItems leaves the
        /// group without items.
        /// </summary>
        protected TileControlLayoutGroup GetLayoutGroup() {
            TileControlViewInfo viewInfo = ControlInfo != null ? ControlInfo : Group.Control.ViewInfo;
            foreach(TileControlLayoutGroup layoutGroup in viewInfo.Calculator.Groups) {
                if(layoutGroup != null && (object)layoutGroup.Group == (object)Group) return layoutGroup;
            }
            return null;
        }
        /// <summary>
        /// Items keep the layout group's order. GetPrevItem, CalcFilledColumnCount and the
        /// neighbour lookups in the items collection depend on that order. Items that are not ready
        /// get their appearance cleared.
        /// </summary>
        protected virtual void CreateItems() {
            TileControlLayoutGroup layoutGroup = GetLayoutGroup();
            if(layoutGroup == null) return;
            foreach(TileControlLayoutItem layoutItem in layoutGroup.Items) {
                TileItemViewInfo item = layoutItem.Item.Control.ViewInfo.GetItemFromCache(layoutItem.Item);
                layoutItem.ItemInfo = item;
                item.GroupInfo = this;
                item.Item.ItemInfo = item;
                if(!item.IsReady)
                    item.ClearAppearance();
                this.Items.Add(item);
            }
        }

        public TileItemViewInfoCollection Items {
            get {
                if(items == null) items = CreateItemsCollection();
                return items;
            }
        }
        public virtual bool IsVisible { get {
            // An empty group with zero size counts as visible. Any other group is visible only
            // when its total bounds overlap the control's bounds.
            if(this.Bounds.Width == this.Bounds.Height && (this.Bounds.Height == 0 && this.Items.Count == 0)) return true;
            return ControlInfo.Bounds.IntersectsWith(this.TotalBounds);
        } }
        /// <summary>
        /// Returns false without an owner control. In design mode it always draws; otherwise at
        /// least one item must be visible.
        /// </summary>
        public virtual bool CheckCanDraw() {
            var control = ControlInfo?.Owner;
            if(control == null) return false;
            if(control.IsDesignMode) return true;
            return GetHasVisibleItems();
        }
        bool GetHasVisibleItems() {
            if(items == null) return false;
            for(int i = 0; i < items.Count; i++)
                if(items[i].Item.Visible) return true;
            return false;
        }
        protected virtual TileItemViewInfoCollection CreateItemsCollection() {
            return new TileItemViewInfoCollection(this);
        }
        public Rectangle Bounds { get; internal set; }
        /// <summary>
        /// Inflating by 4 on each side makes it 8 pixels wider and 8 pixels taller than Bounds.
        /// </summary>
        public virtual Rectangle DesignTimeBounds {
            get { return Rectangle.Inflate(Bounds, 4, 4); }
        }

        protected virtual Rectangle InteractionBounds {
            get { return TotalBounds; }
        }
        public virtual Rectangle HitTestBounds {
            get { return TotalBounds; }
        }
        /// <summary>
        /// Design mode swaps in DesignTimeBounds. When group text is shown, ControlInfo widens the
        /// rectangle to include the caption.
        /// </summary>
        public Rectangle TotalBounds {
            get {
                Rectangle bounds = Bounds;
                if(Group != null && Group.Control != null && Group.Control.IsDesignMode)
                    bounds = DesignTimeBounds;
                if(!ControlInfo.ShowGroupText) return bounds;
                return ControlInfo.CalcTotalGroupBounds(this, bounds);
            }
        }
        /// <summary>
        /// Integer division splits the indent: an indent of 15 gives 7 pixels on each side, losing
        /// one pixel.
        /// </summary>
        public Rectangle OuterBounds {
            get {
                Rectangle bounds = Bounds;
                bounds.Inflate(ControlInfo.IndentBetweenGroups / 2, ControlInfo.IndentBetweenGroups / 2);
                return bounds;
            }
        }
        /// <summary>
        /// The centre point truncates: bounds at X 0 with width 5 give an X of 2.
        /// </summary>
        public Point Origin {
            get { return new Point(Bounds.X + Bounds.Width / 2, Bounds.Y + Bounds.Height / 2); }
        }
        public StringInfo StringInfo { get; set; }
        public Size HtmlTextAvailableSize { get; set; }
        public Rectangle TextBounds { get; protected internal set; }
        protected virtual AppearanceObject GetAppearance() { return null; }
        /// <summary>
        /// Returns start moved below the caption and writes the caption rectangle to textBounds. In
        /// right-to-left layouts the rectangle ends at start.X. The HTML path takes the full
        /// available width in right-to-left but the measured width otherwise. Both paths advance by
        /// GroupTextHeight plus the indent, not by the measured height. With text hidden, start is
        /// returned unchanged.
        /// </summary>
        protected internal virtual Point CalcTextBounds(Point start, ref Rectangle textBounds) {
            if(ControlInfo.ShowGroupText) {
                if(ControlInfo.AllowHtmlGroupText) {
                    StringInfo = ControlInfo.GetGroupHtmlStringInfo(Group.Text, new Rectangle(new Point(0, 0), HtmlTextAvailableSize), GetAppearance());
                    Rectangle textSize = StringInfo.Bounds;
                    if(ControlInfo.IsRightToLeft) {
                        textBounds = new Rectangle(new Point(start.X - HtmlTextAvailableSize.Width, start.Y), new Size(HtmlTextAvailableSize.Width, textSize.Height));
                    } else {
                        textBounds = new Rectangle(start, textSize.Size);
                    }
                    start.Y += ControlInfo.GroupTextHeight + ControlInfo.GroupTextToItemsIndent;
                    StringInfo.SetLocation(textBounds.Location);
                } else {
                    Size textSize = new Size(ControlInfo.AppearanceGroupText.CalcTextSize(ControlInfo.GInfo.Cache, Group.Text, 0).ToSize().Width, ControlInfo.GroupTextHeight);
                    if(ControlInfo.IsRightToLeft) {
                        textBounds = new Rectangle(new Point(start.X - textSize.Width, start.Y), textSize);
                    } else {
                        textBounds = new Rectangle(start, textSize);
                    }
                    start.Y += ControlInfo.GroupTextHeight + ControlInfo.GroupTextToItemsIndent;
                }
            } else {
                textBounds = Rectangle.Empty;
            }
            return start;
        }
        /// <summary>
        /// In design mode this returns the immediate predecessor, hidden or not. Otherwise it
        /// returns the nearest visible earlier item. It returns null for the first item and for an
        /// item that is not in the list.
        /// </summary>
        protected TileItemViewInfo GetPrevItem(TileItemViewInfo current) {
            int index = Items.IndexOf(current);
            if(Group.Control.IsDesignMode) {
                if(index <= 0) return null;
                return Items[index - 1];
            }
            for(int i = index - 1; i >= 0; i--)
                if(Items[i].Item.Visible) return Items[i];
            return null;
        }
        /// <summary>
        /// Ignores visibility. Returns null for the last item or an unknown one.
        /// </summary>
        protected TileItemViewInfo GetNextItem(TileItemViewInfo current) {
            int index = Items.IndexOf(current);
            if(index < 0 || index + 1 >= Items.Count) return null;
            return Items[index + 1];
        }
        protected virtual bool ShouldStartNewRow(TileGroupLayoutInfo info, TileItemViewInfo itemInfo) {
            if(ControlInfo.IsVertical)
                return ShouldStartNewRowVertical(info, itemInfo);
            return ShouldStartNewRowHorizontal(info, itemInfo);
        }
        /// <summary>
        /// A ColumnCount of 0 wraps by pixels against the content's right edge. Otherwise it wraps
        /// by columns: with ColumnCount 4 and a row holding Medium + Large (3 columns), a Large
        /// next gives 3 + 2 &gt; 4, which starts a new row.
        /// </summary>
        protected virtual bool ShouldStartNewRowVertical(TileGroupLayoutInfo info, TileItemViewInfo itemInfo) {
            if(ControlInfo.Owner.Properties.ColumnCount == 0) {
                TileItemViewInfo prevItem = GetPrevItem(itemInfo);
                if(prevItem != null)
                    return prevItem.Bounds.Right + ControlInfo.IndentBetweenItems + itemInfo.Bounds.Width > ControlInfo.ContentBounds.Right;
                return false;
            }
            int column = CalcFilledColumnCount(info.ItemPosition.Row, itemInfo);
            int itemColumnCount = ControlInfo.IsLargeItem(itemInfo.Item) ? 2 : 1;
            return column + itemColumnCount > ControlInfo.Owner.Properties.ColumnCount;
        }
        /// <summary>
        /// Walks back through the run of items sharing this row, counting large items as two
        /// columns. Hidden items are counted too.
        /// </summary>
        protected virtual int CalcFilledColumnCount(int row, TileItemViewInfo itemInfo) {
            int res = 0;
            int index = Items.IndexOf(itemInfo);
            for(int i = index - 1; i >= 0; i--) {
                if(Items[i].Position.Row != row)
                    break;
                res += ControlInfo.IsLargeItem(Items[i].Item) ? 2 : 1;
            }
            return res;
        }
        /// <summary>
        /// Each row has two sub-columns. A new row starts when column 2 is reached, when a large
        /// item would start in column 1, or right after a large item.
        /// </summary>
        protected virtual bool ShouldStartNewRowHorizontal(TileGroupLayoutInfo info, TileItemViewInfo itemInfo) {
            TileItemViewInfo prevItem = GetPrevItem(itemInfo);
            if(info.ItemPosition.Column == 2) return true;
            if(info.ItemPosition.Column == 1 && ControlInfo.IsLargeItem(itemInfo.Item)) return true;
            if(prevItem != null && ControlInfo.IsLargeItem(prevItem.Item)) return true;
            return false;
        }
        /// <summary>
        /// Opens a new group column only at a row break, and not for the very first row unless the
        /// previous item spans rows. Example: RowCount 3, available 5, row 2 and an item RowCount
        /// of 1 give 2 + 1 &lt; 3 false, so a new column starts.
        /// </summary>
        protected virtual bool ShouldStartNewGroupColumn(TileGroupLayoutInfo info, TileItemViewInfo itemInfo) {
            if(!ShouldStartNewRow(info, itemInfo))
                return false;
            int prevItemRowCount = GetPrevItem(itemInfo) != null ? GetPrevItem(itemInfo).RowCount : 0;
            int row = info.ItemPosition.Row;
            return (row > 0 || prevItemRowCount > 0) && 
                !(row + itemInfo.RowCount < Math.Min(ControlInfo.Owner.Properties.RowCount, ControlInfo.AvailableRowCount));
        }
        /// <summary>
        /// A caption hit returns at once. Items are scanned only inside InteractionBounds, and the
        /// first matching item wins. Drop bounds replace item bounds when CheckDropBounds is set.
        /// </summary>
        protected internal virtual void CalcHitInfo(TileControlHitInfo hitInfo) {
            if(hitInfo.ContainsSet(TextBounds, TileControlHitTest.GroupCaption)) return;
            if(!InteractionBounds.Contains(hitInfo.HitPoint)) return;
            foreach(TileItemViewInfo itemInfo in Items) {
                if(!itemInfo.ShouldProcessItem) continue;
                Rectangle bounds = hitInfo.CheckDropBounds ? itemInfo.DropBounds : itemInfo.Bounds;
                if(hitInfo.ContainsSet(bounds, TileControlHitTest.Item)) {
                    hitInfo.ItemInfo = itemInfo;
                    CalcDropDownHitInfo(itemInfo, hitInfo);
                    break;
                }
            }
        }
        /// <summary>
        /// Empty here, so by default an item hit records no drop-down detail.
        /// </summary>
        protected internal virtual void CalcDropDownHitInfo(TileItemViewInfo itemInfo, TileControlHitInfo hitInfo) { }
        /// <summary>
        /// The HTML string info is shifted as well, so that HTML caption text moves with
        /// TextBounds.
        /// </summary>
        protected virtual void MakeTextBoundsOffset(int deltaX, int deltaY) {
            TextBounds = new Rectangle(TextBounds.X + deltaX, TextBounds.Y + deltaY, TextBounds.Width, TextBounds.Height);
            if(ControlInfo.AllowHtmlGroupText) {
                Point newLocation = StringInfo.Bounds.Location + new Size(deltaX, deltaY);
                StringInfo.SetLocation(newLocation);
            }
        }
        /// <summary>
        /// Items that should not be processed keep their bounds.
        /// </summary>
        protected internal virtual void MakeOffset(int deltaX, int deltaY) {
            Bounds = new Rectangle(Bounds.X + deltaX, Bounds.Y + deltaY, Bounds.Width, Bounds.Height);
            foreach(TileItemViewInfo info in Items) {
                if(!info.ShouldProcessItem) continue;
                info.MakeOffset(deltaX, deltaY);
            }
            MakeTextBoundsOffset(deltaX, deltaY);
        }
        /// <summary>
        /// Orientation and column count come from the owning groups' control, not from ControlInfo.
        /// Each item supplies its size fraction and its RowCount as the delta.
        /// </summary>
        protected internal virtual int CalcBestRowCount() {
            TileGroupRowCountHelper helper = new TileGroupRowCountHelper(Group.Groups.Owner.Properties.Orientation, Group.Groups.Owner.Properties.ColumnCount);
            foreach(TileItemViewInfo info in Items) {
                if(!info.ShouldProcessItem) continue;
                float spaceValue = TileGroupRowCountHelper.GetSpaceValue(info);
                helper.Add(spaceValue, info.RowCount);
            }
            return helper.RowCount;
        }
        /// <summary>
        /// Trims the caption to the group width, or in vertical mode to the content's right edge.
        /// Right-to-left keeps the right edge fixed: X 100, width 80 and limit 50 give a clipped
        /// width of 50 and dx 30, so the new X is 130.
        /// </summary>
        protected internal virtual void UpdateTextWidth() {
            if(TextBounds.Size.IsEmpty || ControlInfo == null) return;
            bool isVertical = ControlInfo.Owner != null && ControlInfo.Owner.Properties.Orientation == System.Windows.Forms.Orientation.Vertical;
            if(ControlInfo.IsRightToLeft) {
                int width = Bounds.Width;
                if(isVertical)
                    width = ControlInfo.ContentBounds.Width - (ControlInfo.ContentBounds.Right - TextBounds.Right);
                int clippedWidth = Math.Min(TextBounds.Width, width);
                int dx = TextBounds.Width - clippedWidth;
                TextBounds = new Rectangle(TextBounds.X + dx, TextBounds.Y, clippedWidth, TextBounds.Height);
            } else {
                int width = Bounds.Width;
                if(isVertical)
                    width = ControlInfo.ContentBounds.Right - TextBounds.X;
                TextBounds = new Rectangle(TextBounds.X, TextBounds.Y, Math.Min(TextBounds.Width, width), TextBounds.Height);
            }
        }
        /// <summary>
        /// Positions are cloned so item view infos don't share the layout item's position object.
        /// Ready items are shifted by the difference in location; others are laid out fresh in the
        /// new bounds.
        /// </summary>
        public virtual void LayoutGroup(TileControlLayoutCalculator calculator, TileControlLayoutGroup group) {
            this.Bounds = group.Bounds;
            this.TextBounds = group.TextBounds;
            foreach(TileControlLayoutItem item in group.Items) {
                item.ItemInfo.Position = item.Position.Clone();
                if(item.ItemInfo.IsReady) {
                    item.ItemInfo.MakeOffset(item.Bounds.X - item.ItemInfo.Bounds.X, item.Bounds.Y - item.ItemInfo.Bounds.Y);
                } else {
                    item.ItemInfo.LayoutItem(item.Bounds);
                }
            }
        }
        /// <summary>
        /// Design mode follows ShowGroupText alone. At run time the group must also have a
        /// non-empty size.
        /// </summary>
        public virtual bool CanDrawCaption {
            get {
                if(ControlInfo.Owner.IsDesignMode) return ControlInfo.ShowGroupText;
                if(ControlInfo.ShowGroupText)
                    return !Bounds.Size.IsEmpty;
                return false;
            }
        }
        /// <summary>
        /// Clears the hover state of every item.
        /// </summary>
        protected internal void OnVisibilityChanged() {
            ResetItemsHover();
        }

        void ResetItemsHover() {
            if(Items.Count < 1) return;
            foreach(TileItemViewInfo itemInfo in Items)
                itemInfo.ResetHover();
        }
        /// <summary>
        /// Returns 0 before the items collection exists, without creating it.
        /// </summary>
        protected internal virtual int GetVisibleItemsCount() {
            int r = 0;
            if(items == null) return r;
            foreach(TileItemViewInfo item in Items) {
                if(item.Item.Visible) r++;
            }
            return r;
        }
    }
}

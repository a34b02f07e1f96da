/*
 * Stores a group's item view infos in layout order as a typed wrapper over CollectionBase. The
 * neighbour lookups step through list indexes rather than geometry. They assume each row holds at
 * most two sub-columns, 0 and 1, and that a large item fills a row by itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraEditors {
    public class TileItemViewInfoCollection : CollectionBase {
        public TileGroupViewInfo GroupInfo { get; private set; }
        public TileItemViewInfoCollection(TileGroupViewInfo groupInfo) {
            this.GroupInfo = groupInfo;
        }
        public int Add(TileItemViewInfo item) {
            return this.List.Add(item);
        }
        public void Insert(int index, TileItemViewInfo item) {
            this.List.Insert(index, item);
        }
        public void Remove(TileItemViewInfo item) {
            this.List.Remove(item);
        }
        public int IndexOf(TileItemViewInfo item) {
            return List.IndexOf(item);
        }
        public void Contains(TileItemViewInfo item) {
            List.Contains(item);
        }
        public TileItemViewInfo this[int index] {
            get { return (TileItemViewInfo)List[index]; }
            set { List[index] = value; }
        }
        /// <summary>
        /// Returns null in sub-column 0 or for a large item. Otherwise it returns the previous list
        /// entry.
        /// </summary>
        public TileItemViewInfo GetItemFromLeft(TileItemViewInfo item) {
            if(item.Position.Column == 0 || item.IsLarge) return null;
            int index = IndexOf(item);
            return this[index - 1];
        }
        /// <summary>
        /// Returns null in row 0. Otherwise it steps back over a same-row partner, then one more
        /// entry if that one sits right of subColumn. Example: an item at index 5 in row 2 with a
        /// row-2 partner at index 4 checks index 3; if index 3 is in column 1 and subColumn is 0,
        /// it returns index 2.
        /// </summary>
        public TileItemViewInfo GetItemFromTop(TileItemViewInfo item, int subColumn) {
            if(item.Position.Row == 0) return null;
            int index = IndexOf(item) - 1;
            if(item.Position.Row == this[index].Position.Row) index--;
            if(this[index].Position.Column > subColumn) index--;
            if(index < 0) return null;
            return this[index];
        }
        /// <summary>
        /// Mirrors GetItemFromTop going forward, checking the upper bound after each step.
        /// </summary>
        public TileItemViewInfo GetItemFromBottom(TileItemViewInfo item, int subColumn) {
            int index = IndexOf(item) + 1;
            if(index >= this.Count) return null;
            if(this[index].Position.Row == item.Position.Row) index++;
            if(index >= this.Count) return null;
            if(this[index].Position.Column < subColumn) index++;
            if(index >= this.Count) return null;
            return this[index];
        }
        /// <summary>
        /// Works only from a non-large item in sub-column 0, and only when the next entry sits in
        /// sub-column 1.
        /// </summary>
        public TileItemViewInfo GetItemFromRight(TileItemViewInfo item) {
            if(item.IsLarge || item.Position.Column == 1) return null;
            int index = IndexOf(item) + 1;
            if(index >= this.Count || this[index].Position.Column != 1) return null;
            return this[index];
        }
        /// <summary>
        /// The column argument is matched to GroupColumn and subColumn to Column. The first match
        /// in list order wins.
        /// </summary>
        public TileItemViewInfo GetItem(int row, int column, int subColumn) {
            foreach(TileItemViewInfo item in this) {
                if(item.Position.Row == row && item.Position.GroupColumn == column && item.Position.Column == subColumn)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Returns the first item in list order whose bounds contain the point, hidden items
        /// included.
        /// </summary>
        public virtual TileItemViewInfo GetItemByPoint(Point pt) {
            foreach(TileItemViewInfo item in this) {
                if(item.Bounds.Contains(pt)) return item;
            }
            return null;
        }
    }
}

/*
 * Stores a control's group view infos as a typed wrapper over the untyped list from
 * CollectionBase. Every typed member delegates to List, and the indexer casts on read. The generic
 * enumerator casts each element as it yields it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors {
    public class TileGroupViewInfoCollection : CollectionBase, IEnumerable<TileGroupViewInfo> {
        public TileControlViewInfo ViewInfo { get; private set; }
        public TileGroupViewInfoCollection(TileControlViewInfo controlViewInfo) {
            this.ViewInfo = controlViewInfo;
        }
        public int Add(TileGroupViewInfo group) {
            return this.List.Add(group);
        }
        public void Insert(int index, TileGroupViewInfo group) {
            this.List.Insert(index, group);
        }
        public void Remove(TileGroupViewInfo group) {
            this.List.Remove(group);
        }
        public int IndexOf(TileGroupViewInfo group) {
            return List.IndexOf(group);
        }
        public bool Contains(TileGroupViewInfo group) {
            return List.Contains(group);
        }
        public TileGroupViewInfo this[int index] {
            get { return (TileGroupViewInfo)List[index]; }
            set { List[index] = value; }
        }
        #region IEnumerable<TileGroupViewInfo> Members

        /// <summary>
        /// Implemented explicitly, so foreach over a variable of this class type uses
        /// CollectionBase's non-generic enumerator. Only an IEnumerable&lt;TileGroupViewInfo&gt;
        /// reference reaches this one.
        /// </summary>
        IEnumerator<TileGroupViewInfo> IEnumerable<TileGroupViewInfo>.GetEnumerator() {
            foreach(object obj in List) {
                yield return (TileGroupViewInfo)obj;
            }
        }

        #endregion
    }
}

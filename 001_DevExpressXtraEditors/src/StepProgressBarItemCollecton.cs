/*
 * Keeps a StepProgressBar's ordered items and keeps each item's owner link in step with
 * membership. The CollectionBase completion hooks attach the owner on insert or set, detach it on
 * remove or set, and then notify the owner through OnCollectionChanged. A BeginUpdate/EndUpdate
 * counter suppresses those notifications, so a batch of changes produces a single notification at
 * the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors {
    [Editor("DevExpress.XtraEditors.Design.StepProgressBarItemCollectionEditor, DevExpress.XtraEditors.v24.1.Design, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
    public class StepProgressBarItemCollecton : CollectionBase, IEnumerable<StepProgressBarItem> {
        readonly StepProgressBar owner;
        public StepProgressBarItemCollecton(StepProgressBar owner) {
            this.owner = owner;
        }
        #region LockUpdate
        /// <summary>
        /// Nesting depth; each BeginUpdate needs a matching EndUpdate or CancelUpdate.
        /// </summary>
        protected int LockUpdateCount { get; set; }
        public void BeginUpdate() {
            LockUpdateCount++;
        }
        /// <summary>
        /// Like EndUpdate but never notifies, so changes made inside the batch go unreported.
        /// </summary>
        public void CancelUpdate() {
            if(LockUpdateCount > 0)
                LockUpdateCount--;
        }
        /// <summary>
        /// Decrements without going below zero and notifies once the count reaches zero. Two
        /// BeginUpdate calls followed by two EndUpdate calls notify only after the second. An
        /// EndUpdate with no prior BeginUpdate still notifies.
        /// </summary>
        public void EndUpdate() {
            if(LockUpdateCount > 0)
                LockUpdateCount--;
            if(LockUpdateCount == 0) OnCollectionChanged();
        }
        protected bool IsLockUpdate { get { return LockUpdateCount > 0; } }
        protected virtual void OnCollectionChanged() {
            if(IsLockUpdate) return;
            if(Owner != null) Owner.OnItemsCollectionChanged();
        }
        #endregion
        public StepProgressBar Owner { get { return owner; } }

        public StepProgressBarItem Add(string caption) {
            StepProgressBarItem item = new StepProgressBarItem(caption);
            Add(item);
            return item;
        }
        public int Add(StepProgressBarItem item) {
            return base.List.Add(item);
        }
        public void Insert(int index, StepProgressBarItem item) {
            base.List.Insert(index, item);
        }
        public void Remove(StepProgressBarItem item) {
            base.List.Remove(item);
        }
        public int IndexOf(StepProgressBarItem item) {
            return base.List.IndexOf(item);
        }
        public bool Contains(StepProgressBarItem item) {
            return base.List.Contains(item);
        }
        public StepProgressBarItem this[int index] {
            get { return (StepProgressBarItem)base.List[index]; }
            set { base.List[index] = value; }
        }
        /// <summary>
        /// The owner link is set first. An item that is already Active when inserted becomes the
        /// owner's selection before the collection change is reported.
        /// </summary>
        protected override void OnInsertComplete(int index, Object value) {
            base.OnInsertComplete(index, value);
            var item = (StepProgressBarItem)value;
            item.SetControl(Owner);
            if(item.IsActive)
                Owner.SetSelectedIndexByItem(item);
            OnCollectionChanged();
        }
        /// <summary>
        /// Detaching clears the item's owner, so its owner-dependent members return null or false
        /// afterwards.
        /// </summary>
        protected override void OnRemoveComplete(int index, Object value) {
            base.OnRemoveComplete(index, value);
            ((StepProgressBarItem)value).SetControl(null);
            OnCollectionChanged();
        }
        protected override void OnClearComplete() {
            base.OnClearComplete();
            OnCollectionChanged();
        }
        /// <summary>
        /// Replacing swaps owner links, detaching the old item and attaching the new one; unlike
        /// insert, an active new item does not update the selection.
        /// </summary>
        protected override void OnSetComplete(int index, Object oldValue, Object newValue) {
            base.OnSetComplete(index, oldValue, newValue);
            ((StepProgressBarItem)oldValue).SetControl(null);
            ((StepProgressBarItem)newValue).SetControl(Owner);
            OnCollectionChanged();
        }

        #region IEnumerable<StepProgressBarItem> Members
        /// <summary>
        /// Enumerates InnerList directly, yielding typed items.
        /// </summary>
        IEnumerator<StepProgressBarItem> IEnumerable<StepProgressBarItem>.GetEnumerator() {
            foreach(StepProgressBarItem item in base.InnerList) {
                yield return item;
            }
        }
        #endregion
        #region IEnumerable Members
        System.Collections.IEnumerator IEnumerable.GetEnumerator() {
            return base.InnerList.GetEnumerator();
        }
        #endregion
        #region ShouldSerialize
        protected internal bool ShouldSerialize() {
            return Count > 0;
        }
        #endregion ShouldSerialize


        #region Dispose
        /// <summary>
        /// Disposes items from last to first. Each item's Dispose removes it through its owner's
        /// Items, which shrinks Count and ends the loop. BeginUpdate paired with CancelUpdate keeps
        /// these removals from sending any collection-change notification.
        /// </summary>
        internal void Dispose() {
            BeginUpdate();
            try {
                while(Count != 0) {
                    this.Last().Dispose();
                }
            }
            finally {
                CancelUpdate();
            }
        }
        #endregion Dispose
    }
}

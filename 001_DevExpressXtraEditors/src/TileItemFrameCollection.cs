/*
 * Keeps the ordered frames of one tile item. Inserts, removals and replacements go through
 * CollectionBase hooks that tell the owning item its info changed and keep each frame's Collection
 * back-reference pointing here, or null once removed or replaced. Removals, replacements and
 * Assign also notify the owning control, unless it is null or a tile container.
 */
using System;
using System.Collections;
using DevExpress.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraEditors {
    [Editor("DevExpress.XtraBars.Design.TileItemFrameEditor, " + AssemblyInfo.SRAssemblyBarsDesign, typeof(UITypeEditor))]
    public class TileItemFrameCollection : CollectionBase, IEnumerable<TileItemFrame> {
        public ITileItem Owner { get; private set; }
        public TileItemFrameCollection(ITileItem item) {
            this.Owner = item;
        }
        /// <summary>
        /// Index is set to the current count before appending, so with two frames present the new
        /// one gets Index 2. Insert, the indexer setter and Assign go straight to List and leave
        /// Index and Owner as they were.
        /// </summary>
        public int Add(TileItemFrame item) {
            item.Index = this.Count;
            item.Owner = Owner;
            return List.Add(item);
        }
        public void Insert(int index, TileItemFrame item) {
            List.Insert(index, item);
        }
        public void Remove(TileItemFrame item) {
            List.Remove(item);
        }
        public int IndexOf(TileItemFrame item) {
            return List.IndexOf(item);
        }
        public bool Contains(TileItemFrame item) {
            return List.Contains(item);
        }
        public TileItemFrame this[int index] {
            get {  return ((TileItemFrame)(List[index]));  }
            set {  List[index] = value;  }
        }
        /// <summary>
        /// Runs for Add, Insert and each copy made by Assign; here only the owning item is
        /// notified, not the control.
        /// </summary>
        protected override void OnInsertComplete(int index, object value) {
            base.OnInsertComplete(index, value);
            this.Owner.OnInfoChanged();
            ((TileItemFrame)value).Collection = this;
        }
        protected override void OnRemoveComplete(int index, object value) {
            base.OnRemoveComplete(index, value);
            if(IsNotTileContainer(Owner.Control))
                Owner.Control.OnPropertiesChanged();
            this.Owner.OnInfoChanged();
            ((TileItemFrame)value).Collection = null;
        }
        protected override void OnSetComplete(int index, object oldValue, object newValue) {
            base.OnSetComplete(index, oldValue, newValue);
            if(IsNotTileContainer(Owner.Control))
                Owner.Control.OnPropertiesChanged();
            this.Owner.OnInfoChanged();
            ((TileItemFrame)oldValue).Collection = null;
            ((TileItemFrame)newValue).Collection = this;
        }
        /// <summary>
        /// Counts nested Assign calls; LockUpdate is true while a copy is in progress.
        /// </summary>
        int lockUpdate;
        internal bool LockUpdate { get { return lockUpdate > 0; } }
        /// <summary>
        /// Replaces the contents with the other collection's frames. Each List.Add raises the
        /// insert hook, so every copied frame's Collection now points at this collection. The
        /// control is notified once after the copy, and the item once more after the counter drops.
        /// </summary>
        public void Assign(TileItemFrameCollection collection) {
            lockUpdate++;
            this.List.Clear();
            foreach(object i in collection.List) {
                this.List.Add(i);
            }
            if(IsNotTileContainer(Owner.Control))
                Owner.Control.OnPropertiesChanged();
            lockUpdate--;
            this.Owner.OnInfoChanged();
        }
        /// <summary>
        /// Compares the runtime type's simple name with "TileContainerInfo". A null control yields
        /// false, which also skips the notification.
        /// </summary>
        bool IsNotTileContainer(ITileControl control) {
            if(control == null) return false;
            return control.GetType().Name.Equals("TileContainerInfo") == false;
        }
        /// <summary>
        /// Typed enumeration that casts each stored item to TileItemFrame.
        /// </summary>
        IEnumerator<TileItemFrame> IEnumerable<TileItemFrame>.GetEnumerator() {
            foreach(TileItemFrame item in List)
                yield return item;
        }
    }
}

/*
 * Keeps a tile item's elements in a typed list and keeps each element's link back to the
 * collection, its index and its anchor links in step as elements are inserted, replaced, removed
 * or cleared. The CollectionBase hooks drive this: after each change, SetCollection attaches or
 * detaches the element. An element whose AnchorElementIndex points past the current end waits in
 * defferedNotifyElements until some element is attached at that index. The owner hears of changes
 * through OnElementPropertiesChanged unless a BeginUpdate block is open, in which case the last
 * EndUpdate sends one null notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.Utils.Animation;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Controls;
namespace DevExpress.XtraEditors {
	#region TileItemElementCollection
	[Editor("DevExpress.XtraBars.Design.TileItemElementsEditor, DevExpress.XtraBars.v24.1.Design, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
	public class TileItemElementCollection : CollectionBase, IEnumerable<TileItemElement> {
		public TileItemElementCollection(INotifyElementPropertiesChanged owner) {
			this.Owner = owner;
		}
		/// <summary>
		/// updateCount nests BeginUpdate calls; lockSelfReference nests the spans during which
		/// IsAnchorSelfReferenceCheckLocked reports true.
		/// </summary>
		int updateCount, lockSelfReference;
		public INotifyElementPropertiesChanged Owner { get; internal set; }
		public TileItemElement this[int index] {
			get { return (TileItemElement)this.List[index]; }
			set { this.List[index] = value; }
		}
		public int Add(TileItemElement element) {
			return this.List.Add(element);
		}
		/// <summary>
		/// The lock is held around the insert, so it is active while OnInsertComplete attaches the
		/// new element and resolves its anchors.
		/// </summary>
		public void Insert(int index, TileItemElement element) {
			LockAnchorSelfReferencesCheck();
			try {
			this.List.Insert(index, element);
			} 
			finally {
				UnlockAnchorSelfReferencesCheck();
			}
		}
		public void Remove(TileItemElement element) {
			this.List.Remove(element);
		}
		/// <summary>
		/// Maps an element to the anchor index it is waiting for. Entries are added when that
		/// position does not exist yet and removed when an element is attached there or the list is
		/// cleared.
		/// </summary>
		Dictionary<TileItemElement, int> defferedNotifyElements = new Dictionary<TileItemElement, int>();
		private void LockAnchorSelfReferencesCheck() {
			this.lockSelfReference++;
		}
		private void UnlockAnchorSelfReferencesCheck() {
			this.lockSelfReference--;
		}
		public bool IsAnchorSelfReferenceCheckLocked { get { return this.lockSelfReference != 0; } }
		public void BeginUpdate() {
			this.updateCount++;
		}
		public void EndUpdate() {
			// Extra calls at zero are ignored, so the count never goes negative. Only the call
			// that brings the count back to zero notifies, and it passes null to mean the whole
			// collection changed.
			if(this.updateCount == 0) return;
			this.updateCount--;
			if(this.updateCount == 0) {
				OnItemPropertiesChanged(null);
			}
		}
		/// <summary>
		/// Drops one nesting level without sending the final notification.
		/// </summary>
		public void CancelUpdate() {
			if(this.updateCount == 0) return;
			this.updateCount--;
		}
		public bool IsLockUpdate { get { return updateCount > 0; } }
		protected internal virtual void OnItemPropertiesChanged(TileItemElement element) {
			if(IsLockUpdate) return;
			this.Owner.OnElementPropertiesChanged(element);
		}
		protected override void OnClear() {
			// Detaches every element before the list is emptied.
			foreach(TileItemElement element in this.List)
				SetCollection(element, null);
			base.OnClear();
		}
		protected override void OnClearComplete() {
			base.OnClearComplete();
			this.defferedNotifyElements.Clear();
			if(IsLockUpdate) return;
			this.Owner.OnElementPropertiesChanged(null);
		}
		protected override void OnInsertComplete(int index, object value) {
			base.OnInsertComplete(index, value);
			SetCollection(value, this);
			// Every element from the insertion point on has shifted. For example, inserting at 1
			// into three elements moves the old indices 1 and 2 to 2 and 3, so the elements at 1
			// to 3 are each told.
			for (int i = index; i < Count; ++i)
			{
				this[i].OnIndexChanged();
			}
			if(IsLockUpdate) return;
			this.Owner.OnElementPropertiesChanged((TileItemElement)value);
		}
		protected override void OnSetComplete(int index, object oldValue, object newValue) {
			base.OnSetComplete(index, oldValue, newValue);
			if(oldValue != null) 
				SetCollection(oldValue, null);
			if(newValue != null) 
				SetCollection(newValue, this);
			if(IsLockUpdate) return;
			this.Owner.OnElementPropertiesChanged((TileItemElement)newValue);
	}
		public void Assign(TileItemElementCollection src) {
			this.Clear();
			// Adds clones, so the source elements keep their own collection and anchor links.
			foreach(TileItemElement element in src) Add((TileItemElement)element.Clone());
		}
		protected internal void AssignWithoutDefault(TileItemElementCollection src, bool assignText, bool assignImage) {
			this.Clear();
			for(int i = 0; i < src.Count; i++) {
				// Each new element is added first, so it already belongs to this collection when
				// its values are copied.
				TileItemElement element = new TileItemElement();
				Add(element);
				element.AssignWithoutDefault(src[i], assignText, assignImage);
			}
		}
		public int IndexOf(TileItemElement element) {
			return this.List.IndexOf(element);
		}
		public bool Contains(TileItemElement element) {
			return this.List.Contains(element);
		}
		IEnumerator<TileItemElement> IEnumerable<TileItemElement>.GetEnumerator() {
			foreach(TileItemElement element in List) {
				yield return element;
			}
		}
		protected override void OnRemove(int index, object value) {
			TileItemElement elem = value as TileItemElement;
			// Before removal, the element drops its own anchor link and every child anchored to it
			// is unanchored. The loop ends only once clearing a child's AnchorElement takes that
			// child out of AnchorChildsList.
			if(elem.AnchorElement != null) {
				elem.NotifyAnchorElement(elem.AnchorElement, null);
			}
			while(elem.AnchorChildsList.Count > 0) {
				elem.AnchorChildsList[0].AnchorElement = null;
			} 
			base.OnRemove(index, value);
		}
		protected override void OnRemoveComplete(int index, object value) {
			LockAnchorSelfReferencesCheck();
			try {
			base.OnRemoveComplete(index, value);
			// Elements after the removed position have moved down one place.
			for (int i = index; i < Count; ++i)
			{
				this[i].OnIndexChanged();
			}
			SetCollection(value, null);
			if(IsLockUpdate) return;
			this.Owner.OnElementPropertiesChanged(null);
			} finally {
				UnlockAnchorSelfReferencesCheck();
			}
		}
		protected virtual void SetCollection(object value, TileItemElementCollection collection) {
			TileItemElement el = value as TileItemElement;
			el.Collection = collection;
			if(collection != null) {
				// An anchor index inside the current count is linked at once; otherwise the
				// element is parked. For example, index 4 in a two-element collection is deferred.
				if(el.AnchorElementIndex > -1) {
					if(el.AnchorElementIndex < collection.Count) {
						el.NotifyAnchorElement(null, el.AnchorElement);
					} else {
						this.defferedNotifyElements.Add(el, el.AnchorElementIndex);
					}
				}
				// Links any parked elements that wait for this element's position, then removes
				// them after the loop, because a dictionary cannot change while it is being
				// enumerated.
				int index = collection.IndexOf(el);
				while(this.defferedNotifyElements.ContainsValue(index)) {
					List<KeyValuePair<TileItemElement, int>> kvpCachedForDelete = new List<KeyValuePair<TileItemElement, int>>();
					foreach(KeyValuePair<TileItemElement, int> item in defferedNotifyElements) {
						if(item.Value == index) {
							item.Key.NotifyAnchorElement(null, el);
							kvpCachedForDelete.Add(item);
						}
					}
					foreach(var d in kvpCachedForDelete) {
						this.defferedNotifyElements.Remove(d.Key);
					}
				}
			}
		}
		/// <summary>
		/// Detaches all elements, then reattaches them so anchor links are rebuilt against the
		/// current positions. An anchor to a later element is deferred in the second pass and
		/// resolved when that element is reattached.
		/// </summary>
		public void UpdateElements() {
			foreach(TileItemElement el in List) SetCollection(el, null);
			foreach(TileItemElement el in List) SetCollection(el, this);
		}
	}
	#endregion
}

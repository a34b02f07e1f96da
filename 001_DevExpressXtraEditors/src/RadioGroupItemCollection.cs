/*
 * Holds the items of a radio group and reports changes through CollectionChanged. Adding an item
 * subscribes to its Changed event, and removing or replacing it unsubscribes, so an item edit
 * arrives as a Refresh carrying that item. A counter set by BeginUpdate and EndUpdate suppresses
 * every notification while it is above zero. The outermost EndUpdate then raises one Refresh with
 * a null element; Assign, AddRange, AddEnum and Clear all batch their work this way. Lookups by
 * value match a null value only to items whose Value is null, and otherwise use Equals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	[ListBindable(false)]
	public class RadioGroupItemCollection : CollectionBase, IEnumerable<RadioGroupItem> {
		#region Fields & Properties
		int lockUpdate;
		public RadioGroupItemCollection() : base() {
			lockUpdate = 0;
		}
		[DescriptionAttribute("Gets or sets an item at the specified position.")]
		public RadioGroupItem this[int index] { get { return List[index] as RadioGroupItem; } set { List[index] = value; } }
		/// <summary>
		/// Returns the first item whose Value matches value, or null when none does.
		/// </summary>
		public RadioGroupItem GetItemByValue(object value) {
			foreach (RadioGroupItem item in this.List) {
				if (item.Value == null) {
					if (value != null) continue;
					return item;
				}
				if (item.Value.Equals(value)) return item;
			}
			return null;
		}
		public int GetItemIndexByValue(object value) {
			for(int i = 0; i < this.Count; i ++) {
				var item = this[i];
				if(item.Value == null) {
					if(value == null)
						return i;
					continue;
				}
				if(item.Value.Equals(value))
					return i;
			}
			return -1;
		}
		#endregion
		/// <summary>
		/// Replaces the contents with clones, so later edits to the source items do not reach this
		/// collection; a null argument leaves it untouched.
		/// </summary>
		public virtual void Assign(RadioGroupItemCollection collection) {
			if (collection == null) return;
			BeginUpdate();
			try {
				Clear();
				for (int i = 0; i < collection.Count; i++) {
					Add(collection[i].Clone() as RadioGroupItem);
				}
			} finally {
				EndUpdate();
			}
		}
		public void AddEnum(Type enumType) {
			AddEnum(enumType, null);
		}
		public void AddEnum<TEnum>() {
			AddEnum<TEnum>(null);
		}
		/// <summary>
		/// Adds one item per enum value, captioned by the converter or, when none is given, by
		/// EnumDisplayTextHelper.GetDisplayText.
		/// </summary>
		public void AddEnum(Type enumType, Converter<object, string> displayTextConverter) {
			if (displayTextConverter == null)
				displayTextConverter = v => EnumDisplayTextHelper.GetDisplayText(v);
			BeginUpdate();
			try {
				var enumValues = EnumDisplayTextHelper.GetEnumValues(enumType);
				foreach (var value in enumValues)
					this.Add(new RadioGroupItem(value, displayTextConverter(value)));
			} finally {
				EndUpdate();
			}
		}
		public void AddEnum<TEnum>(Converter<TEnum, string> displayTextConverter) {
			if(displayTextConverter == null)
				displayTextConverter = (v) => EnumDisplayTextHelper.GetDisplayText(v);
			BeginUpdate();
			try {
				TEnum[] enumValues = EnumDisplayTextHelper.GetEnumValues<TEnum>();
				foreach(var value in enumValues)
					Add(new RadioGroupItem(value, displayTextConverter(value)));
			} finally {
				EndUpdate();
			}
		}
		public virtual void AddRange(RadioGroupItem[] items) {
			BeginUpdate();
			try {
				foreach(RadioGroupItem item in items) Add(item);
			} finally {
				EndUpdate();
			}
		}
		public virtual void Add(RadioGroupItem item) {
			List.Add(item);
		}
		public virtual void Insert(int index, RadioGroupItem item) {
			List.Insert(index, item);
		}
		public virtual void Remove(RadioGroupItem item) {
			List.Remove(item);
		}
		public int IndexOf(RadioGroupItem item) {
			return List.IndexOf(item);
		}
		public event System.ComponentModel.CollectionChangeEventHandler CollectionChanged;
		public virtual void BeginUpdate() {
			lockUpdate++;
		}
		/// <summary>
		/// Only the call that brings the counter back to zero raises Refresh; nested Begin/End
		/// pairs stay silent.
		/// </summary>
		public virtual void EndUpdate() {
			if (--lockUpdate == 0) {
				RaiseCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
			}
		}
		protected override void OnInsertComplete(int index, object value) {
			RadioGroupItem item = value as RadioGroupItem;
			item.Changed += new EventHandler(OnItemChanged);
			RaiseCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, value));
		}
		protected override void OnRemoveComplete(int index, object value) {
			RadioGroupItem item = value as RadioGroupItem;
			item.Changed -= new EventHandler(OnItemChanged);
			RaiseCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, value));
		}
		/// <summary>
		/// Moves the Changed subscription from the replaced item to the new one and reports Refresh
		/// with the new item.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue) {
			RadioGroupItem oldItem = oldValue as RadioGroupItem;
			oldItem.Changed -= new EventHandler(OnItemChanged);
			oldItem = newValue as RadioGroupItem;
			oldItem.Changed += new EventHandler(OnItemChanged);
			RaiseCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Refresh, newValue));
		}
		/// <summary>
		/// Removes items one by one from the end, so each passes through OnRemoveComplete and is
		/// unsubscribed, and the update lock folds those removals into one Refresh. CollectionBase
		/// then calls OnClearComplete, which raises a second Refresh when no outer update is open.
		/// </summary>
		protected override void OnClear() {
			if (Count == 0) return;
			BeginUpdate();
			try {
				for (int i = Count - 1; i >= 0; i--) {
					RemoveAt(i);
				}
			} finally {
				EndUpdate();
			}
		}
		protected override void OnClearComplete() {
			RaiseCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
		}
		protected virtual void OnItemChanged(object sender, EventArgs e) {
			RaiseCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Refresh, sender));
		}
		/// <summary>
		/// Every notification passes through here, so this one lock check covers all paths.
		/// </summary>
		protected virtual void RaiseCollectionChanged(CollectionChangeEventArgs e) {
			if (lockUpdate != 0) return;
			if (CollectionChanged != null) CollectionChanged(this, e);
		}
		/// <summary>
		/// Typed enumeration over the stored items, so foreach and LINQ see RadioGroupItem without
		/// casts.
		/// </summary>
		IEnumerator<RadioGroupItem> IEnumerable<RadioGroupItem>.GetEnumerator() {
			foreach(RadioGroupItem item in InnerList) yield return item;
		}
	}
}

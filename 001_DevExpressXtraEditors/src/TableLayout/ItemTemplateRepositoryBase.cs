/*
 * Keeps an ordered list of item templates with lookup by index or name and a typed enumerator.
 * Changes made through CollectionBase's list hooks are reported via CollectionChanged: adds and
 * removes as Add or Remove with the element, clears and index assignments as Refresh with no
 * element. BeginUpdate and EndUpdate nest a counter that mutes these events, and the outermost
 * EndUpdate raises a single Refresh instead. Assign rebuilds the list from copies of another
 * repository's templates.
 */
using DevExpress.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;

namespace DevExpress.XtraEditors.TableLayout {
	[
	ListBindable(false),
	RefreshProperties(RefreshProperties.All),
	Editor("DevExpress.XtraEditors.Design.ItemTemplatesEditor, " + AssemblyInfo.SRAssemblyEditorsDesign, typeof(UITypeEditor))
	]
	public class ItemTemplateRepositoryBase : System.Collections.CollectionBase, IEnumerable<ItemTemplateBase> {
		public event CollectionChangeEventHandler CollectionChanged;
		int _lock;
		/// <summary>
		/// If the template is already stored, its existing index is returned and nothing is added;
		/// otherwise it is appended and the new index is returned.
		/// </summary>
		public int Add(ItemTemplateBase template) {
			int result = this.List.IndexOf(template);
			if(result < 0)
				result = this.List.Add(template);
			return result;
		}
		public void Insert(int index, ItemTemplateBase template) {
			this.List.Insert(index, template);
		}
		public void Remove(ItemTemplateBase template) {
			if(this.List.Contains(template))
				this.List.Remove(template);
		}
		public ItemTemplateBase this[int index] {
			get { return (ItemTemplateBase)this.List[index]; }
			set { this.List[index] = value; }
		}
		/// <summary>
		/// Returns the first template whose Name matches by ordinal, case-sensitive comparison, or
		/// null if none does.
		/// </summary>
		public ItemTemplateBase this[string name] {
			get {
				foreach(ItemTemplateBase template in this.List) {
					if(string.Equals(template.Name, name)) 
						return template;
				}
				return null;
			}
		}
		public new IEnumerator<ItemTemplateBase> GetEnumerator()
		{
			foreach(ItemTemplateBase i in InnerList)
			{
				yield return i;
			}
		}
		protected virtual ItemTemplateBase CreateNewInstance() {
			return new ItemTemplateBase();
		}
		/// <summary>
		/// Clears first, then adds a copy of each source template built by CreateNewInstance and
		/// Assign, so a derived repository can supply its own template type; outside an update this
		/// raises one Refresh plus one Add per template.
		/// </summary>
		public void Assign(ItemTemplateRepositoryBase src) {
			Clear();
			foreach(var template in src) {
				ItemTemplateBase newTemplate = CreateNewInstance();
				newTemplate.Assign(template);
				Add(newTemplate);
			}
		}
		protected override void OnClearComplete() {
			base.OnClearComplete();
			this.OnCollectionChanged();
		}
		protected override void OnInsertComplete(int index, object value) {
			base.OnInsertComplete(index, value);
			this.OnElementAdded(value);
		}
		protected override void OnRemoveComplete(int index, object value) {
			base.OnRemoveComplete(index, value);
			this.OnElementRemoved(value);
		}
		protected override void OnSetComplete(int index, object oldValue, object newValue) {
			base.OnSetComplete(index, oldValue, newValue);
			this.OnCollectionChanged();
		}
		private void OnCollectionChanged() {
			if(_lock > 0) return;
			RaiseCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
		}
		private void OnElementAdded(object obj) {
			if(_lock > 0) return;
			RaiseCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, obj));
		}
		private void OnElementRemoved(object obj) {
			if(_lock > 0) return;
			RaiseCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, obj));
		}
		public void BeginUpdate() {
			_lock++;
		}
		/// <summary>
		/// Must pair with BeginUpdate; only the call that returns the counter to zero raises the
		/// Refresh.
		/// </summary>
		public void EndUpdate() {
			if(--_lock == 0)
				RaiseCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
		}
		protected virtual void RaiseCollectionChanged(CollectionChangeEventArgs ea) {
			if(CollectionChanged != null) {
				CollectionChanged(this, ea);
			}
		}
	}
}

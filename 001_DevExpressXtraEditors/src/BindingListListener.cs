/*
 * Forwards ListChanged notifications from the most recent IBindingList it was given to one
 * parameterless callback. SourceChanged detaches from the previous list before attaching to the
 * new one, so at most one list is observed; a value that is not an IBindingList, including null,
 * leaves nothing subscribed.
 */
using System.ComponentModel;

namespace DevExpress.XtraEditors {
	class BindingListListener {
		public delegate void VoidDel();
		VoidDel onBindingListChanged;
		IBindingList bindableEditValue;
		public BindingListListener(VoidDel onBindingListChanged) {
			this.onBindingListChanged = onBindingListChanged;
		}
		void SubscribeBindingListChanged(IBindingList bindableEditValue) {
			if(bindableEditValue != null) {
				bindableEditValue.ListChanged += new ListChangedEventHandler(bindableEditValue_ListChanged);
			}
		}
		void UnsubscribeBindingListChanged(IBindingList bindableEditValue) {
			if(bindableEditValue != null) {
				bindableEditValue.ListChanged -= new ListChangedEventHandler(bindableEditValue_ListChanged);
			}
		}
		void bindableEditValue_ListChanged(object sender, ListChangedEventArgs e) {
			// With a null callback, list changes are simply ignored.
			if(onBindingListChanged != null) {
				onBindingListChanged();
			}
		}
		public void SourceChanged(object list) {
			UnsubscribeBindingListChanged(bindableEditValue);
			bindableEditValue = list as IBindingList;
			SubscribeBindingListChanged(bindableEditValue);
		}
	}
}

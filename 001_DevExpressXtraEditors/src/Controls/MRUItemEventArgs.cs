/*
 * Event data for adding or removing an MRU item; the adding variant also records the reason, which
 * defaults to MRUItemAddReason.AddNew.
 */
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
	/// <summary>
	/// Inherits Cancel from CancelEventArgs for handlers to set.
	/// </summary>
	public class MRUItemEventArgs : CancelEventArgs
	{
		private object item;

		public MRUItemEventArgs(object item)
		{
			this.item = item;
		}

		public object Item
		{
			get { return item; }
		}
	}

	public class AddingMRUItemEventArgs : MRUItemEventArgs
	{
		private MRUItemAddReason reason;
		public AddingMRUItemEventArgs(object item)
			: this(item, MRUItemAddReason.AddNew) {}
		public AddingMRUItemEventArgs(object item, MRUItemAddReason reason) : base(item)
		{
			this.reason = reason;
		}

		public MRUItemAddReason AddReason
		{
			get { return reason; }
		}
	}

	public class RemovingMRUItemEventArgs : MRUItemEventArgs
	{
		public RemovingMRUItemEventArgs(object item) : base(item) {}
	}
}

/*
 * A MemoryStream whose Close does nothing; only CloseStream actually closes it.
 */
using System.ComponentModel;
using System.IO;

namespace DevExpress.XtraEditors.Controls {
	public class MRUMemoryStream : MemoryStream {
		public void CloseStream() {
			base.Close();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void Close() {
		}
	}
}

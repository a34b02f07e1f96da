/*
 * Paint event arguments built from a GraphicsCache and Windows Forms PaintEventArgs; Dispose calls
 * ClearEventArgs before the base disposal.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
namespace DevExpress.XtraEditors {
	public class TextEditPaintExEventArgs : BasePaintEventArgs {
		public TextEditPaintExEventArgs(GraphicsCache cache, System.Windows.Forms.PaintEventArgs e) : base(cache, e) { }
		public override void Dispose() {
			ClearEventArgs();
			base.Dispose();
		}
	}
}

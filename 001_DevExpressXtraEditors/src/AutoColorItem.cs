/*
 * A color item that differs only by reporting IsAutoColor as true.
 */
using System.Drawing;
namespace DevExpress.XtraEditors {
	public class AutoColorItem : ColorItem {
		public AutoColorItem(Color color) : base(color) { }
		protected internal override bool IsAutoColor { get { return true; } }
	}
}

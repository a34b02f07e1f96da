/*
 * Wraps a single mutable Color value in an item object. The parameterless constructor starts it at
 * Color.Empty. A virtual IsAutoColor flag lets a subclass mark a special item, and ToString shows
 * the runtime type name together with the color.
 */
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing.Drawing2D;
using DevExpress.Skins;
using DevExpress.Utils.Gesture;
using DevExpress.Utils.Design;
using System.Runtime;
using DevExpress.Utils.Text;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Win;
using DevExpress.Accessibility;
using DevExpress.XtraEditors.Drawing.ToolTips;
using DevExpress.Utils.Animation;
namespace DevExpress.XtraEditors {
	[TypeConverter("DevExpress.XtraEditors.Design.ColorItemTypeConverter, DevExpress.XtraEditors.v24.1.Design, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	public class ColorItem {
		Color color;
		public ColorItem() : this(Color.Empty) { }
		public ColorItem(Color color) {
			this.color = color;
		}
		/// <summary>
		/// False here; AutoColorItem overrides it to return true.
		/// </summary>
		protected internal virtual bool IsAutoColor { get { return false; } }
		public override string ToString() {
			// Uses GetType, so a subclass prints its own name, e.g. "AutoColorItem: (Color
			// [Red])".
			return string.Format("{0}: ({1})", this.GetType().Name, Color.ToString());
		}
		public Color Color {
			get { return color; }
			set { color = value; }
		}
	}
}

/*
 * Paints templated tiles with design-time markers for elements bound to data fields. Bound text
 * elements skip simple text drawing, while HTML text is drawn first and then marked with a binding
 * icon beside it. Bound image fields draw the placeholder image centred in the element bounds
 * without scaling; all other elements fall back to the tile control painter.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Text;
using DevExpress.Utils.Html;
using DevExpress.Utils.Drawing;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Html.Internal;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Svg;
using System.Windows.Forms;
namespace DevExpress.XtraEditors.TableLayout {
	public class TileControlTemplateDesignerPainter : TileControlPainter {
		protected override void DrawItemHtmlTextCore(TileControlInfoArgs e, TileItemElementViewInfo info) {
			base.DrawItemHtmlTextCore(e, info);
			DrawFieldDesignRect(e, info);
		}
		protected override void DrawItemSimpleTextCore(TileControlInfoArgs e, TileItemElementViewInfo elementInfo) {
			var el = elementInfo.Element as TemplatedItemElement;
			// Bound elements draw no simple text, so the design marker call below only ever sees
			// unbound elements and returns at once.
			if(el != null && el.DrawAsField) return;
			base.DrawItemSimpleTextCore(e, elementInfo);
			DrawFieldDesignRect(e, elementInfo);
		}
		protected virtual void DrawFieldDesignRect(TileControlInfoArgs e, TileItemElementViewInfo info) {
			var el = info.Element as TemplatedItemElement;
			if(el == null || !el.DrawAsField) return;
			
			// Image fields show their placeholder image instead, so the binding icon is drawn only
			// for text fields.
			if(!el.DrawAsImageField) {
				DrawFieldBindingIcon(e, info);
			}
		}
		protected virtual void DrawFieldBindingIcon(TileControlInfoArgs e, TileItemElementViewInfo info) {
			e.Cache.Paint.DrawImageUnscaled(e.Cache.Graphics, TileTemplateEngine.ImgBindingField, GetBindingIconRectangle(info).Location);
		}
		protected override void DrawElementImageCore(TileControlInfoArgs e, TileItemElementViewInfo elemInfo, Rectangle bounds) {
			var el = elemInfo.Element as TemplatedItemElement;
			if(el == null || !el.DrawAsImageField) {
				base.DrawElementImageCore(e, elemInfo, bounds);
				return;
			}
			// Centres the image: bounds (10, 20, 100, 60) and a 32×32 image give x = 10 + 50 − 16
			// = 44 and y = 20 + 30 − 16 = 34.
			Size imageSize = TileTemplateEngine.ImgBindingImage.Size;
			int imageX = bounds.Left + (bounds.Width / 2) - (imageSize.Width / 2);
			int imageY = bounds.Top + (bounds.Height / 2) - (imageSize.Height / 2);
			e.Cache.Paint.DrawImageUnscaled(e.Cache.Graphics, elemInfo.Image, new Point(imageX, imageY));
		}
		Rectangle GetBindingIconRectangle(TileItemElementViewInfo elementInfo) {
			Rectangle rr = new Rectangle(Point.Empty, TileTemplateEngine.ImgBindingField.Size);
			// The icon sits at the top-right corner of the text and is raised by a quarter of its
			// height, so a 16-pixel icon moves up 4 pixels.
			rr.Location = new Point(elementInfo.TextBounds.Right, elementInfo.TextBounds.Top);
			rr.Y -= TileTemplateEngine.ImgBindingField.Size.Height / 4;
			return rr;
		}
	}
}

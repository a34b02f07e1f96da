/*
 * Base view info for inner color pick controls. It sizes an item by measuring the text height and
 * padding it by the skin's gallery button element.
 */
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Skins;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors {
	public abstract class InnerColorPickControlViewInfoBase : BaseStyleControlViewInfo {
		public InnerColorPickControlViewInfoBase(InnerColorPickControlBase owner) : base(owner) {}
		protected int CalcItemBestHeight() {
			// "Wq" has both a tall capital and a descender, so its height covers a full line of
			// text.
			int textHeight = PaintAppearance.CalcTextSizeInt(GInfo.Cache, "Wq", 0).Height;
			Rectangle itemBounds = new Rectangle(0, 0, 0, textHeight);
			// The width is zero because only the height is wanted; the height returned includes
			// the skin element's padding.
			return ObjectPainter.CalcBoundsByClientRectangle(GInfo.Cache, SkinElementPainter.Default, GetButtonElementInfo(), itemBounds).Height;
		}
		SkinElementInfo GetButtonElementInfo() {
			SkinElement elem = RibbonSkins.GetSkin(LookAndFeel)[RibbonSkins.SkinGalleryButton];
			return new SkinElementInfo(elem, Rectangle.Empty);
		}
	}
}

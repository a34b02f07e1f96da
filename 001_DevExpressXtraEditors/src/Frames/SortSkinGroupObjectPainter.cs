/*
 * Draws a designer group caption with an extra state button and sort glyph taken from the active
 * skin. DrawCaption draws the base caption first, then DrawSort reads SortState and SortOrder from
 * the owning SortGroupPanel and paints both into its SortRectangle.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using System.Drawing.Imaging;
using DevExpress.XtraEditors.Controls;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Frames.DesignTabs;

namespace DevExpress.XtraEditors.Frames {
	public class SortSkinGroupObjectPainter : DesignerGroupControl.DesignerSkinGroupObjectPainer {
		public SortSkinGroupObjectPainter(IPanelControlOwner owner, ISkinProvider provider) : base(owner, provider) { }
		protected override void DrawCaption(GroupObjectInfoArgs info) {
			base.DrawCaption(info);
			DrawSort(info);
		}
		private void DrawSort(GroupObjectInfoArgs info) {
			SortGroupPanel sortGroup = Owner as SortGroupPanel;
			// A SortState of -1 skips the button; any other value is used as the image index of
			// the bar alert-item skin element.
			if (sortGroup.SortState != -1) DrawButton(info, sortGroup);
			// A SortOrder of -1 means no sort glyph; both elements share SortRectangle, so the
			// glyph is painted over the button.
			if (sortGroup.SortOrder == -1) return;
			Skin skin = GridSkins.GetSkin(((UserLookAndFeel)sortGroup.LookAndFeel).ActiveLookAndFeel);
			SkinElement element = skin[GridSkins.SkinSortShape];
			SkinElementInfo ee = new SkinElementInfo(element, sortGroup.SortRectangle);
			ee.ImageIndex = sortGroup.SortOrder;
			ObjectPainter.DrawObject(info.Cache, SkinElementPainter.Default, ee);
		}
		private void DrawButton(GroupObjectInfoArgs info, SortGroupPanel owner) {
			Skin skin = BarSkins.GetSkin(((UserLookAndFeel)owner.LookAndFeel).ActiveLookAndFeel);
			SkinElement element = skin[BarSkins.SkinAlertBarItem];
			SkinElementInfo ee = new SkinElementInfo(element, owner.SortRectangle);
			ee.ImageIndex = owner.SortState;
			ObjectPainter.DrawObject(info.Cache, SkinElementPainter.Default, ee);
		}
	}
}

/*
 * Paints a slider control in three layers. It draws the base content first, then the items through
 * an empty hook that subclasses override, then the left and right scroll arrows on top.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using System.Drawing.Imaging;
namespace DevExpress.XtraEditors.Drawing {
	public class BaseSliderPainter : BaseControlPainter {
		protected override void DrawContent(ControlGraphicsInfoArgs info) {
			base.DrawContent(info);
			DrawItems(info);
			DrawArrows(info);
		}
		protected virtual void DrawArrows(ControlGraphicsInfoArgs info) {
			BaseSliderViewInfo vi = (BaseSliderViewInfo)info.ViewInfo;
			SkinElementInfo leftArrowInfo = vi.GetLeftArrowInfo();
			// Matrix33 scales alpha, so each arrow is drawn at its current opacity. One matrix
			// instance serves both arrows, and the right arrow's opacity is set only after the
			// left arrow has been drawn.
			ColorMatrix cm = new ColorMatrix();
			cm.Matrix33 = vi.LeftArrowCurrentOpacity;
			leftArrowInfo.ColorMatrix = cm;
			ObjectPainter.DrawObject(info.Cache, SkinElementPainter.Default, leftArrowInfo);
			SkinElementInfo rightArrowInfo = vi.GetRightArrowInfo();
			cm.Matrix33 = vi.RightArrowCurrentOpacity;
			rightArrowInfo.ColorMatrix = cm;
			ObjectPainter.DrawObject(info.Cache, SkinElementPainter.Default, rightArrowInfo);
		}
		protected virtual void DrawItems(ControlGraphicsInfoArgs info) {
		}
	}
}

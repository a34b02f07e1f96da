/*
 * Paints an image slider on top of the base slider layout. It draws the current image, then the
 * next image when the view info asks for it, then the context buttons, and finally the arrows
 * through the base painter. Arrows are skipped entirely when ScrollButtonVisibility is False.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using System.Drawing.Imaging;
using DevExpress.Utils;
namespace DevExpress.XtraEditors.Drawing {
	public class ImageSliderPainter : BaseSliderPainter {
		protected override void DrawItems(ControlGraphicsInfoArgs info) {
			base.DrawItems(info);
			ImageSliderViewInfo vi = (ImageSliderViewInfo)info.ViewInfo;
			if(vi.ShouldDrawCurrentImage) {
				// In the disabled state the image goes through the cache's paint helper, which
				// draws its full source rectangle into the current bounds, instead of through the
				// plain draw call.
				if(vi.ShouldUseDisabledPainter) {
					info.Cache.Paint.DrawImage(info.Graphics, vi.CurrentImage, vi.CurrentImageBounds, new Rectangle(Point.Empty, vi.CurrentImage.Size), false);
				} else {
					info.Cache.DrawImage(vi.CurrentImage, vi.CurrentImageBounds);
				}
			}
			if(vi.ShouldDrawNextImage) {
				info.Cache.DrawImage(vi.ImageSlider.NextImage, vi.NextImageBounds); 
			}
			DrawContextButtons(info);
		}
		protected virtual void DrawContextButtons(ControlGraphicsInfoArgs info) { 
			ImageSliderViewInfo vi = (ImageSliderViewInfo)info.ViewInfo;
			// There is nothing to draw when no context buttons view info exists.
			if(vi.ContextButtonsViewInfo == null) return;
			new ContextItemCollectionPainter().Draw(new ContextItemCollectionInfoArgs(vi.ContextButtonsViewInfo, info.Cache, info.Bounds));
		}
		protected override void DrawArrows(ControlGraphicsInfoArgs info) {
			ImageSliderViewInfo vi = (ImageSliderViewInfo)info.ViewInfo;
			// Default and True both fall through to the base arrow drawing.
			if(vi.ImageSlider.ScrollButtonVisibility == DefaultBoolean.False) return;
			base.DrawArrows(info);
		}
	}
}

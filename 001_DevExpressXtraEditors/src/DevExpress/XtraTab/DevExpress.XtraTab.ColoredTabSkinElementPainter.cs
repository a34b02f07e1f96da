/*
 * Draws a tab skin element with a custom image substituted for its skin image. If the skin sets a
 * positive clip margin, the plain element is drawn first, and the pass with the image is then
 * limited to a frame along the top, left and right edges. The element's image and solid-color flag
 * are swapped temporarily and restored after drawing.
 */
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace DevExpress.XtraTab {
    static class ColoredTabSkinElementPainter {
        public static void Draw(GraphicsCache cache, SkinElementInfo info, Image img) {
            // Without an image the element is drawn normally and nothing else is done.
            if(img == null)	{
                ObjectPainter.DrawObject(cache, SkinElementPainter.Default, info);
                return;
            }
            int margin = info.Element.Properties.GetInteger(TabSkinProperties.ColoredTabClipMargin);
            GraphicsState savedClip = null;
            if(margin > 0) {
                savedClip = cache.Graphics.Save();
                ObjectPainter.DrawObject(cache, SkinElementPainter.Default, info);
                // The excluded rectangle reaches the bottom edge. For example, bounds (0,0,100,30)
                // with margin 3 exclude (3,3,94,27), so the image pass paints only the top 3 px
                // and the 3 px left and right columns.
                Rectangle rectToExclude = new Rectangle(info.Bounds.Left + margin, info.Bounds.Top + margin, info.Bounds.Width - margin * 2, info.Bounds.Height - margin);
                cache.Graphics.ExcludeClip(rectToExclude);
            }
            Image saveImage = info.GetActualImage();
            info.SetActualImage(img, true);
            bool saveSolidColor = info.Element.ActualInfo.UseSolidColors;
            // Solid colors are turned off so that the substituted image is what gets drawn.
            info.Element.ActualInfo.UseSolidColors = false;
            ObjectPainter.DrawObject(cache, SkinElementPainter.Default, info);
            // The original image and flag are restored so that later draws of the shared skin
            // element are not affected.
            info.SetActualImage(saveImage, false);
            info.Element.ActualInfo.UseSolidColors = saveSolidColor;
            if(savedClip != null) cache.Graphics.Restore(savedClip);
        }
    }
}

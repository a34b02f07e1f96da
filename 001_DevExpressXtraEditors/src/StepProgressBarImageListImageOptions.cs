/*
 * Produces indicator images cropped to their content and caches the cropped copies.
 * GetContentImage fetches the base image and, when correction is requested, crops it to bounds
 * from padding that StepProgressBarLayoutHelper computes. The crop is stored under the source
 * image, and every cached crop is disposed when the options are disposed.
 */
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.Utils.Design;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraEditors.Helpers;

namespace DevExpress.XtraEditors {
    public class StepProgressBarImageListImageOptions : ImageListImageOptions {
        Dictionary<Image, Image> contentImagesCache;
        public StepProgressBarImageListImageOptions(IImageListOwner owner) : base(owner) { }

        Dictionary<Image, Image> ContentImagesCache {
            get {
                if(contentImagesCache == null)
                    contentImagesCache = new Dictionary<Image, Image>();
                return contentImagesCache;
            }
        }

        /// <summary>
        /// Returns the uncropped image when there is none or autoCorrect is false. Otherwise a
        /// cached crop is reused, so repeated calls for the same source image return one shared
        /// Bitmap that this cache owns.
        /// </summary>
        internal Image GetContentImage(Utils.Design.ISvgPaletteProvider palette, bool autoCorrect) {
            Image image = GetImage(palette);
            if(image == null || !autoCorrect) return image;
            Image res;
            if(ContentImagesCache.TryGetValue(image, out res))
                return res;
            // Crops from a temporary copy of the image, keeping the copy's pixel format; the copy
            // is disposed once the crop is taken.
            using(Bitmap tempBitmap = new Bitmap(image)) {
                Rectangle correctionBounds = GetImageContentBounds(tempBitmap);
                res = tempBitmap.Clone(correctionBounds, tempBitmap.PixelFormat);
            }
            ContentImagesCache.Add(image, res);
            return res;
        }
        /// <summary>
        /// Shrinks the full-bitmap rectangle by the helper's padding.
        /// </summary>
        internal Rectangle GetImageContentBounds(Bitmap btm) {
            System.Windows.Forms.Padding padding = StepProgressBarLayoutHelper.GetImageContentPadding(btm);
            return (new Rectangle(Point.Empty, btm.Size)).ApplyPadding(padding);
        }
        internal Size GetImageContentSize(bool autoCorrect) {
            return GetContentImage(null, autoCorrect)?.Size ?? Size.Empty;
        }
        void ClearContentImagesCache() {
            foreach(Image image in contentImagesCache.Values) {
                image.Dispose();
            }
            contentImagesCache.Clear();
        }
        /// <summary>
        /// Cropped images exist only after a corrected request, so the cache may never have been
        /// created.
        /// </summary>
        protected override void OnDisposing() {
            if(contentImagesCache != null) ClearContentImagesCache();
            base.OnDisposing();
        }
    }
}

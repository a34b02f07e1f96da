// Stand-in for the editor suite's image options (DevExpress.Utils.ImageOptions and the kinds the
// library derives from): an image or an index into an image collection, with change and dispose
// notifications. No SVG, URI or skin images exist here; those lookups give null.
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.Design { public partial interface ISvgPaletteProvider { } }
namespace DevExpress.Utils.Drawing { [Flags] public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 } }
namespace DevExpress.Skins {
    public enum SkinProductId { Common, Editor, Editors, Form, Grid, Tab, Tile }
    public partial interface ISkinProvider { }
}

namespace DevExpress.Utils {
    public partial interface ISkinElementDataProvider {
        SkinProductId ProductId { get; }
        string ElementName { get; }
    }

    public partial interface IImageListOwner {
        object Images { get; }
    }

    public static partial class ImageHelper {
        /// <summary>A copy of the image in which its bottom-left pixel's colour is transparent.</summary>
        public static Image MakeTransparent(Image image, bool disposeSource) {
            var bitmap = new Bitmap(image);
            bitmap.MakeTransparent();
            if(disposeSource) image.Dispose();
            return bitmap;
        }
    }

    public partial class ImageOptions : IDisposable {
        Image image;
        int imageIndex = -1;
        public Image Image { get { return image; } set { SetValue(ref image, value, "Image"); } }
        public int ImageIndex { get { return imageIndex; } set { SetValue(ref imageIndex, value, "ImageIndex"); } }
        public bool HasImage { get { return Image != null || (ImageIndex >= 0 && GetImageFromImageCollection(Size.Empty, null) != null); } }
        public bool HasSvgBitmap { get { return false; } }
        public bool HasImageUriImage { get { return false; } }
        public event EventHandler Changed;
        /// <summary>The image collection the image may come from, or null.</summary>
        public object Images { get { return GetImageCollection(); } }

        protected void SetValue<T>(ref T field, T value, string propertyName) {
            if(Equals(field, value)) return;
            field = value;
            OnObjectChanged(propertyName);
        }
        protected virtual void OnObjectChanged(string propertyName, bool imageSizeChanged = false) { Changed?.Invoke(this, EventArgs.Empty); }
        protected virtual object GetImageCollection() { return null; }

        public virtual Image GetImage(ISvgPaletteProvider palette) { return Image ?? GetImageFromImageCollection(Size.Empty, palette); }
        public Image GetSkinImage(ISkinProvider skinProvider, ObjectState state) { return null; }
        public Size GetImageSize() { return GetImage(null)?.Size ?? Size.Empty; }
        protected Image GetImageFromSvg(Size svgImageSize, bool scaleSvgImageSize, ISvgPaletteProvider palette) { return null; }
        protected Image GetImageFromUri(ISvgPaletteProvider palette) { return null; }
        /// <summary>The image at ImageIndex in the collection (an ImageList or a list of images), or null.</summary>
        protected Image GetImageFromImageCollection(Size svgImageSize, ISvgPaletteProvider palette) {
            object images = GetImageCollection();
            if(images is System.Windows.Forms.ImageList imageList) images = imageList.Images;
            var list = images as IList;
            return list != null && ImageIndex >= 0 && ImageIndex < list.Count ? list[ImageIndex] as Image : null;
        }

        public void Assign(ImageOptions source) { AssignCore(source); OnObjectChanged(null); }
        protected virtual void AssignCore(ImageOptions source) { image = source.Image; imageIndex = source.ImageIndex; }
        public void Reset() { ResetCore(); OnObjectChanged(null); }
        protected virtual void ResetCore() { image = null; imageIndex = -1; }
        public bool ShouldSerialize() { return ShouldSerializeCore(); }
        protected virtual bool ShouldSerializeCore() { return Image != null || ImageIndex != -1; }

        public void Dispose() { OnDisposing(); }
        protected virtual void OnDisposing() { }
    }

    public partial class ImageCollectionImageOptions : ImageOptions { }

    /// <summary>Image options whose image collection is the owner's Images.</summary>
    public partial class ImageListImageOptions : ImageCollectionImageOptions {
        readonly IImageListOwner owner;
        public ImageListImageOptions(IImageListOwner owner) { this.owner = owner; }
        protected override object GetImageCollection() { return owner?.Images; }
    }
}

// Stand-in for the editor suite's image options (DevExpress.Utils.ImageOptions and its
// image-collection kind): an image or an index into an image collection, with the assign, reset
// and should-serialize steps that the library's own option classes extend. A change through
// SetValue raises Changed.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Skins;

namespace DevExpress.Utils {
    public interface ISkinElementDataProvider {
        SkinProductId ProductId { get; }
        string ElementName { get; }
    }

    public abstract partial class ImageOptions {
        Image image;
        int imageIndex = -1;
        public event EventHandler Changed;
        public Image Image { get { return image; } set { SetValue(ref image, value, "Image"); } }
        public int ImageIndex { get { return imageIndex; } set { SetValue(ref imageIndex, value, "ImageIndex"); } }
        /// <summary>The image collection ImageIndex points into, or null.</summary>
        public object Images { get { return GetImageCollection(); } }
        protected virtual object GetImageCollection() { return null; }
        protected void SetValue<T>(ref T field, T value, string propertyName) {
            if(EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
        public void Assign(ImageOptions source) { AssignCore(source); Changed?.Invoke(this, EventArgs.Empty); }
        protected virtual void AssignCore(ImageOptions source) { image = source.image; imageIndex = source.imageIndex; }
        public void Reset() { ResetCore(); Changed?.Invoke(this, EventArgs.Empty); }
        protected virtual void ResetCore() { image = null; imageIndex = -1; }
        public bool ShouldSerialize() { return ShouldSerializeCore(); }
        protected virtual bool ShouldSerializeCore() { return image != null || imageIndex != -1; }
    }

    public abstract partial class ImageCollectionImageOptions : ImageOptions { }
}

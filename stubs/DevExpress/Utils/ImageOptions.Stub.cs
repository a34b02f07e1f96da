// Stand-in for the editor suite's image options (DevExpress.Utils.ImageOptions and its
// image-collection kind): an image and the collection it may come from, with the assign, reset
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
        public event EventHandler Changed;
        public Image Image { get { return image; } set { SetValue(ref image, value, "Image"); } }
        /// <summary>The image collection the image may come from, or null.</summary>
        public object Images { get { return GetImageCollection(); } }
        protected virtual object GetImageCollection() { return null; }
        protected void SetValue<T>(ref T field, T value, string propertyName) {
            if(EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
        public void Assign(ImageOptions source) { AssignCore(source); Changed?.Invoke(this, EventArgs.Empty); }
        protected virtual void AssignCore(ImageOptions source) { image = source.image; }
        public void Reset() { ResetCore(); Changed?.Invoke(this, EventArgs.Empty); }
        protected virtual void ResetCore() { image = null; }
        public bool ShouldSerialize() { return ShouldSerializeCore(); }
        protected virtual bool ShouldSerializeCore() { return image != null; }
    }

    public abstract partial class ImageCollectionImageOptions : ImageOptions { }
}

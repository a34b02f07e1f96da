/*
 * Holds the image settings of one tile item element on top of the inherited image options: size,
 * location, scale mode, alignment, border, border color and image-to-text placement. Index-based
 * images are looked up in the owning element's Images collection through GetImageCollection.
 * ResetCore, AssignCore and ShouldSerializeCore share one set of defaults. ResetCore writes them
 * back, AssignCore copies every field from another instance of this type, and ShouldSerializeCore
 * reports true once any field departs from them. The skin product and element name are exposed
 * only through the ISkinElementDataProvider interface.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraEditors {
    public class TileItemElementImageOptions : ImageCollectionImageOptions, ISkinElementDataProvider {
        /// <summary>
        /// Default for ImageSize, shared by ResetCore, ResetImageSize and ShouldSerializeImageSize,
        /// so an image size equal to it counts as unchanged.
        /// </summary>
        internal static Size DefaultImageSize = Size.Empty;
        /// <summary>
        /// Default gap between image and text. The constructor and ResetCore both restore it and
        /// ShouldSerializeCore compares against it, so changing it changes what counts as
        /// non-default.
        /// </summary>
        internal const int DefaultImageToTextIndent = 6;
        /// <summary>
        /// Skin product and element name reported through ISkinElementDataProvider; they start as
        /// the tile product and an empty name.
        /// </summary>
        protected internal SkinProductId ProductId { get; set; } = SkinProductId.Tile;
        protected internal string ElementName { get; set; } = string.Empty;

        /// <summary>
        /// Owning element; when it is null, GetImageCollection yields no collection.
        /// </summary>
        TileItemElement element;
        Size imgSize;
        Point imgLocation;
        TileItemImageScaleMode imgScaleMode;
        TileItemContentAlignment imgAlignment;
        TileItemElementImageBorderMode imgBorder;
        TileControlImageToTextAlignment imgToTextAlignment;
        Color imgBorderColor;
        int imgToTextIndent;

        /// <summary>
        /// Sets the same defaults as ResetCore, except imgSize. That field is left at
        /// default(Size), which equals Size.Empty and so matches DefaultImageSize as initialised.
        /// </summary>
        public TileItemElementImageOptions(TileItemElement element) {
            this.element = element;
            this.imgLocation = Point.Empty;
            this.imgScaleMode = TileItemImageScaleMode.Default;
            this.imgAlignment = TileItemContentAlignment.Default;
            this.imgBorder = TileItemElementImageBorderMode.Default;
            this.imgBorderColor = Color.Empty;
            this.imgToTextAlignment = TileControlImageToTextAlignment.Default;
            this.imgToTextIndent = DefaultImageToTextIndent;
        }
        /// <summary>
        /// Supplies the owning element's Images as the collection the inherited options resolve an
        /// image index against. Returns null when the options have no element.
        /// </summary>
        protected override object GetImageCollection() {
            if(element == null) return null;
            return element.Images;
        }
        /// <summary>
        /// Base fields are copied first. The tile-specific fields are copied only when the source
        /// is also TileItemElementImageOptions, so assigning from a plain ImageOptions keeps this
        /// object's current size, location, border and alignment values. Fields are written
        /// directly, not through the property setters.
        /// </summary>
        protected override void AssignCore(ImageOptions source) {
            base.AssignCore(source);
            if(source is TileItemElementImageOptions) {
                var options  = source as TileItemElementImageOptions;
                this.imgSize = options.ImageSize;
                this.imgLocation = options.ImageLocation;
                this.imgScaleMode = options.ImageScaleMode;
                this.imgAlignment = options.ImageAlignment;
                this.imgBorder = options.ImageBorder;
                this.imgBorderColor = options.ImageBorderColor;
                this.imgToTextAlignment = options.ImageToTextAlignment;
                this.imgToTextIndent = options.ImageToTextIndent;
            }
        }
        /// <summary>
        /// Restores every tile-specific field to the constructor's defaults, writing the fields
        /// directly rather than through the property setters.
        /// </summary>
        protected override void ResetCore() {
            base.ResetCore();
            this.imgSize = DefaultImageSize;
            this.imgLocation = Point.Empty;
            this.imgScaleMode = TileItemImageScaleMode.Default;
            this.imgAlignment = TileItemContentAlignment.Default;
            this.imgBorder = TileItemElementImageBorderMode.Default;
            this.imgBorderColor = Color.Empty;
            this.imgToTextAlignment = TileControlImageToTextAlignment.Default;
            this.imgToTextIndent = DefaultImageToTextIndent;
        }
        /// <summary>
        /// True when the base options or any tile-specific value differ from the default. For
        /// example, ImageToTextIndent 8 against the default 6 alone makes the whole object
        /// serialize. Size, Point and Color go through their helper checks, while the enums compare
        /// against Default.
        /// </summary>
        protected override bool ShouldSerializeCore() {
            return 
                base.ShouldSerializeCore() ||
                this.ShouldSerializeImageSize() ||
                this.ShouldSerializeImageLocation() ||
                this.ImageScaleMode != TileItemImageScaleMode.Default ||
                this.ImageAlignment != TileItemContentAlignment.Default ||
                this.ImageBorder != TileItemElementImageBorderMode.Default ||
                this.ShouldSerializeImageBorderColor() ||
                this.ImageToTextAlignment != TileControlImageToTextAlignment.Default ||
                this.ImageToTextIndent != DefaultImageToTextIndent;
        }
        /// <summary>
        /// Each setter routes through the inherited SetValue with the property name. ImageSize has
        /// no DefaultValue attribute, so its designer default comes from the ResetImageSize and
        /// ShouldSerializeImageSize pair below, found by name through the standard
        /// Reset/ShouldSerialize convention.
        /// </summary>
        [DXCategory("Appearance"), Description("")]
        public Size ImageSize {
            get { return this.imgSize; }
            set { SetValue<Size>(ref this.imgSize, value, "ImageSize"); }
        }
        void ResetImageSize() {
            this.ImageSize = DefaultImageSize;
        }
        /// <summary>
        /// A size such as 32x32 is written; a size equal to DefaultImageSize is not.
        /// </summary>
        bool ShouldSerializeImageSize() {
            return !this.ImageSize.Equals(DefaultImageSize);
        }

        /// <summary>
        /// The origin (Point.Empty) is the default location, checked by the Reset/ShouldSerialize
        /// pair below.
        /// </summary>
        [DXCategory("Appearance"), Description("")]
        public Point ImageLocation {
            get { return this.imgLocation; }
            set { SetValue<Point>(ref this.imgLocation, value, "ImageLocation"); }
        }
        void ResetImageLocation() {
            this.ImageLocation = Point.Empty;
        }
        bool ShouldSerializeImageLocation() {
            return !this.ImageLocation.Equals(Point.Empty);
        }
        [DXCategory("Appearance"), Description(""), DefaultValue(TileItemImageScaleMode.Default)]
        public TileItemImageScaleMode ImageScaleMode {
            get { return this.imgScaleMode; }
            set { SetValue<TileItemImageScaleMode>(ref this.imgScaleMode, value, "ImageScaleMode"); }
        }
        [DXCategory("Appearance"), Description(""), DefaultValue(TileItemContentAlignment.Default)]
        public TileItemContentAlignment ImageAlignment {
            get { return this.imgAlignment; }
            set { SetValue<TileItemContentAlignment>(ref this.imgAlignment, value, "ImageAlignment"); }
        }
        [DXCategory("Appearance"), Description(""), DefaultValue(TileItemElementImageBorderMode.Default)]
        public TileItemElementImageBorderMode ImageBorder {
            get { return this.imgBorder; }
            set { SetValue<TileItemElementImageBorderMode>(ref this.imgBorder, value, "ImageBorder"); }
        }
        /// <summary>
        /// Color.Empty means no explicit border color. The check below tests IsEmpty, so an
        /// explicitly chosen Black is still serialized.
        /// </summary>
        [DXCategory("Appearance"), Description("")]
        public Color ImageBorderColor {
            get { return this.imgBorderColor; }
            set { SetValue<Color>(ref this.imgBorderColor, value, "ImageBorderColor"); }
        }
        void ResetImageBorderColor() {
            this.ImageBorderColor = Color.Empty;
        }
        bool ShouldSerializeImageBorderColor() {
            return !this.ImageBorderColor.IsEmpty;
        }
        [DXCategory("Appearance"), Description(""), DefaultValue(TileControlImageToTextAlignment.Default)]
        public TileControlImageToTextAlignment ImageToTextAlignment {
            get { return this.imgToTextAlignment; }
            set { SetValue<TileControlImageToTextAlignment>(ref this.imgToTextAlignment, value, "ImageToTextAlignment"); }
        }
        /// <summary>
        /// Unlike the Size, Point and Color values, the indent declares its default through
        /// DefaultValue, and that default equals DefaultImageToTextIndent.
        /// </summary>
        [DXCategory("Appearance"), Description(""), DefaultValue(DefaultImageToTextIndent)]
        public int ImageToTextIndent {
            get { return this.imgToTextIndent; }
            set { SetValue<int>(ref this.imgToTextIndent, value, "ImageToTextIndent"); }
        }

        /// <summary>
        /// Explicit interface members forward to the protected internal properties, so the skin
        /// data is reachable through the interface without being public members of this class.
        /// </summary>
        SkinProductId ISkinElementDataProvider.ProductId { get { return ProductId; } }
        string ISkinElementDataProvider.ElementName { get { return ElementName; } }
    }
}

/*
 * Image options for editor buttons, tied to the editor-button element of the Editors skin and
 * centering the image by default. An EnableTransparency flag decides whether a plain Image is
 * returned as is or passed through MakeTransparent. Assign, reset and serialization overrides
 * extend the base versions to carry that flag.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Design;
using DevExpress.Utils.Serializing;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls {
	public class EditorButtonImageOptions : SimpleButtonImageOptions {
		bool enableTransparencyCore = true;
		public EditorButtonImageOptions() {
			ProductId = SkinProductId.Editors;
			ElementName = EditorsSkins.SkinEditorButton;
		}
		protected override ImageLocation DefaultLocation { get { return ImageLocation.MiddleCenter; } }
		[DefaultValue(ImageLocation.MiddleCenter), Description("")]
		public override ImageLocation Location {
			get { return base.Location; }
			set { base.Location = value; }
		}
		[DefaultValue(true), Description("")]
		public bool EnableTransparency {
			get { return enableTransparencyCore; }
			set { SetValue(ref enableTransparencyCore, value, "EnableTransparency"); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Image GetImage(Size svgImageSize, bool scaleSvgImageSize = true, ISvgPaletteProvider palette = null) {
			// Sources are tried in a fixed order: SVG, then the Image property, then an image URI,
			// then the image collection. Only the Image property is subject to the transparency
			// flag.
			if(HasSvgBitmap)
				return GetImageFromSvg(svgImageSize, scaleSvgImageSize, palette);
			if(Image != null) {
				if(!EnableTransparency)
					return Image;
				return ImageHelper.MakeTransparent(Image, false);
			}
			if(HasImageUriImage)
				return GetImageFromUri(palette);
			return GetImageFromImageCollection(svgImageSize, palette);
		}
		protected override void AssignCore(ImageOptions source) {
			base.AssignCore(source);
			// The flag is copied only from another EditorButtonImageOptions. Any other source
			// leaves the current value unchanged.
			if(source is EditorButtonImageOptions) {
				EditorButtonImageOptions editorButtonImageOptions = source as EditorButtonImageOptions;
				this.enableTransparencyCore = editorButtonImageOptions.EnableTransparency;
			}
			// A source that exposes skin element data replaces the product and element names set
			// in the constructor.
			var optionsSource = source as ISkinElementDataProvider;
			if(optionsSource != null) {
				ProductId = optionsSource.ProductId;
				ElementName = optionsSource.ElementName;
			}
		}
		protected override void ResetCore() {
			base.ResetCore();
			enableTransparencyCore = true;
		}
		protected override bool ShouldSerializeCore() {
			// True is the default that ResetCore restores, so the flag alone requires
			// serialization only when it is turned off.
			return base.ShouldSerializeCore() || !EnableTransparency;
		}
	}
}

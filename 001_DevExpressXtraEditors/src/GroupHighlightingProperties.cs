/*
 * Holds the mask colors and opacities used to highlight a tile group, one pair for the normal
 * state and one for the hovered state. Each opacity is combined with its color as the alpha
 * channel. Assign copies all four values, and Combine fills in only the values still at their
 * defaults. During layout serialization only values that differ from their defaults are written.
 * Before a layout is restored, every value is reset to its default, so values left out of the
 * layout come back as defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Serializing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GroupHighlightingProperties : ICloneable, IXtraSerializable, IXtraSerializableLayoutEx, INotifyPropertyChanged {
		/// <summary>
		/// The default colors are static fields, not constants, so ShouldSerialize, Combine and
		/// AllowProperty compare against whatever they currently hold.
		/// </summary>
		public static Color DefaultMaskColor = Color.White;
		public const int DefaultMaskOpacity = 50;
		public static Color DefaultHoveredMaskColor = Color.White;
		public const int DefaultHoveredMaskOpacity = 80;
		Color hoveredMaskColor = DefaultHoveredMaskColor;
		Color maskColor = DefaultMaskColor;
		int maskOpacity, hoveredMaskOpacity;
		/// <summary>
		/// Above zero while serializing, below zero while deserializing, zero otherwise; the
		/// counter lets start/end calls nest.
		/// </summary>
		int xtraSerializableState;
		public GroupHighlightingProperties() {
			this.MaskOpacity = DefaultMaskOpacity;
			this.MaskColor = DefaultMaskColor;
			this.HoveredMaskOpacity = DefaultHoveredMaskOpacity;
			this.HoveredMaskColor = DefaultHoveredMaskColor;
		}
		[DefaultValue(typeof(Color), "White"), XtraSerializableProperty(XtraSerializationFlags.DefaultValue)]
		public Color MaskColor {
			get { return maskColor; }
			set {
				// Equal values return early, so PropertyChanged fires only on a real change; the
				// opacity setters have no such check.
				if(maskColor == value) return;
				maskColor = value;
				OnPropertyChanged("MaskColor");
			}
		}
		[DefaultValue(DefaultMaskOpacity), XtraSerializableProperty(XtraSerializationFlags.DefaultValue)]
		public int MaskOpacity {
			get { return maskOpacity; }
			set {
				// The opacity becomes the alpha byte, hence 0 to 255; anything outside that range
				// throws.
				if(value < 0 || value > 255)
					throw new Exception("Incorrect value (0 - 255)");
				maskOpacity = value;
				OnPropertyChanged("MaskOpacity");
			}
		}
		[DefaultValue(typeof(Color), "White"), XtraSerializableProperty(XtraSerializationFlags.DefaultValue)]
		public Color HoveredMaskColor {
			get { return hoveredMaskColor; }
			set {
				if(hoveredMaskColor == value) return;
				hoveredMaskColor = value;
				OnPropertyChanged("HoveredMaskColor");
			}
		}
		[DefaultValue(DefaultHoveredMaskOpacity), XtraSerializableProperty(XtraSerializationFlags.DefaultValue)]
		public int HoveredMaskOpacity {
			get { return hoveredMaskOpacity; }
			set {
				if(value < 0 || value > 255)
					throw new Exception("Incorrect value (0 - 255)");
				hoveredMaskOpacity = value;
				OnPropertyChanged("HoveredMaskOpacity");
			}
		}
		[Obsolete("Use StandardColorGroup"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public Color StandartColorGroup { get { return StandardColorGroup; } }
		[Browsable(false)]
		public Color StandardColorGroup {
			// Example: MaskOpacity 50 with White gives ARGB(50, 255, 255, 255).
			get { return Color.FromArgb(this.MaskOpacity, this.MaskColor); }
		}
		[Browsable(false)]
		public Color HoverColorGroup {
			get { return Color.FromArgb(this.HoveredMaskOpacity, this.HoveredMaskColor); }
		}
		public override string ToString() {
			return "AppearanceGroupHighlighting";
		}
		public object Clone() {
			return CloneCore();
		}
		protected virtual GroupHighlightingProperties CloneCore() {
			GroupHighlightingProperties properties = new GroupHighlightingProperties();
			properties.Assign(this);
			return properties;
		}
		/// <summary>
		/// The opacities are copied into the fields directly, which skips range checks and
		/// notifications; the colors go through their setters and may raise PropertyChanged.
		/// </summary>
		public void Assign(GroupHighlightingProperties properties) {
			if(properties == null) return;
			this.maskOpacity = properties.maskOpacity;
			this.MaskColor = properties.MaskColor;
			this.hoveredMaskOpacity = properties.hoveredMaskOpacity;
			this.HoveredMaskColor = properties.HoveredMaskColor;
		}
		/// <summary>
		/// Example: if this MaskOpacity is 50 (the default) and the other's is 120, it becomes 120;
		/// a value of 90 stays 90. A value set on purpose to its default is also overwritten.
		/// </summary>
		public void Combine(GroupHighlightingProperties properties) {
			if(properties == null) return;
			if(this.maskOpacity == DefaultMaskOpacity)
				this.maskOpacity = properties.maskOpacity;
			if(this.MaskColor == DefaultMaskColor)
				this.MaskColor = properties.MaskColor;
			if(this.hoveredMaskOpacity == DefaultHoveredMaskOpacity)
				this.hoveredMaskOpacity = properties.hoveredMaskOpacity;
			if(this.HoveredMaskColor == DefaultHoveredMaskColor)
				this.HoveredMaskColor = properties.HoveredMaskColor;
		}
		/// <summary>
		/// True as soon as any one of the four values differs from its default.
		/// </summary>
		public bool ShouldSerialize() {
			return maskOpacity != DefaultMaskOpacity || MaskColor != DefaultMaskColor || hoveredMaskOpacity != DefaultHoveredMaskOpacity || HoveredMaskColor != DefaultHoveredMaskColor;
		}
		public void Reset() {
			this.maskOpacity = DefaultMaskOpacity;
			this.MaskColor = DefaultMaskColor;
			this.hoveredMaskOpacity = DefaultHoveredMaskOpacity;
			this.HoveredMaskColor = DefaultHoveredMaskColor;
		}
		bool IsSerializing { get { return xtraSerializableState > 0; } }
		bool IsDeserializing { get { return xtraSerializableState < 0; } }
		void IXtraSerializable.OnStartSerializing() {
			xtraSerializableState++;
		}
		void IXtraSerializable.OnEndSerializing() {
			xtraSerializableState--;
		}
		void IXtraSerializable.OnStartDeserializing(LayoutAllowEventArgs e) {
			xtraSerializableState--;
		}
		void IXtraSerializable.OnEndDeserializing(string restoredVersion) {
			xtraSerializableState++;
		}
		/// <summary>
		/// While serializing, only the four known names pass, and only when they differ from their
		/// defaults; any other name is refused. Outside serialization every property is allowed.
		/// </summary>
		bool IXtraSerializableLayoutEx.AllowProperty(OptionsLayoutBase options, string propertyName, int id) {
			if(IsSerializing) {
				switch(propertyName) {
					case "MaskOpacity": return this.maskOpacity != DefaultMaskOpacity;
					case "MaskColor": return this.MaskColor != DefaultMaskColor;
					case "HoveredMaskOpacity": return this.hoveredMaskOpacity != DefaultHoveredMaskOpacity;
					case "HoveredMaskColor": return this.HoveredMaskColor != DefaultHoveredMaskColor;
				}
				return false;
			}
			return true;
		}
		/// <summary>
		/// Runs only during deserialization, so values that were skipped on save as defaults are
		/// restored to defaults and not kept from before.
		/// </summary>
		void IXtraSerializableLayoutEx.ResetProperties(OptionsLayoutBase options) {
			if(IsDeserializing) {
				Reset();
			}
		}
		[Browsable(false)]
		public event PropertyChangedEventHandler PropertyChanged;
		void OnPropertyChanged(string propertyName) {
			if(this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}

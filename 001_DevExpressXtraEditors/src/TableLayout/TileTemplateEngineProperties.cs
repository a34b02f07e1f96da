/*
 * A settings object implementing ITileControlProperties with fixed defaults. It starts with zero
 * row and column counts, an item size of 100 and hover, selection, dragging and text display off,
 * while HTML drawing and smooth scrolling are on. Each property is a virtual read and write of its
 * field, with no validation and no change notification. AppearanceGroupHighlighting always reads
 * null, and Assign copies nothing.
 */
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.TableLayout {
	public class TileTemplateEngineProperties : ITileControlProperties {
		/// <summary>
		/// Backs RowCount and ColumnCount, which start at 0.
		/// </summary>
		int rowCount;
		int colCount;
		int itemSize;
		int largeItemWidth;
		int indentBtwItems;
		/// <summary>
		/// Backs IndentBetweenGroups despite the capital first letter of its name.
		/// </summary>
		int IndentBtwGroups;
		bool allowSmoothScrolling;
		bool allowHtmlDraw;
		bool allowItemHover;
		bool allowSelectedItem;
		bool allowSelectedItemBorder;
		bool allowDrag;
		bool allowGroupHighlighting;
		bool showText;
		bool showGroupText;
		Orientation orientation;
		HorzAlignment horizontalContentAlignment;
		VertAlignment verticalContentAlignment;
		Padding padding;
		Padding itemPadding;
		ImageLayout backgroundImageLayout;
		TileItemContentAlignment itemImageAlignment;
		TileItemContentAlignment itemBackgroundImageAlignment;
		TileItemImageScaleMode itemImageScaleMode;
		TileItemImageScaleMode itemBackgroundImageScaleMode;
		TileItemContentAnimationType itemContentAnimation;
		TileItemContentShowMode itemTextShowMode;
		TileItemBorderVisibility itemBorderVisibility;
		TileControlLayoutMode layoutMode;
		TileControlAdaptiveLayoutOptions optionsAdaptiveLayout;
		TileControlOptionsLayout optionsLayout;
		TileItemCheckMode itemCheckMode;
		/// <summary>
		/// Every field is set explicitly here, including those that already hold their type's
		/// default value.
		/// </summary>
		public TileTemplateEngineProperties() {
			rowCount = 0;
			colCount = 0;
			itemSize = 100;
			largeItemWidth = 100;
			indentBtwItems = 0;
			IndentBtwGroups = 0;
			// Smooth scrolling and HTML drawing are the only flags that start enabled.
			allowSmoothScrolling = true;
			allowHtmlDraw = true;
			allowItemHover = false;
			allowSelectedItem = false;
			allowSelectedItemBorder = false;
			allowDrag = false;
			allowGroupHighlighting = false;
			showText = false;
			showGroupText = false;
			orientation = Orientation.Horizontal;
			horizontalContentAlignment = HorzAlignment.Near;
			verticalContentAlignment = VertAlignment.Top;
			// Zero padding on all four sides for both the control and its items.
			padding = new Padding(0);
			itemPadding = new Padding(0);
			backgroundImageLayout = ImageLayout.None;
			itemImageAlignment = TileItemContentAlignment.Default;
			itemBackgroundImageAlignment = TileItemContentAlignment.Default;
			itemImageScaleMode = TileItemImageScaleMode.Default;
			itemBackgroundImageScaleMode = TileItemImageScaleMode.Default;
			itemContentAnimation = TileItemContentAnimationType.Default;
			itemTextShowMode = TileItemContentShowMode.Default;
			// Border visibility starts at Auto, while the other item enums start at Default or
			// None.
			itemBorderVisibility = TileItemBorderVisibility.Auto;
			layoutMode = TileControlLayoutMode.Standard;
			// These two option objects are created once per instance and cannot be replaced, as
			// their properties have no setter.
			optionsAdaptiveLayout = new TileControlAdaptiveLayoutOptions();
			optionsLayout = new TileControlOptionsLayout();
			itemCheckMode = TileItemCheckMode.None;
		}
		#region ITileControlProperties Members
		/// <summary>
		/// The members are virtual so a derived class can override single settings while keeping
		/// these defaults for the rest.
		/// </summary>
		public virtual int RowCount { get { return rowCount; } set { rowCount = value; } }
		public virtual int ColumnCount { get { return colCount; } set { colCount = value; } }
		public virtual int ItemSize { get { return itemSize; } set { itemSize = value; } }
		public virtual int LargeItemWidth { get { return largeItemWidth; } set { largeItemWidth = value; } }
		public virtual int IndentBetweenItems { get { return indentBtwItems; } set { indentBtwItems = value; } }
		public virtual int IndentBetweenGroups { get { return IndentBtwGroups; } set { IndentBtwGroups = value; } }
		public virtual Orientation Orientation { get { return orientation; } set { orientation = value; } }
		public virtual HorzAlignment HorizontalContentAlignment { get { return horizontalContentAlignment; } set { horizontalContentAlignment = value; } }
		public virtual VertAlignment VerticalContentAlignment { get { return verticalContentAlignment; } set { verticalContentAlignment = value; } }
		public virtual Padding Padding { get { return padding; } set { padding = value; } }
		public virtual Padding ItemPadding { get { return itemPadding; } set { itemPadding = value; } }
		public virtual ImageLayout BackgroundImageLayout { get { return backgroundImageLayout; } set { backgroundImageLayout = value; } }
		public virtual TileItemContentAlignment ItemImageAlignment { get { return itemImageAlignment; } set { itemImageAlignment = value; } }
		public virtual TileItemContentAlignment ItemBackgroundImageAlignment { get { return itemBackgroundImageAlignment; } set { itemBackgroundImageAlignment = value; } }
		public virtual TileItemImageScaleMode ItemImageScaleMode { get { return itemImageScaleMode; } set { itemImageScaleMode = value; } }
		public virtual TileItemImageScaleMode ItemBackgroundImageScaleMode { get { return itemBackgroundImageScaleMode; } set { itemBackgroundImageScaleMode = value; } }
		public virtual TileItemContentAnimationType ItemContentAnimation { get { return itemContentAnimation; } set { itemContentAnimation = value; } }
		public virtual TileItemContentShowMode ItemTextShowMode { get { return itemTextShowMode; } set { itemTextShowMode = value; } }
		public virtual TileItemBorderVisibility ItemBorderVisibility { get { return itemBorderVisibility; } set { itemBorderVisibility = value; } }
		public virtual TileControlLayoutMode LayoutMode { get { return layoutMode; } set { layoutMode = value; } }
		/// <summary>
		/// Read-only: callers change adaptive layout and layout options through the returned
		/// objects.
		/// </summary>
		public virtual TileControlAdaptiveLayoutOptions OptionsAdaptiveLayout { get { return optionsAdaptiveLayout; } }
		public virtual TileControlOptionsLayout OptionsLayout { get { return optionsLayout; } }
		public virtual TileItemCheckMode ItemCheckMode { get { return itemCheckMode; } set { itemCheckMode = value; } }
		public virtual bool AllowSmoothScrolling { get { return allowSmoothScrolling; } set { allowSmoothScrolling = value; } }
		public virtual bool AllowHtmlDraw { get { return allowHtmlDraw; } set { allowHtmlDraw = value; } }
		public virtual bool AllowItemHover { get { return allowItemHover; } set { allowItemHover = value; } }
		public virtual bool AllowSelectedItem { get { return allowSelectedItem; } set { allowSelectedItem = value; } }
		public virtual bool AllowSelectedItemBorder { get { return allowSelectedItemBorder; } set { allowSelectedItemBorder = value; } }
		public virtual bool AllowDrag { get { return allowDrag; } set { allowDrag = value; } }
		public virtual bool AllowGroupHighlighting { get { return allowGroupHighlighting; } set { allowGroupHighlighting = value; } }
		/// <summary>
		/// Always reads null, and any assigned value is discarded.
		/// </summary>
		public virtual GroupHighlightingProperties AppearanceGroupHighlighting { get { return null; } set { } }
		public virtual bool ShowText { get { return showText; } set { showText = value; } }
		public virtual bool ShowGroupText { get { return showGroupText; } set { showGroupText = value; } }
		/// <summary>
		/// Does nothing, so assigning from another source leaves every setting here unchanged.
		/// </summary>
		public virtual void Assign(ITileControlProperties source) { }
		#endregion
	}
}

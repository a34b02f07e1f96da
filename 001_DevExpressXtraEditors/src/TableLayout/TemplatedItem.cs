/*
 * A tile item specialized for table-layout templates, with the view-info and element types it
 * creates. Its factory overrides make the base tile item build TemplatedItemElement entries, a
 * TemplatedItemElementCollection and a TemplatedItemViewInfo. Each element may bind to a data
 * field through FieldName; when ShowRealData is off it shows the field name, or a placeholder
 * image when the owner's column maps to a PictureEdit repository item. When an HtmlValueProvider
 * is set, HTML values and images come from it, keyed by the item's Index; otherwise the base tile
 * item supplies them. Property changes surface as a PropertyChanged event with a null name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.TableLayout {
	public class TemplatedItem : TileItem {
		public event PropertyChangedEventHandler PropertyChanged;
		void OnChanged() {
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(null));
		}
		protected internal override void OnPropertiesChanged() {
			base.OnPropertiesChanged();
			OnChanged();
		}
		protected override void Dispose(bool disposing) {
			// Drops the provider reference before the base item releases its own resources.
			HtmlValueProvider = null;
			base.Dispose(disposing);
		}
		[
		XtraSerializablePropertyId(1),
		DXCategory("Behavior"),
		Description(""),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		XtraSerializableProperty(XtraSerializationVisibility.Content, false, true, false)
		]
		public TemplatedItemElementCollection Elements {
			get { return base.Elements as TemplatedItemElementCollection; }
			set {
				TemplatedItemElementCollection elements = base.Elements as TemplatedItemElementCollection;
				if(elements != null) elements = value;
			}
		}
		/// <summary>
		/// Looks an element up by FieldName; gives null when the collection is missing or no
		/// element matches.
		/// </summary>
		public TemplatedItemElement this[string fieldName] {
			get {
				if(Elements == null) return null;
				return Elements[fieldName];
			}
		}
		public TemplatedItemElement GetElementByName(string name) {
			if(Elements == null) return null;
			return Elements.GetElementByName(name);
		}
		/// <summary>
		/// These factory overrides are what make the base tile item create templated elements,
		/// collections and view infos instead of plain ones.
		/// </summary>
		protected override TileItemElement CreateTileItemElement() {
			return new TemplatedItemElement();
		}
		protected override TileItemElementCollection CreateElementCollection() {
			return new TemplatedItemElementCollection(this);
		}
		protected internal override TileItemViewInfo CreateViewInfo() {
			return new TemplatedItemViewInfo(this);
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ISupportItemTemplate ItemTemplateOwner { get; set; }
		/// <summary>
		/// Read by TemplatedItemViewInfo to keep row heights free of DPI scaling.
		/// </summary>
		protected internal virtual bool SkipTableRowDpiScaling { get; set; }
		/// <summary>
		/// Read back by the view info for SVG and HTML state, in place of the state the base would
		/// compute.
		/// </summary>
		protected internal virtual DevExpress.Utils.Drawing.ObjectState State { get; set; }
		/// <summary>
		/// Passed to the HTML value provider so that it can pick the values for this item.
		/// </summary>
		protected internal virtual int Index { get; set; }
		internal IHtmlRowValueProvider HtmlValueProvider { get; set; }
		protected override object GetHtmlImages() {
			if(HtmlValueProvider != null)
				return HtmlValueProvider.GetHtmlImages();
			return base.GetHtmlImages();
		}
		/// <summary>
		/// With a provider, display text and values are looked up by Index and fieldName; without
		/// one, the base item answers.
		/// </summary>
		protected override string GetHtmlDisplayValue(string fieldName) {
			if(HtmlValueProvider != null)
				return HtmlValueProvider.GetHtmlDisplayValue(Index, fieldName);
			return base.GetHtmlDisplayValue(fieldName);
		}
		protected override object GetHtmlValue(string fieldName) {
			if(HtmlValueProvider != null)
				return HtmlValueProvider.GetHtmlValue(Index, fieldName);
			return base.GetHtmlValue(fieldName);
		}
	}
	public class TemplatedItemViewInfo : TileItemViewInfo {
		public TemplatedItemViewInfo(TileItem item) : base(item) { }
		TemplatedItem TemplatedItem { get { return Item as TemplatedItem; } }
		/// <summary>
		/// Keeps the width factor but forces the height factor to 1 when the flag is set; a base
		/// factor of (1.5, 1.5) becomes (1.5, 1).
		/// </summary>
		protected override SizeF GetTableScaleFactor() {
			SizeF res = base.GetTableScaleFactor();
			if(TemplatedItem.SkipTableRowDpiScaling)
				res.Height = 1;
			return res;
		}
		protected override TileItemElementViewInfo CreateElementInfo(TileItemViewInfo itemInfo, TileItemElement elem) {
			return new TemplatedElementViewInfo(itemInfo, elem);
		}
		/// <summary>
		/// Uses the element's actual image height, or 512 when the cell, its element or the image
		/// is missing.
		/// </summary>
		protected override int GetMaxImageHeight(ItemCellInfo cellInfo) {
			if(cellInfo != null && cellInfo.Element != null && cellInfo.Element.ActualImage != null)
				return cellInfo.Element.ActualImage.Height;
			return 512;
		}
		/// <summary>
		/// For each element, asks the list box view info which part of the element text matches the
		/// current search; partial matching is always switched off.
		/// </summary>
		protected internal virtual void UpdateElementsMatchedString(BaseListBoxViewInfo viewInfo) {
			foreach(TileItemElementViewInfo info in Elements) {
				string unframedString = viewInfo.GetMatchedString(null, info.Text);
				info.MatchedStringAllowPartial = false;
				// No match clears the highlight and disables incremental search; a match turns
				// both on with contains matching.
				if(string.IsNullOrEmpty(unframedString)) {
					info.MatchedString = string.Empty;
					info.IsSupportIncrementalSearch = false;
					info.MatchedStringUseContains = false;
					continue;
				}
				info.MatchedString = unframedString;
				info.IsSupportIncrementalSearch = true;
				info.MatchedStringUseContains = true;
			}
		}
		protected override AppearanceDefault CreateDefaultAppearance() {
			AppearanceDefault defaultApperance = base.CreateDefaultAppearance();
			// The default border colour comes from the grid skin's border element for the owner's
			// active look and feel.
			defaultApperance.BorderColor = DevExpress.Skins.GridSkins.GetSkin(ControlInfo.Owner.LookAndFeel.ActiveLookAndFeel)[DevExpress.Skins.GridSkins.SkinBorder].Border.All;
			return defaultApperance;
		}
		/// <summary>
		/// The defaultState argument is ignored; the item's own State decides.
		/// </summary>
		protected internal override DevExpress.Utils.Drawing.ObjectState GetSvgState(DevExpress.Utils.Drawing.ObjectState defaultState) {
			return this.TemplatedItem.State;
		}
		/// <summary>
		/// Only the Hot and Selected bits count: Hot alone focuses and selects nothing, Selected
		/// alone only selects, and both together also focus the HTML root.
		/// </summary>
		protected override void UpdateHtmlStates(DevExpress.Utils.Html.DxHtmlRootElement rootElement) {
			DevExpress.Utils.Drawing.ObjectState objectState = this.TemplatedItem.State & (DevExpress.Utils.Drawing.ObjectState.Hot | DevExpress.Utils.Drawing.ObjectState.Selected);
			((DevExpress.Utils.Html.DxHtmlElement)rootElement).Focus(objectState == (DevExpress.Utils.Drawing.ObjectState.Hot | DevExpress.Utils.Drawing.ObjectState.Selected));
			((DevExpress.Utils.Html.DxHtmlElement)rootElement).Select((objectState & DevExpress.Utils.Drawing.ObjectState.Selected) == DevExpress.Utils.Drawing.ObjectState.Selected);
		}
		/// <summary>
		/// The background is drawn only when the painted back colour differs from the default one.
		/// </summary>
		public bool CanDrawBackground() {
			return PaintAppearance.BackColor != DefaultAppearance.BackColor;
		}
	}
	public class TemplatedElementViewInfo : TileItemElementViewInfo {
		/// <summary>
		/// Search highlighting is turned on for every templated element.
		/// </summary>
		public TemplatedElementViewInfo(TileItemViewInfo itemInfo, TileItemElement element) : base(itemInfo, element) { UseHighlightSearchAppearance = true; }
		TemplatedItemElement ElementCore { get { return Element as TemplatedItemElement; } }
		/// <summary>
		/// Non-templated elements report 0.
		/// </summary>
		public override int MaxLineCount { get { if(ElementCore != null) return ElementCore.MaxLineCount; return 0; } }
		public override Image Image {
			get {
				// A hidden image gives null even if the base view info has one.
				if(ElementCore == null || !ElementCore.ImageVisible) return null;
				return base.Image;
			}
		}
	}
	public class TemplatedItemElement : TileItemElement {
		string fieldName;
		int maxLineCount;
		/// <summary>
		/// When true, the element shows its real Text rather than design-time field placeholders.
		/// </summary>
		protected internal virtual bool ShowRealData { get; set; }
		bool textVisible = true;
		bool imageVisible = true;
		public TemplatedItemElement() {
			// Each new element takes its SVG palette from the editor skin's highlighted-item
			// element.
			SetSvgPalleteProviderData(DevExpress.Skins.SkinProductId.Editor, DevExpress.Skins.CommonSkins.SkinHighlightedItem);
		}
		[DefaultValue(true), DXCategory("Appearance"), Description("")]
		public bool TextVisible {
			get { return textVisible; }
			set {
				// The equality checks in these setters mean OnPropertiesChanged fires only on a
				// real change.
				if(value == textVisible) return;
				textVisible = value;
				OnPropertiesChanged();
			}
		}
		[DefaultValue(true), DXCategory("Appearance"), Description("")]
		public bool ImageVisible {
			get { return imageVisible; }
			set {
				if(value == imageVisible) return;
				imageVisible = value;
				OnPropertiesChanged();
			}
		}
		[DXCategory("Data")]
		public string FieldName {
			get { return fieldName; }
			set {
				// string.Equals accepts nulls, so assigning null to a null field is a no-op.
				if(string.Equals(fieldName, value)) return;
				fieldName = value;
				OnFieldNameChanged();
			}
		}
		void OnFieldNameChanged() {
			// A non-empty field name is copied into Text; clearing FieldName leaves Text
			// unchanged.
			if(string.IsNullOrEmpty(FieldName)) return;
			Text = FieldName;
		}
		[DefaultValue(0), DXCategory("Appearance"), Description("")]
		public int MaxLineCount {
			get { return maxLineCount; }
			set {
				if(maxLineCount == value) return;
				maxLineCount = value;
				OnPropertiesChanged();
			}
		}
		[DXCategory("Properties"), Description("")]
		public string Name { get; set; }
		void ResetName() { Name = string.Empty; }
		bool ShouldSerializeName() { return !string.IsNullOrEmpty(Name); }
		protected override TileItemElement CreateTileItemElement() {
			return new TemplatedItemElement();
		}
		public override void Assign(TileItemElement src) {
			base.Assign(src);
			AssignExt(src);
		}
		public override void AssignWithoutDefault(TileItemElement src, bool assignText, bool assignImage) {
			base.AssignWithoutDefault(src, assignText, assignImage);
			AssignExt(src);
		}
		/// <summary>
		/// Runs after the base copy, and a changed FieldName rewrites Text, so copied text can be
		/// replaced by the source's field name; non-templated sources add nothing here.
		/// </summary>
		void AssignExt(TileItemElement obj) {
			TemplatedItemElement src = obj as TemplatedItemElement;
			if(src != null) {
				FieldName = src.FieldName;
				ShowRealData = src.ShowRealData;
				TextVisible = src.TextVisible;
				ImageVisible = src.ImageVisible;
				MaxLineCount = src.MaxLineCount;
				Name = src.Name;
			}
		}
		/// <summary>
		/// Order matters: real data wins, then image fields (empty text), then bound fields (the
		/// field name), then Text if visible. For example, FieldName "Price" with ShowRealData off
		/// and a non-picture column shows "Price".
		/// </summary>
		protected internal override string GetDisplayText() {
			if(ShowRealData) {
				if(!TextVisible) return null;
				return Text;
			}
			if(DrawAsImageField)
				return String.Empty;
			if(DrawAsField)
				return FieldName;
			if(TextVisible)
				return Text;
			return null;
		}
		/// <summary>
		/// Image fields show the engine's placeholder image instead of their own.
		/// </summary>
		protected internal override Image GetDisplayImage() {
			if(DrawAsImageField)
				return TileTemplateEngine.ImgBindingImage;
			return base.GetDisplayImage();
		}
		/// <summary>
		/// Any non-empty FieldName counts as bound.
		/// </summary>
		protected internal bool DrawAsField { get { return !string.IsNullOrEmpty(FieldName); } }
		protected internal bool DrawAsImageField {
			get {
				// An image field needs design mode, a bound field, an owner template with a column
				// of that name, and a repository item for the column's type whose editor type name
				// is "PictureEdit"; any missing step gives false.
				if(ShowRealData || !DrawAsField) return false;
				TemplatedItem item = GetOwnerItem() as TemplatedItem;
				if(item == null || item.ItemTemplateOwner == null) return false;
				var dataColumnInfo = item.ItemTemplateOwner.Columns[FieldName];
				if(dataColumnInfo == null) return false;
				var repo = TileTemplateEngine.DefaultEditorsRepository.GetRepositoryItem(dataColumnInfo.Type);
				if(repo != null && string.Equals(repo.EditorTypeName, "PictureEdit")) {
					return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// Hidden from the designer and code completion; it only forwards to the base value, as do
		/// the two properties below.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new DefaultBoolean AnimateTransition {
			get {
				return base.AnimateTransition; 
			}
			set {
				base.AnimateTransition = value;
			}
		}
		
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool UseImageInTransition {
			get {
				return base.UseImageInTransition;
			}
			set {
				base.UseImageInTransition = value;
			}
		}
		
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool UseTextInTransition {
			get {
				return base.UseTextInTransition;
			}
			set {
				base.UseTextInTransition = value;
			}
		}
	}
	public class TemplatedItemElementCollection : TileItemElementCollection {
		public TemplatedItemElementCollection(INotifyElementPropertiesChanged owner) : base(owner) { }
		/// <summary>
		/// The cast throws if a non-templated element sits at that index.
		/// </summary>
		public new TemplatedItemElement this[int index] { get { return (TemplatedItemElement)List[index]; } set { List[index] = value; } }
		/// <summary>
		/// Returns the first element whose FieldName equals the key with a case-sensitive ordinal
		/// comparison; null or empty keys give null.
		/// </summary>
		public TemplatedItemElement this[string fieldName] {
			get {
				if(string.IsNullOrEmpty(fieldName)) return null;
				foreach(var item in List) {
					var el = item as TemplatedItemElement;
					if(el != null && !string.IsNullOrEmpty(el.FieldName) && el.FieldName.Equals(fieldName)) return el;
				}
				return null;
			}
		}
		/// <summary>
		/// Same search as the field-name indexer, matched on Name instead.
		/// </summary>
		public TemplatedItemElement GetElementByName(string name) {
			if(string.IsNullOrEmpty(name)) return null;
			foreach(var item in List) {
				var el = item as TemplatedItemElement;
				if(el != null && !string.IsNullOrEmpty(el.Name) && el.Name.Equals(name)) return el;
			}
			return null;
		}
	}
}

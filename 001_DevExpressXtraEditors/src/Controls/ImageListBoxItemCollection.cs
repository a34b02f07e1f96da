/*
 * Supplies the item, collection, image-option and sort-argument types for an image list box. The
 * collection wraps plain values in ImageListBoxItem objects. On attach it subscribes to each
 * item's ItemChanged event and hands the item the owning control, so an item edit becomes an
 * ItemChanged list notification at that item's index. Each item lazily creates image options it
 * owns. Those options find their image collection through the item's control and call back the
 * item's Changed when a property changes. The legacy ImageIndex and Image properties forward to
 * those options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
namespace DevExpress.XtraEditors.Controls {
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using System.Collections;
	using DevExpress.XtraEditors.NodeCache;
	using DevExpress.Skins;
	using DevExpress.Utils.Drawing;
	public class ImageListBoxItemCollection : ListBoxItemCollection, IEnumerable<ImageListBoxItem> {
		/// <summary>
		/// Control handed to items in Attach; setting it later does not update items that are
		/// already attached.
		/// </summary>
		DevExpress.XtraEditors.BaseImageListBoxControl imageListBox;
		public ImageListBoxItemCollection() : base() { imageListBox = null; }
		protected override ListBoxItem CreateItem(object value, string description) {
			return new ImageListBoxItem(value, description);
		}
		[DescriptionAttribute("Gets or sets an item at the specified position.")]
		public new ImageListBoxItem this[int index] {
			// Yields null when the stored entry is not an ImageListBoxItem.
			get { return List[index] as ImageListBoxItem; }
			set { List[index] = value; }
		}
		/// <summary>
		/// Items are located as objects through the base, while any other argument is treated as an
		/// item value and matched through IndexOfValue.
		/// </summary>
		public override int IndexOf(object value) {
			if(value is ImageListBoxItem)
				return base.IndexOf(value);
			else
				return IndexOfValue(value);
		}
		protected internal DevExpress.XtraEditors.BaseImageListBoxControl ImageListBox {
			get { return imageListBox; }
			set { imageListBox = value; }
		}
		public void AddRange(ImageListBoxItem[] items) {
			// Array covariance lets the typed array go to the object[] overload without copying.
			object[] l = items;
			AddRange(l);
		}
		/// <summary>
		/// A non-item value is wrapped in a new item with an empty description, so the list holds
		/// only ImageListBoxItem entries.
		/// </summary>
		public override int Add(object value) {
			if(value is ImageListBoxItem)
				return base.Add(value);
			else
				return base.Add(new ImageListBoxItem(value));
		}
		public int Add(object value, int imageIndex) { return Add(new ImageListBoxItem(value, imageIndex)); }
		/// <summary>
		/// The casts here and in Detach rely on every stored entry being an ImageListBoxItem; any
		/// other entry throws InvalidCastException.
		/// </summary>
		protected override void Attach(object item) { 
			((ImageListBoxItem)item).ItemChanged += new System.EventHandler(OnItemChanged);
			((ImageListBoxItem)item).ImageListBox = ImageListBox;
		}
		/// <summary>
		/// Undoes Attach, so a removed item no longer raises list notifications here and no longer
		/// resolves images through the control.
		/// </summary>
		protected override void Detach(object item) {
			((ImageListBoxItem)item).ItemChanged -= new System.EventHandler(OnItemChanged);
			((ImageListBoxItem)item).ImageListBox = null;
		}
		protected virtual void OnItemChanged(object sender, System.EventArgs e) {
			// The sender's current position becomes the notification's new index; the old index is
			// -1.
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, IndexOf(sender as ListBoxItem), -1));
		}
		IEnumerator<ImageListBoxItem> IEnumerable<ImageListBoxItem>.GetEnumerator() {
			// Walks InnerList directly; the typed foreach cast throws on any entry that is not an
			// item.
			foreach(ImageListBoxItem item in InnerList) yield return item;
			yield break;
		}
	}
	public class ImageListBoxItemImageOptions : ImageCollectionImageOptions, DevExpress.Utils.ISkinElementDataProvider {
		ImageListBoxItem owner;
		public ImageListBoxItemImageOptions() {
		}
		public ImageListBoxItemImageOptions(ImageListBoxItem owner) {
			this.owner = owner;
		}
		/// <summary>
		/// Clearing the owner after disposal stops change callbacks, and GetImageCollection then
		/// returns null.
		/// </summary>
		protected override void OnDisposing() {
			base.OnDisposing();
			this.owner = null;
		}
		protected internal void SetOwner(ImageListBoxItem owner) { 
			this.owner = owner; 
		}
		/// <summary>
		/// An item that has no owner, or whose owner is not yet in a control, has no image
		/// collection, so index-based images cannot resolve.
		/// </summary>
		protected override object GetImageCollection() {
			if(owner == null || owner.ImageListBox == null) return null;
			return owner.ImageListBox.ImageList;
		}
		/// <summary>
		/// Base handling runs first, then the owning item is told to raise its change.
		/// </summary>
		protected override void OnObjectChanged(string propertyName, bool imageSizeChanged = false) {
			base.OnObjectChanged(propertyName, imageSizeChanged);
			if(owner != null) owner.Changed();
		}
		SkinProductId ISkinElementDataProvider.ProductId { get { return SkinProductId.Editors; } }
		string ISkinElementDataProvider.ElementName {
			get {
				return CommonSkins.SkinHighlightedItem;
			}
		}
	}
	[AttributeUsage(AttributeTargets.Constructor)]
	public class ImageListBoxItemPrefferedContructorAttribute : Attribute {
		public ImageListBoxItemPrefferedContructorAttribute() : base() { }
	}
	[TypeConverter("DevExpress.XtraEditors.Design.ImageListBoxItemTypeConverter, " + AssemblyInfo.SRAssemblyDesign)]
	public class ImageListBoxItem : ListBoxItem {
		DevExpress.XtraEditors.BaseImageListBoxControl imageListBox;
		string description;
		ImageListBoxItemImageOptions imageOptionsCore;
		[ImageListBoxItemPrefferedContructor]
		public ImageListBoxItem() : this(null) { }
		[ImageListBoxItemPrefferedContructor]
		public ImageListBoxItem(object value) : this(value, string.Empty) { }
		[ImageListBoxItemPrefferedContructor]
		public ImageListBoxItem(object value, string description) : this(value, description, null, null) { }
		[ImageListBoxItemPrefferedContructor]
		public ImageListBoxItem(object value, string description, ImageListBoxItemImageOptions imageOptions , object tag) : base(value, tag) {
			this.description = description;
			imageListBox = null;
			if(imageOptions != null) this.ImageOptions.Assign(imageOptions);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ImageListBoxItem(object value, string description, object tag) : this(value, description, -1, tag) {
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ImageListBoxItem(object value, int imageIndex) : this(value, string.Empty, imageIndex) { }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ImageListBoxItem(object value, string description, int imageIndex) : this(value, description, imageIndex, null) {
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ImageListBoxItem(object value, string description, int imageIndex, object tag) : this(value, description, imageIndex, tag, null) { }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ImageListBoxItem(object value, string description, int imageIndex, object tag, Image image) : base(value, tag) {
			this.description = description;
			this.ImageIndex = imageIndex;
			this.Image = image;
			imageListBox = null;
		}
		[DXCategory(CategoryName.Appearance)]
		[DescriptionAttribute("Provides access to settings that allow you to set up raster and vector icons for this ImageListBoxItem.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ImageListBoxItemImageOptions ImageOptions {
			get {
				// Created on first access, so items that never touch images never allocate
				// options.
				if(this.imageOptionsCore == null) this.imageOptionsCore = CreateImageOptions();
				return this.imageOptionsCore;
			}
		}
		protected virtual ImageListBoxItemImageOptions CreateImageOptions() { return new ImageListBoxItemImageOptions(this); }
		[DXCategory(CategoryName.Appearance)]
		[EditorAttribute(typeof(DevExpress.Utils.Design.ImageIndexesEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(-1)]
		[ImageList("Images")]
		[DescriptionAttribute("Specifies the index of the item’s image. This property is obsolete. Use the ImageListBoxItem.ImageOptions property instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ImageIndex {
			get {
				return ImageOptions.ImageIndex;
			}
			set {
				ImageOptions.ImageIndex = value;
			}
		}
		[DXCategory(CategoryName.Appearance)]
		[DefaultValue(null)]
		[DescriptionAttribute("Gets or sets an image displayed by this item. This property is obsolete. Use the ImageListBoxItem.ImageOptions property instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Image Image {
			get { return ImageOptions.Image; }
			set { ImageOptions.Image = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Images {
			get {
				if(ImageListBox == null) return null;
				return ImageListBox.ImageList;
			}
		}
		[DXCategory(CategoryName.Appearance)]
		[DefaultValue("")]
		[DescriptionAttribute("Gets or sets the item’s display text.")]
		public virtual string Description {
			get { return description; }
			set {
				// Skips Changed when the text is equal, so repeated assignments raise no list
				// notification.
				if(Description == value) return;
				description = value;
				Changed();
			}
		}
		public override string ToString() {
			// A null or empty description falls back to the base text, e.g. an item with value 5
			// and description "" shows whatever the base ToString returns.
			if (!String.IsNullOrEmpty(Description)) return Description;
			return base.ToString();
		}
		protected internal virtual Image GetImage(DevExpress.Skins.ISkinProvider skinProvider, ObjectState state) {
			// The skin image for the given state takes priority; the plain Image is used only when
			// that returns null.
			return ImageOptions.GetSkinImage(skinProvider, state) ?? Image;
		}
		protected internal virtual Size GetImageSize() {
			Image image = Image;
			// A subclass that overrides Image to return a picture other than the options' image
			// gets that picture's own size; otherwise the options compute the size.
			if(image != null && image != ImageOptions.Image) return image.Size;
			return ImageOptions.GetImageSize();
		}
		protected internal DevExpress.XtraEditors.BaseImageListBoxControl ImageListBox {
			get { return imageListBox; }
			set { imageListBox = value; }
		}
	}
	public class ImageListBoxCustomSortEventArgs : ListBoxCustomSortEventArgs {
		/// <summary>
		/// Null when the compared entry is not an ImageListBoxItem; the value and text members
		/// below then yield null and empty text.
		/// </summary>
		public ImageListBoxItem Item1 { get { return item1core as ImageListBoxItem; } }
		public ImageListBoxItem Item2 { get { return item2core as ImageListBoxItem; } }
		public override object Value1 { get { return Item1?.Value; } }
		public override object Value2 { get { return Item2?.Value; } }
		/// <summary>
		/// Uses the item's ToString, so the description wins over the base text, e.g. an item with
		/// description "Red" compares as "Red".
		/// </summary>
		public override string DisplayText1 { get { return Item1?.ToString() ?? string.Empty; } }
		public override string DisplayText2 { get { return Item2?.ToString() ?? string.Empty; } }
	}
}

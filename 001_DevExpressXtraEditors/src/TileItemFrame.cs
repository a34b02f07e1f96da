/*
 * Describes one frame of a tile item: an optional background image, animation flags, an interval
 * and a lazily created collection of elements that carry its images and texts. Image and Text
 * through Text4 are shortcuts onto the first one to four elements, and setting them creates any
 * missing elements. The frame knows its owning item, its position among that item's frames and the
 * frame collection that holds it. When one of its elements reports a property change, the owner
 * re-renders the frame only if it is the one currently shown. Replacing Elements re-parents the
 * collection and replays that notification for each element.
 */
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.Utils.Serializing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace DevExpress.XtraEditors {
    public class TileItemFrame : INotifyElementPropertiesChanged {
        AppearanceObject appearance;
        TileItemElementCollection items;
        /// <summary>
        /// All show and animate flags start true and Animation starts at Default, matching their
        /// DefaultValue attributes, so a fresh frame serializes none of them.
        /// </summary>
        public TileItemFrame() {
            this.AnimateBackgroundImage = true;
            this.AnimateText = true;
            this.AnimateImage = true;
            this.UseBackgroundImage = true;
            this.UseText = true;
            this.UseImage = true;
            this.Animation = TileItemContentAnimationType.Default;
        }
        /// <summary>
        /// Reset/ShouldSerialize pair for Appearance, found by name by the designer. Reading
        /// Appearance here creates the object if needed.
        /// </summary>
        void ResetAppearance() {
            Appearance.Reset();
        }
        bool ShouldSerializeAppearance() {
            return Appearance.ShouldSerialize();
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DXCategory("Appearance")]
        [Description("Provides access to appearance settings for this TileItemFrame.")]
        public AppearanceObject Appearance {
            // Created on first access, so the getter never returns null.
            get {
                if(appearance == null)
                    appearance = new AppearanceObject();
                return appearance;
            }
        }
        /// <summary>
        /// Owning tile item and this frame's position. TileItemFrameCollection.Add sets both, and
        /// the element-change handler compares Index with Owner.CurrentFrameIndex.
        /// </summary>
        protected internal ITileItem Owner { get; set; }
        protected internal int Index { get; set; }
        [DefaultValue(TileItemContentAnimationType.Default), DevExpress.Utils.Serializing.XtraSerializableProperty]
        [Description("Gets or sets the animation effect used to display the current TileItemFrame.")]
        [DXCategory("Appearance")]
        public TileItemContentAnimationType Animation { get; set; }
        /// <summary>
        /// Serializes the elements only when the frame holds at least one. Reading Elements here
        /// creates an empty collection if none existed.
        /// </summary>
        bool ShouldSerializeElements() {
            return Elements != null && Elements.Count > 0;
        }
        void ResetElements() {
            Elements.Clear();
        }
        [DevExpress.Utils.Serializing.XtraSerializableProperty(XtraSerializationVisibility.Content, false, true, false), DXCategory("Appearance")]
        [Description("Provides access to a collection of TileItemElements used by the current TileItemFrame.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TileItemElementCollection Elements {
            // Created lazily through the virtual CreateElementCollection, which by default binds
            // the new collection to this frame.
            get {
                if(items == null) items = CreateElementCollection();
                return items;
            }
            // Assigning the same instance does nothing. Otherwise the previous collection is read
            // through the getter, so it is created if it never existed, and is detached before the
            // new one is attached. Assigning null leaves the field empty, so the next read inside
            // OnElementsCollectionChanged creates a fresh empty collection owned by this frame.
            set {
                if(items == value) return;
                TileItemElementCollection prev = Elements;
                items = value;
                OnElementsCollectionChanged(prev);
            }
        }
        /// <summary>
        /// Maps a serialized item name to an element by the one-based number left after "Item" is
        /// removed: "Item3" gives 3 and returns Elements[2]. A number larger than the element count
        /// returns null. A name that is not a number after removal makes int.Parse throw.
        /// </summary>
        internal TileItemElement XtraFindElementsItem(XtraItemEventArgs e) {
            int index = int.Parse(e.Item.Name.Replace("Item", ""));
            if(Elements.Count >= index)
                return Elements[index - 1];
            return null;
        }
        /// <summary>
        /// Virtual; the default passes this frame to the collection's constructor as its owner.
        /// </summary>
        protected virtual TileItemElementCollection CreateElementCollection() {
            return new TileItemElementCollection(this);
        }
        protected internal TileItemFrameCollection Collection { get; set; }
        /// <summary>
        /// Detaches the old collection, makes this frame the owner of the current one, and sends
        /// each element through the change notification. When this frame is the current one, the
        /// owner re-sets its content once per element.
        /// </summary>
        void OnElementsCollectionChanged(TileItemElementCollection prev) {
            if(prev != null)
                prev.Owner = null;
            Elements.Owner = this;
            INotifyElementPropertiesChanged i = this as INotifyElementPropertiesChanged;
            foreach(TileItemElement element in Elements) {
                i.OnElementPropertiesChanged(element);
            }
        }
        /// <summary>
        /// Pads the collection with new elements up to count and never removes any. With one
        /// element present, CreateElements(3) adds two.
        /// </summary>
        void CreateElements(int count) {
            if(Elements.Count < count) {
                for(int i = Elements.Count; i < count; i++)
                    Elements.Add(CreateTileItemElement());
            }
        }
        /// <summary>
        /// Virtual factory used by CreateElements when padding the collection.
        /// </summary>
        protected virtual TileItemElement CreateTileItemElement() {
            return new TileItemElement();
        }
        [Description("Gets or sets the current TileItemFrame‘s background image."), DefaultValue(null), Editor("DevExpress.Utils.Design.DXImageEditor, " + AssemblyInfo.SRAssemblyDesign, typeof(UITypeEditor))]
        [DXCategory("Appearance")]
        public Image BackgroundImage { get; set; }
        /// <summary>
        /// Shortcut to the first element's image; returns null on a frame with no elements.
        /// </summary>
        [Description("Gets or sets the current tile item frame’s icon."), DefaultValue(null), Editor("DevExpress.Utils.Design.DXImageEditor, " + AssemblyInfo.SRAssemblyDesign, typeof(UITypeEditor))]
        [DXCategory("Appearance")]
        public Image Image {
            get {
                if(Elements.Count < 1) return null;
                return Elements[0].Image;
            }
            // The equality check runs first, so setting null on an empty frame does nothing,
            // because the getter already yields null; no element is created. Any other new value
            // creates the first element if needed.
            set {
                if(Image == value) return;
                CreateElements(1);
                Elements[0].Image = value;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text {
            get {
                if(Elements.Count < 1) return null;
                return Elements[0].Text;
            }
            // Unlike Image, no equality check precedes the padding, so even setting null creates
            // the first element.
            set {
                CreateElements(1);
                Elements[0].Text = value;
            }
        }
        /// <summary>
        /// Text2 to Text4 read elements 1 to 3 and return null when the frame has fewer elements.
        /// Setting one pads every earlier slot, so setting Text4 on an empty frame creates four
        /// elements.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text2 {
            get {
                if(Elements.Count < 2) return null;
                return Elements[1].Text;
            }
            set {
                CreateElements(2);
                Elements[1].Text = value;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text3 {
            get {
                if(Elements.Count < 3) return null;
                return Elements[2].Text;
            }
            set {
                CreateElements(3);
                Elements[2].Text = value;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text4 {
            get {
                if(Elements.Count < 4) return null;
                return Elements[3].Text;
            }
            set {
                CreateElements(4);
                Elements[3].Text = value;
            }
        }
        [DefaultValue(true), DXCategory("Appearance")]
        [Description("Gets or sets if the current frame’s background should be animated when the frame is displayed.")]
        public bool AnimateBackgroundImage { get; set; }
        [DefaultValue(true), DXCategory("Appearance")]
        [Description("Gets or sets if the current frame’s text content should be animated when the frame is displayed.")]
        public bool AnimateText { get; set; }
        [DefaultValue(true), DXCategory("Appearance")]
        [Description("Gets or sets if the current frame’s glyphs should be animated when the frame is displayed.")]
        public bool AnimateImage { get; set; }
        [DefaultValue(0)]
        [Description("Gets or sets a period of time that will elapse before the current TileItemFrame is changed to the next one."), DXCategory("Appearance"), DevExpress.Utils.Serializing.XtraSerializableProperty]
        public int Interval { get; set; }
        [Description("Gets or sets if the current TileItemFrame should display its own TileItemFrame.BackgroundImage."), DefaultValue(true), DXCategory("Appearance")]
        public bool UseBackgroundImage { get; set; }
        [Description("Gets or sets if the current TileItemFrame should display its own glyphs."), DefaultValue(true), DXCategory("Appearance")]
        public bool UseImage { get; set; }
        [Description("Gets or sets if the current TileItemFrame should display its own text content."), DefaultValue(true), DXCategory("Appearance")]
        public bool UseText { get; set; }
        [DefaultValue(null)]
        [DXCategory("Data")]
        [Editor(typeof(UIObjectEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectEditorTypeConverter))]
        [Description("Gets or sets the data associated with a TileItemFrame object.")]
        public object Tag { get; set; }
        /// <summary>
        /// Ignores the change unless this frame has an owner and its Index equals the owner's
        /// current frame index. In that case it asks the owner to set this frame's content again,
        /// passing false.
        /// </summary>
        void INotifyElementPropertiesChanged.OnElementPropertiesChanged(TileItemElement element) {
            if((Owner != null) && (Owner.CurrentFrameIndex == Index))
                Owner.SetContent(this, false);
        }
        /// <summary>
        /// Reaches the tile control through the containing frame collection and that collection's
        /// owning item. Null when the frame is in no collection or the collection has no owner.
        /// </summary>
        ITileControl INotifyElementPropertiesChanged.TileControl {
            get { return (Collection != null && Collection.Owner != null) ? Collection.Owner.Control : null; }
        }
    }
}

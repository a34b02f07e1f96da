/*
 * A tile group component that owns a lazily created item collection and reaches its control
 * through the group collection that owns it. Its name stays in step with the designer site when
 * one exists. Text and Visible changes ask the control to refresh. During deserialization, items
 * are restored by id from OriginItems, and Dispose takes every item out of the collection and
 * disposes it before disposing the collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Serializing;
using DevExpress.Utils;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Design;
using DevExpress.Utils.Editors;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
namespace DevExpress.XtraEditors {
    [DesignerAttribute("DevExpress.XtraBars.Design.TileGroupDesigner, DevExpress.XtraBars.v24.1.Design, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.ComponentModel.Design.IDesigner, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"), ToolboxItem(false), DesignTimeVisible(false)]
    [SmartTagSupport(typeof(TileGroupDesignTimeBoundsProvider), SmartTagSupportAttribute.SmartTagCreationMode.OnlyWhenSelected)]
    [SmartTagAction(typeof(TileGroupDesignTimeActionsProvider), "AddGroup", "Add Group", SmartTagActionType.RefreshAfterExecute)]
    [SmartTagAction(typeof(TileGroupDesignTimeActionsProvider), "RemoveGroup", "Remove Group", SmartTagActionType.CloseAfterExecute)]
    [SmartTagAction(typeof(TileGroupDesignTimeActionsProvider), "AddMediumItem", "Add Medium Item", SmartTagActionType.RefreshAfterExecute)]
    [SmartTagAction(typeof(TileGroupDesignTimeActionsProvider), "AddSmallItem", "Add Small Item", SmartTagActionType.RefreshAfterExecute)]
    [SmartTagAction(typeof(TileGroupDesignTimeActionsProvider), "AddWideItem", "Add Wide Item", SmartTagActionType.RefreshAfterExecute)]
    [SmartTagAction(typeof(TileGroupDesignTimeActionsProvider), "AddLargeItem", "Add Large Item", SmartTagActionType.RefreshAfterExecute)]
    public class TileGroup : Component {
        private string name = string.Empty;
        private string text = string.Empty;
        private bool visible = true;
        TileItemCollection items;
        /// <summary>
        /// While null, Control is null and property changes notify no control.
        /// </summary>
        protected internal TileGroupCollection Groups { get; set; }
        /// <summary>
        /// Pool of items the deserializer matches by id; XtraFindItemsItem needs it to be non-null.
        /// </summary>
        internal List<TileItem> OriginItems { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public TileGroupViewInfo GroupInfo { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), XtraSerializableProperty(XtraSerializationVisibility.Collection, false, true, false)]
        public TileItemCollection Items {
            get {
                if(items == null)
                    items = CreateItems();
                return items;
            }
        }
        [DefaultValue(null), DXCategory(CategoryName.Data), SmartTagProperty("Tag", "", 0), Description("Gets or sets the data associated with a TileGroup object."),
        TypeConverter(typeof(ObjectEditorTypeConverter)), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public object Tag { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ISite Site {
            get { return base.Site; }
            // When a site is attached outside design mode and a name was stored earlier, the
            // stored name is pushed to the site. Any exception from that assignment is swallowed,
            // leaving the site's own name.
            set {
                if(base.Site == value) return;
                base.Site = value;
                if(value == null || string.IsNullOrEmpty(name) || this.DesignMode) return;
                try {
                    this.Site.Name = name;
                }
                catch { }
            }
        }
        [Browsable(false)]
        [XtraSerializableProperty]
        public virtual string Name {
            // The site's name takes precedence over the stored field, and a null result becomes an
            // empty string.
            get {
                string name = GetNameCore();
                if(!string.IsNullOrEmpty(name))
                    return name;
                else
                    return string.Empty;
            }
            set {
                // Writing through the site and reading the name back stores whatever name the site
                // ended up with.
                if(Site != null) {
                    Site.Name = value;
                    name = Site.Name;
                }
                else {
                    name = value;
                }
            }
        }
        string GetNameCore() {
            if(Site == null) return name;
            return Site.Name;
        }
        /// <summary>
        /// Called once, on the first access to Items; an override lets a derived group supply its
        /// own collection.
        /// </summary>
        protected virtual TileItemCollection CreateItems() { return new TileItemCollection(this); }
        [Browsable(false)]
        public ITileControl Control {
            get { return Groups != null ? Groups.Owner : null; }
        }
        protected internal virtual TileGroupViewInfo CreateViewInfo() {
            return new TileGroupViewInfo(this);
        }
        /// <summary>
        /// Deserialization callback: it parses the child property "Id" as an integer, such as "7",
        /// moves the OriginItems entry with Id 7 into Items, and records it in the owning
        /// TileControl's DeserializedItems. It returns null when no entry matches, and Int32.Parse
        /// throws on a non-numeric value.
        /// </summary>
        internal TileItem XtraFindItemsItem(XtraItemEventArgs e) {
            int id = Int32.Parse(e.Item.ChildProperties["Id"].Value.ToString());
            foreach(TileItem item in OriginItems) {
                if(item.Id == id) {
                    Items.Add(item);
                    AddToDeserializedItems(item);
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Skipped when the group has no collection or its owner is not a TileControl.
        /// </summary>
        void AddToDeserializedItems(TileItem item) {
            if(Groups == null) return;
            if(!(Groups.Owner is TileControl)) return;
            ((TileControl)Groups.Owner).DeserializedItems.Add(item);
        }
        [XtraSerializableProperty]
        [DefaultValue(""), Description("Gets or sets the current TileGroup‘s caption."), DXCategory(CategoryName.Appearance), SmartTagProperty("Text", CategoryName.Appearance, 0, SmartTagActionType.RefreshAfterExecute), Localizable(true)]
        public string Text {
            get { return this.text; }
            set {
                // The equality check keeps a repeated assignment from triggering a control
                // refresh.
                if(Text == value) return;
                this.text = value;
                if(this.Control != null)
                    this.Control.OnPropertiesChanged();
            }
        }
        [DefaultValue(true), Description("Gets or sets whether the current TileGroup is visible."), DXCategory(CategoryName.Appearance), SmartTagProperty("Visible", CategoryName.Appearance, 10), XtraSerializableProperty]
        public bool Visible {
            get { return this.visible; }
            set {
                if(Visible == value) return;
                this.visible = value;
                // The view info hears of the change before the control refreshes.
                OnVisibilityChanged();
                if(this.Control != null)
                    this.Control.OnPropertiesChanged();
            }
        }
        void OnVisibilityChanged() {
            if(GroupInfo == null) return;
            GroupInfo.OnVisibilityChanged();
        }
        /// <summary>
        /// Linear scan that returns the first item whose Text matches exactly, or null.
        /// </summary>
        public TileItem GetTileItemByText(string str) {
            foreach(TileItem item in Items) {
                if(item.Text == str) return item;
            }
            return null;
        }
        /// <summary>
        /// The same scan, matched on Name.
        /// </summary>
        public TileItem GetTileItemByName(string str) {
            foreach(TileItem item in Items) {
                if(item.Name == str) return item;
            }
            return null;
        }
        protected override void Dispose(bool disposing) {
            if(disposing) {
                // The copy lets the collection be cleared first, so each item is already out of
                // Items when it is disposed, and no loop enumerates a collection while it changes.
                List<TileItem> itemsCopy = new List<TileItem>();
                foreach(TileItem item in Items) {
                    itemsCopy.Add(item);
                }
                Items.Clear();
                foreach(TileItem item in itemsCopy) {
                    item.Dispose();
                }
                Items.Dispose();
                if(OriginItems != null)
                    OriginItems.Clear();
                OriginItems = null;
            }
            base.Dispose(disposing);
        }
    }
}

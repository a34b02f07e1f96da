// Stand-in for the editor suite's tile control (DevExpress.XtraEditors.TileControl and its parts):
// the control with its groups and settings, tiles with their elements and frames, the control,
// tile and element view infos, the layout calculator's groups and items, hit info, the painter,
// the template engine and the table-layout definitions. Tiles keep their content; showing a frame
// copies its elements into the tile. The view infos keep the bounds they are given; nothing here
// computes a layout or paints.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Html;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.TableLayout;

namespace DevExpress.XtraEditors {
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileItemImageScaleMode { Default, NoScale, Stretch, StretchHorizontal, StretchVertical, ZoomInside, ZoomOutside, Squeeze }
    public enum TileItemElementImageBorderMode { Default, None, SingleBorder, DoubleBorder }
    public enum TileControlImageToTextAlignment { Default, None, Left, Top, Right, Bottom }
    public enum TileItemContentAnimationType { Default, None, Fade, ScrollTop, ScrollLeft, ScrollRight, ScrollDown, SegmentedFade, RandomSegmentedFade }
    public enum TileItemContentShowMode { Default, Always, Hover, Never }
    public enum TileItemBorderVisibility { Auto, Always, Never }
    public enum TileControlLayoutMode { Standard, Adaptive }
    public enum TileItemCheckMode { None, Single, Multiple }
    public enum TileControlHitTest { None, Group, GroupCaption, Item }

    public interface ITileControlProperties {
        int RowCount { get; set; }
        int ColumnCount { get; set; }
        int ItemSize { get; set; }
        int LargeItemWidth { get; set; }
        int IndentBetweenItems { get; set; }
        int IndentBetweenGroups { get; set; }
        Orientation Orientation { get; set; }
        HorzAlignment HorizontalContentAlignment { get; set; }
        VertAlignment VerticalContentAlignment { get; set; }
        Padding Padding { get; set; }
        Padding ItemPadding { get; set; }
        ImageLayout BackgroundImageLayout { get; set; }
        TileItemContentAlignment ItemImageAlignment { get; set; }
        TileItemContentAlignment ItemBackgroundImageAlignment { get; set; }
        TileItemImageScaleMode ItemImageScaleMode { get; set; }
        TileItemImageScaleMode ItemBackgroundImageScaleMode { get; set; }
        TileItemContentAnimationType ItemContentAnimation { get; set; }
        TileItemContentShowMode ItemTextShowMode { get; set; }
        TileItemBorderVisibility ItemBorderVisibility { get; set; }
        TileControlLayoutMode LayoutMode { get; set; }
        TileControlAdaptiveLayoutOptions OptionsAdaptiveLayout { get; }
        TileControlOptionsLayout OptionsLayout { get; }
        TileItemCheckMode ItemCheckMode { get; set; }
        bool AllowSmoothScrolling { get; set; }
        bool AllowHtmlDraw { get; set; }
        bool AllowItemHover { get; set; }
        bool AllowSelectedItem { get; set; }
        bool AllowSelectedItemBorder { get; set; }
        bool AllowDrag { get; set; }
        bool AllowGroupHighlighting { get; set; }
        GroupHighlightingProperties AppearanceGroupHighlighting { get; set; }
        bool ShowText { get; set; }
        bool ShowGroupText { get; set; }
        void Assign(ITileControlProperties source);
    }
    public partial class TileControlAdaptiveLayoutOptions { }
    public partial class TileControlOptionsLayout { }

    public interface ITileControl {
        Control Control { get; }
        ISite Site { get; }
        TileGroupCollection Groups { get; }
        TileControlViewInfo ViewInfo { get; }
        ITileControlProperties Properties { get; }
        UserLookAndFeel LookAndFeel { get; }
        bool IsDesignMode { get; }
        bool DebuggingState { get; }
        void OnPropertiesChanged();
    }

    public interface ITileItem {
        ITileControl Control { get; }
        int CurrentFrameIndex { get; }
        void SetContent(TileItemFrame frame, bool animated);
        void OnInfoChanged();
    }

    public interface INotifyElementPropertiesChanged {
        void OnElementPropertiesChanged(TileItemElement element);
        ITileControl TileControl { get; }
    }

    public interface ITileItemProvider {
        TileItem GetTileItem(object obj);
    }

    public interface ISupportDesignerRegistration {
        TileControlDesignerRegistratorBase DesignerRegistrator { get; }
    }

    public enum ItemCheckMode { None, Single, Multiple }

    public partial class TileGroupDesignTimeBoundsProvider { }
    public partial class TileGroupDesignTimeActionsProvider { }

    /// <summary>The tile control: its groups, settings (kept in a property bag) and view info.</summary>
    public partial class TileControl : BaseStyleControl, ITileControl, ISupportDesignerRegistration {
        TileControlDesignerRegistratorBase designerRegistrator;
        public TileControl() {
            Groups = new TileGroupCollection(this);
            ViewInfo = new TileControlViewInfo(this);
        }
        public TileGroupCollection Groups { get; }
        public TileControlViewInfo ViewInfo { get; }
        public ITileControlProperties Properties { get; } = new TileTemplateEngineProperties();
        public List<TileItem> DeserializedItems { get; } = new List<TileItem>();
        public bool IsDesignMode { get { return DesignMode; } }
        public bool DebuggingState { get; set; }
        public ItemCheckMode ItemCheckMode { get; set; }
        Control ITileControl.Control { get { return this; } }
        public virtual void OnPropertiesChanged() { Invalidate(); }
        public virtual TileControlDesignerRegistratorBase DesignerRegistrator {
            get { return designerRegistrator ?? (designerRegistrator = new TileControlDesignerRegistrator()); }
        }
    }

    public partial class TileGroupCollection : CollectionBase, IEnumerable<TileGroup> {
        public TileGroupCollection(ITileControl owner) { Owner = owner; }
        public ITileControl Owner { get; }
        public TileGroup this[int index] { get { return (TileGroup)List[index]; } }
        public int Add(TileGroup group) { return List.Add(group); }
        protected override void OnInsertComplete(int index, object value) { ((TileGroup)value).Groups = this; Owner?.OnPropertiesChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((TileGroup)value).Groups = null; Owner?.OnPropertiesChanged(); }
        IEnumerator<TileGroup> IEnumerable<TileGroup>.GetEnumerator() { return InnerList.Cast<TileGroup>().GetEnumerator(); }
    }

    public partial class TileItemCollection : CollectionBase, IEnumerable<TileItem>, IDisposable {
        public TileItemCollection(TileGroup owner) { Owner = owner; }
        public TileGroup Owner { get; }
        public TileItem this[int index] { get { return (TileItem)List[index]; } }
        public int Add(TileItem item) { return List.Add(item); }
        protected override void OnInsertComplete(int index, object value) { ((TileItem)value).Group = Owner; }
        protected override void OnRemoveComplete(int index, object value) { ((TileItem)value).Group = null; }
        protected override void OnClear() { foreach(TileItem item in List) item.Group = null; }
        IEnumerator<TileItem> IEnumerable<TileItem>.GetEnumerator() { return InnerList.Cast<TileItem>().GetEnumerator(); }
        public void Dispose() { }
    }

    /// <summary>
    /// A tile: its elements (the first one's text is the tile's Text), frames and table layout.
    /// Showing a frame (CurrentFrameIndex, SetContent) copies the frame's elements into the tile.
    /// </summary>
    public partial class TileItem : Component, ITileItem, INotifyElementPropertiesChanged {
        static int lastId;
        TileItemElementCollection elements;
        TileItemFrameCollection frames;
        int currentFrameIndex;
        public TileItem() { Id = ++lastId; }
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public string AccessibleName { get; set; }
        public TileItemSize ItemSize { get; set; }
        public TileGroup Group { get; internal set; }
        public ITileControl Control { get { return Group?.Control; } }
        public TileItemViewInfo ItemInfo { get; set; }
        public TileItemTableLayoutOptions OptionsTableLayout { get; } = new TileItemTableLayoutOptions();
        public TileItemElementCollection Elements { get { return elements ?? (elements = CreateElementCollection()); } }
        public string Text {
            get { return Elements.Count > 0 ? Elements[0].Text : null; }
            set {
                if(Elements.Count == 0) Elements.Add(CreateTileItemElement());
                Elements[0].Text = value;
            }
        }
        public TileItemFrameCollection Frames { get { return frames ?? (frames = new TileItemFrameCollection(this)); } }
        public int CurrentFrameIndex {
            get { return currentFrameIndex; }
            set {
                if(value < 0 || value >= Frames.Count) return;
                currentFrameIndex = value;
                SetContent(Frames[value], true);
            }
        }
        public virtual void SetContent(TileItemFrame frame, bool animated) {
            Elements.AssignWithoutDefault(frame.Elements, frame.UseText, frame.UseImage);
        }
        public virtual void OnInfoChanged() { }
        protected virtual TileItemElement CreateTileItemElement() { return new TileItemElement(); }
        protected virtual TileItemElementCollection CreateElementCollection() { return new TileItemElementCollection(this); }
        protected internal virtual TileItemViewInfo CreateViewInfo() { return new TileItemViewInfo(this); }
        protected internal virtual void OnPropertiesChanged() { Control?.OnPropertiesChanged(); }
        void INotifyElementPropertiesChanged.OnElementPropertiesChanged(TileItemElement element) { OnPropertiesChanged(); }
        ITileControl INotifyElementPropertiesChanged.TileControl { get { return Control; } }
        protected virtual object GetHtmlImages() { return null; }
        protected virtual string GetHtmlDisplayValue(string fieldName) { return null; }
        protected virtual object GetHtmlValue(string fieldName) { return null; }
    }

    /// <summary>One piece of a tile's content: a text and an image, tied to its collection.</summary>
    public partial class TileItemElement : ICloneable {
        string text;
        int anchorElementIndex = -1;
        public TileItemElement() {
            ImageOptions = new TileItemElementImageOptions(this);
            ImageOptions.Changed += (s, e) => OnPropertiesChanged();
        }
        public TileItemElementCollection Collection { get; internal set; }
        public TileItemElementImageOptions ImageOptions { get; }
        public object Images { get; set; }
        public string Text { get { return text; } set { if(text == value) return; text = value; OnPropertiesChanged(); } }
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public Image ActualImage { get { return GetDisplayImage(); } }
        public DefaultBoolean AnimateTransition { get; set; }
        public bool UseImageInTransition { get; set; } = true;
        public bool UseTextInTransition { get; set; } = true;
        public int AnchorElementIndex { get { return anchorElementIndex; } set { anchorElementIndex = value; } }
        public TileItemElement AnchorElement {
            get { return Collection != null && anchorElementIndex >= 0 && anchorElementIndex < Collection.Count ? Collection[anchorElementIndex] : null; }
            set { anchorElementIndex = value == null || Collection == null ? -1 : Collection.IndexOf(value); }
        }
        internal List<TileItemElement> AnchorChildsList { get; } = new List<TileItemElement>();
        internal void NotifyAnchorElement(TileItemElement oldAnchor, TileItemElement newAnchor) { }
        protected internal virtual void OnIndexChanged() { }
        protected internal void OnPropertiesChanged() { Collection?.OnItemPropertiesChanged(this); }
        protected virtual TileItemElement CreateTileItemElement() { return new TileItemElement(); }
        public object Clone() {
            TileItemElement element = CreateTileItemElement();
            element.Assign(this);
            return element;
        }
        public virtual void Assign(TileItemElement src) {
            Text = src.Text;
            ImageOptions.Assign(src.ImageOptions);
            AnchorElementIndex = src.AnchorElementIndex;
        }
        public virtual void AssignWithoutDefault(TileItemElement src, bool assignText, bool assignImage) {
            if(assignText) Text = src.Text;
            if(assignImage) ImageOptions.Assign(src.ImageOptions);
        }
        protected internal virtual string GetDisplayText() { return Text; }
        protected internal virtual Image GetDisplayImage() { return Image; }
        protected internal TileItem GetOwnerItem() { return Collection?.Owner as TileItem; }
        protected void SetSvgPalleteProviderData(SkinProductId productId, string elementName) {
            ImageOptions.ProductId = productId;
            ImageOptions.ElementName = elementName;
        }
    }

    /// <summary>The control's view info: its settings as the layout reads them and the tile view infos it caches.</summary>
    public partial class TileControlViewInfo {
        readonly Dictionary<TileItem, TileItemViewInfo> itemInfos = new Dictionary<TileItem, TileItemViewInfo>();
        public TileControlViewInfo(ITileControl owner) { Owner = owner; }
        public ITileControl Owner { get; }
        public TileControlLayoutCalculator Calculator { get; } = new TileControlLayoutCalculator();
        public TileItem DragItem { get; set; }
        public TileControlDropInfo DropInfo { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle ContentBounds { get; set; }
        public bool ShowGroupText { get { return Owner.Properties.ShowGroupText; } }
        public bool AllowHtmlGroupText { get; set; }
        public bool IsRightToLeft { get; set; }
        public bool IsVertical { get { return Owner.Properties.Orientation == Orientation.Vertical; } }
        public int IndentBetweenGroups { get { return Owner.Properties.IndentBetweenGroups; } }
        public int IndentBetweenItems { get { return Owner.Properties.IndentBetweenItems; } }
        public int GroupTextHeight { get; set; } = 20;
        public int GroupTextToItemsIndent { get; set; }
        public int AvailableRowCount { get; set; }
        public AppearanceObject AppearanceGroupText { get; } = new AppearanceObject();
        public GraphicsInfo GInfo { get; } = new GraphicsInfo();
        public bool IsLargeItem(TileItem item) { return item.ItemSize == TileItemSize.Wide || item.ItemSize == TileItemSize.Large; }
        public TileItemViewInfo GetItemFromCache(TileItem item) {
            if(!itemInfos.TryGetValue(item, out TileItemViewInfo info)) itemInfos[item] = info = item.CreateViewInfo();
            return info;
        }
        /// <summary>The group's bounds together with its caption.</summary>
        public Rectangle CalcTotalGroupBounds(TileGroupViewInfo groupInfo, Rectangle bounds) {
            return groupInfo.TextBounds.IsEmpty ? bounds : Rectangle.Union(bounds, groupInfo.TextBounds);
        }
        /// <summary>
        /// This stub returns a StringInfo that carries only the given bounds and ignores the text
        /// and appearance, whereas the library's view info parses and measures the HTML caption
        /// text.
        /// </summary>
        public StringInfo GetGroupHtmlStringInfo(string text, Rectangle bounds, AppearanceObject appearance) { return new StringInfo { Bounds = bounds }; }
    }

    public partial class TileControlDropInfo {
        public TileGroupViewInfo GroupInfo { get; set; }
        public bool InsertIntoGroup { get; set; }
    }

    public partial class TileControlLayoutCalculator {
        public List<TileControlLayoutGroup> Groups { get; } = new List<TileControlLayoutGroup>();
    }

    /// <summary>Where the layout puts a group and its caption.</summary>
    public partial class TileControlLayoutGroup {
        public TileGroup Group { get; set; }
        public List<TileControlLayoutItem> Items { get; } = new List<TileControlLayoutItem>();
        public Rectangle Bounds { get; set; }
        public Rectangle TextBounds { get; set; }
    }

    /// <summary>Where the layout puts a tile.</summary>
    public partial class TileControlLayoutItem {
        public TileItem Item { get; set; }
        public TileItemViewInfo ItemInfo { get; set; }
        public TileItemPosition Position { get; set; } = new TileItemPosition();
        public Rectangle Bounds { get; set; }
    }

    public partial class TileControlHitInfo {
        public Point HitPoint { get; set; }
        public TileControlHitTest HitTest { get; private set; }
        public TileItemViewInfo ItemInfo { get; set; }
        public bool CheckDropBounds { get; set; }
        /// <summary>Records the hit test when bounds hold the point.</summary>
        public bool ContainsSet(Rectangle bounds, TileControlHitTest hitTest) {
            if(!bounds.Contains(HitPoint)) return false;
            HitTest = hitTest;
            return true;
        }
    }

    /// <summary>A tile's view info: the bounds and position the layout gives it and its element infos.</summary>
    public partial class TileItemViewInfo {
        AppearanceDefault defaultAppearance;
        public TileItemViewInfo(TileItem item) {
            Item = item;
            Elements = item.Elements.Cast<TileItemElement>().Select(e => CreateElementInfo(this, e)).ToList();
        }
        public TileItem Item { get; }
        public TileGroupViewInfo GroupInfo { get; set; }
        public TileControlViewInfo ControlInfo { get { return GroupInfo?.ControlInfo ?? Item.Control?.ViewInfo; } }
        public List<TileItemElementViewInfo> Elements { get; }
        public bool IsReady { get; protected set; }
        public Rectangle Bounds { get; protected set; }
        public Rectangle DropBounds { get { return Bounds; } }
        public TileItemPosition Position { get; set; } = new TileItemPosition();
        public int RowCount { get { return Item.ItemSize == TileItemSize.Large ? 2 : 1; } }
        public bool IsLarge { get { return Item.ItemSize == TileItemSize.Large; } }
        public bool ShouldProcessItem { get { return Item.Visible; } }
        public bool IsKeyboardSelected { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
        public AppearanceDefault DefaultAppearance { get { return defaultAppearance ?? (defaultAppearance = CreateDefaultAppearance()); } }
        public void ClearAppearance() { }
        public void ResetHover() { }
        /// <summary>
        /// LayoutItem here only stores the bounds and sets IsReady, so no element inside the tile
        /// gets TextBounds or image bounds; the library's tile view info also lays out the tile's
        /// elements within those bounds.
        /// </summary>
        public virtual void LayoutItem(Rectangle bounds) { Bounds = bounds; IsReady = true; }
        public virtual void MakeOffset(int deltaX, int deltaY) { Bounds = new Rectangle(Bounds.X + deltaX, Bounds.Y + deltaY, Bounds.Width, Bounds.Height); }
        protected virtual SizeF GetTableScaleFactor() { return new SizeF(1, 1); }
        protected virtual TileItemElementViewInfo CreateElementInfo(TileItemViewInfo itemInfo, TileItemElement element) { return new TileItemElementViewInfo(itemInfo, element); }
        protected virtual int GetMaxImageHeight(ItemCellInfo cellInfo) { return 0; }
        protected virtual AppearanceDefault CreateDefaultAppearance() { return new AppearanceDefault(); }
        protected internal virtual ObjectState GetSvgState(ObjectState defaultState) { return defaultState; }
        protected virtual void UpdateHtmlStates(DxHtmlRootElement rootElement) { }
        protected internal virtual ISvgPaletteProvider GetContextButtonsSvgPalette(ObjectState state) { return null; }
        protected internal virtual Color GetContextButtonsDefaultForeColor(Color defaultForeColor) { return defaultForeColor; }
    }

    public partial class TileItemElementViewInfo {
        public TileItemElementViewInfo(TileItemViewInfo itemInfo, TileItemElement element) { ItemInfo = itemInfo; Element = element; }
        public TileItemViewInfo ItemInfo { get; }
        public TileItemElement Element { get; }
        public string Text { get { return Element.GetDisplayText(); } }
        public virtual Image Image { get { return Element.GetDisplayImage(); } }
        public virtual int MaxLineCount { get { return 0; } }
        public Rectangle TextBounds { get; set; }
        public bool UseHighlightSearchAppearance { get; set; }
        public string MatchedString { get; set; }
        public bool MatchedStringAllowPartial { get; set; }
        public bool MatchedStringUseContains { get; set; }
        public bool IsSupportIncrementalSearch { get; set; }
    }

    public partial class ItemCellInfo {
        public TileItemElement Element { get; set; }
    }

    public partial class TileControlInfoArgs : ObjectInfoArgs {
        public TileControlViewInfo ViewInfo { get; set; }
    }

    public partial class TileControlPainter : ObjectPainter {
        /// <summary>
        /// These three painter methods have empty bodies here, so nothing is drawn; in the library
        /// they draw the element's HTML text, plain text and image.
        /// </summary>
        protected virtual void DrawItemHtmlTextCore(TileControlInfoArgs e, TileItemElementViewInfo info) { }
        protected virtual void DrawItemSimpleTextCore(TileControlInfoArgs e, TileItemElementViewInfo info) { }
        protected virtual void DrawElementImageCore(TileControlInfoArgs e, TileItemElementViewInfo info, Rectangle bounds) { }
    }
}

namespace DevExpress.XtraEditors.TableLayout {
    public interface ISupportItemTemplate {
        DataColumnInfoCollection Columns { get; }
    }

    public interface IHtmlRowValueProvider {
        object GetHtmlImages();
        string GetHtmlDisplayValue(int rowIndex, string fieldName);
        object GetHtmlValue(int rowIndex, string fieldName);
    }

    /// <summary>The template engine's design-time images and its default editors by data type.</summary>
    public static partial class TileTemplateEngine {
        /// <summary>
        /// Both design-time images here are blank 16 by 16 bitmaps, unlike the library, which
        /// supplies its own glyphs for bound images and bound fields.
        /// </summary>
        public static Image ImgBindingImage { get; } = new Bitmap(16, 16);
        public static Image ImgBindingField { get; } = new Bitmap(16, 16);
        public static Filtering.DefaultEditorsRepository DefaultEditorsRepository { get; } = new Filtering.DefaultEditorsRepository();
    }

    /// <summary>A row or column length; a change raises LengthChanged with PropertyChangedEventArgs.</summary>
    public abstract partial class TableDefinitionBase : ICloneable {
        double length = 1;
        public event EventHandler LengthChanged;
        public double Length {
            get { return length; }
            set { if(length == value) return; length = value; LengthChanged?.Invoke(this, new PropertyChangedEventArgs("Length")); }
        }
        public abstract object Clone();
    }
    public partial class TableRowDefinition : TableDefinitionBase {
        public bool AutoHeight { get; set; }
        public override object Clone() { return new TableRowDefinition { Length = Length, AutoHeight = AutoHeight }; }
    }
    public partial class TableColumnDefinition : TableDefinitionBase {
        public override object Clone() { return new TableColumnDefinition { Length = Length }; }
    }

    /// <summary>A cell that spans rows and columns; a change raises PropertyChanged.</summary>
    public partial class TableSpan : INotifyPropertyChanged, ICloneable {
        int rowSpan = 1, columnSpan = 1;
        public event PropertyChangedEventHandler PropertyChanged;
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int RowSpan { get { return rowSpan; } set { rowSpan = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("RowSpan")); } }
        public int ColumnSpan { get { return columnSpan; } set { columnSpan = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ColumnSpan")); } }
        public object Clone() { return new TableSpan { RowIndex = RowIndex, ColumnIndex = ColumnIndex, RowSpan = RowSpan, ColumnSpan = ColumnSpan }; }
    }

    /// <summary>Raises CollectionChanged with Add or Remove for each element that enters or leaves.</summary>
    public abstract partial class TableDefinitionCollection<T> : CollectionBase, IEnumerable<T> where T : class, ICloneable {
        T[] cleared;
        public event CollectionChangeEventHandler CollectionChanged;
        public T this[int index] { get { return (T)List[index]; } }
        public int Add(T item) { return List.Add(item); }
        public void Remove(T item) { List.Remove(item); }
        public void Assign(TableDefinitionCollection<T> source) {
            Clear();
            foreach(T item in source) Add((T)item.Clone());
        }
        protected override void OnInsertComplete(int index, object value) { CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, value)); }
        protected override void OnRemoveComplete(int index, object value) { CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, value)); }
        protected override void OnClear() { cleared = this.ToArray(); }
        protected override void OnClearComplete() { foreach(T item in cleared) OnRemoveComplete(-1, item); }
        IEnumerator<T> IEnumerable<T>.GetEnumerator() { return InnerList.Cast<T>().GetEnumerator(); }
    }
    public partial class TableRowDefinitionCollection : TableDefinitionCollection<TableRowDefinition> { }
    public partial class TableColumnDefinitionCollection : TableDefinitionCollection<TableColumnDefinition> { }
    public partial class TableSpanCollection : TableDefinitionCollection<TableSpan> { }
}

namespace DevExpress.Utils {
    public static partial class OptionsHelper {
        public static string GetObjectText(object options) { return string.Empty; }
    }
}

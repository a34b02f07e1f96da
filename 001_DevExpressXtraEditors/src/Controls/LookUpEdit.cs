/*
 * Defines the column settings for a lookup editor's dropdown, helper value objects for the "select
 * all" and "blanks" items of a checked list box, event arguments for item enabling, and the item
 * list behind a combo box editor. A LookUpColumnInfo keeps its boolean state in a bit field, and
 * every setter that actually changes a value reports the change to its owning collection.
 * ShowAllElement works out its check state from the other enabled items and can also push its own
 * state down to them. BlanksElement maps a filter view model's Blanks value to a check state and
 * back. ComboBoxItemCollection unwraps ComboBoxItem values, keeps an item-to-position cache, and
 * can sort its items. Between BeginUpdate and EndUpdate it holds back sorting and events, then
 * sorts once and raises a single refresh.
 */
#pragma warning disable IDE0044, 1591
namespace DevExpress.XtraEditors.Controls {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Data.Utils;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;
    using System.ComponentModel;
    using DevExpress.Utils.Svg;
    using System.Drawing;
    using DevExpress.XtraEditors.EditorExceptions;
    using System.Globalization;
    using System.Reflection;
    using System.Linq;
    using DevExpress.XtraEditors.Internal;
    using DevExpress.XtraEditors.Controls.Internal;
    using DevExpress.Utils.Extensions;
    using DevExpress.XtraPrinting;
    using System.Text;
    using DevExpress.Utils.Serializing;
    using DevExpress.XtraEditors.SpellChecker;

    /// <summary>
    /// Describes one dropdown column: its field, caption, width limits, format, alignment and sort
    /// order. Every setter returns early when the value is unchanged, and otherwise calls Changed.
    /// </summary>
    [TypeConverter(typeof(LookUpColumnInfoTypeConverter))]
    public class LookUpColumnInfo {
        /// <summary>
        /// Holds FormatType and FormatString. The main constructor creates it and Assign copies
        /// into it.
        /// </summary>
        protected FormatInfo fFormat;
        int width;
        int maxWidth;
        string fieldName;
        string caption;
        HorzAlignment alignment;
        ColumnFlags columnFlags;
        ColumnSortOrder sortOrder;
        /// <summary>
        /// Set by the owning collection. It stays null until the column is added to one, and
        /// Changed checks it before notifying.
        /// </summary>
        LookUpColumnInfoCollection owner;
        /// <summary>
        /// Static counter shared by all instances and bumped by the parameterless constructor. The
        /// first default column gets the localized default name followed by 1, the next one 2, and
        /// so on.
        /// </summary>
        static int generatorIndex = 0;
        /// <summary>
        /// Filled lazily by EnsureAnnotationAttributes or by CheckEnumType, and read by
        /// GetColumnCaption.
        /// </summary>
        AnnotationAttributes annotationAttributes = null;
        /// <summary>
        /// When set, TryGetEnumDisplayText converts raw values to this enum, and SetFormatInfo
        /// aligns numeric columns Near instead of Far.
        /// </summary>
        Type enumType = null;

        internal bool IsCheckBoxColumn { get { return (columnFlags & ColumnFlags.CheckBox) == ColumnFlags.CheckBox; } }

        /// <summary>
        /// Clears only the CheckBox bit. The Visible bit and the centered alignment set by
        /// MarkAsCheckboxColumn stay in place, so the column remains visible.
        /// </summary>
        internal void ResetCheckboxColumn() {
            columnFlags &= ~ColumnFlags.CheckBox;
        }

        /// <summary>
        /// Sets Visible and CheckBox together. The Visible getter treats either bit as visible, so
        /// a checkbox column reads as visible even if its Visible bit is cleared later.
        /// </summary>
        internal void MarkAsCheckboxColumn() {
            columnFlags |= ColumnFlags.Visible | ColumnFlags.CheckBox;
            alignment = HorzAlignment.Center;
        }

        /// <summary>
        /// The incremented counter builds a name such as the localized prefix plus 3. Through the
        /// chain, that name becomes both the field name and the caption, with width 20.
        /// </summary>
        [LookUpColumnInfoPreferredConstructor]
        public LookUpColumnInfo()
            : this(string.Format("{0}{1}", Localizer.Active.GetLocalizedString(StringId.LookUpColumnDefaultName), generatorIndex = generatorIndex + 1)) {
        }
        /// <summary>
        /// The caption defaults to the field name and the width to 20.
        /// </summary>
        public LookUpColumnInfo(string fieldName)
            : this(fieldName, 20) {
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public LookUpColumnInfo(string fieldName, int width)
            : this(fieldName, fieldName, width) {
        }
        /// <summary>
        /// The arguments arrive in a different order and are forwarded as field name, caption,
        /// width.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public LookUpColumnInfo(string fieldName, int width, string caption)
            : this(fieldName, caption, width) {
        }
        [LookUpColumnInfoPreferredConstructor]
        public LookUpColumnInfo(string fieldName, string caption)
            : this(fieldName, caption, 20) {
        }
        /// <summary>
        /// Defaults are no format, an empty format string, visible, and default alignment.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption, width, FormatType.None, string.Empty, true, HorzAlignment.Default) {
        }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, ColumnSortOrder.None) {
        }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, sortOrder, DefaultBoolean.Default) {
        }
        DefaultBoolean allowSort = DefaultBoolean.Default;
        /// <summary>
        /// Every other constructor ends here. The width is stored directly, so the MinColumnWidth
        /// clamp in the Width setter does not apply. maxWidth stays 0, which the Width setter
        /// treats as no upper bound. Changed is not raised because there is no owner yet.
        /// </summary>
        [LookUpColumnInfoPreferredConstructor]
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder, DefaultBoolean allowSort) {
            fFormat = new FormatInfo();
            fFormat.FormatType = formatType;
            fFormat.FormatString = formatString;
            this.allowSort = allowSort;
            this.fieldName = fieldName;
            this.width = width;
            this.caption = caption;
            if(visible) {
                columnFlags |= ColumnFlags.Visible;
            }
            this.alignment = alignment;
            this.sortOrder = sortOrder;
            owner = null;
        }

        /// <summary>
        /// For caption "Name" and field "FullName" the result is Name ("FullName").
        /// </summary>
        public override string ToString() {
            return string.Format("{0} (\"{1}\")", Caption, FieldName);
        }
        /// <summary>
        /// Restores width, maxWidth and sort order from saved popup info directly, without clamping
        /// and without raising Changed. A null argument leaves the column unchanged.
        /// </summary>
        internal void Init(LookUpColumnPopupSaveInfo colInfo) {
            if(colInfo == null) return;
            width = colInfo.Width;
            maxWidth = colInfo.MaxWidth;
            sortOrder = colInfo.SortOrder;
        }
        /// <summary>
        /// Compares the format, widths, names, alignment, flag bits, AllowSort and sort order. The
        /// owner, enumType and annotation attributes are not compared. GetHash below uses the same
        /// fields, so columns that are Equal hash alike.
        /// </summary>
        internal bool Equal(LookUpColumnInfo source) {
            if(source == null) return false;
            return fFormat.FormatType == source.fFormat.FormatType &&
                fFormat.FormatString == source.fFormat.FormatString &&
                this.width == source.width &&
                this.maxWidth == source.maxWidth &&
                this.fieldName == source.fieldName &&
                this.caption == source.caption &&
                this.alignment == source.alignment &&
                this.columnFlags == source.columnFlags &&
                this.allowSort == source.allowSort &&
                this.sortOrder == source.sortOrder;
        }
        internal int GetHash() {
            return HashCodeHelper.CalculateGeneric(
                (int)fFormat.FormatType, fFormat.FormatString, 
                width, maxWidth, fieldName, 
                caption, (int)alignment, (int)columnFlags, 
                (int)allowSort, (int)sortOrder);
        }
        /// <summary>
        /// Copies the same fields that Equal compares, bypassing the setter clamps, then raises a
        /// single Changed at the end. Resolved image and checkbox bits are copied with the flags.
        /// </summary>
        public virtual void Assign(LookUpColumnInfo source) {
            if(source == null) return;
            fFormat.Assign(source.fFormat);
            this.width = source.Width;
            this.maxWidth = source.MaxWidth;
            this.fieldName = source.FieldName;
            this.caption = source.Caption;
            this.alignment = source.Alignment;
            this.columnFlags = source.columnFlags;
            this.allowSort = source.AllowSort;
            this.sortOrder = source.SortOrder;
            Changed();
        }
        /// <summary>
        /// Scales both width limits for DPI by writing the fields directly, so no Changed is
        /// raised.
        /// </summary>
        protected internal virtual void ScaleProperties(DevExpress.Utils.DPI.ScaleHelper scaleHelper) {
            width = scaleHelper.ScaleHorizontal(width);
            maxWidth = scaleHelper.ScaleHorizontal(maxWidth);
        }
        internal bool IsImageColumn { get { return (columnFlags & ColumnFlags.Image) == ColumnFlags.Image; } }
        internal bool IsSvgImageColumn { get { return (columnFlags & ColumnFlags.SvgImage) == ColumnFlags.SvgImage; } }
        /// <summary>
        /// Asks getColumnType only while the ImageColumnTypeResolved bit is clear, and later calls
        /// answer from the cached bits. An SvgImage column gets both Image and SvgImage. Alignment
        /// becomes Center only if it was still Default, so an explicit alignment survives.
        /// </summary>
        internal bool EnsureIsImageColumn(Func<string, Type> getColumnType) {
            if((columnFlags & ColumnFlags.ImageColumnTypeResolved) == 0) {
                var columnType = getColumnType(fieldName);
                if(typeof(Image).IsAssignableFrom(columnType)) columnFlags |= ColumnFlags.Image;
                if(typeof(SvgImage).IsAssignableFrom(columnType)) columnFlags |= ColumnFlags.Image | ColumnFlags.SvgImage;
                if(IsImageColumn && alignment == HorzAlignment.Default) alignment = HorzAlignment.Center;
                columnFlags |= ColumnFlags.ImageColumnTypeResolved;
            }
            return IsImageColumn;
        }
        /// <summary>
        /// Resets the format and alignment through the setters, so each step may raise Changed,
        /// then chooses by type code. An Int32 column ends as Numeric with an empty string and Far
        /// alignment, or Near when enumType is set. A DateTime column gets the current culture's
        /// short date pattern, keeps Near, and returns before the image checks. Image types add the
        /// Image bits here without marking the type as resolved.
        /// </summary>
        protected internal virtual void SetFormatInfo(Type columnType) {
            FormatType = FormatType.None;
            FormatString = string.Empty;
            Alignment = HorzAlignment.Near;
            TypeCode typeCode = Type.GetTypeCode(columnType);
            switch(typeCode) {
            case TypeCode.Decimal:
            case TypeCode.Double:
            case TypeCode.Int16:
            case TypeCode.Int32:
            case TypeCode.Int64:
            case TypeCode.SByte:
            case TypeCode.Single:
            case TypeCode.UInt16:
            case TypeCode.UInt32:
            case TypeCode.UInt64:
                FormatType = FormatType.Numeric;
                Alignment = enumType == null ? HorzAlignment.Far : HorzAlignment.Near;
                FormatString = string.Empty;
                break;
            case TypeCode.DateTime:
                FormatType = FormatType.DateTime;
                FormatString = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                return;
            }
            if (typeof(Image).IsAssignableFrom(columnType)) {
                columnFlags |= ColumnFlags.Image;
                Alignment = HorzAlignment.Center;
            }
            if(typeof(SvgImage).IsAssignableFrom(columnType)) {
                columnFlags |= ColumnFlags.Image | ColumnFlags.SvgImage;
                Alignment = HorzAlignment.Center;
            }
        }

        [
        DefaultValue(DefaultBoolean.Default),
        Description("Gets or sets whether the column supports data sorting."),
        DXCategory("Behavior"),
        ]
        public DefaultBoolean AllowSort {
            get { return this.allowSort; }
            set {
                if(this.AllowSort == value) return;
                this.allowSort = value;
                Changed();
            }
        }
        [
        DefaultValue(20),
        Description("Gets or sets the width of the current column."),
        DXCategory("Layout")
        ]
        public int Width {
            get { return width; }
            // Raises the value to at least MinColumnWidth, then caps it at MaxWidth when MaxWidth
            // is positive. With MaxWidth 100, 3 becomes 5 and 150 becomes 100. With MaxWidth 0,
            // 150 stays 150.
            set {
                value = Math.Max(MinColumnWidth, value);
                if(MaxWidth > 0) {
                    value = Math.Min(MaxWidth, value);
                }
                if(value == Width) return;
                this.width = value;
                Changed();
            }
        }
        [
        DefaultValue(0),
        Description(""),
        DXCategory("Layout"),
        Browsable(false)
        ]
		public int MaxWidth {
            get { return maxWidth; }
            // Also raised to at least MinColumnWidth, so 0 is stored as 5 through this setter. The
            // current width is not re-clamped, so Width can exceed MaxWidth until Width is set
            // again.
            set {
                value = Math.Max(MinColumnWidth, value);
                if(value == MaxWidth) return;
                this.maxWidth = value;
                Changed();
            }
        }
        [
        DefaultValue(FormatType.None),
        Description("Gets or sets the type of formatting applied when displaying column values."),
        DXCategory("Format")
        ]
        public FormatType FormatType {
            get { return fFormat.FormatType; }
            set {
                if(FormatType == value) return;
                fFormat.FormatType = value;
                Changed();
            }
        }
        [
        DefaultValue(""),
        Description("Specifies the pattern used to format column values when the LookUpColumnInfo.FormatType is not set to FormatType.None."),
        Localizable(true),
        DXCategory("Format")
        ]
        public string FormatString {
            get { return fFormat.FormatString; }
            set {
                if(FormatString == value) return;
                fFormat.FormatString = value;
                Changed();
            }
        }
        [
        DefaultValue(HorzAlignment.Default),
        Description("Gets or sets the horizontal alignment of column values within the current column."),
        DXCategory("Appearance")
        ]
        public HorzAlignment Alignment {
            get { return alignment; }
            set {
                if(Alignment == value) return;
                this.alignment = value;
                Changed();
            }
        }
        [
        DefaultValue(true),
        Description("Gets or sets the visibility of the current column."),
        DXCategory("Behavior")
        ]
        public bool Visible {
            // Visible is true when either the Visible or the CheckBox bit is set. The setter
            // touches only the Visible bit, so setting false on a checkbox column raises Changed
            // yet Visible still reads true.
            get { return (columnFlags & (ColumnFlags.Visible | ColumnFlags.CheckBox)) != 0;  }
            set {
                if(Visible == value) return;
                if(value)
                    columnFlags |= ColumnFlags.Visible;
                else
                    columnFlags &= ~ColumnFlags.Visible;
                Changed();
            }
        }
        [
        DefaultValue(ColumnSortOrder.None),
        Description("Gets or sets the sort order applied to the current column."),
        DXCategory("Data")
        ]
        public ColumnSortOrder SortOrder {
            get { return sortOrder; }
            set {
                if(SortOrder == value) return;
                this.sortOrder = value;
                Changed();
            }
        }
        /// <summary>
        /// The lower bound of 5 used by both the Width and MaxWidth setters.
        /// </summary>
        static internal int MinColumnWidth { get { return 5; } }
        [
        DefaultValue(""),
        Description("Gets or sets the column’s caption."),
        Localizable(true),
        DXCategory("Appearance")
        ]
        public string Caption {
            get { return caption; }
            set {
                // Null is normalized to empty before the comparison, so null and the empty string
                // count as the same caption. FieldName below does the same.
                if(value == null) value = string.Empty;
                if(Caption == value) return;
                this.caption = value;
                Changed();
            }
        }
        [
        DefaultValue(""),
        Description("Gets or sets the field name whose values are displayed in the column."),
        TypeConverter("DevExpress.XtraEditors.Design.LookUpColumnDataMemberTypeConverter, DevExpress.XtraEditors.v24.1.Design, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"),
        DXCategory("Data")
        ]
        public string FieldName {
            get { return fieldName; }
            set {
                if(value == null) value = string.Empty;
                if(FieldName == value) return;
                this.fieldName = value;
                Changed();
            }
        }
        /// <summary>
        /// Forwards the change to the owning collection, and does nothing when the column belongs
        /// to none.
        /// </summary>
        protected virtual void Changed() {
            if(Owner != null) Owner.OnItemChanged(this);
        }
        protected internal LookUpColumnInfoCollection Owner { get { return owner; } set { owner = value; } }
        /// <summary>
        /// Relies on Owner having been set by a collection.
        /// </summary>
        public object GetOwner() { return Owner.GetOwnerControl(); }
        /// <summary>
        /// Once attributes exist, returns true without a lookup. With no column infos, it only
        /// reports whether attributes already exist. A field that is not found returns false, and
        /// the lookup is tried again on the next call.
        /// </summary>
        internal bool EnsureAnnotationAttributes(DataColumnInfoCollection dataColumnInfos) {
            if(annotationAttributes != null || dataColumnInfos == null) {
                return annotationAttributes != null;
            }
            var dataColumn = dataColumnInfos[FieldName];
            if(dataColumn != null) {
                annotationAttributes = new AnnotationAttributes(dataColumn.PropertyDescriptor);
            }
            return annotationAttributes != null;
        }
        /// <summary>
        /// An explicit Caption wins. Annotations are consulted only when it is empty, and a null
        /// result from them falls back to Caption.
        /// </summary>
        internal string GetColumnCaption() {
            string caption = Caption;
            if(annotationAttributes != null && string.IsNullOrEmpty(caption)) {
                caption = AnnotationAttributes.GetColumnCaption(annotationAttributes);
            }
            return caption ?? Caption;
        }

        /// <summary>
        /// The explicit enumType is applied first. The attributes' EnumType replaces it only when
        /// the helper confirms it is an enum. The attributes themselves are stored whenever they
        /// carry any EnumType.
        /// </summary>
        internal void CheckEnumType(AnnotationAttributes.ColumnOptions columnOptions, Type enumType = null) {
            if(enumType != null)
                this.enumType = enumType;
            if(columnOptions.Attributes != null && columnOptions.Attributes.EnumType != null) {
                if (EnumDisplayTextHelper.IsEnum(columnOptions.Attributes.EnumType))
                    this.enumType = columnOptions.Attributes.EnumType;
                this.annotationAttributes = columnOptions.Attributes;
            }
        }
        /// <summary>
        /// With a known enumType, a raw value such as the int 2 becomes the enum member whose
        /// underlying value is 2 before the text lookup. Otherwise the value's own runtime type
        /// decides. The result is false with null text for non-enum values.
        /// </summary>
        internal bool TryGetEnumDisplayText(object obj, out string displayText) {
            displayText = null;
            if(enumType != null)
                obj = Enum.ToObject(enumType, obj);
            if (EnumDisplayTextHelper.IsEnum(enumType ?? obj.GetType()))
                displayText = EnumDisplayTextHelper.GetCachedDisplayText(obj);
            return displayText != null;
        }
        /// <summary>
        /// ImageColumnTypeResolved marks that EnsureIsImageColumn has already inspected the column
        /// type. SvgImage is always set together with Image.
        /// </summary>
        [Flags]
        enum ColumnFlags {
            Visible = 0x01,
            ImageColumnTypeResolved = 0x100,
            Image = 0x10,
            SvgImage = 0x20,
            CheckBox = 0x1000
        }
    }
    /// <summary>
    /// Serves as the Value of the "select all" item in a CheckedListBoxControl, and such items are
    /// recognized by that Value type. Its check state summarizes the other enabled items and can be
    /// pushed back down to them.
    /// </summary>
    sealed class ShowAllElement {
        /// <summary>
        /// Captured from control.Items when the element is created.
        /// </summary>
        internal CheckedListBoxItemCollection items;
        readonly CheckedListBoxControl control;		
        internal static bool IsShowAllItem(CheckedListBoxItem allItem) {
            return allItem != null && allItem.Value is ShowAllElement;
        }
        /// <summary>
        /// Returns the first item whose Value is a ShowAllElement, or null when there is none.
        /// </summary>
        internal static CheckedListBoxItem FindItem(CheckedListBoxControl control) {
            return control.Items.FirstOrDefault(item => item.Value is ShowAllElement);
        }   
        internal static CheckedListBoxItem FindItem(CheckedListBoxItemCollection items) {
            return items.FirstOrDefault(item => item.Value is ShowAllElement);
        }
        /// <summary>
        /// The caption comes from the view model's SelectAllName. The overload below takes it from
        /// the editor's SelectAllItemCaption.
        /// </summary>
        internal static CheckedListBoxItem CreateItem(CheckedListBoxControl control, DevExpress.Utils.Filtering.Internal.IBaseCollectionValueViewModel viewModel) {
            return CreateItem(control, viewModel.SelectAllName);
        }
        internal static CheckedListBoxItem CreateItem(CheckedListBoxControl control, RepositoryItemCheckedComboBoxEdit editor) {
            return CreateItem(control, editor.SelectAllItemCaption);
        }
        static CheckedListBoxItem CreateItem(CheckedListBoxControl control, string caption) {
            return new CheckedListBoxItem(new ShowAllElement(control, caption));
        }
        /// <summary>
        /// Recomputes the select-all state without raising a change notification.
        /// </summary>
        internal static void UpdateCheckState(CheckedListBoxItem allItem) {
            var element = allItem.Value as ShowAllElement;
            element.UpdateCheckStateElement(allItem, false);
        }

        readonly string caption = string.Empty;
        ShowAllElement(CheckedListBoxControl control, string caption) { 
            items = control.Items; 
            this.control = control;
            this.caption = caption;
        }
        /// <summary>
        /// A null or empty caption falls back to the localized "show all" string.
        /// </summary>
        public sealed override string ToString() {
            if(caption == null || caption == string.Empty) 
                return Localizer.Active.GetLocalizedString(StringId.FilterShowAll);
            return caption;
        }
        public void UpdateCheckStateElement(CheckedListBoxItem allItem, bool raiseChanged = true) {
            if(IsShowAllItem(allItem))
                allItem.SetCheckStateCore(ItemsCheckStyle(), raiseChanged);
        }
        /// <summary>
        /// Copies the select-all item's state to every enabled item except itself, inside
        /// BeginUpdate/EndUpdate and after resetting checked indices. Individual changes raise no
        /// events, and one UpdateItemsChanged follows. Disabled items keep their state.
        /// </summary>
        public void UpdateCheckStateItems(CheckedListBoxItem allItem) {
            if(IsShowAllItem(allItem)) {
                CheckState checkState = allItem.CheckState;
                control.BeginUpdate();
                control.ResetCheckedIndices();
                for(int i = 0; i < items.Count; i++)
                    if(!object.ReferenceEquals(items[i], allItem) && items[i].Enabled)
                        items[i].SetCheckStateCore(checkState, false);
                items.UpdateItemsChanged();
                control.EndUpdate();
            }
        }
        /// <summary>
        /// Scans the enabled items other than select-all. For Checked, Checked, Unchecked it
        /// returns Indeterminate at the third item. If all match, it returns their common state. If
        /// no item qualifies, it returns Unchecked.
        /// </summary>
        internal CheckState ItemsCheckStyle() {
            CheckState? checkState = null;
            for(int i = 0; i < items.Count; i++) {
                CheckedListBoxItem item = items[i];
                if(!(item.Value is ShowAllElement) && item.Enabled) {
                    if(!checkState.HasValue)
                        checkState = item.CheckState;
                    else if(item.CheckState != checkState.Value)
                        return CheckState.Indeterminate;
                }
            }
            return checkState.GetValueOrDefault(CheckState.Unchecked);
        }
    }
    /// <summary>
    /// Serves as the Value of the "blanks" filter item. The item's Tag holds the view model that
    /// SetBlanks reads back.
    /// </summary>
    sealed class BlanksElement {
        internal static CheckedListBoxItem FindItem(CheckedListBoxControl control) {
            return control.Items.FirstOrDefault(item => item.Value is BlanksElement);
        }		

        /// <summary>
        /// The item starts checked whenever Blanks has a value, whether true or false.
        /// </summary>
        internal static CheckedListBoxItem CreateItem(DevExpress.Utils.Filtering.Internal.ICollectionValueViewModel viewModel) {
            return CreateItem(viewModel.BlanksName, viewModel.Blanks.HasValue, viewModel);
        }
        static CheckedListBoxItem CreateItem(string caption, bool isChecked, object tag) {
            return new CheckedListBoxItem(new BlanksElement(caption), isChecked) { Tag = tag };
        }
        
        readonly string caption = string.Empty;
        BlanksElement(string caption) { 
            this.caption = caption;
        }
        public sealed override string ToString() {
            if(caption == null || caption == string.Empty) 
                return DevExpress.Utils.Filtering.Internal.FilteringLocalizer.GetString(DevExpress.Utils.Filtering.Internal.FilteringLocalizerStringId.Blanks);
            return caption;
        }
        internal static void SetBlanks(CheckedListBoxItem blanksItem) {
            SetBlanks(blanksItem, blanksItem.Tag as DevExpress.Utils.Filtering.Internal.ICollectionValueViewModel);
        }
        /// <summary>
        /// Blanks true gives Checked, or Unchecked when the view model is inverted. A null Blanks
        /// counts as false, so an inverted model shows Checked.
        /// </summary>
        internal static void SetBlanks(CheckedListBoxItem blanksItem, DevExpress.Utils.Filtering.Internal.ICollectionValueViewModel viewModel) {
            if(viewModel.IsInverted)
                blanksItem.CheckStateInternal = viewModel.Blanks.GetValueOrDefault() ? CheckState.Unchecked : CheckState.Checked;
            else
                blanksItem.CheckStateInternal = viewModel.Blanks.GetValueOrDefault() ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>
        /// Returns null when there is no blanks item. Otherwise true only for Checked, so
        /// Indeterminate reads as false.
        /// </summary>
        internal static bool? GetBlanks(CheckedListBoxItem blanksItem) {
            return blanksItem == null ? null : (bool?)(blanksItem.CheckState == CheckState.Checked);
        }
    }

    public class GetCheckedComboBoxItemEnabledEventArgs : GetItemEnabledEventArgs {
        readonly CheckedListBoxControl listBox;
        /// <summary>
        /// Stays 0 until SetListSourceRowIndex assigns it.
        /// </summary>
        int listSourceRowIndex;
        public GetCheckedComboBoxItemEnabledEventArgs(int index, bool enabled, CheckedListBoxControl listBox)
            : base(index, enabled) {
            this.listBox = listBox;
        }
        public CheckedListBoxControl ListBox { get { return listBox; } }
        public int ListSourceRowIndex { get { return listSourceRowIndex; } }
        internal void SetListSourceRowIndex(int index) { listSourceRowIndex = index; }
    }
    /// <summary>
    /// Values added as ComboBoxItem are stored unwrapped. IndexOf results are cached per item, and
    /// the cache is cleared whenever positions may have shifted.
    /// </summary>
    [ListBindable(false)]
    public class ComboBoxItemCollection : CollectionBase {
        /// <summary>
        /// Nesting depth of BeginUpdate calls. While it is nonzero, sorting and CollectionChanged
        /// events are suppressed.
        /// </summary>
        int lockUpdate;
        bool sorted;
        /// <summary>
        /// Maps an item to its position. It is filled by IndexOf and kept in step by the completion
        /// hooks. Null items are never used as keys.
        /// </summary>
        protected Dictionary<object, int> indexes;
        RepositoryItemComboBox properties;
        FormatInfo formatInfo;
        public event CollectionChangeEventHandler CollectionChanged;

        /// <summary>
        /// These argument objects are reused for every event, and the per-item events pass the item
        /// through WithElement. UpdateArgs and RefreshArgs both carry the Refresh action.
        /// </summary>
        readonly CollectionChangeEventArgs RefreshArgs = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null);
        readonly CollectionChangeEventArgs AddArgs = new CollectionChangeEventArgs(CollectionChangeAction.Add, null);
        readonly CollectionChangeEventArgs RemoveArgs = new CollectionChangeEventArgs(CollectionChangeAction.Remove, null);
        readonly CollectionChangeEventArgs UpdateArgs = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null);
        
        public ComboBoxItemCollection(RepositoryItemComboBox properties) : this(properties, null) { }
        public ComboBoxItemCollection(RepositoryItemComboBox properties, FormatInfo info) {
            this.sorted = false;
            this.properties = properties;
            this.indexes = new Dictionary<object, int>();
            this.lockUpdate = 0;
#pragma warning disable 618
            // info may be null, and GetItemDescription then falls back to plain string formatting.
            UpdateFormatInfo(info);
#pragma warning restore
        }

        internal void UpdateFormatInfo(FormatInfo info) {
            formatInfo = info;
        }
        protected internal virtual bool Sorted {
            get { return sorted; }
            // Turning sorting on sorts immediately unless updates are locked. Turning it off only
            // clears the cache and keeps the current order.
            set {
                if(Sorted == value) return;
                sorted = value;
                DoSort();
            }
        }
        /// <summary>
        /// Skipped while locked, because EndUpdate calls it again. The cache is cleared before
        /// sorting since positions change. Exceptions thrown by the comparer are swallowed.
        /// </summary>
        protected virtual void DoSort() {
            if(IsLockUpdate)
                return;
            indexes.Clear();
            if(!Sorted) 
                return;
            try {
                this.InnerList.Sort(CreateComparer());
            }
            catch { }
        }
        protected virtual IComparer CreateComparer() {
            return ValueComparer.Default;
        }
        protected virtual RepositoryItemComboBox Properties { get { return properties; } }
        /// <summary>
        /// Runs inside one lock: clear, re-add cloned items, then copy Sorted. EndUpdate then sorts
        /// once and raises a single refresh rather than one event per item.
        /// </summary>
        public virtual void Assign(ComboBoxItemCollection collection) {
            if(collection == null) return;
                BeginUpdate();
                try {
                    Clear();
                    for(int i = 0; i < collection.Count; i++) {
                        Add(CloneItem(collection[i]));
                    }
                    Sorted = collection.Sorted;
                } finally {
                    EndUpdate();
                }
        }
        /// <summary>
        /// Null and DBNull give an empty string. Without format info the item is formatted with its
        /// default string conversion.
        /// </summary>
        public virtual string GetItemDescription(Object item) {
            if(item == null || item == DBNull.Value) 
                return string.Empty;
            if(formatInfo == null)
                return string.Format("{0}", item);
            return formatInfo.GetDisplayText(item);
        }
        [DescriptionAttribute("Gets or sets an item at the specified position.")]
        public object this[int index] {
            get { return List[index]; }
            // A value that CanAddItem rejects is silently ignored. Otherwise CollectionBase calls
            // OnSetComplete.
            set {
                object item = ExtractItem(value);
                if(!CanAddItem(item)) return;
                List[index] = item;
            }
        }
        protected virtual object CloneItem(object item) {
            return item;
        }
        protected virtual object ExtractItem(object item) {
            if(item is ComboBoxItem) return (item as ComboBoxItem).Value;
            return item;
        }
        public virtual void BeginUpdate() {
            this.lockUpdate++;
        }
        /// <summary>
        /// Only the outermost EndUpdate, the one that brings the counter back to 0, sorts and
        /// raises the refresh. Each BeginUpdate needs a matching EndUpdate or CancelUpdate, and
        /// CancelUpdate only decrements without sorting or notifying.
        /// </summary>
        public virtual void EndUpdate() {
            lockUpdate--;
            if(lockUpdate == 0) {
                DoSort();
                RaiseCollectionChanged(UpdateArgs);
            }
        }
        internal void CancelUpdate() {
            lockUpdate--;
        }
        /// <summary>
        /// Returns -1 for a rejected item. When the collection is sorted and unlocked, the item
        /// moves during the sort, so its index is looked up again. While locked, the append
        /// position is returned.
        /// </summary>
        public virtual int Add(object item) {
            item = ExtractItem(item);
            if(!CanAddItem(item)) return -1;
            int res = List.Add(item);
            if(Sorted && !IsLockUpdate) {
                DoSort();
                res = IndexOf(item);
            }
            return res;
        }
        /// <summary>
        /// One lock spans all the adds and capacity is reserved once. The object[] overload below
        /// does the same.
        /// </summary>
        public virtual void AddRange(ICollection collection) {
            BeginUpdate();
            try {
                EnsureCapacity(collection.Count);
                foreach(object item in collection) {
                    Add(item);
                }
            } finally {
                EndUpdate();
            }
        }
        public virtual void AddRange(object[] items) {
            BeginUpdate();
            try {
                EnsureCapacity(items.Length);
                foreach(object item in items) {
                    Add(item);
                }
            } finally {
                EndUpdate();
            }
        }
        /// <summary>
        /// Grows only when capacity is short, to one more than required. With 10 items, capacity 10
        /// and 5 incoming, the new capacity is 16.
        /// </summary>
        void EnsureCapacity(int delta) {					
            int requiredCount = InnerList.Count + delta;				        
            if(InnerList.Capacity < requiredCount)
                InnerList.Capacity = requiredCount + 1;
        }
        /// <summary>
        /// Removes only when IndexOf finds the item, so null is never removed.
        /// </summary>
        public virtual void Remove(object item) {
            if(Contains(item)) {
                List.Remove(item);
            }
        }
        public virtual void Insert(int index, object item) {
            item = ExtractItem(item);
            if(!CanAddItem(item)) return;
            List.Insert(index, item);
        }
        /// <summary>
        /// A cache hit is returned directly. A miss does a linear search and caches any position it
        /// finds. Null returns -1.
        /// </summary>
        public virtual int IndexOf(object item) {
            if(item == null) return -1;
            int res;
            if(!indexes.TryGetValue(item, out res)) {
                res = InnerList.IndexOf(item);
                if(res > -1) indexes[item] = res;
            }
            return res;
        }
        public virtual bool Contains(object item) {
            return IndexOf(item) == -1 ? false : true;
        }
        protected virtual bool CanAddItem(object item) {
            return true;
        }
        /// <summary>
        /// When sorted, the replacement triggers a full resort. Otherwise the old value's cache
        /// entry is dropped and the new value is mapped to the index.
        /// </summary>
        protected override void OnSetComplete(int index, object oldValue, object newValue) {
            if(Sorted)
                DoSort();
            else {
                if(oldValue != null)
                    indexes.Remove(oldValue);
                if(newValue != null)
                    indexes[newValue] = index;
            }
            OnRefresh(newValue);
        }

        protected void OnRefresh(object value) {
            if(!IsLockUpdate)
                RaiseCollectionChanged(RefreshArgs.WithElement(value));
        }

        /// <summary>
        /// Inserting anywhere but the end shifts later items, so the whole cache is cleared. For 3
        /// items, inserting at 1 clears the cache, while appending caches index 3.
        /// </summary>
        protected override void OnInsertComplete(int index, object item) {
            if(Sorted)
                DoSort();
            else {
                if(index != Count - 1)
                    indexes.Clear();
                else if(item != null) {
                    indexes[item] = Count - 1;
                }
            }
            if(!IsLockUpdate)
                RaiseCollectionChanged(AddArgs.WithElement(item));
        }
        /// <summary>
        /// Count has already dropped, so index == Count means the last item was removed and only
        /// its entry is dropped. Any other removal shifts later items and clears the cache.
        /// </summary>
        protected override void OnRemoveComplete(int index, object item) {
            if(Sorted)
                DoSort();
            else
            {
                if (index != Count)
                    indexes.Clear();
                else if (item != null)
                    indexes.Remove(item);
            }
            if (!IsLockUpdate)
                RaiseCollectionChanged(RemoveArgs.WithElement(item));
        }
        /// <summary>
        /// Clearing always empties the cache, and raises a refresh only when not locked.
        /// </summary>
        protected override void OnClearComplete() {
            indexes.Clear();
            if(!IsLockUpdate)
                RaiseCollectionChanged(UpdateArgs);
        }
        protected bool IsLockUpdate { get { return lockUpdate != 0; } }
        protected virtual void RaiseCollectionChanged(CollectionChangeEventArgs e) {
            if(CollectionChanged != null)
                CollectionChanged(this, e);
        }
    }
}
#pragma warning restore IDE0044, 1591

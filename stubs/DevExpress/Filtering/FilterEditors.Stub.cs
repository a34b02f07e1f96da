// Stand-in for the editor suite's editor machinery that the library's filter editors derive from
// (DevExpress.XtraEditors, .Repository, .ViewInfo, .Drawing, .Popup, .Registrator): the look-up,
// radio-group, image combo box and BLOB editors with their repository items (a look-up shows a
// value through GetNewValueDisplayText; its data images come from its DataItemsLookup), the
// default editor buttons, popup forms, view infos and painters, the checked list's index
// collection and the editor registry. Drawing, popups and masks are plain: nothing is measured.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Filtering.Internal;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.Utils.Controls {
    public partial interface IFilterItems { void ApplyFilter(); }
    public partial interface IXtraResizableControl {
        Size MinSize { get; }
        Size MaxSize { get; }
    }
}
namespace DevExpress.Utils.Win { public partial interface IPopupOwnerVisibilityProvider { bool Visible { get; } } }
namespace DevExpress.Data.Helpers {
    public static partial class LookupUtils {
        public static bool IsDictionary(object dataSource) { return dataSource is IDictionary; }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public enum SearchMode { AutoComplete, AutoFilter, AutoSearch, AutoSuggest, OnlyInPopup }
}

namespace DevExpress.XtraEditors.ViewInfo {
    public partial class TextEditViewInfo {
        public void ResetForceHideNullValuePrompt() { }
    }
    public partial class RadioGroupViewInfo : BaseEditViewInfo {
        public RadioGroupViewInfo(RepositoryItem item) : base(item) { }
        protected internal virtual int HorzContentIndent { get { return 3; } }
        protected internal virtual int VertContentIndent { get { return 3; } }
    }
    public partial class LookUpEditViewInfo {
        public new RepositoryItemLookUpEdit Item { get { return (RepositoryItemLookUpEdit)base.Item; } }
        protected internal virtual bool ShowNullValuePromptWhenFocused { get { return false; } }
    }
}

namespace DevExpress.XtraEditors.Drawing {
    public partial class BaseEditPainter : BaseControlPainter { }
    public partial class RadioGroupPainter : BaseEditPainter { }
    public partial class LookUpEditPainter : BaseEditPainter { }
    public partial class EditorButtonObjectInfoArgs : ObjectInfoArgs {
        public EditorButtonObjectInfoArgs(EditorButton button, AppearanceObject appearance) { Button = button; Appearance = appearance; }
        public EditorButton Button { get; }
        public AppearanceObject Appearance { get; }
    }
}

namespace DevExpress.XtraEditors.Popup {
    public partial class PopupBaseFormViewInfo {
        public bool IsRightToLeft { get; set; }
        /// <summary>
        /// The value comes back unscaled in this stub, whereas the library scales it by the current
        /// DPI factor.
        /// </summary>
        protected int ScaleInteger(int value) { return value; }
    }
    public partial class PopupBaseFormPainter { }
    public partial class PopupBaseForm {
        protected virtual Size DefaultMinFormSize { get { return new Size(100, 20); } }
        protected virtual PopupBaseFormViewInfo CreateViewInfo() { return new PopupBaseFormViewInfo(this); }
        protected virtual PopupBaseFormPainter CreatePainter() { return new PopupBaseFormPainter(); }
    }
    public partial class PopupLookUpEditFormViewInfo : PopupBaseFormViewInfo {
        protected virtual void CalcGridRows() { }
        protected virtual void CalcRowCellImage(LookUpRowInfo rowInfo, LookUpColumnHeaderObjectInfoArgs header) { }
    }
    /// <summary>A cell of the look-up popup being drawn: its row, text and image place.</summary>
    public partial class LookUpCustomDrawCellArgs {
        public GraphicsCache Cache { get; set; }
        public object RowKey { get; set; }
        public bool IsRowSelected { get; set; }
        public string DisplayText { get; set; }
        public Rectangle CellImageRect { get; set; }
        public void UpdateCellImageRect(RepositoryItemLookUpEdit item, int indent, bool rightToLeft) { }
        public void DrawHtmlText(string text) { }
    }
    public partial class PopupLookUpFormPainter : PopupBaseFormPainter {
        protected virtual void DrawCell(LookUpCustomDrawCellArgs args, PopupLookUpEditFormViewInfo viewInfo) { }
        protected virtual void DrawCellText(LookUpCustomDrawCellArgs args, PopupLookUpEditFormViewInfo viewInfo) { }
    }
}

namespace DevExpress.XtraEditors {
    static partial class EnumDisplayTextHelper {
        public static object GetEnumValue(bool underlyingIntegerValue, object value, Type enumType) { return GetEnumValue(underlyingIntegerValue, (Enum)value, enumType); }
    }

    public partial class XtraUserControl : UserControl { }

    public partial class TextEdit {
        protected internal virtual bool AdvancedMode { get { return false; } }
        protected virtual void OnMaskBox_ValueChanged(object sender, EventArgs e) { }
        protected internal virtual void OnControllerValueChanged(Func<object> controllerGetEditValue) { }
    }

    public partial class ButtonEdit {
        /// <summary>Presses a button: the editor's own action for it, then the item's Click and ButtonClick.</summary>
        public void PerformClick(EditorButton button) {
            OnDefaultPressButton(new EditorButtonObjectInfoArgs(button, null));
            Properties.PerformClick(this, button);
        }
        protected virtual void OnDefaultPressButton(EditorButtonObjectInfoArgs buttonInfo) { }
    }

    public partial class PopupBaseEdit {
        PopupBaseForm popupForm;
        protected internal PopupBaseForm PopupForm { get { return popupForm ?? (popupForm = CreatePopupForm()); } }
        protected virtual PopupBaseForm CreatePopupForm() { return null; }
        /// <summary>
        /// This stub ignores the close mode and closes as ClosePopup() does. The library passes the
        /// mode on to the closing, and its close-up events report it.
        /// </summary>
        protected internal virtual void ClosePopup(PopupCloseMode closeMode) { ClosePopup(); }
    }

    public partial class PopupBaseAutoSearchEdit {
        protected virtual object EditorTextToEditValue(KeyPressHelper helper) { return helper.Text; }
        protected virtual void ProcessText(KeyPressHelper helper, bool canImmediatePopup, char pressedKey, bool partialSearch) { }
    }

    /// <summary>A look-up editor: its edit value is kept as it is and shown through its settings' display text; it accepts no typed new value and has no data row.</summary>
    public partial class LookUpEdit : LookUpEditBase {
        object editValue;
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemLookUpEdit(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
        protected override bool CheckInputNewValue(bool partial) { return false; }
        /// <summary>
        /// No data row is ever found in this stub, whereas the library returns the data source row
        /// that matches the edit value.
        /// </summary>
        public override object GetSelectedDataRow() { return null; }
        public override object EditValue {
            get { return editValue; }
            set {
                if(Equals(editValue, value)) return;
                editValue = value;
                textBox.Text = Properties.GetDisplayText(value);
                OnEditValueChanged();
            }
        }
    }

    public partial class ImageComboBoxEdit : ComboBoxEdit {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemImageComboBox(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
    }

    public partial class RadioGroup : BaseEdit {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemRadioGroup(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
    }

    /// <summary>A list box whose checked items are read as a collection of their indexes.</summary>
    public abstract partial class BaseCheckedListBoxControl : Control {
        public partial class CheckedIndexCollection : ReadOnlyCollection<int> {
            public CheckedIndexCollection(IList<int> indexes) : base(indexes) { }
        }
        public CheckedIndexCollection CheckedIndices { get { return CheckedIndicesCore; } }
        protected virtual CheckedIndexCollection CheckedIndicesCore { get { return CheckedIndicesInternal; } }
        protected CheckedIndexCollection CheckedIndicesInternal { get { return new CheckedIndexCollection(GetCheckedIndexes()); } }
        protected abstract IList<int> GetCheckedIndexes();
        public void SetItemCheckState(int index, CheckState value) { SetItemCheckStateCore(index, value); }
        protected abstract void SetItemCheckStateCore(int index, CheckState value);
    }

    /// <summary>
    /// A tree view that can check or uncheck a whole branch (CheckBranch) through EnumChildren, and
    /// filters its items by a search: its provider turns the search text into a criteria over the
    /// nodes' Text, and ApplyFindFilter hands that criteria to ApplyItemsFilter.
    /// </summary>
    public partial class DXTreeView : TreeView {
        public partial class DXTreeViewSearchInfo : SearchInfoBase {
            public DXTreeViewSearchInfo(string searchText, DevExpress.Data.Filtering.CriteriaOperator criteria) { SearchText = searchText; Criteria = criteria; }
            public override string SearchText { get; }
            public DevExpress.Data.Filtering.CriteriaOperator Criteria { get; }
        }
        public partial class DXTreeViewSearchControlProvider : SearchControlProviderBase {
            public DXTreeViewSearchControlProvider(DXTreeView tree) { Tree = tree; }
            public DXTreeView Tree { get; }
            /// <summary>Each word of the search text must be in the node's Text (no words: no criteria).</summary>
            protected override SearchInfoBase GetCriteriaInfoCore(SearchControlQueryParamsEventArgs args) {
                var words = new DevExpress.Data.Helpers.FindSearchParser().Parse(args.SearchText);
                return new DXTreeViewSearchInfo(args.SearchText, DevExpress.Data.Filtering.DxFtsContainsHelper.Create(new[] { "Text" }, words, args.FilterCondition));
            }
            protected override void DisposeCore() { }
        }
        public SearchControlProviderBase CreateSearchProvider() { return CreateSearchProviderCore(); }
        public void ApplyFindFilter(SearchInfoBase searchInfo) { ApplyItemsFilter((searchInfo as DXTreeViewSearchInfo)?.Criteria); }
        protected virtual void EnumChildren(TreeNode node, Action<TreeNode> handler) {
            foreach(TreeNode child in node.Nodes) {
                handler(child);
                EnumChildren(child, handler);
            }
        }
        protected virtual void CheckBranch(TreeNode node, bool check) { EnumChildren(node, child => child.Checked = check); }
        protected virtual SearchControlProviderBase CreateSearchProviderCore() { return new DXTreeViewSearchControlProvider(this); }
        protected virtual bool CanFilterItems { get { return true; } }
        protected virtual void ApplyItemsFilter(DevExpress.Data.Filtering.CriteriaOperator criteria) { }
        protected BorderPainter BorderPainter { get; } = new BorderPainter();
        protected DevExpress.Utils.DPI.ScaleHelper ScaleDPI { get; } = new DevExpress.Utils.DPI.ScaleHelper(1);
    }
    public partial class DXSolutionTreeViewScrollable : DXTreeView { }
}

namespace DevExpress.XtraEditors.Controls {
    public partial class CheckedListBoxControl {
        protected override IList<int> GetCheckedIndexes() {
            return Enumerable.Range(0, Items.Count).Where(i => Items[i].CheckState == CheckState.Checked).ToList();
        }
        protected override void SetItemCheckStateCore(int index, CheckState value) { Items[index].CheckState = value; }
    }
}

namespace DevExpress.XtraEditors.Repository {
    public partial interface IDefaultEditorButton { }
    public partial class ClearButton : EditorButton, IDefaultEditorButton { public ClearButton() : base(ButtonPredefines.Clear) { } }
    public partial class CalendarButton : EditorButton, IDefaultEditorButton { public CalendarButton() : base(ButtonPredefines.Glyph) { } }

    public partial class RepositoryItem {
        public object Tag { get; set; }
        public object HtmlImages { get; set; }
        public virtual string NullText { get; set; } = string.Empty;
        public void SetOwnerEdit(BaseEdit edit) { OwnerEdit = edit; }
        protected internal virtual bool IsNullInputAllowed { get { return AllowNullInput == DefaultBoolean.True; } }
        /// <summary>The value's text: NullText for a null value, otherwise the value as a string.</summary>
        public virtual string GetDisplayText(object value) { return IsNullValue(value) ? NullText : value.ToString(); }
        public virtual Type GetEditorType() { return typeof(BaseEdit); }
        /// <summary>
        /// This stub always gives null, whereas the library creates an editor of the item's
        /// registered editor type.
        /// </summary>
        public virtual BaseEdit CreateEditor() { return null; }
        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
        public virtual BaseEditViewInfo CreateViewInfo() { return new BaseEditViewInfo(this); }
        public virtual BaseEditPainter CreatePainter() { return new BaseEditPainter(); }
        protected internal virtual BaseAccessible CreateAccessibleInstance() { return null; }
    }

    public partial class RepositoryItemTextEdit {
        public bool UseMaskedInput { get { return !Mask.IsDefaultVersion; } }
        public override string GetDisplayText(object value) { return IsNullValue(value) ? NullText : DisplayFormat.GetDisplayText(value); }
    }

    public partial class RepositoryItemButtonEdit {
        public virtual void CreateDefaultButton() { Buttons.Add(new EditorButton()); }
    }
    public partial class RepositoryItemPopupBase {
        public override void CreateDefaultButton() { Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
    }
    public partial class RepositoryItemRadioGroup : RepositoryItem { }

    /// <summary>
    /// The look-up's settings as the value editors read them: its source, the value type, the data
    /// items of an Excel filter (DataItemsLookup) with their images, and how a value is shown.
    /// </summary>
    public partial class RepositoryItemLookUpEdit {
        public string DisplayMember { get; set; } = string.Empty;
        public Type ColumnType { get; set; }
        public object DataItemsLookup { get; set; }
        /// <summary>
        /// This is always false in this stub; the library reports whether handlers are attached to
        /// the look-up's custom cell drawing event.
        /// </summary>
        public bool HasCustomDrawCellSubscribers { get { return false; } }
        public override string EditorTypeName { get { return "LookUpEdit"; } }
        IExcelFilterDataImagesLookup Images { get { return DataItemsLookup as IExcelFilterDataImagesLookup; } }
        public bool HasDataImages { get { return Images != null && Images.HasImages; } }
        public Size GetDataImagesLookupImageSize(out HorzAlignment alignment) {
            alignment = HorzAlignment.Default;
            return HasDataImages ? Images.GetImageSize(out alignment) : Size.Empty;
        }
        public Image GetDataImagesLookupImage(object rowKey, ObjectState state) { return HasDataImages ? Images.GetImage(rowKey, null) : null; }
        public void UpdateDataImagesContextImage(object value) { }
        protected virtual bool AllowEditorTextAsNewValue(DefaultBoolean accept, DefaultBoolean defaultValue) { return accept == DefaultBoolean.True; }
        protected virtual string GetNewValueDisplayText(object editValue) { return base.GetDisplayText(editValue); }
        protected virtual SearchMode GetDefaultSearchMode() { return SearchMode.AutoComplete; }
        protected virtual bool AutoHideDictionaryKeyMember() { return false; }
        protected virtual LookUpColumnInfo SetColumn(LookUpColumnInfo columnInfo) { return columnInfo; }
        /// <summary>No rows are looked up here: a value is shown by its new-value text.</summary>
        public override string GetDisplayText(object value) { return IsNullValue(value) ? NullText : GetNewValueDisplayText(value); }
    }

    public partial class ImageComboBoxItem : ComboBoxItem {
        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public string Description { get; }
        public int ImageIndex { get; }
        public override string ToString() { return Description; }
    }

    /// <summary>The image combo box's items: value, description and image index each.</summary>
    public partial class ImageComboBoxItemCollection : ComboBoxItemCollection {
        public ImageComboBoxItemCollection(RepositoryItemImageComboBox properties) : base(properties) { }
        protected override object ExtractItem(object item) { return item is ImageComboBoxItem ? item : base.ExtractItem(item); }
        public ImageComboBoxItem GetItem(object value) { return InnerList.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, value)); }
        /// <summary>An item per enum value, its display text and its position as the image index.</summary>
        public void AddEnum(Type enumType, bool addEnumeratorIntegerValues) {
            Array values = Enum.GetValues(enumType);
            for(int i = 0; i < values.Length; i++)
                Add(new ImageComboBoxItem(EnumDisplayTextHelper.GetDisplayText(values.GetValue(i)), EnumDisplayTextHelper.GetEnumValue(addEnumeratorIntegerValues, values.GetValue(i), enumType), i));
        }
        public Hashtable GetValueImageIndices() {
            var indices = new Hashtable();
            foreach(ImageComboBoxItem item in InnerList.OfType<ImageComboBoxItem>()) indices[item.Value ?? DevExpress.Data.BaseRowsKeeper.NullObject] = item.ImageIndex;
            return indices;
        }
        public Hashtable GetDisplayTextImageIndices(string[] displayTexts) {
            var indices = new Hashtable();
            foreach(ImageComboBoxItem item in InnerList.OfType<ImageComboBoxItem>())
                if(Array.IndexOf(displayTexts, item.Description) >= 0) indices[item.Description] = item.ImageIndex;
            return indices;
        }
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox {
        protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxItemCollection(this); }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public HorzAlignment GlyphAlignment { get; set; }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public override string GetDisplayText(object value) { return Items.GetItem(value)?.Description ?? base.GetDisplayText(value); }
    }

    public partial class FilterPopupContainerForm : PopupBaseForm {
        public FilterPopupContainerForm(FilterPopupContainerEdit ownerEdit, DevExpress.Utils.Controls.IFilterItems filterItems) : base(ownerEdit) { FilterItems = filterItems; }
        public DevExpress.Utils.Controls.IFilterItems FilterItems { get; }
    }
}

namespace DevExpress.XtraEditors.FilterEditor {
    public partial class CustomUIFilterDialogService : ICustomUIFilterDialogService { }
    public partial class CustomUIFilterDialogDispatcherService : ICustomUIFilterDialogDispatcherService { }
}

// Stand-in for the editor suite's look-up machinery that the library's look-up files use: the
// look-up repository item (columns, search and sort column, drop-down rows, a property store for
// in-place popup settings), the look-up popup form and its view info as plain holders of the
// popup state, the auto-search client and find-panel settings (no criteria are built here), the
// checked combo box's answers to the display-text evaluator (its items' check states, their
// descriptions and values, or a flags enum), and the list adapter's null test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Data {
    /// <summary>A part of a display text to highlight: its start and length.</summary>
    public partial struct DisplayTextHighlightRange {
        public DisplayTextHighlightRange(int start, int length) { Start = start; Length = length; }
        public int Start { get; }
        public int Length { get; }
    }
}

namespace DevExpress.Data.Filtering {
    public enum FilterCondition { Default, Contains, StartsWith, Equals }
    public abstract partial class CriteriaOperator { }
}

namespace DevExpress.Data.Helpers {
    public enum FindPanelParserKind { Default, And, Or, Exact, Mixed }

    public partial interface IAutoSearchClient {
        IEnumerable<IDataColumnInfo> Columns { get; }
        object ClientMode { get; }
    }

    public static partial class FindSearchTools {
        /// <summary>No find criteria or highlighting are built here: both come back null.</summary>
        public static void WinFormsGetFindCriteriaAndHighlightedTextGetter(FindPanelParserKind kind, string text, IEnumerable<IDataColumnInfo> columns,
            FilterCondition condition, object clientMode, out CriteriaOperator criteria, out Func<string, string, DisplayTextHighlightRange[]> highlighter) {
            criteria = null;
            highlighter = null;
        }
    }
}

namespace DevExpress.XtraEditors {
    public static partial class WindowsFormsSettings {
        public static Data.Helpers.FindPanelParserKind GetFindPanelParserKind(Data.Helpers.FindPanelParserKind kind) { return kind; }
        public static FilterCondition GetFindPanelCondition(FilterCondition condition) { return condition; }
    }

    public partial class BaseEdit {
        int visualLayoutUpdate;
        public int DescaleInteger(int value) { return value; }
        public void IncVisualLayoutUpdate() { visualLayoutUpdate++; }
        public void DecVisualLayoutUpdate() { visualLayoutUpdate--; }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public partial class LookUpColumnInfoCollection {
        public int IndexOf(LookUpColumnInfo column) { return List.IndexOf(column); }
    }

    public partial class QueryDisplayTextEventArgs : EventArgs {
        public QueryDisplayTextEventArgs(object editValue, string displayText) { EditValue = editValue; DisplayText = displayText; }
        public object EditValue { get; }
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraEditors.Popup {
    public enum LookUpPopupHitType { Unknown, Header, Row }

    public partial class PopupBaseForm : Form {
        public PopupBaseForm(BaseEdit ownerEdit) { OwnerEdit = ownerEdit; }
        public BaseEdit OwnerEdit { get; }
    }

    /// <summary>The look-up popup: its view info, and whether it has been loaded once.</summary>
    public partial class PopupLookUpEditForm : PopupBaseForm {
        public PopupLookUpEditForm(BaseEdit ownerEdit) : base(ownerEdit) { ViewInfo = new PopupLookUpEditFormViewInfo(this); }
        public PopupLookUpEditFormViewInfo ViewInfo { get; }
        public bool IsLoaded { get; internal set; }
    }

    /// <summary>The popup's state: search and sort headers (visible-column indexes), grid and row sizes, column widths.</summary>
    public partial class PopupLookUpEditFormViewInfo {
        public PopupLookUpEditFormViewInfo(PopupLookUpEditForm form) : base(form) { }
        public new PopupLookUpEditForm Form { get { return (PopupLookUpEditForm)base.Form; } }
        public int AutoSearchHeaderIndex { get; set; } = -1;
        public int SortHeaderIndex { get; set; } = -1;
        public Rectangle GridRect { get; set; }
        public Rectangle ContentRect { get; set; }
        public int RowHeight { get; set; }
        /// <summary>The popup settings of each column, keyed by the column.</summary>
        public Hashtable ColumnsInfo { get; } = new Hashtable();
        public LookUpColumnPopupSaveInfo GetColumnSaveInfo(LookUpColumnInfo column) { return ColumnsInfo[column] as LookUpColumnPopupSaveInfo; }
    }
}

namespace DevExpress.XtraEditors.Repository {
    public enum EditValueTypeCollection { CSV, List }

    public partial interface IItemsComparerProvider { object GetItemsComparer(); }

    public partial interface IDisplayTextEvaluatorOwner {
        bool IsFlags { get; }
        Type FlagsType { get; }
        bool HasNegativeFlagsElements { get; }
        char SeparatorChar { get; }
        EditValueTypeCollection EditValueType { get; }
        Array GetValues();
        IEnumerable GetItems(object editValue);
        bool IsItemChecked(object editValue, object item);
        string GetItemDescription(object item);
        object GetItemValue(object item);
    }

    public partial class RepositoryItem {
        int lockUpdate;
        /// <summary>Settings kept by name, such as an in-place editor's popup settings.</summary>
        public Hashtable PropertyStore { get; } = new Hashtable();
        public void BeginUpdate() { lockUpdate++; }
        public void CancelUpdate() { lockUpdate--; }
    }

    public partial class LookUpListDataAdapter : DevExpress.XtraEditors.ListControls.ListDataAdapter {
        public void SortBySortColumn() { }
    }

    public partial class RepositoryItemLookUpEditBase : RepositoryItemPopupBase { }

    public partial class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase {
        public RepositoryItemLookUpEdit() { Columns = new LookUpColumnInfoCollection(this); }
        public LookUpColumnInfoCollection Columns { get; }
        public LookUpListDataAdapter DataAdapter { get; } = new LookUpListDataAdapter();
        public int DropDownRows { get; set; } = 7;
        public int SortColumnIndex { get; set; } = -1;
        public int AutoSearchColumnIndex { get; set; } = -1;
        public int GetActualAutoSearchColumnIndex() { return AutoSearchColumnIndex; }
        public int GetActualSortColumnIndex() { return SortColumnIndex; }
        public void SaveActualAutoSearchColumnIndex(int value) { AutoSearchColumnIndex = value; }
        public void SaveActualSortColumnIndex(int value) { SortColumnIndex = value; }
    }

    /// <summary>
    /// The checked combo box answers the display-text evaluator from its items: an item counts as
    /// checked by its own check state; with a FlagsType its values are that enum's.
    /// </summary>
    public partial class RepositoryItemCheckedComboBoxEdit : IDisplayTextEvaluatorOwner {
        public char SeparatorChar { get; set; } = ',';
        public EditValueTypeCollection EditValueType { get; set; }
        public Type FlagsType { get; set; }
        public bool IsFlags { get { return FlagsType != null; } }
        public bool HasNegativeFlagsElements { get { return IsFlags && GetValues().Cast<object>().Any(v => Convert.ToInt64(v) < 0); } }
        public Array GetValues() { return Enum.GetValues(FlagsType); }
        public IEnumerable GetItems(object editValue) { return Items; }
        public bool IsItemChecked(object editValue, object item) { return ((CheckedListBoxItem)item).CheckState == CheckState.Checked; }
        public string GetItemDescription(object item) { return item.ToString(); }
        public object GetItemValue(object item) { return ((CheckedListBoxItem)item).Value; }
    }
}

// Stand-in for the editor suite's data controller that the library's list data adapter builds on:
// it takes a list source (a list, a DataTable or DataView, or an IListSource), makes a column for
// each item property (or one "Column" for a list of plain values), keeps the visible rows in the
// order of its sort columns (dropped when the columns are made anew), reads and writes row
// values, and tells its visual client when the rows change. The filter criteria is kept but not applied; no summaries are computed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Details;
using DevExpress.Data.Filtering;

namespace DevExpress.Data.Access {
    /// <summary>The one column of a list of plain values: the value itself.</summary>
    public partial class SimpleListPropertyDescriptor : PropertyDescriptor {
        readonly Type type;
        public SimpleListPropertyDescriptor(Type type) : base("Column", null) { this.type = type; }
        public override Type ComponentType { get { return type; } }
        public override Type PropertyType { get { return type; } }
        public override bool IsReadOnly { get { return true; } }
        public override object GetValue(object component) { return component; }
        public override void SetValue(object component, object value) { }
        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }
    }
}

namespace DevExpress.Data.Details {
    public partial class SubstituteFilterEventArgs : EventArgs { }
    public partial class ComplexColumnInfoCollection : List<string> { }
}

namespace DevExpress.Data {
    public partial interface IDataSync { }
    public partial interface IDataColumnInfoProvider { IDataColumnInfo GetInfo(object arguments); }
    public partial class UnboundColumnInfoCollection : List<object> { }

    public partial interface IDataControllerVisualClient {
        void RequireSynchronization(IDataSync dataSync);
        void RequestSynchronization();
        void ColumnsRenewed();
        int VisibleRowCount { get; }
        int TopRowIndex { get; }
        int PageRowCount { get; }
        void UpdateLayout();
        void UpdateRowIndexes(int newTopRowIndex);
        void UpdateRows(int topRowIndexDelta);
        void UpdateColumns();
        void UpdateScrollBar();
        void UpdateRow(int visibleRow);
        void UpdateTotalSummary();
        bool IsInitializing { get; }
    }
    public partial interface IDataControllerData {
        UnboundColumnInfoCollection GetUnboundColumns();
        object GetUnboundData(int row, DataColumnInfo col, object value);
        void SetUnboundData(int row, DataColumnInfo col, object value);
    }
    public partial interface IDataControllerData2 {
        ComplexColumnInfoCollection GetComplexColumns();
        bool CanUseFastProperties { get; }
        void SubstituteFilter(SubstituteFilterEventArgs args);
        bool HasUserFilter { get; }
        bool? IsRowFit(int listSourceRow, bool fit);
        PropertyDescriptorCollection PatchPropertyDescriptorCollection(PropertyDescriptorCollection collection);
    }

    public partial class DataColumnInfo : IDataColumnInfo {
        public Type Type { get { return PropertyDescriptor.PropertyType; } }
        public string Caption { get { return PropertyDescriptor.DisplayName; } }
        string IDataColumnInfo.FieldName { get { return Name; } }
        Type IDataColumnInfo.FieldType { get { return Type; } }
        List<IDataColumnInfo> IDataColumnInfo.Columns { get { return new List<IDataColumnInfo>(); } }
        DataControllerBase IDataColumnInfo.Controller { get { return null; } }
    }

    /// <summary>The sort columns, each once; a change between BeginUpdate and CancelUpdate is not reported.</summary>
    public partial class DataColumnSortInfoCollection : List<KeyValuePair<DataColumnInfo, ColumnSortOrder>> {
        public void BeginUpdate() { }
        public void CancelUpdate() { }
        /// <summary>
        /// Adding a sort column only records it here; the visible rows are re-sorted only by a
        /// later DoRefresh, whereas the library's controller sorts again when its sort info
        /// changes.
        /// </summary>
        public void Add(DataColumnInfo column, ColumnSortOrder order) {
            RemoveAll(s => s.Key == column);
            Add(new KeyValuePair<DataColumnInfo, ColumnSortOrder>(column, order));
        }
    }

    public partial class VisibleListSourceRowCollection {
        internal List<int> Rows = new List<int>();
        public Func<int, int> UnsafeGetListSourceRowGetter() { var rows = Rows; return index => rows[index]; }
    }

    public partial class DataHelper {
        readonly DataController controller;
        public DataHelper(DataController controller) { this.controller = controller; }
        public object GetRow(int listSourceRow) { return controller.ListSource[listSourceRow]; }
        /// <summary>A Func&lt;int, object&gt; that reads the column's value of a list-source row.</summary>
        public Delegate GetGetRowValue(DataColumnInfo column, Type type) {
            return new Func<int, object>(row => column.PropertyDescriptor.GetValue(controller.ListSource[row]));
        }
    }

    /// <summary>Rows of a list source, the visible ones sorted by SortInfo.</summary>
    public partial class DataController {
        public DataController() { Helper = new DataHelper(this); }
        public IDataControllerVisualClient VisualClient { get; set; }
        public IDataControllerData DataClient { get; set; }
        public IList ListSource { get; private set; }
        public DataColumnInfoCollection Columns { get; } = new DataColumnInfoCollection();
        public DataColumnSortInfoCollection SortInfo { get; } = new DataColumnSortInfoCollection();
        public VisibleListSourceRowCollection VisibleListSourceRows { get; } = new VisibleListSourceRowCollection();
        public DataHelper Helper { get; }
        public CriteriaOperator FilterCriteria { get; set; }
        public bool IsReady { get { return ListSource != null; } }
        public bool IsInitializing { get { return false; } }
        public int VisibleCount { get { return VisibleListSourceRows.Rows.Count; } }

        /// <summary>
        /// This stub ignores the binding context and the data member and uses the data source
        /// itself as the list (a DataTable through its default view), unlike the library's
        /// controller, which resolves the data member within the source.
        /// </summary>
        public void SetListSource(BindingContext context, object dataSource, string dataMember) {
            object source = dataSource is DataTable table ? table.DefaultView : dataSource;
            ListSource = source is IListSource listSource ? listSource.GetList() : source as IList;
            Columns.Clear();
            SortInfo.Clear();
            if(ListSource != null) {
                Type itemType = ListBindingHelper.GetListItemType(ListSource);
                if(itemType.IsPrimitive || itemType.IsEnum || itemType == typeof(string) || itemType == typeof(decimal) || itemType == typeof(DateTime))
                    Columns.Add(new DataColumnInfo(new Access.SimpleListPropertyDescriptor(itemType)));
                else foreach(PropertyDescriptor descriptor in ListBindingHelper.GetListItemProperties(ListSource)) Columns.Add(new DataColumnInfo(descriptor));
            }
            DoRefresh();
        }
        /// <summary>Rebuilds the visible rows: every row, then sorted.</summary>
        public void DoRefresh() {
            VisibleListSourceRows.Rows = Enumerable.Range(0, ListSource?.Count ?? 0).ToList();
            DoSortRows();
            VisualClient?.UpdateLayout();
        }
        protected virtual void DoSortRows() {
            if(SortInfo.Count == 0 || ListSource == null) return;
            IOrderedEnumerable<int> sorted = null;
            IComparer<object> comparer = Comparer<object>.Create(ValueComparer.Default.Compare);
            foreach(var sort in SortInfo) {
                Func<int, object> key = row => sort.Key.PropertyDescriptor.GetValue(ListSource[row]);
                bool descending = sort.Value == ColumnSortOrder.Descending;
                sorted = sorted == null ? (descending ? VisibleListSourceRows.Rows.OrderByDescending(key, comparer) : VisibleListSourceRows.Rows.OrderBy(key, comparer))
                    : (descending ? sorted.ThenByDescending(key, comparer) : sorted.ThenBy(key, comparer));
            }
            VisibleListSourceRows.Rows = sorted.ToList();
        }
        public object GetRow(int visibleIndex) { return ListSource[VisibleListSourceRows.Rows[visibleIndex]]; }
        public object GetListSourceRow(int listSourceRow) { return ListSource[listSourceRow]; }
        public object GetRowValue(int visibleIndex, string fieldName) {
            DataColumnInfo column = Columns[fieldName];
            return column == null ? null : column.PropertyDescriptor.GetValue(GetRow(visibleIndex));
        }
        public void SetRowValue(int visibleIndex, string fieldName, object value) {
            Columns[fieldName]?.PropertyDescriptor.SetValue(GetRow(visibleIndex), value);
            VisualClient?.UpdateRow(visibleIndex);
        }
        public object GetKeyValue(int visibleIndex) { return GetRow(visibleIndex); }
        protected void UpdateTotalSummary() { }
    }

    public partial class ListSourceDataController : DataController { }
}

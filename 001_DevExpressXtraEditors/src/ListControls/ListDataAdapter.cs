/*
 * Adapts an arbitrary list data source to a data controller for list editors, and sorts, searches
 * and filters list box items. ListDataAdapter registers itself as the controller's visual and data
 * client, so the controller's layout and row callbacks come back out as AdapterListChanged events.
 * It also offers index-based value lookup over the visible rows. ListBoxItemSorter reorders a list
 * box's items and then restores the same selected items at their new positions.
 * ListBoxCriteriaProvider turns search-box text into a criteria operator over the list box's
 * display or template columns, and describes those columns through ListBoxFilterColumn.
 */
using DevExpress.Data;
using DevExpress.Data.Access;
using DevExpress.Data.Details;
using DevExpress.Data.Filtering;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.Utils.Internal;
namespace DevExpress.XtraEditors.ListControls {
	public class ListDataAdapter : ListSourceDataController, IDataControllerVisualClient, IDataControllerData
#region IDataControllerData2
		, IDataControllerData2
#endregion
	{
		/// <summary>
		/// Display and value members start as empty strings rather than null, so the string
		/// comparisons and Contains calls below need no null checks. Registering this instance as
		/// both clients routes every controller callback into the explicit interface members
		/// further down.
		/// </summary>
		public ListDataAdapter() {
			valueMember = displayMember = "";
			sorted = false;
			VisualClient = this;
			DataClient = this;
			dataSource = null;
		}
		/// <summary>
		/// One shared Reset notification with index -1, reused by every callback that invalidates
		/// the whole list.
		/// </summary>
		internal static readonly ListChangedEventArgs ResetArgs = new ListChangedEventArgs(ListChangedType.Reset, -1);
		public event ListChangedEventHandler AdapterListChanged;
		public event EventHandler DataSourceChanged;
		public bool Sorted {
			get { return sorted; }
			// An unchanged value returns early; otherwise DoRefresh is called, which leads back
			// into DoSortRows.
			set {
				if(Sorted == value) return;
				sorted = value;
				OnSortedChanged();
			}
		}
		protected virtual bool SupportSortedProperty { get { return true; } }
		/// <summary>
		/// True only when there is exactly one column and it is backed by
		/// SimpleListPropertyDescriptor.
		/// </summary>
		protected internal bool IsSimpleListAdapter { get { return Columns.Count == 1 && Columns[0].PropertyDescriptor is SimpleListPropertyDescriptor; } }
		/// <summary>
		/// Returns false when nothing differs, and also when the old and new sources are both null.
		/// For example, changing only DisplayMember while no source is bound stores nothing and
		/// raises no change.
		/// </summary>
		protected internal bool SetDataSourceCore(Object dataSource, string displayMember, string valueMember) {
			if(DataSource == dataSource && DisplayMember == displayMember && ValueMember == valueMember) return false;
			if(DataSource == null && dataSource == null) return false;
			this.dataSource = dataSource;
			this.displayMember = displayMember;
			this.valueMember = valueMember;
			return true;
		}
		public virtual void SetDataSource(Object dataSource, string displayMember, string valueMember, string[] usedColumns = null) {
			// The used columns are stored before the change check, so they are kept even when the
			// call raises no DataSourceChanged; GetComplexColumns reads them later.
			this.usedColumns = usedColumns;
			if(SetDataSourceCore(dataSource, displayMember, valueMember)) {
				OnDataSourceChanged();
			}
		}
		private bool sorted;
		/// <summary>
		/// When sorting is off, the sort is cleared. When it is on and the controller is ready, an
		/// ascending sort is added on the display member column, or on the first column if the
		/// display member is not a column. The base class then performs the actual row sort.
		/// </summary>
		protected override void DoSortRows() {
			if(SupportSortedProperty) {
				SortInfo.BeginUpdate();
				try {
					if(!Sorted)
						SortInfo.Clear();
					else {
						if(IsReady) {
							DataColumnInfo column = Columns[DisplayMember];
							if(column == null && Columns.Count > 0)
								column = Columns[0];
							if(column != null)
								SortInfo.Add(column, ColumnSortOrder.Ascending);
						}
					}
				}
				finally {
					SortInfo.CancelUpdate();
				}
			}
			base.DoSortRows();
		}
		protected virtual void OnSortedChanged() {
			DoRefresh();
		}
		#region IDataControllerVisualClient Members
		void IDataControllerVisualClient.RequireSynchronization(IDataSync dataSync) { }
		void IDataControllerVisualClient.RequestSynchronization() {
			OnRequestSynchronization();
		}
		protected virtual void OnRequestSynchronization() {
		}
		void IDataControllerVisualClient.ColumnsRenewed() { }
		/// <summary>
		/// Reports -1 visible rows and a top row of 0, while the page size is the full visible
		/// count, so the controller treats the whole list as one page.
		/// </summary>
		int IDataControllerVisualClient.VisibleRowCount { get { return -1; } }
		int IDataControllerVisualClient.TopRowIndex { get { return 0; } }
		int IDataControllerVisualClient.PageRowCount { get { return VisibleCount; } }
		/// <summary>
		/// Each layout, scroll and row-index update is forwarded as a full Reset notification; only
		/// UpdateRow reports a single ItemChanged row.
		/// </summary>
		void IDataControllerVisualClient.UpdateLayout() {
			OnListChanged(this, ResetArgs);
		}
		void IDataControllerVisualClient.UpdateRowIndexes(int newTopRowIndex) {
			OnListChanged(this, ResetArgs);
		}
		void IDataControllerVisualClient.UpdateRows(int topRowIndexDelta) {
			OnListChanged(this, ResetArgs);
		}
		void IDataControllerVisualClient.UpdateColumns() {
		}
		void IDataControllerVisualClient.UpdateScrollBar() {
			OnListChanged(this, ResetArgs);
		}
		void IDataControllerVisualClient.UpdateRow(int visibleRow) {
			OnListChanged(this, new ListChangedEventArgs(ListChangedType.ItemChanged, visibleRow));
		}
		#endregion
		#region IDataControllerData Members
		UnboundColumnInfoCollection IDataControllerData.GetUnboundColumns() {
			return GetNotInListColumns();
		}
		/// <summary>
		/// No unbound columns by default; a subclass can override this to add them.
		/// </summary>
		protected virtual UnboundColumnInfoCollection GetNotInListColumns() {
			UnboundColumnInfoCollection res = new UnboundColumnInfoCollection();
			return res;
		}
		/// <summary>
		/// Forwards to the name-based virtual overload, which by default returns the incoming value
		/// unchanged.
		/// </summary>
		object IDataControllerData.GetUnboundData(int row, DataColumnInfo col, object value) {
			return GetUnboundData(col.Name, row, value);
		}
		void IDataControllerData.SetUnboundData(int row, DataColumnInfo col, object value) {
		}
		#endregion
		public int FindValueIndex(string propName, object obj) {
			return FindValueIndex(propName, obj, 0);
		}
		/// <summary>
		/// A linear scan over visible rows, starting at startIndex; a negative start is clamped to
		/// 0 and a start past the end returns -1. The search value is first converted to the column
		/// type, so "5" finds 5 in an int column. An empty property name compares whole row objects
		/// instead.
		/// </summary>
		public virtual int FindValueIndex(string propName, object obj, int startIndex) {
			int count = ItemCount;
			if(count == 0) return -1;
			if(startIndex < 0) startIndex = 0;
			if(propName != string.Empty) {
				obj = ConvertValue(obj, propName);
			}
			var valueGetter = GetValueAtIndexGetter(propName);
			for(int res = startIndex; res < count; res++) {
				if(ObjectsEqual(obj, valueGetter(res)))
					return res;
			}
			return -1;
		}
		public virtual Func<int, object> GetRowAtIndexGetter() {
			// The visible-to-source row mapping is fetched once and reused for every index the
			// returned delegate is called with.
			Func<int, int> fastAndUnsafeListSourceRowGetter = VisibleListSourceRows.UnsafeGetListSourceRowGetter();
			return index => Helper.GetRow(fastAndUnsafeListSourceRowGetter(index));
		}
		/// <summary>
		/// There are three paths. A known column reads through a typed row-value getter; an empty
		/// or null name yields the row object itself; any other name falls back to GetValueAtIndex
		/// on each call.
		/// </summary>
		public virtual Func<int, object> GetValueAtIndexGetter(string fieldName) {
			DataColumnInfo columnInfo = Columns[fieldName];
			if(columnInfo != null) {
				Func<int, int> fastAndUnsafeListSourceRowGetter = VisibleListSourceRows.UnsafeGetListSourceRowGetter();
				Func <int, object> valueGetter = (Func<int, object>)Helper.GetGetRowValue(columnInfo, typeof(object));
				return index => valueGetter(fastAndUnsafeListSourceRowGetter(index));
			}
			if(string.IsNullOrEmpty(fieldName)) {
				Func<int, int> fastAndUnsafeListSourceRowGetter = VisibleListSourceRows.UnsafeGetListSourceRowGetter();
				return index => Helper.GetRow(fastAndUnsafeListSourceRowGetter(index));
			}
			return index => GetValueAtIndex(fieldName, index);
		}
		protected internal static bool IsNullValue(object editValue) {
			return editValue == null || editValue is DBNull;
		}
		/// <summary>
		/// Returns the input unchanged when the column is unknown, when the value already fits the
		/// column type, or when any conversion throws. Null or DBNull for a value-type column gives
		/// null. Otherwise the value is converted to the underlying type, so "42" for an int?
		/// column becomes int 42, and a string becomes a Guid by parsing.
		/// </summary>
		protected internal object ConvertValue(object obj, string fieldName) {
			DataColumnInfo column = Columns[fieldName];
			if(column == null) return obj;
			try {
				if(obj != null && column.Type.IsAssignableFrom(obj.GetType())) return obj;
				if(IsNullValue(obj) && column.Type.IsValueType) return null;
				Type valType = Nullable.GetUnderlyingType(column.Type)  ?? column.Type;
				if(obj is string && valType == typeof(Guid)) return Guid.Parse((string)obj);
				obj = Convert.ChangeType(obj, valType);
			}
			catch(Exception) {
				return obj;
			}
			return obj;
		}
		/// <summary>
		/// An empty field name returns the row object itself, not a column value.
		/// </summary>
		public virtual object GetValueAtIndex(string fieldName, int index) {
			if(fieldName == string.Empty)
				return GetListSourceRow(index);
			return GetRowValue(index, fieldName);
		}
		public virtual void SetValueAtIndex(string fieldName, int index, object value) {
			// An empty field name is ignored, because there is no column to write to.
			if(fieldName == string.Empty) return;
			SetRowValue(index, fieldName, value);
		}
		public virtual object GetDataSourceRowAtIndex(int index) {
			// Any index outside the list source's bounds, or a missing list source, yields null
			// instead of throwing.
			if(ListSource == null || index < 0 || index > ListSource.Count - 1) {
				return null;
			}
			return GetListSourceRow(index);
		}
		/// <summary>
		/// A DataTable is replaced by its DefaultView, and IListSource objects are unwrapped. Any
		/// other object is cast to IList, giving null when it is not a list.
		/// </summary>
		public static IList GetList(object dataSource) {
			if(dataSource == null) return null;
			DataView view = null;
			if(dataSource is DataView)
				view = dataSource as DataView;
			else if(dataSource is DataTable) view = ((DataTable)dataSource).DefaultView;
			if(view != null) dataSource = view;
			if(dataSource is IListSource) return ((IListSource)dataSource).GetList();
			return dataSource as IList;
		}
		/// <summary>
		/// Null equals only null. Otherwise x.Equals decides, so a boxed int 5 does not equal a
		/// long 5, which is why FindValueIndex converts the value first.
		/// </summary>
		public static bool ObjectsEqual(object x, object y) {
			if(x == null) return y == null;
			return x.Equals(y);
		}
		#region Properties
		public object Null {
			// The empty value follows the source: DBNull for DataView sources, null for all
			// others.
			get { return ((ListSource is DataView) ? DBNull.Value : null); }
		}
		public object DataSource {
			get { return dataSource; }
		}
		public string DisplayMember { get { return displayMember; } }
		public string ValueMember { get { return valueMember; } }
		#endregion
		public int ItemCount { get { return VisibleCount; } }
		#region Data
		string displayMember;
		string valueMember;
		string[] usedColumns;
		object dataSource;
		#endregion
		protected virtual bool UnboundDataExists { get { return false; } }
		protected virtual object GetUnboundData(string propName, int index, object value) { return value; }
		protected virtual void SetUnboundData(string propName, int index, object value) {
		}
		/// <summary>
		/// The current filter is saved, the list source is detached and then rebound to the new
		/// DataSource, and the saved filter is assigned back before listeners are told of the
		/// change.
		/// </summary>
		protected virtual void OnDataSourceChanged() {
			DevExpress.Data.Filtering.CriteriaOperator currentFilterCriteria = FilterCriteria;
			SetListSource(null, null, string.Empty);
			SetListSource(null, DataSource, string.Empty);
			FilterCriteria = currentFilterCriteria;
			RaiseDataSourceChanged();
		}
		protected void RaiseDataSourceChanged() {
			if(DataSourceChanged != null) DataSourceChanged(this, EventArgs.Empty);
		}
		protected virtual void OnListChanged(object sender, ListChangedEventArgs e) {
			if(AdapterListChanged != null) AdapterListChanged(sender, e);
		}
		#region IDataControllerData2
		/// <summary>
		/// Member paths containing a dot that are not already columns, such as "Address.City", are
		/// registered as complex columns. The display member is skipped when it equals the value
		/// member, and each used column is checked the same way.
		/// </summary>
		ComplexColumnInfoCollection IDataControllerData2.GetComplexColumns() {
			var columns = new ComplexColumnInfoCollection();
			if(ValueMember.Contains(".") && Columns[ValueMember] == null)
				columns.Add(ValueMember);
			if(!Object.Equals(ValueMember, DisplayMember) && DisplayMember.Contains(".") && Columns[DisplayMember] == null)
				columns.Add(DisplayMember);
			if(usedColumns != null) {
				for(int i = 0; i < usedColumns.Length; ++i) {
					string s = usedColumns[i];
					if(s.Contains('.') && Columns[s] == null)
						columns.Add(s);
				}
			}
			return columns;
		}
		bool IDataControllerData2.CanUseFastProperties {
			get { return true; }
		}
		void IDataControllerData2.SubstituteFilter(SubstituteFilterEventArgs args) { }
		bool IDataControllerData2.HasUserFilter {
			get { return false; }
		}
		/// <summary>
		/// Returns null for every row.
		/// </summary>
		bool? IDataControllerData2.IsRowFit(int listSourceRow, bool fit) {
			return null;
		}
		PropertyDescriptorCollection IDataControllerData2.PatchPropertyDescriptorCollection(System.ComponentModel.PropertyDescriptorCollection collection) {
			return collection;
		}
		void IDataControllerVisualClient.UpdateTotalSummary() {
			base.UpdateTotalSummary();
		}
		bool IDataControllerVisualClient.IsInitializing {
			get { return IsInitializing; }
		}
		#endregion
	}
}
namespace DevExpress.XtraEditors.ListControls {
	public class ListBoxItemSorter {
		private ListBoxItemCollection items;
		private BaseListBoxControl listBox;
		public ListBoxItemSorter(ListBoxItemCollection items, BaseListBoxControl listBox) {
			this.items = items;
			this.listBox = listBox;
		}
		/// <summary>
		/// Fewer than two items need no sorting. Selected items are remembered by object, not by
		/// index, and their new indices are looked up after the sort.
		/// </summary>
		public void DoSort() {
			if(items.Count < 2)
				return;
			int selCount = listBox.SelectedIndices.Count;
			HashSet<object> selItems = new HashSet<object>();
			for(int i = 0; i < selCount; i++) {
				selItems.Add(items[listBox.SelectedIndices[i]]);
			}
			// A custom comparer from the list box takes precedence over its SortOrder.
			IComparer comparer = listBox.GetItemsComparer();
			if(comparer != null) {
				items.DoSort(comparer);
			} else {
				items.DoSort(listBox.SortOrder);
			}
			List<int> newSelIndices = new List<int>(selCount);
			// The scan stops once as many indices as were selected are found. For example, if both
			// of two equal items "a" were selected, the set holds one entry, but indices 0 and 1
			// are both collected before the break.
			for(int i = 0; i < items.Count; i++) {
				if(selItems.Contains(items[i])) {
					newSelIndices.Add(i);
					if(newSelIndices.Count == selCount) break;
				}
			}
			// The new selection indices are applied in a single update.
			listBox.SelectedIndices.BeginUpdate();
			try {
				listBox.SelectedIndices.Set(newSelIndices);
			}
			finally {
				listBox.SelectedIndices.CancelUpdate();
			}
		}
	}
}
namespace DevExpress.XtraEditors.ListControls {
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.ViewInfo;
	public class ListBoxMeasureItemEventArgs : MeasureItemEventArgs {
		private readonly GraphicsCache cache;
		private readonly BaseListBoxViewInfo viewInfo;
		/// <summary>
		/// The base class receives the cache's Graphics, and the cache and view info are also
		/// exposed for custom measuring.
		/// </summary>
		public ListBoxMeasureItemEventArgs(BaseListBoxViewInfo viewInfo, GraphicsCache cache, int index, int itemHeight)
			: base(cache.Graphics, index, itemHeight) {
			this.cache = cache;
			this.viewInfo = viewInfo;
		}
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public System.Drawing.Graphics Graphics { get { return base.Graphics; } }
		public GraphicsCache Cache { get { return cache; } }
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public BaseListBoxViewInfo ViewInfo { get { return viewInfo; } }
	}
}
namespace DevExpress.XtraEditors.ListControls {
	using System.Collections.Generic;
	using System.Linq;
	using DevExpress.Data;
	using DevExpress.Data.Filtering;
	using DevExpress.Data.Helpers;
	using DevExpress.Utils;
	using DevExpress.Utils.Internal;
	public class ListBoxCriteriaProvider : SearchControlCriteriaProviderBase, ISearchControlColumnsProvider, ISearchColumnConvertible {
		protected BaseListBoxControl listBox;
		public ListBoxCriteriaProvider(BaseListBoxControl listBox) {
			this.listBox = listBox;
		}
		System.Collections.IEnumerable ISearchControlColumnsProvider.Columns { get { return GetColumns(); } }
		/// <summary>
		/// Explicit search columns replace the defaults, and any entries that are not strings are
		/// dropped by OfType.
		/// </summary>
		protected override CriteriaOperator CalcActiveCriteriaOperatorCore(SearchControlQueryParamsEventArgs args, FindSearchParserResults result) {
			return DxFtsContainsHelper.Create(args.SearchColumns == null ? GetColumns() : args.SearchColumns.OfType<string>().ToArray(), result, args.FilterCondition);
		}
		/// <summary>
		/// The default is the placeholder name "Column", or the display member when the list box is
		/// bound and has one. In template mode with binding, the whole list is replaced by the
		/// columns used by the tile template.
		/// </summary>
		protected virtual string[] GetColumns() {
			string mainColumnName = "Column";
			if (listBox.DataSource != null && !string.IsNullOrEmpty(listBox.DisplayMember))
				mainColumnName = listBox.DisplayMember;
			List<string> columnNames = new List<string>() { mainColumnName };
			if(listBox.IsTemplateMode && listBox.IsBoundMode) {
				columnNames.Clear();
				columnNames.AddRange(DevExpress.XtraEditors.TableLayout.TileTemplateHelper.GetUsedColumns(listBox, false));
			}
			return columnNames.ToArray();
		}
		protected override FindSearchParserResults CalcResultCore(SearchControlQueryParamsEventArgs args) {
			FindSearchParser parser = new FindSearchParser();
			return parser.Parse(args.SearchText);
		}
		/// <summary>
		/// Releases the list box reference so that later calls no longer reach the control.
		/// </summary>
		protected override void DisposeCore() {
			this.listBox = null;
		}
		#region ISearchColumnConvertible
		/// <summary>
		/// A non-string column is turned into its name with ToString. In bound mode, the adapter's
		/// column info is attached, which may be null when no column has that name.
		/// </summary>
		object ISearchColumnConvertible.ToColumn(object column) {
			string columnName = column as string ?? column.ToString();
			if(listBox.IsBoundMode)
				return new ListBoxFilterColumn(columnName, listBox.DataAdapter.Columns[columnName]);
			return new ListBoxFilterColumn(columnName);
		}
		/// <summary>
		/// When no column info is present, the caption falls back to the name and the type to
		/// object.
		/// </summary>
		sealed class ListBoxFilterColumn : IControlFilterColumn, IDataColumnInfoProvider {
			readonly string name;
			readonly IDataColumnInfo info;
			public ListBoxFilterColumn(string name) {
				this.name = name;
				info = null;
			}
			public ListBoxFilterColumn(string name, IDataColumnInfo info) {
				this.name = name;
				this.info = info;
			}
			#region IDataColumnInfoProvider
			IDataColumnInfo IDataColumnInfoProvider.GetInfo(object arguments) {
				return info;
			}
			#endregion
			#region IControlFilterColumn
			string IControlFilterColumn.Name => name;
			string IControlFilterColumn.Caption => info == null ? name : info.Caption;
			Type IControlFilterColumn.Type => info == null ? typeof(object) : info.FieldType;
			#endregion
			public override string ToString() {
				return name;
			}
		}
		#endregion
	}
}

/*
 * Builds a filter column collection from DataColumnInfo entries, given directly or read from a
 * data source through MasterDetailHelper. The BindingContext constructor passes its context and
 * data member, and the data-source-only constructor passes null for both. Each entry becomes one
 * non-list column via the overridable CreateFilterColumn.
 */
using DevExpress.Data;
using DevExpress.Data.Helpers;
using System.Windows.Forms;
namespace DevExpress.XtraEditors.Filtering {
	public class DataColumnInfoFilterColumnCollection : FilterColumnCollection {
		public DataColumnInfoFilterColumnCollection(DataColumnInfo[] columns) {
			Fill(columns);
		}
		public DataColumnInfoFilterColumnCollection(BindingContext context, object dataSource, string dataMember, FilterTreeNodeModel model) {
            Fill(new MasterDetailHelper().GetDataColumnInfo(context, dataSource, dataMember));
		}
        public DataColumnInfoFilterColumnCollection(object dataSource, FilterTreeNodeModel model) {
            Fill(new MasterDetailHelper().GetDataColumnInfo(null, dataSource, null));
        }
		protected virtual FilterColumn CreateFilterColumn(DataColumnInfo column) {
			return new DataColumnInfoFilterColumn(column, false);
		}
		protected virtual void Fill(DataColumnInfo[] columns) {
			// A null array leaves the collection empty instead of failing.
			if(columns == null) return;
			foreach(DataColumnInfo column in columns) {
				Add(CreateFilterColumn(column));
			}
		}
	}
}

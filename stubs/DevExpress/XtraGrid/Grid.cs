// Stand-in for the editor suite's grid: GridControl shows the rows of its DataSource table in a
// WinForms DataGridView, in the columns its GridView was given (FieldName, caption, visibility,
// order, display format), with a button per row for a column whose ColumnEdit is a button item
// and a check box for a check item; RowAutoHeight fits each row to its text.
// The view raises CustomColumnDisplayText for each cell's text and DoubleClick, reads cell values
// of the bound table, and keeps its column layout under a registry key.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid {
    public partial class GridControl : Control, ISupportInitialize {
        public const int InvalidRowHandle = int.MinValue;
        /// <summary>
        /// The table is always read-only and no OptionsBehavior or OptionsColumn setting is read,
        /// so no cell can be edited in this stub, unlike the grid, where OptionsBehavior.Editable
        /// defaults to true and cells open their editors.
        /// </summary>
        internal readonly DataGridView Table = new DataGridView {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = SystemColors.Window
        };
        object dataSource;
        BaseView mainView;
        public GridControl() {
            Size = new Size(400, 200);
            Controls.Add(Table);
        }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public BaseView MainView {
            get { return mainView; }
            set { mainView = value; if(value != null) value.GridControl = this; }
        }
        public object DataSource {
            get { return dataSource; }
            set { dataSource = value; (mainView as GridView)?.Bind(); }
        }
        /// <summary>
        /// BeginInit does nothing here, so setting DataSource between BeginInit and EndInit binds
        /// at once, and EndInit binds again; the grid defers such updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { (mainView as GridView)?.Bind(); }
    }

    public partial class ViewCollection : CollectionBase {
        public int Add(BaseView view) { return List.Add(view); }
        public void AddRange(BaseView[] views) { foreach(BaseView view in views) Add(view); }
    }
}

namespace DevExpress.XtraGrid.Views.Base {
    public partial class BaseView : Component, ISupportInitialize {
        GridControl gridControl;
        public string Name { get; set; }
        public GridControl GridControl {
            get { return gridControl; }
            set { if(gridControl == value) return; gridControl = value; OnGridControlChanged(); }
        }
        protected virtual void OnGridControlChanged() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public partial class CustomColumnDisplayTextEventArgs : EventArgs {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText) {
            Column = column; Value = value; DisplayText = displayText;
        }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid {
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public partial class GridOptionsBehavior { public bool ReadOnly { get; set; } public bool Editable { get; set; } = true; }
    public partial class GridOptionsCustomization { public bool AllowGroup { get; set; } = true; }
    public partial class GridOptionsView {
        public bool RowAutoHeight { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }
    public partial class GridOptionsClipboard { public DefaultBoolean CopyColumnHeaders { get; set; } }
    public partial class GridOptionsFilter { public bool ShowAllTableValuesInCheckedFilterPopup { get; set; } }
    public partial class GridOptionsSelection { public bool MultiSelect { get; set; } public GridMultiSelectMode MultiSelectMode { get; set; } }

    public partial class GridView : BaseView {
        public GridView() { Columns = new GridColumnCollection(this); }
        public GridView(GridControl grid) : this() { GridControl = grid; }
        public GridColumnCollection Columns { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event EventHandler DoubleClick;

        DataGridView Table { get { return GridControl?.Table; } }

        protected override void OnGridControlChanged() {
            if(GridControl == null) return;
            Table.CellFormatting += OnCellFormatting;
            Table.CellPainting += OnCellPainting;
            Table.CellContentClick += OnCellContentClick;
            // DoubleClick is raised only for a double click on a data row (RowIndex of 0 or more),
            // not on headers or empty space, unlike the grid, whose view raises it for any double
            // click inside it.
            Table.CellDoubleClick += (s, e) => { if(e.RowIndex >= 0) DoubleClick?.Invoke(this, EventArgs.Empty); };
            Bind();
        }

        /// <summary>Builds the table's columns from the visible columns, in VisibleIndex order, and binds the rows.</summary>
        internal void Bind() {
            if(Table == null) return;
            Table.DataSource = null;
            Table.Columns.Clear();
            foreach(GridColumn column in Columns.Cast<GridColumn>().OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex)) {
                DataGridViewColumn shown;
                if(column.ColumnEdit is RepositoryItemButtonEdit buttons) {
                    // Only the item's first button is shown, its caption as the cell text ("..."
                    // when it has none), and a click passes that button to PerformClick; the grid
                    // shows every button of the item.
                    string caption = buttons.Buttons.Count > 0 ? buttons.Buttons[0].Caption : column.Caption;
                    shown = new DataGridViewButtonColumn { Text = string.IsNullOrEmpty(caption) ? "..." : caption, UseColumnTextForButtonValue = true };
                }
                else if(column.ColumnEdit is RepositoryItemCheckEdit)
                    shown = new DataGridViewCheckBoxColumn { DataPropertyName = column.FieldName, SortMode = DataGridViewColumnSortMode.Automatic };
                else {
                    shown = new DataGridViewTextBoxColumn { DataPropertyName = column.FieldName, SortMode = DataGridViewColumnSortMode.Automatic };
                    if(column.ColumnEdit is RepositoryItemMemoEdit) shown.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                shown.Name = column.Name ?? column.FieldName;
                shown.HeaderText = column.Caption;
                shown.Width = Math.Max(column.Width, 20);
                shown.Visible = column.Visible;
                shown.Tag = column;
                Table.Columns.Add(shown);
            }
            Table.DataSource = GridControl.DataSource;
            if(OptionsView.RowAutoHeight) Table.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
        }

        internal void OnColumnChanged(GridColumn column) {
            DataGridViewColumn shown = Table?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            if(shown != null) shown.Visible = column.Visible;
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if(e.RowIndex < 0 || !(Table.Columns[e.ColumnIndex].Tag is GridColumn column) || column.ColumnEdit is RepositoryItemButtonEdit || column.ColumnEdit is RepositoryItemCheckEdit) return;
            var args = new CustomColumnDisplayTextEventArgs(column, e.Value, column.DisplayFormat.GetDisplayText(e.Value));
            CustomColumnDisplayText?.Invoke(this, args);
            e.Value = args.DisplayText;
            e.FormattingApplied = true;
        }

        /// <summary>Mono's cells draw a single line, so memo cells draw each of their lines here.</summary>
        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if(e.RowIndex < 0 || !(Table.Columns[e.ColumnIndex].Tag is GridColumn column) || !(column.ColumnEdit is RepositoryItemMemoEdit)) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            Color color = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y, e.CellBounds.Width - 4, e.CellBounds.Height), color, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        void OnCellContentClick(object sender, DataGridViewCellEventArgs e) {
            if(e.RowIndex < 0 || !(Table.Columns[e.ColumnIndex].Tag is GridColumn column) || !(column.ColumnEdit is RepositoryItemButtonEdit buttons)) return;
            Table.CurrentCell = Table.Rows[e.RowIndex].Cells[e.ColumnIndex];
            buttons.PerformClick(this, buttons.Buttons.Count > 0 ? buttons.Buttons[0] : null);
        }

        public int FocusedRowHandle {
            get { return Table?.CurrentCell == null ? GridControl.InvalidRowHandle : Table.CurrentCell.RowIndex; }
            set { if(Table != null && value >= 0 && value < Table.Rows.Count) Table.CurrentCell = Table.Rows[value].Cells.Cast<DataGridViewCell>().First(c => c.Visible); }
        }
        public int RowCount { get { return Table?.Rows.Count ?? 0; } }

        public object GetRowCellValue(int rowHandle, string fieldName) {
            if(Table == null || rowHandle < 0 || rowHandle >= Table.Rows.Count) return null;
            // Only rows bound from a DataTable or DataView give values in this stub; for any other
            // kind of item the cast gives null and so does the method, unlike the grid, which
            // reads the field of any bound object.
            return (Table.Rows[rowHandle].DataBoundItem as DataRowView)?[fieldName];
        }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }

        public GridHitInfo CalcHitInfo(Point point) {
            DataGridView.HitTestInfo hit = Table.HitTest(point.X, point.Y);
            return new GridHitInfo(hit.RowIndex >= 0, hit.Type == DataGridViewHitTestType.Cell, hit.RowIndex);
        }

        /// <summary>Keeps each column's width, order and visibility, one "FieldName:Width:VisibleIndex:Visible" part per column.</summary>
        public void SaveLayoutToRegistry(string path) {
            foreach(DataGridViewColumn shown in Table.Columns) {
                var column = (GridColumn)shown.Tag;
                column.Width = shown.Width;
                column.VisibleIndex = shown.DisplayIndex;
            }
            string layout = string.Join(";", Columns.Cast<GridColumn>().Select(c => c.FieldName + ":" + c.Width + ":" + c.VisibleIndex + ":" + c.Visible));
            Microsoft.Win32.Registry.SetValue(path, "Layout", layout);
        }
        public void RestoreLayoutFromRegistry(string path) {
            if(!(Microsoft.Win32.Registry.GetValue(path, "Layout", null) is string layout)) return;
            foreach(string part in layout.Split(';')) {
                string[] values = part.Split(':');
                GridColumn column = values.Length == 4 ? Columns[values[0]] : null;
                if(column == null) continue;
                column.Width = int.Parse(values[1]);
                column.VisibleIndex = int.Parse(values[2]);
                column.Visible = bool.Parse(values[3]);
            }
            Bind();
        }
    }

    public partial class GridColumnCollection : CollectionBase {
        readonly GridView view;
        public GridColumnCollection(GridView view) { this.view = view; }
        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
        /// <summary>The column of that field, or null.</summary>
        public GridColumn this[string fieldName] { get { return List.Cast<GridColumn>().FirstOrDefault(c => c.FieldName == fieldName); } }
        public int Add(GridColumn column) { column.View = view; return List.Add(column); }
        public void AddRange(GridColumn[] columns) { foreach(GridColumn column in columns) Add(column); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
    public partial class GridHitInfo {
        public GridHitInfo(bool inRow, bool inRowCell, int rowHandle) { InRow = inRow; InRowCell = inRowCell; RowHandle = rowHandle; }
        public bool InRow { get; }
        public bool InRowCell { get; }
        public int RowHandle { get; }
    }
}

namespace DevExpress.XtraGrid.Columns {
    public enum FilterPopupMode { Default, List, CheckedList, Date, DateSmart, DateAlt, Excel }

    public partial class OptionsColumn {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }
    public partial class OptionsColumnFilter {
        public bool AllowFilter { get; set; } = true;
        public FilterPopupMode FilterPopupMode { get; set; }
    }

    public partial class GridColumn : Component {
        bool visible;
        public string Name { get; set; }
        public string Caption { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public int Width { get; set; } = 75;
        public int VisibleIndex { get; set; } = -1;
        /// <summary>
        /// Visible and VisibleIndex are set independently in this stub, so a column with a
        /// VisibleIndex of 0 or more is still hidden until Visible is true; in the grid, setting
        /// VisibleIndex to -1 hides a column and a non-negative index shows it.
        /// </summary>
        public bool Visible { get { return visible; } set { visible = value; View?.OnColumnChanged(this); } }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public GridView View { get; internal set; }
    }
}

/*
 * Shows window-handle counts per type from the HandleSpy passed to the constructor and highlights
 * unusual rows. Updates stay disabled until the control first paints. The first paint turns
 * updating on, tells the spy to exclude the hosting dialog (or this control when there is none),
 * and loads the data. Each update rebuilds the bound list, sorts it by count and then by name, and
 * selects cells. Those cells are the top counts above 2, positive deltas in green, delayed
 * creation in pink and unexpected destruction in red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Diagnostics;

namespace DevExpress.XtraEditors.Internal {
	[EditorBrowsable(EditorBrowsableState.Never)]
	[ToolboxItem(false), Browsable(false)]
	public class ucHandleSpyDiagnostic : ucDiagnosticBase {
		readonly HandleSpy spy;
		BindingList<HandleSpy.TypeHandle> handles = new BindingList<HandleSpy.TypeHandle>();
		/// <summary>
		/// Counts paints so that the one-time start-up in OnPaint runs only once.
		/// </summary>
		int firstPaint;
		public ucHandleSpyDiagnostic(HandleSpy spy) {
			this.spy = spy;
			// Keeps the base class from updating before the first paint, when the dialog to
			// exclude is known.
			this.canUpdate = false;
		}
		protected override Size GetInitialSize() {
			return new Size(800, 584);
		}
		protected override void SetUpColumns() {
			// Widths are scaled for DPI; the first column is the wide type-name column.
			dataGridView.Columns[0].Width = ScaleUtils.ScaleValue(520);
			dataGridView.Columns[1].Width = ScaleUtils.ScaleValue(40);
			dataGridView.Columns[2].Width = ScaleUtils.ScaleValue(40);
			dataGridView.Columns[3].Width = ScaleUtils.ScaleValue(75);
			dataGridView.Columns[4].Width = ScaleUtils.ScaleValue(125);
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// The post-increment makes this true only on the first paint, when the counter is
			// still 0.
			if(firstPaint++ == 0) {
				canUpdate = true;
				// The cast to Control gives both sides of ?? a common type. If the parent form is
				// not an XtraDialogForm, the control itself is excluded.
				spy.Exclude((Control)(ParentForm as XtraDialogForm) ?? this);
				DoUpdateData(false);
			}
		}
		protected override object GetDataSource() {
			return handles;
		}
		protected override void OnUpdate() {
			SelectMaxCounters(ReportHandles());
		}
		protected override void OnReset() {
			handles.Clear();
		}
		IEnumerable<HandleSpy.TypeHandle> ReportHandles() {
			handles.Clear();
			IEnumerable<HandleSpy.TypeHandle> result = spy.GetTypeHandles();
			if(!ShowAll) {
				// With ShowAll off, a row is shown if its count is above 1, its delta is positive,
				// or it has any creation or destruction type.
				result = result.Where(x => x.Value > 1 || x.Delta > 0 || x.DestroyingType != HandleSpy.HandleDestroyingType.None || x.CreationType != HandleSpy.HandleCreationType.None);
			}
			// Sorting happens before the list is filled, so the grid rows follow this order.
			// Counts 5 (B), 5 (A), 3 give A, B, then the 3 row.
			result = result.OrderByDescending(x => x.Value).ThenBy(x => x.Name);
			foreach(var handle in result)
				handles.Add(handle);
			return result;
		}
		void SelectMaxCounters(IEnumerable<HandleSpy.TypeHandle> displayCounters) {
			// Only counts above 2 can be marked as maxima. Counts 10, 4, 2, 1 give {10, 4}.
			int[] maxValues = displayCounters.Where(x => x.Value > 2).OrderByDescending(x => x.Value).Select(x => x.Value).Take(3).ToArray();
			dataGridView.ClearSelection();
			foreach(DataGridViewRow row in dataGridView.Rows) {
				if(Array.IndexOf(maxValues, row.Cells[1].Value) != -1)
					row.Cells[1].Selected = true;
				// Column 2 is cast to int and compared with zero; positive values are shown in
				// green.
				if((int)row.Cells[2].Value > 0) {
					row.Cells[2].Selected = true;
					row.Cells[2].Style.SelectionBackColor = Color.LightGreen;
					row.Cells[2].Style.SelectionForeColor = Color.Blue;
				}
				if(Equals(row.Cells[3].Value, HandleSpy.HandleCreationType.Delayed)) {
					row.Cells[3].Selected = true;
					row.Cells[3].Style.SelectionBackColor = Color.Pink;
					row.Cells[3].Style.SelectionForeColor = Color.Blue;
				}
				if(Equals(row.Cells[4].Value, HandleSpy.HandleDestroyingType.Unexpected)) {
					row.Cells[4].Selected = true;
					row.Cells[4].Style.SelectionBackColor = Color.Red;
					row.Cells[4].Style.SelectionForeColor = Color.Blue;
            }
			}
		}
	}
}

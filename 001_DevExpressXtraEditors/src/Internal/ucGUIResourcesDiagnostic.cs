/*
 * Shows a grid of GUI resource handle counters taken from GUIResources.GetHandles and bound
 * through a BindingList. Each update clears and refills the list, then walks the grid rows to
 * select the cells that hold the largest counts. When ShowAll is off, counters with a zero value
 * are left out. A row named "ImageList Image" with a count above 1 is also selected and drawn in
 * red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils.Diagnostics;

namespace DevExpress.XtraEditors.Internal {
	[EditorBrowsable(EditorBrowsableState.Never)]
	[ToolboxItem(false), Browsable(false)]
	public class ucGUIResourcesDiagnostic : ucDiagnosticBase {
		/// <summary>
		/// Serves as the grid's data source, so clearing and refilling it is what changes the rows
		/// the grid shows.
		/// </summary>
		BindingList<GUIResources.Handle> handles = new BindingList<GUIResources.Handle>();
		protected override object GetDataSource() {
			return handles;
		}
		protected override void OnUpdate() {
			// The list is refilled before the selection pass, because that pass reads the grid
			// rows and not the counters.
			SelectMaxCounters(ReportHandles());
		}
		protected override void OnReset() {
			handles.Clear();
		}
		IEnumerable<GUIResources.Handle> ReportHandles() {
			handles.Clear();
			IEnumerable<GUIResources.Handle> result = GUIResources.GetHandles();
			// With ShowAll off, only counters whose value is above zero are kept.
			if(!ShowAll) result = result.Where(c => c.Value > 0);
			foreach(var handle in result)
				handles.Add(handle);
			return result;
		}
		void SelectMaxCounters(IEnumerable<GUIResources.Handle> displayCounters) {
			// Selection is by value, not by row, so ties select more than three cells. With values
			// 9, 9, 9, 5 this gives {9, 9, 9}, and all three 9 cells are selected. With 9, 9, 5, 2
			// the 9 and 5 cells are selected.
			int[] maxValues = displayCounters.OrderByDescending(x => x.Value).Select(x => x.Value).Take(3).ToArray();
			dataGridView.ClearSelection();
			foreach(DataGridViewRow row in dataGridView.Rows) {
				if(Array.IndexOf(maxValues, row.Cells[1].Value) != -1)
					row.Cells[1].Selected = true;
				// The cast assumes the second column holds an int, as the counter values do.
				if(Equals(row.Cells[0].Value, "ImageList Image") && (int)row.Cells[1].Value > 1) {
					row.Cells[1].Selected = true;
					row.Cells[1].Style.SelectionBackColor = Color.Red;
					row.Cells[1].Style.SelectionForeColor = Color.Blue;
				}
			}
		}
	}
}

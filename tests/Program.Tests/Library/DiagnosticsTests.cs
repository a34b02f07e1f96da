/*
 * Checks three diagnostic panels, each showing its data in a single DataGridView whose first
 * column FirstColumn reads. The GUI resources panel lists window handles and lists ImageList
 * images only once ShowAll is set. The handle spy panel lists the Button type of the form's
 * buttons after a refresh and a pass of the message loop. The localizer spy panel records
 * requested localized strings and empties on ResetData.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Diagnostics;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Internal;
using Xunit;

namespace Program.Tests.Library
{
    public class DiagnosticsTests
    {
        /// <summary>
        /// Single throws unless the panel holds exactly one grid; a null cell value yields a null
        /// entry.
        /// </summary>
        static string[] FirstColumn(Control panel) =>
            panel.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value?.ToString()).ToArray();

        [Fact]
        public void PanelsCountHandlesAndListLocalizerStrings()
        {
            using (var form = new Form())
            {
                var resources = new ucGUIResourcesDiagnostic();
                form.Controls.Add(resources);
                form.Show();
                resources.UpdateData();
                Assert.Contains("Window Handles", FirstColumn(resources));
                Assert.DoesNotContain("ImageList Image", FirstColumn(resources));
                resources.ShowAll = true;
                Assert.Contains("ImageList Image", FirstColumn(resources));
            }

            using (var form = new Form())
            {
                form.Controls.Add(new Button());
                form.Controls.Add(new Button());
                var spy = new ucHandleSpyDiagnostic(new HandleSpy()) { Dock = DockStyle.Right };
                form.Controls.Add(spy);
                form.Show();
                spy.Refresh();
                // Pumps pending messages, so the spy's refreshed rows are in the grid before they
                // are read.
                Application.DoEvents();
                Assert.Contains(typeof(Button).FullName, FirstColumn(spy));
                // The spy's own grid is expected to be left out of the listed types.
                Assert.DoesNotContain(typeof(DataGridView).FullName, FirstColumn(spy));
            }

            // Not shown: the panel's save box is made on load from the entry assembly, which a test host lacks.
            var localizer = new ucXtraLocalizerSpyDiagnostic();
            // The grid's data source is the binding list of recorded entries; ids reads each
            // entry's ID property through TypeDescriptor.
            var entries = (IBindingList)localizer.Controls.OfType<DataGridView>().Single().DataSource;
            string ids() => string.Join(",", entries.Cast<object>().Select(e => TypeDescriptor.GetProperties(e)["ID"].GetValue(e)));
            // Creating a lookup column asks the localizer for the default column name, and that
            // request is what the spy records.
            string caption = new LookUpColumnInfo().FieldName;
            Assert.StartsWith(Localizer.Active.GetLocalizedString(StringId.LookUpColumnDefaultName), caption);
            Assert.Equal("LookUpColumnDefaultName", ids());
            // After ResetData the recorded list is empty, so ids gives an empty string.
            localizer.ResetData();
            Assert.Equal("", ids());
        }
    }
}

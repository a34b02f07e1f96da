/*
 * Checks the phone window's search filters, the display texts of its flag columns and the settings
 * it loads at login. Before each test the constructor writes two customers and one promise into
 * the phonebook database, and Dispose deletes them afterwards. The rows are tagged by a 'PFT'
 * file-number prefix, agent or group name, so the cleanup also catches rows left behind by an
 * earlier run. Search clicks the search button and reads the record ids back out of the grid's
 * data table.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DraleRel;
using Xunit;

namespace Program.Tests
{
    public class PhoneFormTests : IDisposable
    {
        /// <summary>
        /// Record ids of the two inserted customers. Each customer has its own values for every
        /// filtered field, so each filter case can assert that one of them is found and the other
        /// is not.
        /// </summary>
        readonly int a, b;

        public PhoneFormTests()
        {
            // Removes rows left by a run that stopped before Dispose, so the same file numbers and
            // promises are not present twice.
            TestSetup.Scalar("Delete from Customers Where FileNo like 'PFT-%'; Delete from CustomerPromises Where Agent='PFT'");
            // The statement inserts the group and selects LAST_INSERT_ID in the same command, so
            // Scalar returns the new group id.
            int group = Convert.ToInt32(TestSetup.Scalar("Insert into `Groups`(GroupName) Values('PFT'); Select LAST_INSERT_ID()"));
            const string insert = "Insert into Customers(GroupId,FileNo,FileAccount,TcNo,Phone2,Name0,Agent,NextCallDate,FileStatus2,AracAktif,SgkAktif) Values(@G,@No,@Acc,@Tc,@Phone,@Name,@Agent,@Next,@Status,@Arac,@Sgk); Select LAST_INSERT_ID()";
            a = Convert.ToInt32(TestSetup.Scalar(insert, ("@G", group), ("@No", "PFT-1"), ("@Acc", "PFT-ACC1"), ("@Tc", "11111111110"), ("@Phone", "05321110001"),
                ("@Name", "Zeynep Kaya"), ("@Agent", "771"), ("@Next", new DateTime(2031, 3, 10)), ("@Status", "KONTROL"), ("@Arac", true), ("@Sgk", true)));
            b = Convert.ToInt32(TestSetup.Scalar(insert, ("@G", group), ("@No", "PFT-2"), ("@Acc", "PFT-ACC2"), ("@Tc", "22222222220"), ("@Phone", "05321110002"),
                ("@Name", "Ahmet Yıldız"), ("@Agent", "772"), ("@Next", new DateTime(2031, 5, 20)), ("@Status", "OLUMSUZ"), ("@Arac", false), ("@Sgk", false)));
            // Only b gets a promise, and the promise-date filter case depends on that. The
            // promise's agent 'PFT' is what both deletes match on.
            TestSetup.Scalar("Insert into CustomerPromises(CustomerId,Agent,AgentNumber,PromiseDate,PromiseValue) Values(@B,'PFT','772',@D,100)", ("@B", b), ("@D", new DateTime(2031, 6, 1)));
        }

        public void Dispose()
        {
            TestSetup.Scalar("Delete from Customers Where FileNo like 'PFT-%'; Delete from CustomerPromises Where Agent='PFT'; Delete from `Groups` Where GroupName='PFT'");
        }

        [Fact]
        public void OpensAfterLoginWithTheSettingsOfTheDatabase()
        {
            // Sets CanSpy and FormVersion for user 102 before login. The assertions expect these
            // to show up as the admin context menu on the buddy list and as
            // publicitems.FormVersion. The test's last statement puts both back.
            TestSetup.Scalar("Update CrmSettings set CompanyName='Test AŞ'; Update CrmUsers set CanSpy=1, FormVersion='2' Where UserId=102");
            using (PhoneForm form = TestSetup.OpenPhoneForm("102"))
            {
                Assert.StartsWith("SelvirenCrm v1.0.0 (Mehmet Demir)", form.Text);
                Assert.Equal("Test AŞ", publicitems.CrmCompanyName);
                Assert.Equal("2", publicitems.FormVersion);
                Assert.Same(form.ContextMenuAdmin, form.lstBuddies.ContextMenuStrip);
                Assert.Equal("-Tümü-", form.ddlFileStatus2.Text);
            }
            TestSetup.Scalar("Update CrmUsers set CanSpy=0, FormVersion=NULL Where UserId=102; Update CrmSettings set CompanyName='DraleRel'");
        }

        /// <summary>
        /// Applies the filter, clicks search and returns the RecId of each row in the grid's
        /// DataTable, in the table's own order.
        /// </summary>
        static int[] Search(PhoneForm form, Action setFilter)
        {
            setFilter();
            form.btnSearch.PerformClick();
            var rows = (DataTable)form.dgvCustomers.GridControl.DataSource;
            return rows.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["RecId"])).ToArray();
        }

        [Fact]
        public void EachFilterFindsItsCustomers()
        {
            using (PhoneForm form = TestSetup.OpenPhoneForm("102"))
            {
                void Finds(int expected, Action setFilter)
                {
                    // Resets every filter before each case, so values from one case don't narrow
                    // the next. The status list goes back to its first entry, and chkUyap's first
                    // item is unchecked.
                    foreach (var box in new[] { form.txtFilterFileNo, form.txtPhone, form.txtFilterName, form.txtFilterSurname, form.txtAgent })
                        box.Text = "";
                    form.txtPromiseDate.Text = form.txtPromiseDate1.Text = form.txtNextCallDate.Text = form.txtNextCallDate1.Text = "";
                    form.ddlFileStatus2.SelectedIndex = 0;
                    form.chkUyap.Properties.Items[0].CheckState = CheckState.Unchecked;
                    int[] found = Search(form, setFilter);
                    Assert.Contains(expected, found);
                    // Checks the other customer is absent: when expected is a it checks b,
                    // otherwise a.
                    Assert.DoesNotContain(expected == a ? b : a, found);
                }
                Finds(a, () => form.txtFilterFileNo.Text = "PFT-1");
                // The file-number box also matches the TcNo column: 22222222220 is b's TcNo, not
                // its FileNo.
                Finds(b, () => form.txtFilterFileNo.Text = "22222222220");
                Finds(b, () => form.txtPhone.Text = "05321110002");
                Finds(a, () => form.txtFilterName.Text = "Zeynep");
                Finds(b, () => form.txtFilterSurname.Text = "Yıldız");
                Finds(a, () => form.txtAgent.Text = "771");
                // This range brackets only b's next call date; a's next call date falls months
                // earlier.
                Finds(b, () => { form.txtNextCallDate.Text = "15.05.2031"; form.txtNextCallDate1.Text = "25.05.2031"; });
                // The range is exactly the day of b's single promise, and agent 772 is b's agent.
                Finds(b, () => { form.txtPromiseDate.Text = "01.06.2031"; form.txtPromiseDate1.Text = "01.06.2031"; form.txtAgent.Text = "772"; });
                // Checking the first chkUyap item must still keep a, whose AracAktif and SgkAktif
                // are true. Agent 771 keeps b out.
                Finds(a, () => { form.chkUyap.Properties.Items[0].CheckState = CheckState.Checked; form.txtAgent.Text = "771"; });
                // KONTROL is a's FileStatus2.
                Finds(a, () => { form.ddlFileStatus2.Text = "KONTROL"; form.txtAgent.Text = "771"; });
            }
        }

        [Fact]
        public void FlagColumnsShowTheirDisplayTexts()
        {
            using (PhoneForm form = TestSetup.OpenPhoneForm("102"))
            {
                Search(form, () => form.txtAgent.Text = "771");
                // The grid control's first child is the DataGridView that draws the rows.
                // FormattedValue gives the text on screen, not the stored flag.
                var table = (DataGridView)form.dgvCustomers.GridControl.Controls[0];
                // Picks the cell in row 0 whose column is bound to the field. First throws if no
                // column is bound to that name.
                string Shown(string field) => (string)table.Rows[0].Cells.Cast<DataGridViewCell>().First(c => table.Columns[c.ColumnIndex].DataPropertyName == field).FormattedValue;
                Assert.Equal("Var", Shown("AracAktif"));
                Assert.Equal("Aktif", Shown("SgkAktif"));
                // The insert gives no EmekliAktif value, so nothing is displayed for it.
                Assert.Equal("", Shown("EmekliAktif"));
            }
        }
    }
}

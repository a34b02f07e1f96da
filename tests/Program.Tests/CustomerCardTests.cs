/*
 * Seeds one group, one customer with phone 05329870001 and one note, then opens the phone window
 * as user 102 with a chosen FormVersion. Each test opens that customer's card, drives its controls
 * and reads the result back from the database. Dispose runs at the start of the constructor as
 * well as after each test, so rows with a CCT- file number left by an earlier run are gone before
 * seeding. OpenCard and Until wait for work the card finishes through Invoke by pumping messages.
 * Answering closes the modal windows a click opens. Tests that touch outside.* tables or user
 * limits seed and reset those themselves.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DraleRel;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The customer cards as the phone window opens them (FormVersion "0", "1", other): their
    /// fields, saving, notes, promises and the grids' Düzenle/Sil buttons, read back from the
    /// database.
    /// </summary>
    public class CustomerCardTests : IDisposable
    {
        /// <summary>
        /// Number is the seeded customer's Phone0. Unknown is given to no seeded customer and leads
        /// to the new-card path.
        /// </summary>
        const string Number = "05329870001", Unknown = "05329870009";
        readonly int id, note;

        public CustomerCardTests()
        {
            // Clearing first removes leftovers of an aborted run, so the counts and single-row
            // lookups asserted later see only the rows seeded here.
            Dispose();
            // Each insert is followed by Select LAST_INSERT_ID() in the same batch, so Scalar
            // returns the new auto-increment key.
            int group = Convert.ToInt32(TestSetup.Scalar("Insert into `Groups`(GroupName) Values('CCT'); Select LAST_INSERT_ID()"));
            // These values are asserted later. FileNo CCT-1 and Name0 make the tab text,
            // NextCallDate 2035-01-10 is expected as 10.01.2035, and UyapChecked 1 is expected to
            // be cleared by a card-0 save.
            id = Convert.ToInt32(TestSetup.Scalar("Insert into Customers(GroupId,FileNo,FileAccount,Name0,Name3,Phone0,FileStatus2,NextCallDate,UyapChecked) Values(@G,'CCT-1','CCT-ACC','Zeynep Kaya','Ali Kaya',@P,'KONTROL','2035-01-10',1); Select LAST_INSERT_ID()", ("@G", group), ("@P", Number)));
            // The only note of the customer, so the grids show it as row 0; the grid-button test
            // edits and then deletes it.
            note = Convert.ToInt32(TestSetup.Scalar("Insert into CustomerNotes(CustomerId,Agent,AgentNumber,Note,NoteType) Values(@Id,'CCT','102','ilk not',0); Select LAST_INSERT_ID()", ("@Id", id)));
        }

        public void Dispose()
        {
            // Matches every customer whose FileNo starts with CCT-, so it covers CCT-1 and the
            // CCT-NEW row the new-customer test saves.
            const string mine = "(Select RecId from Customers Where FileNo like 'CCT-%')";
            // Notes and promises are deleted before the customers because the subquery finds them
            // through Customers; with the customers gone first they would stay behind. The last
            // statement undoes the user settings written by OpenPhoneForm and the forced-notes
            // test.
            TestSetup.Scalar("Delete from CustomerNotes Where CustomerId in " + mine + "; Delete from CustomerPromises Where CustomerId in " + mine
                + "; Delete from Customers Where FileNo like 'CCT-%'; Delete from `Groups` Where GroupName='CCT'; Update CrmUsers set FormVersion=NULL, IsEditor=0, ForceNotes=NULL Where UserId=102");
        }

        static PhoneForm OpenPhoneForm(string formVersion, bool editor = false)
        {
            // Stores the card version and editor flag for user 102 before the window opens as that
            // user. Dispose sets them back to NULL and 0.
            TestSetup.Scalar("Update CrmUsers set FormVersion=@V, IsEditor=@E Where UserId=102", ("@V", formVersion), ("@E", editor));
            return TestSetup.OpenPhoneForm("102");
        }

        /// <summary>Opens the card of the number as the command line does and returns its tab.</summary>
        static TabPage OpenCard(PhoneForm form, string number)
        {
            // The tab count is taken first so the wait ends once a tab is added. The new card is
            // then expected to be the selected tab.
            int tabs = form.tabMenu.TabPages.Count;
            form.OpenCard(number);
            Until(() => form.tabMenu.TabPages.Count > tabs);
            return form.tabMenu.SelectedTab;
        }

        /// <summary>Pumps the window messages until done (OpenCard works on a thread and Invokes).</summary>
        static void Until(Func<bool> done)
        {
            // Polls every 10 ms for at most 10 seconds. DoEvents lets the window run the calls the
            // background work Invokes, which would otherwise wait while this thread sleeps.
            for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            // Checking once more after the loop turns a timeout into a failed test instead of
            // carrying on with a missing tab or row.
            Assert.True(done());
        }

        /// <summary>
        /// Searches all nested controls. Single fails the test when the name is missing or used
        /// twice on the card.
        /// </summary>
        static T Find<T>(Control tab, string name) where T : Control => (T)tab.Controls.Find(name, true).Single();

        static void Press(Control tab, string button) => Find<CustomButton>(tab, button).PerformClick();

        object Db(string sql) => TestSetup.Scalar(sql, ("@Id", id));

        /// <summary>
        /// Reads the DataGridView that is the grid's first child control. Only visible columns
        /// count, so a hidden button column such as Sil reads as absent.
        /// </summary>
        static string[] Shown(Control tab, string grid) =>
            ((DataGridView)Find<GridControl>(tab, grid).Controls[0]).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();

        /// <summary>Clicks the grid's button cell in the first row, as the user does.</summary>
        static void PressGridButton(Control tab, string grid, string caption)
        {
            var table = (DataGridView)Find<GridControl>(tab, grid).Controls[0];
            // A hidden column with that caption is not matched, so Single throws when the button
            // is not shown to the user.
            int column = table.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == caption && c.Visible).Index;
            // OnCellContentClick is protected, so it is called through reflection. It raises
            // CellContentClick for row 0 as a click on that button cell would.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { new DataGridViewCellEventArgs(column, 0) });
        }

        /// <summary>Runs action while a timer answers the modal window (dialog or message box) it opens.</summary>
        static void Answering(Action<Form> answer, Action action)
        {
            // A Windows Forms timer ticks on the UI thread, which keeps running inside the modal
            // message loop while action waits on the open window.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The first modal form found is the one answered. When none is open yet, the
                    // next tick 50 ms later looks again.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog == null) return;
                    // Stopping before answering keeps a later tick from answering the same window
                    // twice, or a window the answer itself opens.
                    timer.Stop();
                    answer(dialog);
                };
                timer.Start();
                // Returns only after the modal window opened by action has been answered and
                // closed. The using block then disposes the timer.
                action();
            }
        }

        [Theory, InlineData("1"), InlineData("2")]
        public void CardShowsTheCustomer(string formVersion)
        {
            using (PhoneForm form = OpenPhoneForm(formVersion))
            {
                // The number is written with the +90 country code and spaces, yet the customer
                // stored as 05329870001 is expected to open.
                TabPage tab = OpenCard(form, "+90 532 987 00 01");
                // The tab's Name carries the customer's RecId, and its Text is "FileNo - Name0".
                Assert.Equal(id.ToString(), tab.Name);
                Assert.Equal("CCT-1 - Zeynep Kaya", tab.Text);
                Assert.Equal("CCT-ACC", Find<TextEdit>(tab, "txtFileAccount").Text);
                Assert.Equal(Number, Find<TextEdit>(tab, "txtPhone0").Text);
                Assert.Equal("KONTROL", Find<ComboBoxEdit>(tab, "ddlFileStatus2").Text);
                Assert.Equal("10.01.2035", Find<DateEdit>(tab, "txtNextCallDate").Text);
                Assert.Equal("ilk not", ((DataTable)Find<GridControl>(tab, "dgNotes").DataSource).Rows[0]["Note"]);
                Assert.Contains("Düzenle", Shown(tab, "dgNotes"));
                // The window was opened without editor rights, so Sil is hidden while Düzenle
                // stays. The grid-button test opens with editor true.
                Assert.DoesNotContain("Sil", Shown(tab, "dgNotes"));
            }
        }

        [Theory, InlineData("1"), InlineData("2")]
        public void SaveWritesOnlyTheChangedColumnsAndNotesTheChange(string formVersion)
        {
            using (PhoneForm form = OpenPhoneForm(formVersion))
            {
                TabPage tab = OpenCard(form, Number);
                // Name3 is changed in the database after the card has loaded. It must still read
                // Veli Kaya after saving, which shows the save writes only the field edited on the
                // card.
                Db("Update Customers set Name3='Veli Kaya' Where RecId=@Id");
                Find<TextEdit>(tab, "txtName0").Text = "Zeynep Kaya Demir";
                Press(tab, "btnSave");
                Assert.Equal("Zeynep Kaya Demir", Db("Select Name0 from Customers Where RecId=@Id"));
                Assert.Equal("Veli Kaya", Db("Select Name3 from Customers Where RecId=@Id"));
                // The change is also logged as a NoteType 2 note in the form "label : old -> new".
                Assert.Contains("Müşteri Adı : Zeynep Kaya -> Zeynep Kaya Demir", (string)Db("Select Note from CustomerNotes Where CustomerId=@Id and NoteType=2"));
            }
        }

        [Theory, InlineData("1"), InlineData("2")]
        public void UnknownNumberOpensANewCardThatSavesANewCustomer(string formVersion)
        {
            using (PhoneForm form = OpenPhoneForm(formVersion))
            {
                TabPage tab = OpenCard(form, Unknown);
                // Name "0" marks a card with no customer row behind it, and the unknown number is
                // put into the phone field.
                Assert.Equal("0", tab.Name);
                Assert.Equal(Unknown, Find<TextEdit>(tab, "txtPhone0").Text);
                Find<TextEdit>(tab, "txtFileNo").Text = "CCT-NEW";
                Find<TextEdit>(tab, "txtName0").Text = "Yeni Müşteri";
                Press(tab, "btnSave");
                // Finding the row by both FileNo and Phone0 shows the save inserted a new customer
                // carrying the opened number.
                Assert.Equal("Yeni Müşteri", TestSetup.Scalar("Select Name0 from Customers Where FileNo='CCT-NEW' and Phone0=@P", ("@P", Unknown)));
            }
        }

        [Fact]
        public void NoteAndPromiseAreAddedOnCard1()
        {
            using (PhoneForm form = OpenPhoneForm("1"))
            {
                TabPage tab = OpenCard(form, Number);
                Find<DateEdit>(tab, "txtNextCallDate").Text = "20.03.2035";
                Find<MemoEdit>(tab, "txtNotes").Text = "Borçlu arandı";
                Press(tab, "btnAddNote");
                // The note takes the customer's file status, seeded as KONTROL, as its Status and
                // is marked as a phone call.
                Assert.Equal("KONTROL", Db("Select Status from CustomerNotes Where CustomerId=@Id and Note='Borçlu arandı' and IsPhoneCall=1"));
                // Adding the note also writes the entered next call date to the customer and sets
                // LastCallExt to the user's number, 102.
                Assert.Equal(new DateTime(2035, 3, 20), Db("Select NextCallDate from Customers Where RecId=@Id and LastCallExt='102'"));

                // Page 1 of the card's own tabMenu holds the promise fields.
                Find<TabControl>(tab, "tabMenu").SelectedIndex = 1;
                Find<DateEdit>(tab, "txtPromiseDate").Text = "01.04.2035";
                Find<TextEdit>(tab, "txtPromiseValue").Text = "250";
                Press(tab, "btnAddPromise");
                Assert.Equal(250m, Db("Select PromiseValue from CustomerPromises Where CustomerId=@Id and PromiseDate='2035-04-01'"));
                // The promise goes both into CustomerPromises and into the customer's PromiseValue
                // column, and the promise grid then holds one row.
                Assert.Equal(250m, Db("Select PromiseValue from Customers Where RecId=@Id"));
                Assert.Single(((DataTable)Find<GridControl>(tab, "dgPromise").DataSource).Rows);
            }
        }

        [Fact]
        public void Card2NoteTypesFillTheStatusesAndAPromiseSavesWithTheNote()
        {
            using (PhoneForm form = OpenPhoneForm("2"))
            {
                TabPage tab = OpenCard(form, Number);
                var status = Find<ComboBoxEdit>(tab, "ddlNoteStatus");
                var status2 = Find<ComboBoxEdit>(tab, "ddlNoteStatus2");
                var promiseDate = Find<DateEdit>(tab, "txtPromiseDate");
                string[] Items(ComboBoxEdit list) => list.Properties.Items.Cast<object>().Select(i => i.ToString()).ToArray();

                // Switching between note types 1 and 0 swaps the second status entry between
                // Ulaşıldı and Görüşüldü.
                Find<CheckEdit>(tab, "chkNoteType1").Checked = true;
                Assert.Equal(new[] { "-Seçiniz-", "Ulaşıldı", "Ulaşılamadı" }, Items(status));
                Find<CheckEdit>(tab, "chkNoteType0").Checked = true;
                Assert.Equal(new[] { "-Seçiniz-", "Görüşüldü", "Ulaşılamadı" }, Items(status));
                // The status list is expected to become enabled once a number is typed into
                // txtLastNumber.
                Find<TextEdit>(tab, "txtLastNumber").Text = Number;
                Assert.True(status.Enabled);
                status.SelectedIndex = 1;
                Assert.Contains("Kapama Sözü", Items(status2));
                // Picking status 1 fills the second list. The promise date stays disabled until a
                // promise status such as Kısmi Söz is chosen.
                Assert.False(promiseDate.Enabled);
                status2.Text = "Kısmi Söz";
                Assert.True(promiseDate.Enabled);
                Find<TextEdit>(tab, "txtPromiseValue").Text = "300";
                // btnAddNote is expected to be disabled while a promise value is set and the
                // promise date is still empty.
                Assert.False(Find<CustomButton>(tab, "btnAddNote").Enabled);
                Find<TextEdit>(tab, "txtPromiseValue2").Text = "77";
                Assert.False(Find<CustomButton>(tab, "btnAddPromise").Enabled);
                promiseDate.Text = "15.02.2035";
                Press(tab, "btnAddNote");
                // The note text is built from the two statuses as "Görüşüldü : Kısmi Söz #". The
                // promise saved with it takes 300 from txtPromiseValue, not the 77 of
                // txtPromiseValue2.
                Assert.Equal("Görüşüldü : Kısmi Söz #", Db("Select Note from CustomerNotes Where CustomerId=@Id and Status='Görüşüldü' and Status2='Kısmi Söz' and NoteType=0"));
                Assert.Equal(300m, Db("Select PromiseValue from CustomerPromises Where CustomerId=@Id and PromiseDate='2035-02-15'"));
                Assert.Equal(300m, Db("Select PromiseValue from Customers Where RecId=@Id"));
            }
        }

        [Theory, InlineData("1"), InlineData("2")]
        public void NoteIsEditedAndDeletedThroughTheGridButtons(string formVersion)
        {
            // Editor rights make the Sil column visible for the second step.
            using (PhoneForm form = OpenPhoneForm(formVersion, editor: true))
            {
                TabPage tab = OpenCard(form, Number);
                // The dialog opened by Düzenle is cast to EditNote, given new text and confirmed
                // with its OK button.
                Answering(d => { var edit = (EditNote)d; edit.txtNotes.Text = "düzeltilmiş not"; edit.btnOk.PerformClick(); },
                    () => PressGridButton(tab, "dgNotes", "Düzenle"));
                Assert.Equal("düzeltilmiş not", TestSetup.Scalar("Select Note from CustomerNotes Where RecId=@N", ("@N", note)));
                // The card's grid table is expected to show the edited text without reopening the
                // card.
                Assert.Equal("düzeltilmiş not", ((DataTable)Find<GridControl>(tab, "dgNotes").DataSource).Rows[0]["Note"]);

                // The confirmation box is answered with its AcceptButton. The note must then be
                // gone from both the database and the grid's table.
                Answering(box => ((Button)box.AcceptButton).PerformClick(), () => PressGridButton(tab, "dgNotes", "Sil"));
                // MySQL returns count(*) as a 64-bit integer, hence 0L.
                Assert.Equal(0L, TestSetup.Scalar("Select count(*) from CustomerNotes Where RecId=@N", ("@N", note)));
                Assert.Empty(((DataTable)Find<GridControl>(tab, "dgNotes").DataSource).Rows);
            }
        }

        [Fact]
        public void Card0SaveAsksForANewQuery()
        {
            using (PhoneForm form = OpenPhoneForm("0"))
            {
                TabPage tab = OpenCard(form, Number);
                Assert.Equal("CCT-1 - Zeynep Kaya", tab.Text);
                // Checking chkMernis and saving is expected to reset UyapChecked, seeded as 1, to
                // false.
                Find<CheckBox>(tab, "chkMernis").Checked = true;
                Press(tab, "btnSave");
                Assert.False(Convert.ToBoolean(Db("Select UyapChecked from Customers Where RecId=@Id")));
            }
        }

        [Fact]
        public void KapatClosesTheCardButNotWithAnUnsavedNoteWhenNotesAreForced()
        {
            // Set before the window opens. OpenPhoneForm leaves ForceNotes alone, and Dispose
            // resets it.
            TestSetup.Scalar("Update CrmUsers set ForceNotes=1 Where UserId=102");
            using (PhoneForm form = OpenPhoneForm("1"))
            {
                TabPage tab = OpenCard(form, Number);
                Find<MemoEdit>(tab, "txtNotes").Text = "kaydedilmedi";
                // With unsaved note text, btnCancel must raise a dialog whose returned text
                // includes Uyarı, and the tab must stay open.
                string[] warned = TestSetup.DismissingDialogs(() => Press(tab, "btnCancel"), form);
                Assert.Contains("Uyarı", warned);
                Assert.Contains(tab, form.tabMenu.TabPages.Cast<TabPage>());
                Find<MemoEdit>(tab, "txtNotes").Text = "";
                Press(tab, "btnCancel");
                Assert.DoesNotContain(tab, form.tabMenu.TabPages.Cast<TabPage>());
            }
        }

        [Fact]
        public void Card1Query118ImportsTheNewRowsOnceAndShowsAnError()
        {
            // Seeds an account for the 118 lookup and two entries for Cctzeynep Kaya in city 34
            // with different numbers. The user's limit is set three above the current count.
            TestSetup.Scalar("Delete from outside.Accounts Where UserName='cct118'; Insert into outside.Accounts Values('sorgu','cct118','pw');"
                + " Delete from outside.Queries118 Where UserName='cct118'; Delete from outside.Directory118 Where Name='Cctzeynep'; Insert into outside.Directory118(Type,Name,SurName,CityId,City,District,Operator,Number)"
                + " Values('PERSON','Cctzeynep','Kaya',34,'İstanbul','Kadıköy','Turkcell','5321112233'),('PERSON','Cctzeynep','Kaya',34,'İstanbul','Üsküdar','Vodafone','5421112233');"
                + " Update CrmUsers set QueryLimit=QueryCount+3 Where UserId=102");
            using (PhoneForm form = OpenPhoneForm("1"))
            {
                TabPage tab = OpenCard(form, Number);
                Find<TabControl>(tab, "tabMenu").SelectedIndex = 2;
                // These credentials match the seeded account. The wrong password set further down
                // is expected to give exactly one error dialog.
                publicitems.UserName118 = "cct118";
                publicitems.Password118 = "pw";
                Find<TextBox>(tab, "txtName").Text = "Cctzeynep";
                Find<TextBox>(tab, "txtSurname").Text = "Kaya";
                var cities = Find<ComboBox>(tab, "ddlSehir");
                // The city is chosen by the CmbItem2 whose Value() is "34", the CityId of both
                // seeded entries.
                cities.SelectedItem = cities.Items.Cast<CmbItem2>().First(c => c.Value() == "34");
                Press(tab, "btnOk2");
                Assert.Equal(2L, Convert.ToInt64(Db("Select count(*) from Customers118 Where CustomerId=@Id")));
                // Repeating the query raises a message box, which is answered with its
                // AcceptButton. The count stays at 2, so rows already imported are not added
                // twice.
                Answering(box => ((Button)box.AcceptButton).PerformClick(), () => Press(tab, "btnOk2"));
                Assert.Equal(2L, Convert.ToInt64(Db("Select count(*) from Customers118 Where CustomerId=@Id")));
                publicitems.Password118 = "wrong";
                Assert.Single(TestSetup.DismissingDialogs(() => Press(tab, "btnOk2"), form));
            }
            // Dispose does not touch Customers118 or the query counters, so they are cleared here.
            TestSetup.Scalar("Delete from Customers118 Where CustomerId=@Id; Update CrmUsers set QueryLimit=0, QueryCount=0 Where UserId=102", ("@Id", id));
        }

        [Fact]
        public void Card1GsmLookupImportsTheNumbersOfTheCheckedOperators()
        {
            const long tckn = 19870000001;
            // Seeds three numbers for the TCKN, one per operator, and a limit one above the
            // current count.
            TestSetup.Scalar("Delete from outside.Accounts Where UserName='cctgsm'; Insert into outside.Accounts Values('vipmesaj','cctgsm','pw');"
                + " Delete from outside.VipMesajNumbers Where Tckn=@T; Insert into outside.VipMesajNumbers Values(@T,'Turkcell',5321112233),(@T,'Turktelekom',5051112233),(@T,'Vodafone',5421112233);"
                + " Update CrmUsers set GsmByTcknLimit=GsmByTcknCount+1 Where UserId=102", ("@T", tckn));
            using (PhoneForm form = OpenPhoneForm("1"))
            {
                TabPage tab = OpenCard(form, Number);
                Find<TabControl>(tab, "tabMenu").SelectedIndex = 3;
                publicitems.GsmByTcUserName = "cctgsm";
                publicitems.GsmByTcPassword = "pw";
                Find<TextBox>(tab, "txtGsmByTc").Text = tckn.ToString();
                Find<CheckEdit>(tab, "chkTurkcell").Checked = true;
                Find<CheckEdit>(tab, "chkAvea").Checked = true;
                Find<CheckEdit>(tab, "chkVodafone").Checked = false;
                Press(tab, "btnOk3");
                // Polled with Until because the rows are expected to arrive while messages are
                // pumped, not by the time PerformClick returns.
                Until(() => Convert.ToInt64(Db("Select count(*) from CustomersGsmByTc Where CustomerId=@Id")) == 2);
                // Two rows are expected, Avea and Turkcell. The Vodafone number is left out, and
                // the number seeded under Turktelekom is expected to be stored as Avea.
                Assert.Equal("Avea,Turkcell", Db("Select group_concat(Operator order by Operator) from CustomersGsmByTc Where CustomerId=@Id"));
            }
            // Dispose does not reach CustomersGsmByTc or the GSM counters, so they are cleared
            // here.
            TestSetup.Scalar("Delete from CustomersGsmByTc Where CustomerId=@Id; Update CrmUsers set GsmByTcknLimit=0, GsmByTcknCount=0 Where UserId=102", ("@Id", id));
        }
    }
}

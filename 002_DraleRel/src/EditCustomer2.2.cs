/*
 * Fills and drives the customer edit form: the constructor names the controls, and LoadCustomer
 * then loads the option lists, the customer data, the notes, the promises and the 118 records, in
 * that order. Group names come from a MySQL query. File statuses come from a comma list in
 * publicitems, or from a fixed set when that list is empty. The editor and phone flags in
 * publicitems decide which delete columns and call buttons the user gets. The city combo is built
 * from a fixed table and preselects the entry matching txtCity. The type combo's handler switches
 * the name fields between person and corporation layouts.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using DevExpress.XtraGrid.Views.Grid;
using Serilog;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DraleRel
{
    public partial class EditCustomer2 : Form
    {
        
        /// <summary>
        /// Builds the designer controls, then gives each one a Name equal to its field name without
        /// the leading underscore.
        /// </summary>
        public EditCustomer2()
        {
            // Must run first, because every assignment below reads a control field that
            // InitializeComponent creates; before that call these fields are still null.
            InitializeComponent();
            _chkShowNotes3.Name = "chkShowNotes3";
            _btnEditNote.Name = "btnEditNote";
            _btnDeleteNote.Name = "btnDeleteNote";
            _chkShowNotes2.Name = "chkShowNotes2";
            _chkShowNotes1.Name = "chkShowNotes1";
            _chkShowNotes0.Name = "chkShowNotes0";
            _ddlNoteStatus2.Name = "ddlNoteStatus2";
            _ddlNoteStatus.Name = "ddlNoteStatus";
            _txtPromiseValue.Name = "txtPromiseValue";
            _txtPromiseDate.Name = "txtPromiseDate";
            _btnAddNote.Name = "btnAddNote";
            _txtNotes.Name = "txtNotes";
            _txtLastNumber.Name = "txtLastNumber";
            _chkNoteType1.Name = "chkNoteType1";
            _chkNoteType0.Name = "chkNoteType0";
            _txtNextCallDate.Name = "txtNextCallDate";
            _ddlFileStatus2.Name = "ddlFileStatus2";
            _btnEditPayment.Name = "btnEditPayment";
            _btnDeletePayment.Name = "btnDeletePayment";
            _txtPromiseValue2.Name = "txtPromiseValue2";
            _txtPromiseDate2.Name = "txtPromiseDate2";
            _btnAddPromise.Name = "btnAddPromise";
            _btnEdit118.Name = "btnEdit118";
            _btnDelete118.Name = "btnDelete118";
            _ddlType.Name = "ddlType";
            _btnOk2.Name = "btnOk2";
            _chkMernis.Name = "chkMernis";
            _chkSgk.Name = "chkSgk";
            _chkEgm.Name = "chkEgm";
            _chkEgmMah.Name = "chkEgmMah";
            _chkSafahat.Name = "chkSafahat";
            _txtEkAlan3.Name = "txtEkAlan3";
            _txtEkAlan2.Name = "txtEkAlan2";
            _txtEkAlan1.Name = "txtEkAlan1";
            _txtTebligatTarihi.Name = "txtTebligatTarihi";
            _txtTebligatDurumu.Name = "txtTebligatDurumu";
            _txtBarkod.Name = "txtBarkod";
            _ddlGroup.Name = "ddlGroup";
            _txtName4.Name = "txtName4";
            _txtFileNo.Name = "txtFileNo";
            _txtTotal.Name = "txtTotal";
            _btnCall3.Name = "btnCall3";
            _txtBirthDate.Name = "txtBirthDate";
            _txtEsasNo.Name = "txtEsasNo";
            _btnSms0.Name = "btnSms0";
            _txtMotherName.Name = "txtMotherName";
            _btnCall4.Name = "btnCall4";
            _btnCall2.Name = "btnCall2";
            _txtFatherName.Name = "txtFatherName";
            _txtPhone1.Name = "txtPhone1";
            _txtAgent.Name = "txtAgent";
            _txtIcraDairesi.Name = "txtIcraDairesi";
            _txtPhone2.Name = "txtPhone2";
            _txtTcNo.Name = "txtTcNo";
            _txtName0.Name = "txtName0";
            _btnCall1.Name = "btnCall1";
            _txtCity.Name = "txtCity";
            _btnCall0.Name = "btnCall0";
            _txtPhone0.Name = "txtPhone0";
            _txtPhone3.Name = "txtPhone3";
            _txtName5.Name = "txtName5";
            _txtFileType.Name = "txtFileType";
            _btnSms5.Name = "btnSms5";
            _txtFileAccount.Name = "txtFileAccount";
            _txtPhone4.Name = "txtPhone4";
            _btnSms4.Name = "btnSms4";
            _txtName3.Name = "txtName3";
            _btnSms3.Name = "btnSms3";
            _txtPhone5.Name = "txtPhone5";
            _btnSms2.Name = "btnSms2";
            _btnCall5.Name = "btnCall5";
            _btnSms1.Name = "btnSms1";
            _txtNote.Name = "txtNote";
            _btnSave.Name = "btnSave";
            _btnCancel.Name = "btnCancel";
            _LastNumber.Name = "LastNumber";
            _LastStatus.Name = "LastStatus";
        }

        /// <summary>
        /// Starts at 0 and is never changed by the code shown here.
        /// </summary>
        public int CampaingId = 0;

        /// <summary>
        /// Starts at 0 and is never changed by the code shown here.
        /// </summary>
        public int Id = 0;

        /// <summary>
        /// Fills the file-status combo, then stops the date editors from accepting any moment
        /// earlier than when this runs.
        /// </summary>
        private void LoadStatus()
        {
            try
            {
                // A non-empty publicitems.FileStatusDb replaces the built-in list entirely. Each
                // comma-separated piece becomes an item whose display text and value are the same.
                // Empty pieces are skipped, so "A,,B," yields only A and B. Pieces are not
                // trimmed, so "A, B" adds " B" with its leading space.
                if (!string.IsNullOrEmpty(publicitems.FileStatusDb))
                {
                    string[] array = publicitems.FileStatusDb.Split(',');
                    foreach (string text in array)
                    {
                        if (!string.IsNullOrEmpty(text))
                        {
                            ddlFileStatus2.Properties.Items.Add(new CmbItem2(text, text));
                        }
                    }
                }
                else
                {
                    // Fallback used when FileStatusDb is null or empty: eight fixed statuses, each
                    // with text and value equal.
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("ARANACAK", "ARANACAK"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("ARAŞTIRMA", "ARAŞTIRMA"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("KONTROL", "KONTROL"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("NOT BIRAKILDI", "NOT BIRAKILDI"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("OLUMSUZ", "OLUMSUZ"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("ÖDEME SÖZÜ", "ÖDEME SÖZÜ"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("ULAŞILAMADI", "ULAŞILAMADI"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("PROTOKOL", "PROTOKOL"));
                }

        // All three date editors share one DateAndTime.Now snapshot, including its time of day.
        // From then on the user can only pick that instant or later for the next call and for both
        // promise dates.
        txtNextCallDate.Properties.MinValue = DateAndTime.Now;
        txtPromiseDate.Properties.MinValue = DateAndTime.Now;
        txtPromiseDate2.Properties.MinValue = DateAndTime.Now;
    }
    catch (Exception ex)
    {
        // Any failure, in the status parsing or in setting the minimum dates, is only shown to the
        // user as the full exception text. Statuses added before the failure stay in the combo.
        MessageBox.Show(ex.ToString());
    }
}

/// <summary>
/// Entry point that fills the form. The order matters: lists and bindings come first, then the
/// permission-dependent UI, and the city list comes after bind(). Save, add-note and add-promise
/// start disabled whatever was loaded.
/// </summary>
public void LoadCustomer()
{
    ddlType.Items.Add(new CmbItem2("Kişi", "PERSON"));
    ddlType.Items.Add(new CmbItem2("Kurum", "CORPORATION"));
    LoadGroups();
    LoadStatus();
    bind();
    chkNoteType0.Checked = true;
    bindNotes();
    bindPromises();
    btnSave.Enabled = false;
    btnAddNote.Enabled = false;
    btnAddPromise.Enabled = false;
            // The comparison ignores case, width and kana type, so "true" and "TRUE" both turn on
            // the three delete columns. Any other value, including null, hides them.
            if (string.Compare(publicitems.IsEditor, "True", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType) == 0)
            {
                colDeletePayment.Visible = true;
                colDeleteNote.Visible = true;
                colDelete118.Visible = true;
            }
            else
            {
                colDeletePayment.Visible = false;
                colDeleteNote.Visible = false;
                colDelete118.Visible = false;
            }
            // Starts keyboard input in the group combo, before the city list and the 118 records
            // are loaded.
            ddlGroup.Focus();
    // Load118Citys reads txtCity.Text, so whatever that box holds at this point chooses the
    // preselected city.
    Load118Citys();
    Bind118();

    // Same case-insensitive check as the editor flag. Only a value equal to "True" enables the six
    // call buttons; anything else, including null, disables all of them.
    if (string.Compare(publicitems.IsPhoneActive, "True", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType) == 0)
    {
        btnCall0.Enabled = true;
        btnCall1.Enabled = true;
        btnCall2.Enabled = true;
        btnCall3.Enabled = true;
        btnCall4.Enabled = true;
        btnCall5.Enabled = true;
    }
    else
    {
        btnCall0.Enabled = false;
        btnCall1.Enabled = false;
        btnCall2.Enabled = false;
        btnCall3.Enabled = false;
        btnCall4.Enabled = false;
        btnCall5.Enabled = false;
    }
}

/// <summary>
/// Clears and refills the group combo from the Groups table. Each item shows GroupName and carries
/// GroupId as its value.
/// </summary>
private void LoadGroups()
{
    try
    {
        ddlGroup.Properties.Items.Clear();
        // Server address and port come from application settings; the remaining connection
        // parameters are fixed in the string.
        MySqlConnection mySqlConnection = new MySqlConnection(
            "server=" + Properties.Settings.Default.ServerIp + 
            ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort +
            ";Connection Timeout=60;password=asistan_db;Character Set=latin5");

        string cmdText = "Select GroupId, GroupName FROM Groups";
        MySqlCommand mySqlCommand = new MySqlCommand(cmdText, mySqlConnection);
        mySqlConnection.Open();
        MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();

        while (mySqlDataReader.Read())
        {
            ddlGroup.Properties.Items.Add(
                new CmbItem2(
                    Conversions.ToString(mySqlDataReader["GroupName"]),
                    Conversions.ToString(mySqlDataReader["GroupId"])
                )
            );
            // Runs once per row, so once any row arrives the first group is selected. If the table
            // is empty, nothing is selected.
            ddlGroup.SelectedIndex = 0;
        }
        mySqlConnection.Close();
    }
    catch (Exception ex)
    {
        // A connection failure is recognised only by the text "Unable to connect" in the message.
        // It gets a short notice naming the configured server IP. Every other error shows the full
        // exception text.
        if (ex.Message.Contains("Unable to connect"))
        {
            MessageBox.Show(
                "Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " +
                Properties.Settings.Default.ServerIp,
                "Bağlantı Başarısız"
            );
        }
        else
        {
            MessageBox.Show(ex.ToString(), "Hata");
        }
    }
}

/// <summary>
/// Adds the city entries in this fixed order and sets a default, then tries to select the entry
/// that matches the customer's city text.
/// </summary>
public void Load118Citys()
{
    ddlSehir.Items.Add(new CmbItem2("Adana", "01"));
    ddlSehir.Items.Add(new CmbItem2("Adıyaman", "02"));
    ddlSehir.Items.Add(new CmbItem2("Afyonkarahisar", "03"));
    ddlSehir.Items.Add(new CmbItem2("Ağrı", "04"));
    ddlSehir.Items.Add(new CmbItem2("Aksaray", "68"));
    ddlSehir.Items.Add(new CmbItem2("Amasya", "05"));
    ddlSehir.Items.Add(new CmbItem2("Ankara", "06"));
    ddlSehir.Items.Add(new CmbItem2("Antalya", "07"));
    ddlSehir.Items.Add(new CmbItem2("Ardahan", "75"));
    ddlSehir.Items.Add(new CmbItem2("Artvin", "08"));
    ddlSehir.Items.Add(new CmbItem2("Aydın", "09"));
    ddlSehir.Items.Add(new CmbItem2("Balıkesir", "10"));
    ddlSehir.Items.Add(new CmbItem2("Bartın", "74"));
    ddlSehir.Items.Add(new CmbItem2("Batman", "72"));
    ddlSehir.Items.Add(new CmbItem2("Bayburt", "69"));
    ddlSehir.Items.Add(new CmbItem2("Bilecik", "11"));
    ddlSehir.Items.Add(new CmbItem2("Bingöl", "12"));
    ddlSehir.Items.Add(new CmbItem2("Bitlis", "13"));
    ddlSehir.Items.Add(new CmbItem2("Bolu", "14"));
    ddlSehir.Items.Add(new CmbItem2("Burdur", "15"));
    ddlSehir.Items.Add(new CmbItem2("Bursa", "16"));
    ddlSehir.Items.Add(new CmbItem2("Çanakkale", "17"));
    ddlSehir.Items.Add(new CmbItem2("Çankırı", "18"));
    ddlSehir.Items.Add(new CmbItem2("Çorum", "19"));
    ddlSehir.Items.Add(new CmbItem2("Denizli", "20"));
    ddlSehir.Items.Add(new CmbItem2("Diyarbakır", "21"));
    ddlSehir.Items.Add(new CmbItem2("Düzce", "81"));
    ddlSehir.Items.Add(new CmbItem2("Edirne", "22"));
    ddlSehir.Items.Add(new CmbItem2("Elazığ", "23"));
    ddlSehir.Items.Add(new CmbItem2("Erzincan", "24"));
    ddlSehir.Items.Add(new CmbItem2("Erzurum", "25"));
    ddlSehir.Items.Add(new CmbItem2("Eskişehir", "26"));
    ddlSehir.Items.Add(new CmbItem2("Gaziantep", "27"));
    ddlSehir.Items.Add(new CmbItem2("Giresun", "28"));
    ddlSehir.Items.Add(new CmbItem2("Gümüşhane", "29"));
    ddlSehir.Items.Add(new CmbItem2("Hakkari", "30"));
    ddlSehir.Items.Add(new CmbItem2("Hatay", "31"));
    ddlSehir.Items.Add(new CmbItem2("Iğdır", "76"));
    ddlSehir.Items.Add(new CmbItem2("Isparta", "32"));
    ddlSehir.Items.Add(new CmbItem2("İstanbul", "34"));
    ddlSehir.Items.Add(new CmbItem2("İzmir", "35"));
    ddlSehir.Items.Add(new CmbItem2("Kahramanmaraş", "46"));
    ddlSehir.Items.Add(new CmbItem2("Karabük", "78"));
    ddlSehir.Items.Add(new CmbItem2("Karaman", "70"));
    ddlSehir.Items.Add(new CmbItem2("Kars", "36"));
    ddlSehir.Items.Add(new CmbItem2("Kastamonu", "37"));
    ddlSehir.Items.Add(new CmbItem2("Kayseri", "38"));
    ddlSehir.Items.Add(new CmbItem2("Kırıkkale", "71"));
    ddlSehir.Items.Add(new CmbItem2("Kırklareli", "39"));
    ddlSehir.Items.Add(new CmbItem2("Kırşehir", "40"));
    ddlSehir.Items.Add(new CmbItem2("Kilis", "79"));
    ddlSehir.Items.Add(new CmbItem2("Kocaeli", "41"));
    ddlSehir.Items.Add(new CmbItem2("Konya", "42"));
    ddlSehir.Items.Add(new CmbItem2("Kütahya", "43"));
    ddlSehir.Items.Add(new CmbItem2("Malatya", "44"));
    ddlSehir.Items.Add(new CmbItem2("Manisa", "45"));
    ddlSehir.Items.Add(new CmbItem2("Mardin", "47"));
    ddlSehir.Items.Add(new CmbItem2("Mersin", "33"));
    ddlSehir.Items.Add(new CmbItem2("Muğla", "48"));
    ddlSehir.Items.Add(new CmbItem2("Muş", "49"));
    ddlSehir.Items.Add(new CmbItem2("Nevşehir", "50"));
    ddlSehir.Items.Add(new CmbItem2("Niğde", "51"));
    ddlSehir.Items.Add(new CmbItem2("Ordu", "52"));
    ddlSehir.Items.Add(new CmbItem2("Osmaniye", "80"));
    ddlSehir.Items.Add(new CmbItem2("Rize", "53"));
    ddlSehir.Items.Add(new CmbItem2("Sakarya", "54"));
    ddlSehir.Items.Add(new CmbItem2("Samsun", "55"));
    ddlSehir.Items.Add(new CmbItem2("Siirt", "56"));
    ddlSehir.Items.Add(new CmbItem2("Sinop", "57"));
    ddlSehir.Items.Add(new CmbItem2("Sivas", "58"));
    ddlSehir.Items.Add(new CmbItem2("Şanlıurfa", "63"));
    ddlSehir.Items.Add(new CmbItem2("Şırnak", "73"));
    ddlSehir.Items.Add(new CmbItem2("Tekirdağ", "59"));
    ddlSehir.Items.Add(new CmbItem2("Tokat", "60"));
    ddlSehir.Items.Add(new CmbItem2("Trabzon", "61"));
    ddlSehir.Items.Add(new CmbItem2("Tunceli", "62"));
    ddlSehir.Items.Add(new CmbItem2("Uşak", "64"));
    ddlSehir.Items.Add(new CmbItem2("Van", "65"));
    ddlSehir.Items.Add(new CmbItem2("Yalova", "77"));
    ddlSehir.Items.Add(new CmbItem2("Yozgat", "66"));
    ddlSehir.Items.Add(new CmbItem2("Zonguldak", "67"));
    // Index 39 is the fortieth entry added. Counting from Adana as 0, that is İstanbul, which
    // stays selected whenever no match is found below.
    ddlSehir.SelectedIndex = 39;

    try
    {
        // Skipped when txtCity is blank or whitespace, leaving the default from above.
        if (!string.IsNullOrEmpty(txtCity.Text.Trim()))
        {
            try
            {
                foreach (CmbItem2 item in ddlSehir.Items)
                {
                    // Compares each item's ToString() with the city text, both trimmed. Case is
                    // ignored twice, by ToLower and by IgnoreCase. For example, " bursa " selects
                    // an item whose ToString() yields "Bursa". The first match wins, because of
                    // the break.
                    if (string.Compare(item.ToString().Trim().ToLower(), 
                                       txtCity.Text.Trim().ToLower(), 
                                       CultureInfo.CurrentCulture, 
                                       CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType) == 0)
                    {
                        // An exception while matching is swallowed, and the default or any earlier
                        // selection stays in place.
                        ddlSehir.SelectedItem = item;
                        break;
                    }
                }
            }
            catch
            {
            }
        }
    }
    catch
    {
    }
}

/// <summary>
/// Only an item whose Value() equals "PERSON", ignoring case, shows the surname field. Every
/// other type is treated as a corporation and labelled with a corporate name.
/// </summary>
private void ddlType_SelectedIndexChanged(object sender, EventArgs e)
{
    // Assumes SelectedItem is a CmbItem2. An empty selection or another item type throws before
    // any field changes. The comparison ignores case and width, so "person" also selects the
    // person layout.
    if (string.Compare(((CmbItem2)ddlType.SelectedItem).Value(), 
                       "PERSON", 
                       CultureInfo.CurrentCulture, 
                       CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType) == 0)
    {
        lblSurname.Visible = true;
        txtSurname.Visible = true;
        // The person layout shows the surname field and labels the first name.
        lblName.Text = "Adı :";
    }
    else
    {
        lblSurname.Visible = false;
        txtSurname.Visible = false;
        // The corporation layout hides the surname label and field and relabels the name as the
        // corporation's name.
        lblName.Text = "Kurum Adı :";
    }
}
    }
}

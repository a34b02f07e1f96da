/*
 * Loads one customer record from a MySQL database into this edit form and handles the form's call,
 * SMS, cancel and change buttons. bind reads the Customers row for Id and fills the controls. For
 * users who are not editors, it also locks fields and hides edit columns. It then colours the
 * notification date by its deadline, splits the name into name and surname fields, and copies each
 * shown value into the form's fields. bindNotes and bindPromises fill two grids for the same Id,
 * each opening its own connection. Call buttons put the dialed number in txtLastNumber, which
 * btnCancel_Click checks before it lets the form close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;

namespace DraleRel
{
    public partial class EditCustomer2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the customer whose RecId equals Id into the controls and does nothing when Id is
        /// zero or negative. Any exception, including one from the final group cast, is caught by
        /// the outer handler and shown in a message box.
        /// </summary>
        void bind()
        {
            try
            {
                // An Id of zero or below means there is no stored record, so nothing is read or
                // locked.
                if (Id > 0)
                {
                    // IsEditor is a string compared case-insensitively, so "true" and "TRUE" also
                    // count as editor. Any other value, including an empty string, makes the
                    // identifying file fields read-only or disabled before data is loaded.
                    if (Operators.CompareString(publicitems.IsEditor, "True", true) != 0)
                    {
                        txtFileNo.ReadOnly = true;
                        txtFileAccount.ReadOnly = true;
                        txtFileDate.Enabled = false;
                        txtFileType.ReadOnly = true;
                        txtIcraDairesi.ReadOnly = true;
                        txtEsasNo.ReadOnly = true;
                        txtAgent.ReadOnly = true;
                        ddlGroup.Enabled = false;
                        txtFileStatus.Enabled = false;
                        txtTebligatDurumu.ReadOnly = true;
                        txtTebligatTarihi.ReadOnly = true;
                        txtBarkod.ReadOnly = true;
                        txtFileStatus.Enabled = false;
                    }

                    // A new connection is built from the configured server address and port on
                    // every call; bindNotes and bindPromises build the same string separately.
                    var connection = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    string query = "Select * from Customers Where RecId=@RecId";
                    var command = new MySqlCommand(query, connection);
                    // The Id is passed as a parameter rather than concatenated into the query
                    // text.
                    command.Parameters.AddWithValue("@RecId", Id);
                    connection.Open();
                    var rdr = command.ExecuteReader();
                    // Only the first row is read. If no row matches, the controls keep their
                    // current values and the field snapshot at the end is skipped.
                    if (rdr.Read())
                    {
                        // Selects the group entry whose value equals the row's GroupId under VB
                        // loose object comparison. If none matches, ddlGroup keeps its previous
                        // selection.
                        foreach (CmbItem2 item in ddlGroup.Properties.Items)
                        {
                            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(item.Value(), rdr["GroupId"], true)))
                            {
                                ddlGroup.SelectedItem = item;
                                break;
                            }
                        }

                        txtFileNo.Text = publicitems.ChkNullString(rdr["FileNo"], "");
                        txtFileAccount.Text = publicitems.ChkNullString(rdr["FileAccount"], "");
                        txtFileType.Text = publicitems.ChkNullString(rdr["FileType"], "");
                        txtFileStatus.Text = publicitems.ChkNullString(rdr["FileStatus"], "");
                        // Statuses containing "kapalı" or "infaz", matched on the lower-cased
                        // text, lock the note, payment and call-log editing for non-editors while
                        // keeping Cancel usable so the form can still be left.
                        if (txtFileStatus.Text.ToLower().Contains("kapalı") || txtFileStatus.Text.ToLower().Contains("infaz"))
                        {
                            if (Operators.CompareString(publicitems.IsEditor, "True", true) != 0)
                            {
                                colEditNote.Visible = false;
                                colEditPayment.Visible = false;
                                colEdit118.Visible = false;
                                GroupBox1.Enabled = false;
                                btnCancel.Enabled = true;
                            }
                        }

                        // FileStatus2 is written only when non-empty, so an empty value leaves the
                        // dropdown's existing text in place.
                        if (!String.IsNullOrEmpty(publicitems.ChkNullString(rdr["FileStatus2"], "")))
                        {
                            ddlFileStatus2.Text = publicitems.ChkNullString(rdr["FileStatus2"], "");
                        }

                        txtPhone0.Text = publicitems.ChkNullString(rdr["Phone0"], "");
                        txtPhone1.Text = publicitems.ChkNullString(rdr["Phone1"], "");
                        txtPhone2.Text = publicitems.ChkNullString(rdr["Phone2"], "");
                        txtName0.Text = publicitems.ChkNullString(rdr["Name0"], "");
                        // The window title becomes the primary name.
                        Text = txtName0.Text;
                        txtPhone3.Text = publicitems.ChkNullString(rdr["Phone3"], "");
                        txtName3.Text = publicitems.ChkNullString(rdr["Name3"], "");
                        txtPhone4.Text = publicitems.ChkNullString(rdr["Phone4"], "");
                        txtName4.Text = publicitems.ChkNullString(rdr["Name4"], "");
                        txtPhone5.Text = publicitems.ChkNullString(rdr["Phone5"], "");
                        txtName5.Text = publicitems.ChkNullString(rdr["Name5"], "");
                        txtNote.Text = publicitems.ChkNullString(rdr["Note"], "");
                        txtAgent.Text = publicitems.ChkNullString(rdr["Agent"], "");
                        txtTotal.Text = publicitems.ChkNullString(rdr["Total"], "");
                        txtCity.Text = publicitems.ChkNullString(rdr["City"], "");
                        txtEsasNo.Text = publicitems.ChkNullString(rdr["EsasNo"], "");
                        txtIcraDairesi.Text = publicitems.ChkNullString(rdr["IcraDairesi"], "");
                        // All five check-date boxes show the same UyapCheckedDate column. Only the
                        // HTML shown in each browser differs.
                        txtMernisDate.Text = publicitems.ChkNullString(rdr["UyapCheckedDate"], "");
                        txtSgkDate.Text = publicitems.ChkNullString(rdr["UyapCheckedDate"], "");
                        txtEgmDate.Text = publicitems.ChkNullString(rdr["UyapCheckedDate"], "");
                        txtEgmMahDate.Text = publicitems.ChkNullString(rdr["UyapCheckedDate"], "");
                        txtSafahatDate.Text = publicitems.ChkNullString(rdr["UyapCheckedDate"], "");
                        browserMernis.DocumentText = publicitems.ChkNullString(rdr["MernisHtml"], "");
                        browserSgk.DocumentText = publicitems.ChkNullString(rdr["SgkHtml"], "");
                        browserEgm.DocumentText = publicitems.ChkNullString(rdr["EgmHtml"], "");
                        browserEgmMah.DocumentText = publicitems.ChkNullString(rdr["EgmMahHtml"], "");
                        browserSafahat.DocumentText = publicitems.ChkNullString(rdr["SafahatHtml"], "");
                        // Each check box is ticked when UyapChecked is false and cleared when it
                        // is true, and all five get the same value.
                        chkMernis.Checked = !publicitems.ChkNullBoolean(rdr["UyapChecked"], false);
                        chkSgk.Checked = !publicitems.ChkNullBoolean(rdr["UyapChecked"], false);
                        chkEgm.Checked = !publicitems.ChkNullBoolean(rdr["UyapChecked"], false);
                        chkEgmMah.Checked = !publicitems.ChkNullBoolean(rdr["UyapChecked"], false);
                        chkSafahat.Checked = !publicitems.ChkNullBoolean(rdr["UyapChecked"], false);
                        // Each date is parsed in its own try block, so a value that fails to parse
                        // leaves that one editor unchanged without stopping the rest of the load.
                        try
                        {
                            if (rdr["FileDate"] != DBNull.Value)
                                txtFileDate.EditValue = publicitems.ParseDate(Conversions.ToString(rdr["FileDate"]));
                        }
                        catch
                        {
                        }

                        try
                        {
                            if (rdr["NextCallDate"] != DBNull.Value)
                                txtNextCallDate.EditValue = publicitems.ParseDate(Conversions.ToString(rdr["NextCallDate"]));
                        }
                        catch
                        {
                        }

                        try
                        {
                            if (rdr["PromiseDate"] != DBNull.Value)
                                txtPromiseDate.EditValue = publicitems.ParseDate(Conversions.ToString(rdr["PromiseDate"]));
                            // Because this line sits inside the same try block as PromiseDate, a
                            // parse failure there also skips filling PromiseValue.
                            txtPromiseValue.Text = publicitems.ChkNullString(rdr["PromiseValue"], "");
                        }
                        catch
                        {
                        }

                        txtTcNo.Text = publicitems.ChkNullString(rdr["TcNo"], "");
                        txtFatherName.Text = publicitems.ChkNullString(rdr["FatherName"], "");
                        txtMotherName.Text = publicitems.ChkNullString(rdr["MotherName"], "");
                        try
                        {
                            if (rdr["BirthDate"] != DBNull.Value)
                                txtBirthDate.Text = Conversions.ToString(publicitems.ParseDate(Conversions.ToString(rdr["BirthDate"])));
                        }
                        catch
                        {
                        }

                        txtTebligatDurumu.Text = publicitems.ChkNullString(rdr["TebligatDurumu"], "");
                        try
                        {
                            if (rdr["TebligatTarihi"] != DBNull.Value)
                            {
                                txtTebligatTarihi.EditValue = publicitems.ParseDate(Conversions.ToString(rdr["TebligatTarihi"]));
                                // Builds a deadline seven days after the notification date and
                                // moves it off the weekend. Saturday plus one day gives Sunday,
                                // which the next check moves on to Monday; a Sunday goes straight
                                // to Monday. For example, a notification on a Saturday gives a
                                // deadline on the Monday eight days later.
                                var dt = Conversions.ToDate(publicitems.ParseDate(Conversions.ToString(rdr["TebligatTarihi"]))).AddDays(7d);
                                if (dt.DayOfWeek == DayOfWeek.Saturday)
                                {
                                    dt = dt.AddDays(1d);
                                }

                                if (dt.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    dt = dt.AddDays(1d);
                                }

                                // The date turns green once the deadline has passed: either the
                                // deadline is today and it is 18:00 or later, or the deadline is
                                // before today. Otherwise it is red. A deadline of today before
                                // 18:00 is therefore still red.
                                if (dt == DateTime.Today && DateAndTime.Now.Hour >= 18)
                                {
                                    txtTebligatTarihi.ForeColor = Color.Green;
                                }
                                else if (dt < DateTime.Today)
                                {
                                    txtTebligatTarihi.ForeColor = Color.Green;
                                }
                                else
                                {
                                    txtTebligatTarihi.ForeColor = Color.Red;
                                }
                            }
                        }
                        catch
                        {
                        }

                        txtBarkod.Text = publicitems.ChkNullString(rdr["Barkod"], "");
                        txtEkAlan1.Text = publicitems.ChkNullString(rdr["EkAlan1"], "");
                        txtEkAlan2.Text = publicitems.ChkNullString(rdr["EkAlan2"], "");
                        txtEkAlan3.Text = publicitems.ChkNullString(rdr["EkAlan3"], "");
                        // Time parts written exactly as "00:00:00" are stripped, so a midnight
                        // timestamp shows as a bare date.
                        lblLastQueryDate.Text = "Sorgulama Tarihi : " + publicitems.ChkNullString(rdr["LastQueryDate"], "").Replace("00:00:00", "");
                        // The comparison ignores case, and "Kişi" is also the default handed to
                        // ChkNullString. Rows that match take the person branch, with split name
                        // and type index 0. Any other FileCompany keeps the whole name in txtName
                        // and selects type index 1.
                        if (Operators.CompareString(publicitems.ChkNullString(rdr["FileCompany"], "Kişi"), "Kişi", true) == 0)
                        {
                            // Splits on single spaces. With more than two parts, the first two go
                            // to the name and the rest to the surname, so "A B C D" gives name "A
                            // B" and surname "C D". Exactly two parts are split one and one. A
                            // single part is the whole name. Doubled spaces create empty parts
                            // that count toward the length.
                            string[] names = txtName0.Text.Trim().Split(Conversions.ToChar(" "));
                            int i = 0;
                            if (names.Length > 2)
                            {
                                foreach (var item in names)
                                {
                                    // The parts are appended to the existing contents of txtName
                                    // and txtSurname, each with a trailing space that the Trim
                                    // calls below remove.
                                    if (i < 2)
                                        txtName.Text += item + " ";
                                    else
                                        txtSurname.Text += item + " ";
                                    i += 1;
                                }
                            }
                            else if (names.Length == 2)
                            {
                                txtName.Text = names[0].Trim();
                                txtSurname.Text = names[1].Trim();
                            }
                            else
                            {
                                txtName.Text = txtName0.Text.Trim();
                            }

                            txtName.Text = txtName.Text.Trim();
                            txtSurname.Text = txtSurname.Text.Trim();
                            ddlType.SelectedIndex = 0;
                        }
                        else
                        {
                            txtName.Text = txtName0.Text.Trim();
                            ddlType.SelectedIndex = 1;
                        }

                        // Casts the selected group item, so this step depends on ddlGroup having a
                        // CmbItem2 selected, either from the loop above or from an earlier
                        // selection.
                        GroupId = Conversions.ToInteger(((CmbItem2)ddlGroup.SelectedItem).Value());
                        // Copies every displayed value into the form's fields, giving a record of
                        // the values as they stood right after loading. Dates are taken from the
                        // editors' formatted Text, not from the raw column values.
                        FileNo = txtFileNo.Text;
                        FileType = txtFileType.Text;
                        FileAccount = txtFileAccount.Text;
                        FileDate = txtFileDate.Text;
                        FileStatus = txtFileStatus.Text;
                        FileStatus2 = ddlFileStatus2.Text;
                        Phone0 = txtPhone0.Text;
                        Phone1 = txtPhone1.Text;
                        Phone2 = txtPhone2.Text;
                        Name0 = txtName0.Text;
                        Phone3 = txtPhone3.Text;
                        Name3 = txtName3.Text;
                        Phone4 = txtPhone4.Text;
                        Name4 = txtName4.Text;
                        Phone5 = txtPhone5.Text;
                        Name5 = txtName5.Text;
                        NextCallDate = txtNextCallDate.Text;
                        Note = txtNote.Text;
                        Agent = txtAgent.Text;
                        Total = txtTotal.Text;
                        City = txtCity.Text;
                        EsasNo = txtEsasNo.Text;
                        IcraDairesi = txtIcraDairesi.Text;
                        TcNo = txtTcNo.Text;
                        FatherName = txtFatherName.Text;
                        MotherName = txtMotherName.Text;
                        BirthDate = txtBirthDate.Text;
                        TebligatDurumu = txtTebligatDurumu.Text;
                        TebligatTarihi = txtTebligatTarihi.Text;
                        Barkod = txtBarkod.Text;
                        EkAlan1 = txtEkAlan1.Text;
                        EkAlan2 = txtEkAlan2.Text;
                        EkAlan3 = txtEkAlan3.Text;
                    }

                    // The connection is closed here, after the reader has been used, on the normal
                    // path.
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                // A connection failure is recognised by the text of the exception message and
                // shown with the configured server address. Any other error shows the full
                // exception text.
                if (ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + DraleRel.Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex.ToString(), "Hata");
                }
            }
        }

        /// <summary>
        /// Fills dgNotes with this customer's notes, newest first, filtered to the NoteType codes
        /// whose check boxes are ticked.
        /// </summary>
        void bindNotes()
        {
            try
            {
                if (Id > 0)
                {
                    var connection = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    string query = "";
                    var statusStr = "";
                    // Builds a comma-separated list of type codes from the four check boxes. For
                    // example, with boxes 0 and 2 ticked the string is "0,2," and becomes "0,2"
                    // after the trailing comma is removed.
                    if (chkShowNotes0.Checked == true)
                    {
                        statusStr += "0,";
                    }

                    if (chkShowNotes1.Checked == true)
                    {
                        statusStr += "1,";
                    }

                    if (chkShowNotes2.Checked == true)
                    {
                        statusStr += "2,";
                    }

                    if (chkShowNotes3.Checked == true)
                    {
                        statusStr += "3,";
                    }

                    // With no box ticked, no query runs and the grid is cleared. An empty IN ()
                    // list is never sent.
                    if (!String.IsNullOrEmpty(statusStr))
                    {
                        statusStr = statusStr.Remove(statusStr.Length - 1);
                        // The IN list is put directly into the SQL text; it can contain only the
                        // digits 0 to 3 and commas built above. CustomerId stays a parameter.
                        query = "Select RecId,CustomerId,CreatedDate,Agent,Note,PromiseDate,PromiseValue,PromisePayed,IsPhoneCall,Status,AgentNumber,Phone,NoteType,Status2,CdrId,FileAccount,CampaingId from CustomerNotes Where CustomerId=@CustomerId and NoteType in(" + statusStr + ") Order by CreatedDate Desc";
                        var adapter = new MySqlDataAdapter(query, connection);
                        adapter.SelectCommand.Parameters.AddWithValue("@CustomerId", Id);
                        var ds = new DataSet();
                        // The adapter opens and closes the connection itself during Fill.
                        adapter.Fill(ds);
                        dgNotes.DataSource = ds.Tables[0];
                    }
                    else
                    {
                        dgNotes.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + DraleRel.Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex.ToString(), "Hata");
                }
            }
        }

        /// <summary>
        /// Loads every CustomerPromises row for this customer, newest first, into dgPromise. A zero
        /// or negative Id leaves the grid untouched.
        /// </summary>
        void bindPromises()
        {
            try
            {
                if (Id > 0)
                {
                    var connection = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    string query = "Select * from CustomerPromises Where CustomerId=@RecId Order by CreatedDate Desc";
                    var adapter = new MySqlDataAdapter(query, connection);
                    // The parameter is named @RecId but is matched against the CustomerId column.
                    adapter.SelectCommand.Parameters.AddWithValue("@RecId", Id);
                    var ds = new DataSet();
                    adapter.Fill(ds);
                    dgPromise.DataSource = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + DraleRel.Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex.ToString(), "Hata");
                }
            }
        }

        /// <summary>
        /// When ForceNotes parses as true and either a number has been dialed or notes have been
        /// typed, the form is not closed and the button's result becomes Retry. Otherwise the form
        /// is closed with Cancel. Conversions.ToBoolean throws if ForceNotes is not a valid boolean
        /// string.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if ((!String.IsNullOrEmpty(txtLastNumber.Text) || !String.IsNullOrEmpty(txtNotes.Text)) && (Conversions.ToBoolean(publicitems.ForceNotes)))
            {
                btnCancel.DialogResult = DialogResult.Retry;
            }
            else
            {
                btnCancel.DialogResult = DialogResult.Cancel;
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Each call button stores its number on its own Tag, copies it into txtLastNumber marked
        /// with the Tag "Out", and locks that box when ForceNotes is "True" (ignoring case). The
        /// other five call handlers follow the same steps for their own phone field.
        /// </summary>
        private void btnCall0_Click(object sender, EventArgs e)
        {
            btnCall0.Tag = txtPhone0.Text;
            txtLastNumber.Text = txtPhone0.Text;
            txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, "True", true) == 0)
            {
                // Locking the box keeps the dialed number from being cleared, which keeps
                // btnCancel_Click's close check in force.
                txtLastNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps as btnCall0_Click, using txtPhone1.
        /// </summary>
        private void btnCall1_Click(object sender, EventArgs e)
        {
            btnCall1.Tag = txtPhone1.Text;
            txtLastNumber.Text = txtPhone1.Text;
            txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, "True", true) == 0)
            {
                txtLastNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps as btnCall0_Click, using txtPhone2.
        /// </summary>
        private void btnCall2_Click(object sender, EventArgs e)
        {
            btnCall2.Tag = txtPhone2.Text;
            txtLastNumber.Text = txtPhone2.Text;
            txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, "True", true) == 0)
            {
                txtLastNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps as btnCall0_Click, using txtPhone3.
        /// </summary>
        private void btnCall3_Click(object sender, EventArgs e)
        {
            btnCall3.Tag = txtPhone3.Text;
            txtLastNumber.Text = txtPhone3.Text;
            txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, "True", true) == 0)
            {
                txtLastNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps as btnCall0_Click, using txtPhone4.
        /// </summary>
        private void btnCall4_Click(object sender, EventArgs e)
        {
            btnCall4.Tag = txtPhone4.Text;
            txtLastNumber.Text = txtPhone4.Text;
            txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, "True", true) == 0)
            {
                txtLastNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps as btnCall0_Click, using txtPhone5.
        /// </summary>
        private void btnCall5_Click(object sender, EventArgs e)
        {
            btnCall5.Tag = txtPhone5.Text;
            txtLastNumber.Text = txtPhone5.Text;
            txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, "True", true) == 0)
            {
                txtLastNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Each SMS button passes its own phone field's current text to ShowSms.
        /// </summary>
        private void btnSms0_Click(object sender, EventArgs e)
        {
            ShowSms(txtPhone0.Text);
        }

        private void btnSms1_Click(object sender, EventArgs e)
        {
            ShowSms(txtPhone1.Text);
        }

        private void btnSms2_Click(object sender, EventArgs e)
        {
            ShowSms(txtPhone2.Text);
        }

        private void btnSms3_Click(object sender, EventArgs e)
        {
            ShowSms(txtPhone3.Text);
        }

        private void btnSms4_Click(object sender, EventArgs e)
        {
            ShowSms(txtPhone4.Text);
        }

        private void btnSms5_Click(object sender, EventArgs e)
        {
            ShowSms(txtPhone5.Text);
        }

        /// <summary>
        /// Opens a new non-modal SendSms window filled in with this customer's Id, name, file data,
        /// ID number and the given number. Logging of the message is switched on. Any failure while
        /// filling the window is shown as the full exception text.
        /// </summary>
        private void ShowSms(string Number)
        {
            try
            {
                var frm = new SendSms();
                frm.xId = Id;
                // One pass of Replace turns each pair of spaces into one, so three spaces still
                // leave two.
                frm.xName = txtName0.Text.Trim().Replace("  ", " ");
                frm.xFileNo = txtFileNo.Text.Trim();
                frm.xFileAccount = txtFileAccount.Text;
                frm.txtNumber.Text = Number.Trim();
                frm.txtNumber3.Text = Number.Trim();
                frm.LogSms = true;
                frm.txtTcknNumber.Text = txtTcNo.Text.Trim();
                // Uses the same name split as bind, but the type is chosen differently: an empty
                // surname selects index 1 and otherwise the window's default type is kept.
                string[] names = txtName0.Text.Trim().Split(Conversions.ToChar(" "));
                int i = 0;
                if (names.Length > 2)
                {
                    foreach (var item in names)
                    {
                        if (i < 2)
                            frm.txtName.Text += item + " ";
                        else
                            frm.txtSurname.Text += item + " ";
                        i += 1;
                    }
                }
                else if (names.Length == 2)
                {
                    frm.txtName.Text = names[0].Trim();
                    frm.txtSurname.Text = names[1].Trim();
                }
                else
                {
                    frm.txtName.Text = txtName0.Text.Trim();
                }

                frm.txtName.Text = frm.txtName.Text.Trim();
                frm.txtSurname.Text = frm.txtSurname.Text.Trim();
                if (String.IsNullOrEmpty(frm.txtSurname.Text))
                {
                    frm.ddlType.SelectedIndex = 1;
                }

                // Picks the city entry whose text equals txtCity, ignoring case and outer spaces.
                // If no entry matches, or an item is not a CmbItem2, the selection is left as it
                // is and the error is swallowed.
                if (!String.IsNullOrEmpty(txtCity.Text.Trim()))
                {
                    try
                    {
                        foreach (CmbItem2 item in frm.ddlSehir.Items)
                        {
                            if (Operators.CompareString(item.ToString().Trim().ToLower(), txtCity.Text.Trim().ToLower(), true) == 0)
                            {
                                frm.ddlSehir.SelectedItem = item;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Show rather than ShowDialog, so this form stays usable while the SMS window is
                // open.
                frm.Show();
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.ToString());
            }
        }

        /// <summary>
        /// Any control wired to this handler enables Save when its value changes; nothing here
        /// turns Save off again.
        /// </summary>
        private void txtSaveChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }
    }
}

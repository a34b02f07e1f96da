/*
 * Loads one CustomerNotes row by RecId into a note editor, decides whether the current agent may
 * change it, writes the edited text back, and opens an SMS status window for notes that record a
 * sent SMS. The caller sets RecId before the form loads. EditNote_Load then fills txtNotes and the
 * underscore fields from the row. btnSmsInfo_Click later reads those fields, so it only has real
 * values after a successful load. Each handler opens and closes its own MySQL connection.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;

namespace DraleRel
{
    public partial class EditNote
    {
        public EditNote()
        {
            InitializeComponent();
            // Gives the buttons their names without the leading underscore, so each Name matches
            // the wrapping property (btnCancel, btnOk, btnSmsInfo).
            _btnCancel.Name = "btnCancel";
            _btnOk.Name = "btnOk";
            _btnSmsInfo.Name = "btnSmsInfo";
        }

        /// <summary>
        /// Key of the CustomerNotes row to show. The load only reads the database when it is above
        /// 0; the save still runs its update with whatever value it holds.
        /// </summary>
        internal int RecId = 0;
        /// <summary>
        /// Filled from the loaded row and handed on by btnSmsInfo_Click to the SMS status windows;
        /// they keep these defaults if no row was read.
        /// </summary>
        public string _JobId = "";
        public string _Phone = "";
        public DateTime _StartDate = DateTime.MinValue;
        public string _TProviderId = "";
        public string _TmsgId = "";
        public string _VmsgId = "";
        public string _AmsgId = "";

        /// <summary>
        /// Reads the row once and sets the editing rights, the note text, the SMS fields and the
        /// SMS button's visibility from it.
        /// </summary>
        private void EditNote_Load(object sender, EventArgs e)
        {
            if (RecId > 0)
            {
                try
                {
                    // Server address and port come from the application settings.
                    var SqlCnn = new MySqlConnection(@"server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    var SqlCmd = new MySqlCommand();
                    string strSQL = "Select * from CustomerNotes Where RecId=@RecId";
                    var SqlDataReader = default(MySqlDataReader);
                    SqlCmd.Connection = SqlCnn;
                    SqlCmd.CommandText = strSQL;
                    SqlCmd.Parameters.AddWithValue("@RecId", RecId);
                    SqlCnn.Open();
                    SqlDataReader = SqlCmd.ExecuteReader();
                    // Only the first matching row is used. If none is found, the text box, the
                    // Save button and the SMS button keep their designer state.
                    if (SqlDataReader.Read())
                    {
                        // Any NoteType other than 0 makes the note read-only for everyone, editors
                        // included.
                        if (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(SqlDataReader["NoteType"], 0, true)))
                        {
                            btnOk.Enabled = false;
                            txtNotes.Enabled = false;
                        }
                        else if (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.ChkNullString(SqlDataReader["AgentNumber"], "") ?? "", publicitems.AgentNumber ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 || CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.IsEditor, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        {
                            // A type-0 note is editable when its AgentNumber matches the current
                            // agent's, ignoring case and width (a null value counts as empty), or
                            // when IsEditor is "True" in any letter case.
                            btnOk.Enabled = true;
                            txtNotes.Enabled = true;
                        }
                        else
                        {
                            btnOk.Enabled = false;
                            txtNotes.Enabled = false;
                        }

                        // The note text, with empty or missing values replaced by "".
                        txtNotes.Text = publicitems.ChkEmptyString(SqlDataReader["Note"], "");
                        _JobId = publicitems.ChkNullEmptyString(SqlDataReader["JobId"], "");
                        _Phone = publicitems.ChkNullEmptyString(SqlDataReader["Phone"], "");
                        _TProviderId = publicitems.ChkNullEmptyString(SqlDataReader["TProviderId"], "");
                        _TmsgId = publicitems.ChkNullEmptyString(SqlDataReader["TmsgId"], "");
                        _VmsgId = publicitems.ChkNullEmptyString(SqlDataReader["VmsgId"], "");
                        _AmsgId = publicitems.ChkNullEmptyString(SqlDataReader["AmsgId"], "");
                        // CreatedDate is kept as the start date passed on to the TCKN status
                        // window.
                        _StartDate = publicitems.ChkNullDate(SqlDataReader["CreatedDate"]);
                        // The stored note text, not the text box, decides whether the SMS button
                        // is shown.
                        if (publicitems.ChkEmptyString(SqlDataReader["Note"], "").StartsWith("SMS Gönderildi -"))
                        {
                            btnSmsInfo.Visible = true;
                        }
                        else
                        {
                            btnSmsInfo.Visible = false;
                        }
                    }

                    SqlCnn.Close();
                }
                catch (Exception ex)
                {
                    // A connection failure is recognised only by its message text and reported
                    // with the server address; any other error shows the full exception text.
                    if (ex.Message.Contains("Unable to connect"))
                    {
                        MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
                    }
                    else
                    {
                        MessageBox.Show(ex.ToString(), "Hata");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the text box back to the row with RecId, then ends the dialog with OK. On an
        /// error the form stays open and shows the exception.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Processes pending UI messages before the blocking database call.
                Application.DoEvents();
                var SqlCnn = new MySqlConnection(@"server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                var SqlCmd = new MySqlCommand();
                string strSQL = "Update CustomerNotes Set Note=@Note Where RecId=@RecId; ";
                SqlCmd.Connection = SqlCnn;
                SqlCmd.CommandText = strSQL;
                SqlCmd.Parameters.AddWithValue("@Note", txtNotes.Text);
                SqlCmd.Parameters.AddWithValue("@RecId", RecId);
                SqlCnn.Open();
                SqlCmd.ExecuteNonQuery();
                SqlCnn.Close();
                // OK tells a ShowDialog caller that the note was saved; the form is then closed
                // and disposed.
                DialogResult = DialogResult.OK;
                Close();
                Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns Cancel to the caller without writing anything.
            DialogResult = DialogResult.Cancel;
            Close();
            Dispose();
        }

        /// <summary>
        /// Picks the status window from the current note text. The TCKN prefix is checked first
        /// because it also begins with the general prefix: "SMS Gönderildi - TCKN …" matches both
        /// tests, and this order sends it to SmsInfoTckn.
        /// </summary>
        private void btnSmsInfo_Click(object sender, EventArgs e)
        {
            if (txtNotes.Text.StartsWith("SMS Gönderildi - TCKN"))
            {
                var n = new SmsInfoTckn();
                n.TProviderId = _TProviderId;
                // The stored Phone value is passed as Tckn.
                n.Tckn = _Phone;
                n.TmsgId = _TmsgId;
                n.VmsgId = _VmsgId;
                n.AmsgId = _AmsgId;
                n.StartDate = _StartDate;
                // Shown non-modally, so this form stays usable.
                n.Show();
            }
            else if (txtNotes.Text.StartsWith("SMS Gönderildi -"))
            {
                var n = new SmsInfo();
                n.JobId = _JobId;
                n.Phone = _Phone;
                n.Show();
            }
        }
    }
}

/*
 * Lets a user change the Status of one CustomersGsmByTc row, chosen by RecId, which must be set
 * before the form loads. On load the combo is filled with five fixed options holding codes "0" to
 * "4". When RecId is positive, the row's current Status is read from MySQL and the matching option
 * is preselected. Saving writes the chosen code back with an UPDATE keyed on RecId and returns OK,
 * while cancelling returns Cancel.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;

namespace DraleRel
{
    public partial class EditGsmByTcStatus : Form
    {
        /// <summary>
        /// Key used by both the load query and the update; at the default 0 no row is read, so the
        /// combo starts with nothing selected.
        /// </summary>
        internal int RecId = 0;

        public EditGsmByTcStatus()
        {
            InitializeComponent();
            // Replaces the names "_btnCancel" and "_btnOk" that InitializeComponent gave the
            // buttons.
            _btnCancel.Name = "btnCancel";
            _btnOk.Name = "btnOk";
        }

        void EditPayment_Load(object sender, EventArgs e)
        {
            // Each display text is paired with the code stored in the Status column, e.g.
            // "Kendisi" with "1".
            ddlStatus.Properties.Items.Add(new CmbItem2("Görüşülmedi", "0"));
            ddlStatus.Properties.Items.Add(new CmbItem2("Kendisi", "1"));
            ddlStatus.Properties.Items.Add(new CmbItem2("İsim Benzerliği", "2"));
            ddlStatus.Properties.Items.Add(new CmbItem2("Aranmayacak", "3"));
            ddlStatus.Properties.Items.Add(new CmbItem2("Yakını", "4"));
            if (RecId > 0)
            {
                try
                {
                    MySqlConnection conn = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    string strSql = "Select * from CustomersGsmByTc Where RecId=@RecId";
                    MySqlCommand cmd = new MySqlCommand(strSql, conn);
                    cmd.Parameters.AddWithValue("@RecId", RecId);
                    conn.Open();
                    MySqlDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        foreach (CmbItem2 item in ddlStatus.Properties.Items)
                        {
                            // Compares with text comparison, because of the true argument; the
                            // first match is selected and the loop stops, and if none matches
                            // nothing is selected.
                            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(item.Value(), publicitems.ChkNullToNumber(dr["Status"], null), true)))
                            {
                                ddlStatus.SelectedItem = item;
                                break;
                            }
                        }
                    }
                    conn.Close();
                }
                catch (Exception ex)
                {
                    // Connection failures show the configured server IP; every other error shows
                    // the full exception text.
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

        public void ReadData()
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                MySqlConnection conn = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                string strsql = "Update CustomersGsmByTc Set Status=@Status Where RecId=@RecId; ";
                MySqlCommand cmd = new MySqlCommand(strsql, conn);
                // With no item selected the cast gives null, so Value() throws and the catch shows
                // the exception text.
                cmd.Parameters.AddWithValue("@Status", ((CmbItem2)ddlStatus.SelectedItem).Value());
                cmd.Parameters.AddWithValue("@RecId", RecId);
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
                // OK tells the caller the row was updated before the form closes and disposes
                // itself.
                DialogResult = DialogResult.OK;
                Close();
                this.Dispose();
            }
            catch (Exception ex)
            {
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

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
            this.Dispose();
        }
    }
}

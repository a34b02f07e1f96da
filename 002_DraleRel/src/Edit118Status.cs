/*
 * Lets the user change the Status column of one Customers118 row, identified by RecId. On Load it
 * fills the combo with five CmbItem2 choices valued "0" to "4". If RecId is positive, it also
 * reads that row and preselects the matching choice. OK writes the chosen value back with a
 * parameterized UPDATE and closes with DialogResult.OK, while Cancel closes with
 * DialogResult.Cancel. The caller must set RecId before the form loads, because Load reads it only
 * once.
 */
using DevExpress.XtraEditors;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;
using System;
using System.Windows.Forms;

namespace DraleRel
{
    public partial class Edit118Status
    {
        public Edit118Status()
        {
            InitializeComponent();

            // Replaces the designer names "_btnCancel" and "_btnOk" with the names of the wrapping
            // properties.
            _btnCancel.Name = "btnCancel";
            _btnOk.Name = "btnOk";
        }

        /// <summary>
        /// Zero or negative means no row is read on Load, and OK still runs the UPDATE with that
        /// value.
        /// </summary>
        internal int RecId = 0;

        void EditPayment_Load(System.Object sender, System.EventArgs e)
        {
            ddlStatus.Properties.Items.Add(new CmbItem2("Görüşülmedi", "0"));
            ddlStatus.Properties.Items.Add(new CmbItem2("Kendisi", "1"));
            ddlStatus.Properties.Items.Add(new CmbItem2("İsim Benzerliği", "2"));
            ddlStatus.Properties.Items.Add(new CmbItem2("Aranmayacak", "3"));
            ddlStatus.Properties.Items.Add(new CmbItem2("Yakını", "4"));
            // Without a positive id the combo is left with no selected item.
            if (RecId > 0)
            {
                try
                {
                    MySqlConnection conn = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    string sql = "Select * from Customers118 Where RecId=@RecId";
                    MySqlCommand comm = new MySqlCommand(sql, conn);
                    comm.Parameters.AddWithValue("@RecId", RecId);
                    conn.Open();
                    MySqlDataReader dr = comm.ExecuteReader();
                    if (dr.Read())
                    {
                        foreach (CmbItem2 item in ddlStatus.Properties.Items)
                        {
                            // Uses VB late-bound equality with the text-compare flag set to
                            // compare the item's value with the stored Status after
                            // ChkNullToNumber. The first match is selected and the loop stops; if
                            // nothing matches, nothing is selected.
                            if (Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(item.Value(), publicitems.ChkNullToNumber(dr["Status"]), true)))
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
                    // Failures whose message contains "Unable to connect" get a short notice with
                    // the configured server address, and any other exception is shown in full.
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
                string sql = "Update Customers118 Set Status=@Status Where RecId=@RecId; ";
                MySqlCommand comm = new MySqlCommand(sql, conn);
                // If no item is selected, the cast yields null and calling Value() throws, which
                // lands in the catch below as a generic error.
                comm.Parameters.AddWithValue("@Status", ((CmbItem2)ddlStatus.SelectedItem).Value());
                comm.Parameters.AddWithValue("@RecId", RecId);
                conn.Open();
                comm.ExecuteNonQuery();
                conn.Close();
                // DialogResult is set before Close so a ShowDialog caller receives OK.
                DialogResult = DialogResult.OK;
                Close();
                Dispose();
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

        void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            // Returns Cancel to the caller and releases the form at once.
            DialogResult = DialogResult.Cancel;
            Close();
            Dispose();
        }
    }
}

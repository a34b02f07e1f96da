/*
 * Dialog for one CustomerPromises record. The caller sets PaymentId, and optionally AllowEdit,
 * before the form loads. Load reads the record and fills the paid flag, amount and promise date.
 * It enables the editors only for the record's own agent, an editor user or when AllowEdit is set.
 * OK checks the date and that the paid flag agrees with the amount, writes the three fields back
 * under the same RecId, and closes with DialogResult.OK. Any edit to the three inputs goes through
 * one shared handler that re-enables OK.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using MySql.Data.MySqlClient;
using DraleRel.Properties;

namespace DraleRel
{
    public partial class EditPayment : Form
    {

        public EditPayment()
        {
            InitializeComponent();
            // Resets the Name of each control to its property name without the underscore. It must
            // run after InitializeComponent, which creates the controls and gives them underscore
            // names.
            _txtPaymentTotal.Name = "txtPaymentTotal";
            _txtPromiseDate.Name = "txtPromiseDate";
            _chkPayed.Name = "chkPayed";
            _btnCancel.Name = "btnCancel";
            _btnOk.Name = "btnOk";
        }

        private void EditPayment_Load(object sender, EventArgs e)
        {
            // With PaymentId at its default 0, nothing is read and the editors keep their designer
            // state.
            if (PaymentId > 0)
            {
                try
                {
                    using (var conn = new MySqlConnection(new MySqlConnectionStringBuilder
                    {
                        Server            = Settings.Default.ServerIp,
                        UserID            = "asistan",
                        Password          = "asistan_db",
                        Database          = "phonebook",
                        Port              = Convert.ToUInt32(Settings.Default.SqlServerPort),
                        ConnectionTimeout = 60,
                        CharacterSet      = "latin5"
                    }.ConnectionString))
                    {
                        const string sql = "Select * from CustomerPromises Where RecId=@RecId";
                        using (var cmd = new MySqlCommand(sql, conn))
                        {
                            cmd.Parameters.AddWithValue("@RecId", PaymentId);
                            conn.Open();
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    // Setting these values fires the TextChanged and
                                    // CheckedChanged handlers, which enable OK. The final line of
                                    // Load turns it off again.
                                    chkPayed.Checked            = publicitems.ChkNullBoolean(reader["IsPayed"], false);
                                    txtPaymentTotal.Text        = Convert.ToString(publicitems.ChkNullToNumber(reader["PayedValue"], null));
                                    txtPromiseDate.EditValue    = publicitems.ChkNullDate(reader["PromiseDate"]);
                                    // A NULL CustomerId makes Convert.ToInt32 throw, so the error
                                    // box is shown and the later enable rules are skipped.
                                    CustomerId                  = Convert.ToInt32(reader["CustomerId"]);

                                    // Both agent numbers fall back to "" when null, so two missing
                                    // values count as a match. The comparison ignores case, kana
                                    // type and width. On a mismatch every input and OK are
                                    // disabled.
                                    if (string.Compare(
                                            publicitems.ChkNullString(reader["AgentNumber"], "") ?? "",
                                            publicitems.AgentNumber ?? "",
                                            CultureInfo.CurrentCulture,
                                            CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                    {
                                        btnOk.Enabled               = false;
                                        chkPayed.Enabled            = false;
                                        txtPaymentTotal.Enabled     = false;
                                        txtPromiseDate.Enabled      = false;
                                    }
                                    else
                                    {
                                        btnOk.Enabled               = true;
                                        chkPayed.Enabled            = true;
                                        txtPaymentTotal.Enabled     = true;
                                        txtPromiseDate.Enabled      = true;
                                    }

                                    // This block runs after the agent check on purpose. An
                                    // IsEditor value equal to "True" in any case, or AllowEdit,
                                    // re-enables everything even for another agent's record.
                                    if (string.Compare(publicitems.IsEditor, "True",
                                            CultureInfo.CurrentCulture,
                                            CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0
                                        || AllowEdit)
                                    {
                                        btnOk.Enabled               = true;
                                        chkPayed.Enabled            = true;
                                        txtPaymentTotal.Enabled     = true;
                                        txtPromiseDate.Enabled      = true;
                                    }
                                }
                            }
                        }
                        conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("Unable to connect"))
                    {
                        MessageBox.Show(("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp), "Bağlantı Başarısız");
                    }
                    else
                    {
                        MessageBox.Show((ex.ToString()), "Hata");
                    }
                }
            }
            // This runs on every load path, so OK always starts disabled. Only a later change to
            // the amount, date or paid flag enables it again.
            btnOk.Enabled = false;
        }

        public void ReadData() { }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The date text goes through ParseDate with DBNull.Value as the fallback, and is
                // accepted only if Information.IsDate recognises the result.
                if (!Information.IsDate(publicitems.ParseDate(txtPromiseDate.Text, DBNull.Value)))
                {
                    MessageBox.Show("Geçersiz Tarih", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if ((chkPayed.Checked && Convert.ToDouble(txtPaymentTotal.Text) > 0)
                        || (!chkPayed.Checked && Convert.ToDouble(txtPaymentTotal.Text) == 0))
                    {
                        using (var conn = new MySqlConnection(new MySqlConnectionStringBuilder
                        {
                            Server            = Settings.Default.ServerIp,
                            UserID            = "asistan",
                            Password          = "asistan_db",
                            Database          = "phonebook",
                            Port              = Convert.ToUInt32(Settings.Default.SqlServerPort),
                            ConnectionTimeout = 60,
                            CharacterSet      = "latin5"
                        }.ConnectionString))
                        {
                            const string updateSql =
                                "Update CustomerPromises Set IsPayed=@IsPayed,PayedValue=@PayedValue,PromiseDate=@PromiseDate Where RecId=@RecId;  ";
                            using (var cmd = new MySqlCommand(updateSql, conn))
                            {
                                cmd.Parameters.AddWithValue("@IsPayed",     chkPayed.Checked);
                                // The amount is sent as the raw text, not as the number checked
                                // above.
                                cmd.Parameters.AddWithValue("@PayedValue",  txtPaymentTotal.Text);
                                cmd.Parameters.AddWithValue("@PromiseDate", publicitems.ParseDate(txtPromiseDate.Text, DBNull.Value));
                                cmd.Parameters.AddWithValue("@RecId",       PaymentId);

                                conn.Open();
                                cmd.ExecuteNonQuery();
                                conn.Close();
                                // DialogResult is set before Close so the caller of ShowDialog
                                // sees OK.
                                DialogResult = DialogResult.OK;
                                Close();
                                Dispose();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Kaydetme Başarısız");
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show(("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp), "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show((ex.ToString()), "Hata");
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel returns DialogResult.Cancel without writing anything.
            DialogResult = DialogResult.Cancel;
            Close();
            Dispose();
        }

        /// <summary>
        /// Shared by the amount text, the date text and the paid checkbox. Any change to any of
        /// them enables OK.
        /// </summary>
        private void txtPaymentTotal_EditValueChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = true;
        }
    }
}

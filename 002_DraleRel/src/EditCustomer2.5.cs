/*
 * Records that customer Id was queried now, then copies each phone row from a DataTable into
 * Customers118 for that customer, skipping numbers already stored for it. The method opens and
 * closes a single connection around every command. It returns how many rows were inserted. On any
 * error it shows a message box and returns the count reached so far.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using DraleRel.Properties;

namespace DraleRel
{
    public partial class EditCustomer2 : Form
    {
        private int Import118(DataTable tbl)
        {
            int savedCount = 0;

            try
            {
                // Port comes from settings and goes through Convert.ToUInt32, so a non-numeric
                // setting throws here and ends in the catch block below.
                using (var conn = new MySqlConnection(new MySqlConnectionStringBuilder
                {
                    Server           = Settings.Default.ServerIp,
                    UserID           = "asistan",
                    Password         = "asistan_db",
                    Database         = "phonebook",
                    Port             = Convert.ToUInt32(Settings.Default.SqlServerPort),
                    ConnectionTimeout = 60,
                    CharacterSet     = "latin5"
                }.ConnectionString))
                {
                    // This update runs before any insert and even when the table is empty. For an
                    // empty table the method returns 0 after only this update.
                    const string updateSql = "Update Customers Set LastQueryDate=NOW() Where RecId=@RecId";
                    using (var cmd = new MySqlCommand(updateSql, conn))
                    {
                        cmd.Parameters.AddWithValue("@RecId", Id);
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }

                    if (tbl.Rows.Count > 0)
                    {
                        // The row must have Number, FullName, Operator, City and District columns.
                        // A missing column throws, which stops the loop; rows already inserted
                        // stay saved.
                        foreach (DataRow row in tbl.Rows)
                        {
                            string number = Convert.ToString(row["Number"]);
                            // Numbers are given a leading zero when they lack one: "5321234567"
                            // becomes "05321234567", and an empty value becomes "0".
                            if (!number.StartsWith(0.ToString()))
                            {
                                number = "0" + number;
                            }

                            // The INSERT ... SELECT FROM DUAL WHERE NOT EXISTS form inserts
                            // nothing when the same CustomerId and Phone pair exists.
                            // ExecuteNonQuery then returns 0, so duplicates are not counted.
                            // Status is always written as 0.
                            const string insertSql =
                                "INSERT INTO Customers118(CustomerId,Name,Phone,Operator,City,State,Agent,AgentNumber,Status) " +
                                "Select @CustomerId,@Name,@Phone,@Operator,@City,@State,@Agent,@AgentNumber,0 From DUAL " +
                                "Where NOT EXISTS(SELECT CustomerId FROM Customers118 WHERE CustomerId=@CustomerId and Phone=@Phone) Limit 1";

                            using (var cmd = new MySqlCommand(insertSql, conn))
                            {
                                cmd.Parameters.AddWithValue("@CustomerId", Id);
                                cmd.Parameters.AddWithValue("@Name", row["FullName"]);
                                cmd.Parameters.AddWithValue("@Phone", number);
                                cmd.Parameters.AddWithValue("@Operator", row["Operator"]);
                                cmd.Parameters.AddWithValue("@City", row["City"]);
                                cmd.Parameters.AddWithValue("@State", row["District"]);
                                cmd.Parameters.AddWithValue("@Agent", publicitems.AgentName);
                                cmd.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                                conn.Open();
                                int insertResult = cmd.ExecuteNonQuery();
                                if (insertResult > 0)
                                {
                                    savedCount += 1;
                                }
                                conn.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection failures are found by matching the message text and are shown with
                // the configured server address. Every other error shows the full exception text.
                if (ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show(("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp), "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show((ex.ToString()), "Hata");
                }
            }

            return savedCount;
        }
    }
}

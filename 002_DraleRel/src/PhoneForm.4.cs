/*
 * Loads the form's settings from MySQL into the shared publicitems values, fills the file-status
 * dropdown, opens a customer card when the program is started with a call argument, and fills the
 * customer grid from a query built out of the filter boxes. LoadSettingsDb writes FileStatusDb,
 * AutoFilter, PromiseAgent and ShowFiles, which LoadStatus, LoadCrm and FillCustomers then read,
 * so it has to run before them for those values to take effect. FillCustomers is reached from
 * LoadCrm when auto-filter is on and from the search button. SetCallStatus can be called from
 * another thread and moves its work onto the GUI thread before it touches a card tab.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;
using DraleRel.Servis;

namespace DraleRel
{
    public partial class PhoneForm : Form
    {

        /// <summary>
        /// Sets up the form once settings are loaded: title, status list, a pending card from the
        /// command line, and an optional first grid fill.
        /// </summary>
        void LoadCrm()
        {


            // The title shows the version label from VersiyonServis and the agent name from
            // publicitems.
            Text = "SelvirenCrm " + VersiyonServis.SurumEtiketi() + " (" + publicitems.AgentName + ")";

            // Application.DoEvents handles pending window messages before and after the status
            // list is filled, so the window keeps repainting while it loads.
            Application.DoEvents();
            LoadStatus();
            Application.DoEvents();


            // Index 0 of GetCommandLineArgs is the program path, so a length above 1 means at
            // least one real argument was passed; only args1[1] is read.
            string[] args1 = System.Environment.GetCommandLineArgs();
            if (args1.Length > 1)
            {
                try
                {
                    // The first argument is pipe-separated. "Incoming" takes the customer id from
                    // field 2 and "Outgoing" from field 3, and any other first field is ignored.
                    // Too few fields throw IndexOutOfRange, which is swallowed, so no card opens.
                    // The card opens once the window shows: during Load, Mono runs OpenCard's
                    // Invoke on OpenCard's own thread, whose windows then never paint.
                    string[] args = args1[1].Split('|');
                    if (string.Compare(args[0], "Incoming", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0)
                    {
                        string phone = args[2].ToString().Trim();
                        // Shown is raised only the first time the form is displayed, so the card
                        // opens once per start; the closure captures the trimmed id held in this
                        // branch's own local.
                        Shown += (s, e) => OpenCard(phone);
                    }
                    else
                    {
                        if (string.Compare(args[0], "Outgoing", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0)
                        {
                            string phone = args[3].ToString().Trim();
                            Shown += (s, e) => OpenCard(phone);
                        }
                    }
                }
                catch
                {
                }
            }


            // AutoFilter is a text flag read from the user's CrmUsers row. When true, both
            // next-call date bounds are set to today and the agent box to the agent's own number,
            // so the first grid shows that agent's customers due today. Because the agent box is
            // then filled, FillCustomers also runs the query without its 100-row limit.
            if (Conversions.ToBoolean(publicitems.AutoFilter))
            {
                txtNextCallDate.Text = DateAndTime.Now.ToString("dd.MM.yyyy");
                txtNextCallDate1.Text = DateAndTime.Now.ToString("dd.MM.yyyy");
                txtAgent.Text = publicitems.AgentNumber;
                FillCustomers();
            }


        }


        /// <summary>
        /// Fills ddlFileStatus2 with the "-Tümü-" entry first, then one entry per status, and
        /// selects that first entry. FillCustomers treats "-Tümü-" as no status filter.
        /// </summary>
        void LoadStatus()
        {
            try
            {
                ddlFileStatus2.Properties.Items.Add(new DraleRel.CmbItem2("-Tümü-", "-Tümü-"));
                if (!string.IsNullOrEmpty(publicitems.FileStatusDb))
                {
                    // FileStatusDb is built by LoadSettingsDb with a comma after every name, so
                    // the split ends with an empty piece. For "A,B," the pieces are "A", "B" and
                    // "", and only A and B are added.
                    string[] states = publicitems.FileStatusDb.Split(',');
                    foreach (string state in states)
                    {

                        if (!string.IsNullOrEmpty(state))
                        {
                            ddlFileStatus2.Properties.Items.Add(new DraleRel.CmbItem2(state, state));
                        }
                    }

                }
                else
                {
                    // Fallback list used when FileStatusDb is empty, which includes the case where
                    // the StatusMessages query failed, since LoadSettingsDb clears the value
                    // before querying.
                    ddlFileStatus2.Properties.Items.Add(new DraleRel.CmbItem2("ARANACAK", "ARANACAK"));
                    ddlFileStatus2.Properties.Items.Add(new DraleRel.CmbItem2("ARAŞTIRMA", "ARAŞTIRMA"));
                    ddlFileStatus2.Properties.Items.Add(new DraleRel.CmbItem2("KONTROL", "KONTROL"));
                    ddlFileStatus2.Properties.Items.Add(new DraleRel.CmbItem2("NOT BIRAKILDI", "NOT BIRAKILDI"));
                    ddlFileStatus2.Properties.Items.Add(new DraleRel.CmbItem2("OLUMSUZ", "OLUMSUZ"));
                    ddlFileStatus2.Properties.Items.Add(new DraleRel.CmbItem2("ÖDEME SÖZÜ", "ÖDEME SÖZÜ"));
                    ddlFileStatus2.Properties.Items.Add(new DraleRel.CmbItem2("ULAŞILAMADI", "ULAŞILAMADI"));
                    ddlFileStatus2.Properties.Items.Add(new DraleRel.CmbItem2("PROTOKOL", "PROTOKOL"));
                }

                // Selecting index 0 makes the "-Tümü-" entry the default, so the first search has
                // no status filter.
                ddlFileStatus2.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Reads three sources in order, each in its own try block, so a failure in one leaves the
        /// others' values in place. StatusMessages gives the status list, the first CrmSettings row
        /// gives company-wide values, and the agent's CrmUsers row then overwrites the shared event
        /// and form flags and adds the per-user ones. Failures are swallowed silently.
        /// </summary>
        void LoadSettingsDb()
        {
            try
            {
                // Cleared first so that a failed query leaves an empty value and LoadStatus falls
                // back to its built-in list, instead of keeping an older one.
                publicitems.FileStatusDb = "";
                using (MySqlConnection connection = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5"))
                {
                    MySqlCommand cmd2 = new MySqlCommand("SELECT * FROM StatusMessages order by StatusName", connection);
                    connection.Open();

                    MySqlDataReader result = cmd2.ExecuteReader();
                    // Every row is appended with a trailing comma, and rows come in StatusName
                    // order because of the ORDER BY, which fixes the dropdown order.
                    while (result.Read())
                        publicitems.FileStatusDb += result["StatusName"] + ",";

                    connection.Close();
                }

            }
            catch
            {

            }

            try
            {
                using (MySqlConnection connection = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5"))
                {
                    MySqlCommand cmd2 = new MySqlCommand("SELECT * FROM CrmSettings", connection);
                    connection.Open();

                    MySqlDataReader result = cmd2.ExecuteReader();
                    // Only the first CrmSettings row is read; if the table is empty, every value
                    // keeps what it held before.
                    if (result.Read())
                    {
                        // The second argument of each ChkNullString call is the fallback for that
                        // setting. Here the Start events fall back to "True" and the other events
                        // to "False".
                        publicitems.CrmCompanyName = publicitems.ChkNullString(result["CompanyName"], "Anonim");

                        publicitems.CrmApplicationPath = publicitems.ChkNullString(result["CrmApplicationPath"], "");
                        publicitems.CrmIncomingBusyEvent = publicitems.ChkNullString(result["CrmIncomingBusyEvent"], "False");
                        publicitems.CrmIncomingCanceledEvent = publicitems.ChkNullString(result["CrmIncomingCanceledEvent"], "False");
                        publicitems.CrmIncomingEndEvent = publicitems.ChkNullString(result["CrmIncomingEndEvent"], "False");
                        publicitems.CrmIncomingErrorEvent = publicitems.ChkNullString(result["CrmIncomingErrorEvent"], "False");
                        publicitems.CrmIncomingRingingEvent = publicitems.ChkNullString(result["CrmIncomingRingingEvent"], "False");
                        publicitems.CrmIncomingStartEvent = publicitems.ChkNullString(result["CrmIncomingStartEvent"], "True");
                        publicitems.CrmOutgoingBusyEvent = publicitems.ChkNullString(result["CrmOutgoingBusyEvent"], "False");
                        publicitems.CrmOutgoingCanceledEvent = publicitems.ChkNullString(result["CrmOutgoingCanceledEvent"], "False");
                        publicitems.CrmOutgoingEndEvent = publicitems.ChkNullString(result["CrmOutgoingEndEvent"], "False");
                        publicitems.CrmOutgoingErrorEvent = publicitems.ChkNullString(result["CrmOutgoingErrorEvent"], "False");
                        publicitems.CrmOutgoingRingingEvent = publicitems.ChkNullString(result["CrmOutgoingRingingEvent"], "False");
                        publicitems.CrmOutgoingStartEvent = publicitems.ChkNullString(result["CrmOutgoingStartEvent"], "True");
                        publicitems.ForceNotes = publicitems.ChkNullString(result["ForceNotes"], "False");
                        publicitems.FormVersion = publicitems.ChkNullString(result["FormVersion"], "1");
                        publicitems.PromiseAgent = publicitems.ChkNullString(result["PromiseAgent"], "False");

                        publicitems.SmsHeader = publicitems.ChkNullString(result["SmsHeader"], "");
                        publicitems.SmsPassword = publicitems.ChkNullString(result["SmsPassword"], "");
                        publicitems.SmsUserName = publicitems.ChkNullString(result["SmsUserName"], "");

                        // The column names begin with a digit, so they are read by string key; the
                        // property names put the digits at the end.
                        publicitems.Password118 = publicitems.ChkNullString(result["118Password"], "");
                        publicitems.UserName118 = publicitems.ChkNullString(result["118UserName"], "");

                        publicitems.ByPassDays = publicitems.ChkNullString(result["ByPassDays"], "");


                        publicitems.TcknProviderId = publicitems.ChkNullString(result["TcknProviderId"], "");
                        publicitems.TcknSmsUserName = publicitems.ChkNullString(result["TcknSmsUserName"], "");
                        publicitems.TcknSmsPassword = publicitems.ChkNullString(result["TcknSmsPassword"], "");
                        publicitems.TcknTurkcellCid = publicitems.ChkNullString(result["TcknTurkcellCid"], "");
                        publicitems.TcknTurkcellJid = publicitems.ChkNullString(result["TcknTurkcellJid"], "");
                        publicitems.TcknVodafoneCid = publicitems.ChkNullString(result["TcknVodafoneCid"], "");
                        publicitems.TcknVodafoneJid = publicitems.ChkNullString(result["TcknVodafoneJid"], "");
                        publicitems.TcknAveaCid = publicitems.ChkNullString(result["TcknAveaCid"], "");
                        publicitems.TcknAveaJid = publicitems.ChkNullString(result["TcknAveaJid"], "");
                        publicitems.TcknTurkcellHeader = publicitems.ChkNullString(result["TcknTurkcellHeader"], "");
                        publicitems.TcknVodafoneHeader = publicitems.ChkNullString(result["TcknVodafoneHeader"], "");
                        publicitems.TcknAveaHeader = publicitems.ChkNullString(result["TcknAveaHeader"], "");
                        publicitems.GsmByTcPassword = publicitems.ChkNullString(result["GsmByTcPassword"], "");
                        publicitems.GsmByTcUserName = publicitems.ChkNullString(result["GsmByTcUserName"], "");


                    }
                    connection.Close();
                }

            }
            catch
            {

            }


            try
            {
                using (MySqlConnection connection = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5"))
                {
                    // The agent's own row, matched on AgentNumber through a bound parameter.
                    // Because this block runs after the CrmSettings block, any event or form
                    // setting found here replaces the company-wide value.
                    MySqlCommand cmd2 = new MySqlCommand("SELECT * FROM CrmUsers Where UserId=@UserId", connection);
                    cmd2.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                    connection.Open();

                    MySqlDataReader result = cmd2.ExecuteReader();
                    if (result.Read())
                    {
                        publicitems.CrmApplicationPath = publicitems.ChkNullString(result["CrmApplicationPath"], "");
                        publicitems.CrmIncomingBusyEvent = publicitems.ChkNullString(result["CrmIncomingBusyEvent"], "False");
                        publicitems.CrmIncomingCanceledEvent = publicitems.ChkNullString(result["CrmIncomingCanceledEvent"], "False");
                        publicitems.CrmIncomingEndEvent = publicitems.ChkNullString(result["CrmIncomingEndEvent"], "False");
                        publicitems.CrmIncomingErrorEvent = publicitems.ChkNullString(result["CrmIncomingErrorEvent"], "False");
                        publicitems.CrmIncomingRingingEvent = publicitems.ChkNullString(result["CrmIncomingRingingEvent"], "False");
                        publicitems.CrmIncomingStartEvent = publicitems.ChkNullString(result["CrmIncomingStartEvent"], "True");
                        publicitems.CrmOutgoingBusyEvent = publicitems.ChkNullString(result["CrmOutgoingBusyEvent"], "False");
                        publicitems.CrmOutgoingCanceledEvent = publicitems.ChkNullString(result["CrmOutgoingCanceledEvent"], "False");
                        publicitems.CrmOutgoingEndEvent = publicitems.ChkNullString(result["CrmOutgoingEndEvent"], "False");
                        publicitems.CrmOutgoingErrorEvent = publicitems.ChkNullString(result["CrmOutgoingErrorEvent"], "False");
                        publicitems.CrmOutgoingRingingEvent = publicitems.ChkNullString(result["CrmOutgoingRingingEvent"], "False");
                        publicitems.CrmOutgoingStartEvent = publicitems.ChkNullString(result["CrmOutgoingStartEvent"], "True");
                        publicitems.ForceNotes = publicitems.ChkNullString(result["ForceNotes"], "False");
                        publicitems.FormVersion = publicitems.ChkNullString(result["FormVersion"], "1");
                        // IsEditor, CanSpy, IsPhoneActive, AutoFilter and ShowFiles come only from
                        // this row, so they stay unset or at earlier values when the agent has no
                        // CrmUsers row.
                        publicitems.IsEditor = publicitems.ChkNullString(result["IsEditor"], "False");
                        publicitems.IsCanSpy = publicitems.ChkNullString(result["CanSpy"], "False");
                        publicitems.PromiseAgent = publicitems.ChkNullString(result["PromiseAgent"], "False");
                        publicitems.IsPhoneActive = publicitems.ChkNullString(result["IsPhoneActive"], "True");
                        publicitems.AutoFilter = publicitems.ChkNullString(result["AutoFilter"], "False");
                        // ShowFiles is the visibility mode that FillCustomers switches on: 1
                        // restricts to agents sharing the first character of this agent's number,
                        // 2 to this agent only, and any other value adds no restriction. An empty
                        // column gives 0.
                        publicitems.ShowFiles = Conversions.ToInteger(publicitems.ChkNullToNumber(result["ShowFiles"], 0));



                    }
                    connection.Close();
                }

            }
            catch
            {

            }
        }


        /// <summary>
        /// Checks the date boxes, builds a WHERE clause with one AND per filled filter, binds every
        /// parameter, and puts the result table in dgCustomers with a row count in lblGridStatus.
        /// Any exception is swallowed, so the grid keeps its previous contents.
        /// </summary>
        void FillCustomers()
        {
            try
            {
                // Each filled date box must parse through publicitems.ParseDate; the first one
                // that fails shows an error and returns before any query runs. Empty boxes skip
                // both this check and their clause below.
                if (!string.IsNullOrEmpty(txtPromiseDate.Text))
                {
                    if (!Information.IsDate(publicitems.ParseDate(txtPromiseDate.Text, DBNull.Value)))
                    {
                        MessageBox.Show("Geçersiz Ödeme Sözü Tarihi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;

                    }

                }


                if (!string.IsNullOrEmpty(txtPromiseDate1.Text))
                {
                    if (!Information.IsDate(publicitems.ParseDate(txtPromiseDate1.Text, DBNull.Value)))
                    {
                        MessageBox.Show("Geçersiz Ödeme Sözü Tarihi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;

                    }

                }

                if (!string.IsNullOrEmpty(txtNextCallDate.Text))
                {
                    if (!Information.IsDate(publicitems.ParseDate(txtNextCallDate.Text, DBNull.Value)))
                    {
                        MessageBox.Show("Geçersiz Sonraki Arama Tarihi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;

                    }

                }

                if (!string.IsNullOrEmpty(txtNextCallDate1.Text))
                {
                    if (!Information.IsDate(publicitems.ParseDate(txtNextCallDate1.Text, DBNull.Value)))
                    {
                        MessageBox.Show("Geçersiz Sonraki Arama Tarihi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;

                    }

                }

                using (MySqlConnection connection = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5"))
                {
                    string sql = "";
                    // The file number box is matched against FileNo, FileAccount, EsasNo and TcNo
                    // at once, using one bound value.
                    if (!string.IsNullOrEmpty(txtFilterFileNo.Text))
                    {
                        sql += "and (Customers.FileNo=@FileNo or Customers.FileAccount=@FileNo or Customers.EsasNo=@FileNo or TcNo=@FileNo) ";

                    }

                    if (!string.IsNullOrEmpty(txtPhone.Text))
                    {
                        // Each stored phone column is trimmed before comparison, while the typed
                        // number is passed as entered.
                        sql += "and (Trim(Phone0) = @Phone0 or Trim(Phone1) = @Phone0 or Trim(Phone2) = @Phone0 or Trim(Phone3) = @Phone0 or Trim(Phone4) = @Phone0 or Trim(Phone5) = @Phone0) ";

                    }


                    // The three branches are exclusive and both fields filter on Name0. The name
                    // is a prefix match and the surname a contains match, so name "Ab" with
                    // surname "Cd" becomes Name0 like 'Ab%' and Name0 like '%Cd%'.
                    if (!string.IsNullOrEmpty(txtFilterName.Text) && !string.IsNullOrEmpty(txtFilterSurname.Text))
                        sql = sql + "and (Customers.Name0 like @Name0 and Customers.Name0 like @Surname0) ";

                    if (!string.IsNullOrEmpty(txtFilterName.Text) && string.IsNullOrEmpty(txtFilterSurname.Text))
                        sql = sql + "and Customers.Name0 like @Name0 ";

                    if (string.IsNullOrEmpty(txtFilterName.Text) && !string.IsNullOrEmpty(txtFilterSurname.Text))
                        sql = sql + "and Customers.Name0 like @Surname0 ";

                    // These bounds point at CustomerPromises, which is joined only in the second
                    // query form chosen below when either promise box is filled.
                    if (!string.IsNullOrEmpty(txtPromiseDate.Text))
                    {
                        sql += "and CustomerPromises.PromiseDate>=@PromiseDate ";

                    }


                    if (!string.IsNullOrEmpty(txtPromiseDate1.Text))
                    {
                        sql += "and CustomerPromises.PromiseDate<=@PromiseDate1 ";

                    }

                    if (!string.IsNullOrEmpty(txtNextCallDate.Text))
                    {
                        sql += "and Customers.NextCallDate>=@NextCallDate ";

                    }


                    if (!string.IsNullOrEmpty(txtNextCallDate1.Text))
                    {
                        sql += "and Customers.NextCallDate<=@NextCallDate1 ";

                    }

                    if (!string.IsNullOrEmpty(txtAgent.Text))
                    {
                        // When the PromiseAgent setting is "True" (case-insensitive), a customer
                        // also matches if the typed agent is its promise agent, not only its
                        // assigned agent.
                        if (string.Compare(publicitems.PromiseAgent, "True", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0)
                        {
                            sql += "and (Customers.Agent = @Agent or Customers.PromiseAgent = @Agent) ";

                        }
                        else
                        {
                            sql += "and Customers.Agent = @Agent ";

                        }


                    }

                    // The status clause is left out only when the dropdown shows the "-Tümü-"
                    // entry, compared case-insensitively after trimming.
                    if (string.Compare(ddlFileStatus2.Text.Trim(), "-Tümü-", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) != 0)
                    {
                        sql += "and Customers.FileStatus2=@FileStatus2 ";

                    }

                    string agentPrefix = "";
                    // This restriction is ANDed with any agent typed in the box. In mode 1 an
                    // agent number of "205" gives the pattern "2%", so files of every agent whose
                    // number starts with 2 are visible. Substring(0, 1) throws on an empty
                    // AgentNumber, and the outer catch then leaves the grid unchanged.
                    switch (publicitems.ShowFiles)
                    {
                        case 1:
                            agentPrefix = publicitems.AgentNumber.Substring(0, 1) + "%";
                            sql = sql + "and Customers.Agent like @AgentPrefix ";
                            break;

                        case 2:
                            sql = sql + "and Customers.Agent= @AgentNumber ";
                            break;

                        default:
                            break;
                    }


                    string sql2 = "";
                    // Builds an OR group from the first five checked items of chkUyap, in a fixed
                    // index order. Each piece starts with "or ", and the Remove below cuts that
                    // from the first piece; it relies on at least one of those five items being
                    // checked.
                    if (chkUyap.Properties.Items.GetCheckedValues().Count > 0)
                    {
                        sql2 = " and (";

                        string sql3 = "";
                        if (chkUyap.Properties.Items[0].CheckState == CheckState.Checked)
                        {

                            sql3 += "or Customers.AracAktif = 1 ";
                        }

                        if (chkUyap.Properties.Items[1].CheckState == CheckState.Checked)
                        {
                            sql3 += "or Customers.SgkAktif = 1 ";
                        }

                        if (chkUyap.Properties.Items[2].CheckState == CheckState.Checked)
                        {
                            sql3 += "or Customers.BagKurAktif = 1 ";
                        }

                        if (chkUyap.Properties.Items[3].CheckState == CheckState.Checked)
                        {
                            sql3 += "or Customers.KamuSgkAktif = 1 ";
                        }

                        if (chkUyap.Properties.Items[4].CheckState == CheckState.Checked)
                        {
                            sql3 += "or Customers.EmekliAktif = 1 ";
                        }


                        // Example: items 0 and 2 checked give "or Customers.AracAktif = 1 or
                        // Customers.BagKurAktif = 1 ", and after Remove the group reads " and
                        // (Customers.AracAktif = 1 or Customers.BagKurAktif = 1  ) ".
                        sql2 += sql3.Remove(0, 3);
                        sql2 += " ) ";
                    }

                    sql += sql2;
                    // "Where 1=1" lets every clause start with "and" without tracking which one
                    // comes first.
                    string sqlx = "SELECT Customers.RecId,EsasNo,Customers.GroupId,Customers.FileNo,Customers.FileAccount,Customers.FileDate,Customers.FileType,Customers.FileStatus,Customers.FileStatus2,Customers.FileCloseDate,Customers.TcNo,Customers.Phone0,Customers.Phone1,Customers.Phone2,Customers.Name0,Customers.SentSms,Customers.Phone3,Customers.Name3,Customers.Phone4,Customers.Name4,Customers.Phone5,Customers.Name5,Customers.CreatedDate,Customers.NextCallDate,Customers.LastCallDate,Customers.LastCallExt,Customers.Note,Customers.Note2,Customers.MessageCount,Customers.CallCount,Customers.PromiseDate,Customers.PromiseValue,Customers.PromiseAgent,Customers.Agent,Customers.Ssk,Customers.Total,Customers.City,Customers.Phone0Checked,Customers.UyapChecked,Customers.EsasNo,Customers.IcraDairesi,Customers.UyapCheckResult,Customers.UyapCheckedDate,Groups.GroupName,Customers.AracAktif ,Customers.SgkAktif ,Customers.BagKurAktif ,Customers.EmekliAktif ,Customers.KamuSgkAktif,Customers.TebligatDurumu,Customers.RotatedDate, Customers.EkAlan1, Customers.EkAlan2, Customers.EkAlan3 " +
                        " FROM Customers " +
                        "Inner Join Groups on Customers.GroupId=Groups.GroupId " +
                        "Where 1=1 " + sql + " ";
                    // With a promise-date bound, the query inner-joins CustomerPromises and takes
                    // PromiseDate, PromiseValue and PromiseAgent from it. Customers without a
                    // promise drop out, and a customer with several matching promises appears once
                    // per promise.
                    if (!string.IsNullOrEmpty(txtPromiseDate.Text) || !string.IsNullOrEmpty(txtPromiseDate1.Text))
                    {
                        sqlx = "SELECT Customers.RecId,EsasNo,Customers.GroupId,Customers.FileNo,Customers.FileAccount,Customers.FileDate,Customers.FileType,Customers.FileStatus,Customers.FileStatus2,Customers.FileCloseDate,Customers.TcNo,Customers.Phone0,Customers.Phone1,Customers.Phone2,Customers.Name0,Customers.SentSms,Customers.Phone3,Customers.Name3,Customers.Phone4,Customers.Name4,Customers.Phone5,Customers.Name5,Customers.CreatedDate,Customers.NextCallDate,Customers.LastCallDate,Customers.LastCallExt,Customers.Note,Customers.Note2,Customers.MessageCount,Customers.CallCount,CustomerPromises.PromiseDate,CustomerPromises.PromiseValue,CustomerPromises.AgentNumber as 'PromiseAgent',Customers.Agent,Customers.Ssk,Customers.Total,Customers.City,Customers.Phone0Checked,Customers.UyapChecked,Customers.EsasNo,Customers.IcraDairesi,Customers.UyapCheckResult,Customers.UyapCheckedDate,Groups.GroupName,Customers.AracAktif ,Customers.SgkAktif ,Customers.BagKurAktif ,Customers.EmekliAktif ,Customers.KamuSgkAktif,Customers.TebligatDurumu,Customers.RotatedDate, Customers.EkAlan1, Customers.EkAlan2, Customers.EkAlan3 " +
                            " FROM Customers " +
                            "Inner Join Groups on Customers.GroupId=Groups.GroupId " +
                            "Inner Join CustomerPromises on Customers.RecId=CustomerPromises.CustomerId " +
                            " Where 1=1 " + sql + " ";
                    }

                    // The query is capped at 100 rows only when no agent is typed; with an agent
                    // filter, all matching rows are returned.
                    if (!string.IsNullOrEmpty(txtAgent.Text))
                    {
                        sqlx += ";";
                    }
                    else
                    {
                        sqlx += " LIMIT 100;";
                    }
                    MySqlDataAdapter sda = new MySqlDataAdapter(sqlx, connection);
                    // Every parameter is bound whether or not its clause was added, so the clause
                    // list above and this binding list do not have to match. A new filter needs
                    // both a clause and a binding here.
                    sda.SelectCommand.Parameters.AddWithValue("@FileNo", txtFilterFileNo.Text);
                    sda.SelectCommand.Parameters.AddWithValue("@Phone0", txtPhone.Text);
                    sda.SelectCommand.Parameters.AddWithValue("@Name0", txtFilterName.Text + "%");
                    sda.SelectCommand.Parameters.AddWithValue("@Surname0", "%" + txtFilterSurname.Text + "%");
                    // Empty date boxes bind DBNull through ParseDate's second argument; their
                    // clauses were not added, so these values go unused.
                    sda.SelectCommand.Parameters.AddWithValue("@PromiseDate", publicitems.ParseDate(txtPromiseDate.Text, DBNull.Value));
                    sda.SelectCommand.Parameters.AddWithValue("@PromiseDate1", publicitems.ParseDate(txtPromiseDate1.Text, DBNull.Value));
                    sda.SelectCommand.Parameters.AddWithValue("@NextCallDate", publicitems.ParseDate(txtNextCallDate.Text, DBNull.Value));
                    sda.SelectCommand.Parameters.AddWithValue("@NextCallDate1", publicitems.ParseDate(txtNextCallDate1.Text, DBNull.Value));
                    sda.SelectCommand.Parameters.AddWithValue("@Agent", txtAgent.Text);
                    sda.SelectCommand.Parameters.AddWithValue("@FileStatus2", ddlFileStatus2.Text.Trim());
                    sda.SelectCommand.Parameters.AddWithValue("@AgentPrefix", agentPrefix);
                    sda.SelectCommand.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                    DataSet ds = new DataSet();
                    sda.Fill(ds);
                    // The grid is bound to the first result table, and the label shows that
                    // table's row count, which is at most 100 when the limit applies.
                    dgCustomers.DataSource = ds.Tables[0];
                    lblGridStatus.Text = "Toplam Kayıt : " + ds.Tables[0].Rows.Count.ToString();
                }

            }
            catch
            {

            }
        }

    

        private void btnSearch_Click(object sender, EventArgs e)
        {


            try
            {
                // FillCustomers catches its own exceptions, so this handler only shows errors that
                // escape it.
                FillCustomers();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Shows a call status on the open card tab whose key is CustomerId. The body runs through
        /// InvokeGUIThread so that callers on other threads can use it, with "SetCallStatus" passed
        /// as a label.
        /// </summary>
        public void SetCallStatus(string CustomerId, string PhoneNumber, string Status)
        {
            try
            {
                InvokeGUIThread(() =>
                {
                    try
                    {

                        // Card tabs are only looked for when more than one tab page exists, and
                        // the id "0" is skipped, so calls with no matching customer change
                        // nothing.
                        if (tabMenu.TabPages.Count > 1)
                        {
                            if (string.Compare(CustomerId, "0", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) != 0 )
                            {
                                // The tab is found by key, then its first child control, then that
                                // control's child named "LastStatus". If no tab has that key, the
                                // lookup returns null and the inner catch shows the exception in a
                                // message box.
                                tabMenu.TabPages[CustomerId].Controls[0].Controls["LastStatus"].Text = Status;
                            }
                           
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }, "SetCallStatus");

            }
            catch (Exception ex2)
            {
                // Catches errors raised while handing the work to the GUI thread, as opposed to
                // errors inside the handed-off body, which the inner catch shows.
                MessageBox.Show(ex2.ToString());
            }

        }


    }
}

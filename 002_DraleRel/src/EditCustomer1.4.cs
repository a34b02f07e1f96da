/*
 * Handles the customer card's actions that write to the MySQL phonebook database: saving a call
 * note with the next call date and file status, saving a payment promise, and running a name
 * lookup through a SOAP service whose results are stored per customer and shown in a grid. The
 * note and promise handlers require a saved customer (Id above zero), and the lookup requires
 * filled search fields. Each action opens a fresh connection and wraps each command in its own
 * Open/Close, so one connection object can be reused for several statements in turn. The lookup
 * runs the service call on a worker thread while the UI thread polls a status string and pumps
 * messages. It then branches on the returned table's name to decide whether to count the query,
 * import rows via Import118 and refresh the grid via Bind118. Errors are reported in message
 * boxes, with connection failures recognised by their message text.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DraleRel;

public partial class EditCustomer1 : Form
{
    // Durum Raporunu Kaydet
    private void btnAddNote_Click(object sender, EventArgs e)
    {
        try
        {
            Application.DoEvents();
            // Notes can only be attached to a customer that already has a record id; an unsaved
            // card gets a prompt instead.
            if (Id > 0)
            {
                // NextCallDate holds the value last saved to the database, so this comparison
                // tells whether the user changed the date. A changed, non-empty date must parse. A
                // changed date cleared to empty is accepted, while an unchanged empty date is
                // rejected by the else branch. So a note cannot be saved without a next call date
                // unless the user has just cleared it.
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(NextCallDate ?? "", txtNextCallDate.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                {
                    if (!string.IsNullOrEmpty(txtNextCallDate.Text) && Information.IsDate(publicitems.ParseDate(txtNextCallDate.Text, DBNull.Value)) == false)
                    {
                        MessageBox.Show("Geçersiz Sonraki Arama Tarihi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else if (string.IsNullOrEmpty(txtNextCallDate.Text))
                {
                    MessageBox.Show("Geçersiz Sonraki Arama Tarihi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The same connection object serves both statements below; each is wrapped in Open
                // and Close, so the second Open works only because the first Close ran.
                var _MySqlConnection = new MySqlConnection(string.Format("server={0};user=asistan;database=phonebook;port={1};Connection Timeout=60;password=asistan_db;Character Set=latin5", DraleRel.Properties.Settings.Default.ServerIp, DraleRel.Properties.Settings.Default.SqlServerPort));
                string query;
                MySqlCommand cmd;
                // IsPhoneCall and NoteType are fixed at 1 and 0 for notes saved from this button;
                // the status stored with the note is the text of the second file status drop-down.
                query = "INSERT INTO CustomerNotes(CustomerId,FileAccount,Agent,AgentNumber,Phone,Note,Status,IsPhoneCall,NoteType) Values(@CustomerId,@FileAccount,@Agent,@AgentNumber,@Phone,@Note,@Status,1,0)";
                cmd = new MySqlCommand(query, _MySqlConnection);
                cmd.Parameters.AddWithValue("@CustomerId", Id);
                cmd.Parameters.AddWithValue("@FileAccount", txtFileAccount.Text);
                cmd.Parameters.AddWithValue("@Agent", publicitems.AgentName);
                cmd.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                cmd.Parameters.AddWithValue("@Phone", txtLastNumber.Text.Trim());
                cmd.Parameters.AddWithValue("@Note", txtNotes.Text);
                cmd.Parameters.AddWithValue("@Status", ddlFileStatus2.Text);

                _MySqlConnection.Open();
                cmd.ExecuteNonQuery();
                _MySqlConnection.Close();
                // Reloads the notes list so the new row shows before the customer row is updated.
                bindNotes();



                // The call stamp uses the database clock (Now()) rather than the local one, and
                // LastCallExt records which agent number made the call.
                query = "Update Customers set LastCallDate=Now(),LastCallExt=@AgentNumber";

                query = query + ",FileStatus2=@FileStatus2";
                // NextCallDate is only written when it differs from the saved value, using the
                // same comparison as the validation above.
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(NextCallDate ?? "", txtNextCallDate.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                {
                    query = query + ",NextCallDate=@NextCallDate";
                }

                query = query + " Where RecId=@RecId ";
                cmd = new MySqlCommand(query, _MySqlConnection);
                cmd.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                cmd.Parameters.AddWithValue("@FileStatus2", ddlFileStatus2.Text);
                cmd.Parameters.AddWithValue("@NextCallDate", publicitems.ParseDate(txtNextCallDate.Text, DBNull.Value));
                cmd.Parameters.AddWithValue("@RecId", Id);

                _MySqlConnection.Open();
                cmd.ExecuteNonQuery();
                _MySqlConnection.Close();
                // Caching the saved values keeps later comparisons against NextCallDate in step
                // with the database, so pressing the button again without touching the date takes
                // the unchanged path.
                FileStatus2 = ddlFileStatus2.Text;
                NextCallDate = txtNextCallDate.Text;

                // Notları Temizle
                txtLastNumber.Enabled = true;
                // The entry fields are cleared and the button disabled so the same note is not
                // saved twice; setting DialogResult on a form opened with ShowDialog also closes
                // it, handing OK back to the caller.
                txtLastNumber.Text = "";
                txtNotes.Text = "";
                btnAddNote.Enabled = false;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Önce müşteriyi kartını kaydetmelisiniz. ");
            }
        }
        catch (Exception ex)
        {
            // Connection failures are recognised by the exception text and reported with the
            // configured server address; anything else shows the full exception, including its
            // stack trace.
            if (ex.Message.Contains("Unable to connect"))
            {
                MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + DraleRel.Properties.Settings.Default.ServerIp,"Bağlantı Başarısız");

            }
            else
            {
                MessageBox.Show(ex.ToString(), "Hata");

            }

        }
    }

    /// <summary>
    /// Saves a payment promise for the customer and copies the latest promise onto the customer
    /// row. The promise date is mandatory: empty text and text that does not parse as a date are
    /// both rejected before the customer id is checked.
    /// </summary>
    private void btnAddPromise_Click(object sender, EventArgs e)
    {
        try
        {
            Application.DoEvents();

            if (!string.IsNullOrEmpty(txtPromiseDate.Text))
            {
                if (!string.IsNullOrEmpty(txtPromiseDate.Text) && Information.IsDate(publicitems.ParseDate(txtPromiseDate.Text, DBNull.Value)) == false)
                {
                    MessageBox.Show("Geçersiz Ödeme Sözü Tarihi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else if (string.IsNullOrEmpty(txtPromiseDate.Text))
            {
                MessageBox.Show("Geçersiz Ödeme Sözü Tarihi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Like notes, promises need a saved customer record.
            if (Id > 0)
            {
                var _MySqlConnection = new MySqlConnection(string.Format("server={0};user=asistan;database=phonebook;port={1};Connection Timeout=60;password=asistan_db;Character Set=latin5", DraleRel.Properties.Settings.Default.ServerIp, DraleRel.Properties.Settings.Default.SqlServerPort));


                string query = "INSERT INTO CustomerPromises(CustomerId,Agent,AgentNumber,PromiseDate,PromiseValue) Values(@CustomerId,@Agent,@AgentNumber,@PromiseDate,@PromiseValue)";
                var cmd = new MySqlCommand(query, _MySqlConnection);
                cmd.Parameters.AddWithValue("@CustomerId", Id);
                cmd.Parameters.AddWithValue("@Agent", publicitems.AgentName);
                cmd.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                cmd.Parameters.AddWithValue("@PromiseDate", publicitems.ParseDate(txtPromiseDate.Text, DBNull.Value));
                // An empty amount is sent as 0; otherwise the typed text itself is sent as the
                // parameter value.
                cmd.Parameters.AddWithValue("@PromiseValue", (Interaction.IIf(!string.IsNullOrEmpty(txtPromiseValue.Text), txtPromiseValue.Text, 0)));


                _MySqlConnection.Open();
                cmd.ExecuteNonQuery();
                _MySqlConnection.Close();
                // Refreshes the promise list before the customer row is touched, so it reflects
                // the inserted row even if the following update fails.
                bindPromises();

                // PromiseAgent and LastCallExt both take the same agent number parameter, and
                // LastCallDate again uses the server clock.
                query = "Update Customers set LastCallDate=Now(),PromiseAgent=@AgentNumber,LastCallExt=@AgentNumber";
                // The date is already known to be non-empty here, so this condition really depends
                // on whether an amount was typed. When it holds, PromiseDate and PromiseValue are
                // taken from the promise with the latest date for this customer, not necessarily
                // the one just inserted. For example, if an earlier-saved promise has a later date
                // than the new one, that later promise's date and value are copied.
                if (!string.IsNullOrEmpty(txtPromiseDate.Text) && !string.IsNullOrEmpty(txtPromiseValue.Text))
                {
                    query = query + ",PromiseDate=(SELECT PromiseDate FROM  CustomerPromises where CustomerId=@RecId Order by PromiseDate desc Limit 1)";
                    query = query + ",PromiseValue=(SELECT PromiseValue FROM  CustomerPromises where CustomerId=@RecId Order by PromiseDate desc Limit 1)";

                }
                query = query + " Where RecId=@RecId ";
                cmd = new MySqlCommand(query, _MySqlConnection);
                cmd.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                cmd.Parameters.AddWithValue("@RecId", Id);

                _MySqlConnection.Open();
                cmd.ExecuteNonQuery();
                _MySqlConnection.Close();



                // Only the button is disabled here; the promise fields keep their text.
                btnAddPromise.Enabled = false;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Önce müşteriyi kartını kaydetmelisiniz. ");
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
    /// Toggling the checkbox simply reloads the notes list.
    /// </summary>
    private void chkUpdates_CheckedChanged(object sender, EventArgs e)
    {
        bindNotes();
    }
    /// <summary>
    /// Raises the largest accepted response size on the service client's binding to 2147483647
    /// bytes (Int32.MaxValue), so large lookup results are not rejected. Basic HTTP, WS-HTTP and
    /// custom bindings are changed in place. Any other binding is rebuilt as a CustomBinding from
    /// its elements, its transport element is raised, and the rebuilt binding replaces the
    /// endpoint's. In this file it is called right after the client is constructed and before any
    /// service call.
    /// </summary>
    public static void UpdateMaxReceivedMessageSize(SorguService.ServiceSoapClient client)
    {
        if (client.Endpoint.Binding is System.ServiceModel.BasicHttpBinding)
        {
            (client.Endpoint.Binding as System.ServiceModel.BasicHttpBinding).MaxReceivedMessageSize = 2147483647L;
        }
        else if (client.Endpoint.Binding is System.ServiceModel.WSHttpBindingBase)
        {
            (client.Endpoint.Binding as System.ServiceModel.WSHttpBindingBase).MaxReceivedMessageSize = 2147483647L;
        }
        else if (client.Endpoint.Binding is System.ServiceModel.Channels.CustomBinding)
        {
            (client.Endpoint.Binding as System.ServiceModel.Channels.CustomBinding).Elements.Find<System.ServiceModel.Channels.TransportBindingElement>().MaxReceivedMessageSize = 2147483647L;
        }
        else
        {
            System.ServiceModel.Channels.CustomBinding _CustomBinding = new System.ServiceModel.Channels.CustomBinding(client.Endpoint.Binding);


            _CustomBinding.Elements.Find<System.ServiceModel.Channels.TransportBindingElement>().MaxReceivedMessageSize = 2147483647L;


            client.Endpoint.Binding = _CustomBinding;
        }
    }

    /// <summary>
    /// Runs a name lookup through the SOAP service for the current customer, subject to the agent's
    /// query quota, and stores new results against the customer.
    /// </summary>
    private void btnOk2_Click(object sender, EventArgs e)
    {
        try
        {
            Application.DoEvents();
            lblResult2.Text = "Sorgulanıyor...";

            // The lookup needs a name, a city selection and either a surname or a type other than
            // PERSON, since only persons are searched with a surname.
            if (!String.IsNullOrEmpty(txtName.Text.Trim()) && (!(String.IsNullOrEmpty(txtSurname.Text.Trim())) || CultureInfo.CurrentCulture.CompareInfo.Compare(((CmbItem2)ddlType.SelectedItem).Value(), "PERSON", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0) && (!String.IsNullOrEmpty(ddlSehir.SelectedItem.ToString())))
            {
                // The button stays disabled for the whole lookup and is re-enabled on the success
                // path, the quota refusal, a service error and the outer catch.
                btnOk2.Enabled = false;
                // Limit Kontrolü
                var _MySqlConnection = new MySqlConnection(string.Format("server={0};user=asistan;database=phonebook;port={1};Connection Timeout=60;password=asistan_db;Character Set=latin5", DraleRel.Properties.Settings.Default.ServerIp, DraleRel.Properties.Settings.Default.SqlServerPort));
                // The remaining quota is QueryLimit minus QueryCount for this agent, and the
                // lookup proceeds only when it is above zero. For example, a limit of 50 with 50
                // already used gives 0 and is refused.
                var cmd = new MySqlCommand("SELECT QueryLimit-QueryCount FROM CrmUsers where UserId=@UserId", _MySqlConnection);
                cmd.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);


                _MySqlConnection.Open();
                int LimitCount = Conversions.ToInteger(publicitems.ChkNullToNumber(cmd.ExecuteScalar(), null));
                _MySqlConnection.Close();
                if (LimitCount > 0)
                {
                    // The loop normally runs once. It repeats only when the server reports an
                    // earlier identical query and the user agrees to query again; ReQuery is then
                    // set to true and stays true for the repeat.
                    DataTable tbl = null;
                    bool ReQuery = false;
                    while (true)
                    {
                        Application.DoEvents();
                        var tblStatus = "Start";
                        Exception tblError = null;
                        tbl = null;
                        // Inputs are read from the controls on the UI thread at each pass and
                        // captured as locals, because the worker thread below must not touch
                        // Windows Forms controls.
                        string type = ((CmbItem2)ddlType.SelectedItem).Value();
                        string Name = txtName.Text.Trim();
                        string Surname = txtSurname.Text.Trim();
                        CmbItem2 s = (CmbItem2)ddlSehir.SelectedItem;
                        string City = s.Value();

                        // The service call runs on a separate thread so the form keeps repainting.
                        // The lambda writes tbl, tblError and tblStatus, which the UI thread reads
                        // after the wait. Status becomes Finish after either success or a caught
                        // exception, so the wait below ends once the call returns or fails.
                        Thread t = new Thread(() => {
                            try
                            {
                                SorguService.ServiceSoapClient _ServiceSoapClient = new SorguService.ServiceSoapClient("ServiceSoap", "http://api.sorgu.example/Service.asmx");
                                UpdateMaxReceivedMessageSize(_ServiceSoapClient);
                                // Surname is sent only for PERSON searches and is empty otherwise.
                                // The city selection's value must convert to an integer. The agent
                                // is identified as name and number joined by a hyphen.
                                tbl = _ServiceSoapClient.CheckNameDt(publicitems.UserName118, publicitems.Password118, Name, Conversions.ToString(Interaction.IIf(CultureInfo.CurrentCulture.CompareInfo.Compare(type, "PERSON", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0, Surname, "")), Conversions.ToInteger(City), type, "-Tümü-", ReQuery, publicitems.AgentName + "-" + publicitems.AgentNumber);
                            }
                            catch (Exception ex)
                            {
                                tblError = ex;
                            }

                            tblStatus = "Finish";
                        }
                        );
                        t.Start();
                        // Polls every half second, pumping window messages in between, until the
                        // worker flips the status. The form stays responsive, but each check can
                        // lag the result by up to 500 ms.
                        while (CultureInfo.CurrentCulture.CompareInfo.Compare(tblStatus, "Start", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(500);
                        }

                        // A failure from the service call ends the handler here: the label is
                        // cleared, the button restored and the error classified by its message
                        // text.
                        if (tblError != null)
                        {
                            lblResult2.Text = "";
                            btnOk2.Enabled = true;
                            if (tblError.Message.Contains("Unable to connect"))
                            {
                                MessageBox.Show("Sunucu ile bağlantı kurulamadı. Sunucu Ip Adresi : " + DraleRel.Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
                            }
                            else if (tblError.Message.Contains("timed out"))
                            {
                                MessageBox.Show("İstek zaman aşımına uğradı. Tekrar deneyiniz.", "Bağlantı Başarısız");
                            }
                            else
                            {
                                MessageBox.Show(tblError.ToString(), "Hata");
                            }
                            return;
                        }

                        Application.DoEvents();

                        // The service signals its outcome through the table name: Error carries a
                        // message in ExtendedProperties, NewRecords is a fresh query, and
                        // OldRecords repeats an earlier one. Any other name falls through to the
                        // break with nothing imported.
                        var tmpstring1 = tbl.TableName ?? "";
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(tmpstring1, "Error", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        {
                            MessageBox.Show(Conversions.ToString(tbl.ExtendedProperties["Error"]));
                        }
                        else if (CultureInfo.CurrentCulture.CompareInfo.Compare(tmpstring1, "NewRecords", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        {
                            // FullName is a computed column that Import118 reads for the Name
                            // value, so it must exist before importing; the sort only affects the
                            // table's default view.
                            tbl.Columns.Add(new DataColumn("FullName"));
                            tbl.Columns["FullName"].Expression = "Name + ' ' + SurName";
                            tbl.DefaultView.Sort = "Operator,City,District,Number";

                            // Only a fresh query counts against the quota: both the overall
                            // QueryCount and the per-day counter are incremented in one batch. The
                            // daily UPDATE changes nothing if no CrmUsersStatus row exists for the
                            // current date.
                            var cmd2 = new MySqlCommand("Update CrmUsers Set QueryCount=(QueryCount+1) Where UserId=@UserId; Update phonebook.CrmUsersStatus Set Query118=Query118+1 Where UserId=@UserId and LogDate=CURDATE();", _MySqlConnection);
                            cmd2.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                            _MySqlConnection.Open();
                            cmd2.ExecuteNonQuery();
                            _MySqlConnection.Close();

                            cmd2 = new MySqlCommand("Update Customers Set LastQueryDate=NOW() Where RecId=@RecId", _MySqlConnection);
                            cmd2.Parameters.AddWithValue("@RecId", Id);

                            _MySqlConnection.Open();
                            cmd2.ExecuteNonQuery();
                            _MySqlConnection.Close();

                            // TotalImp counts only rows actually inserted, so repeated numbers
                            // make it lower than the result count. For example, 5 results of which
                            // 2 were already stored show 5 found and 3 added.
                            int TotalImp = Import118(tbl);
                            lblResult2.Text = tbl.Rows.Count + " Sonuç Bulundu " + TotalImp + " Kayıt Eklendi";
                        }
                        else if (CultureInfo.CurrentCulture.CompareInfo.Compare(tmpstring1, "OldRecords", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        {
                            // ByPassDays sets a grace period, in days after the last query, during
                            // which repeat results are imported without asking.
                            if (!String.IsNullOrEmpty(publicitems.ByPassDays))
                            {

                                // LastQueryDate is parsed as a day with no time, so the window
                                // ends at midnight. With ByPassDays 2 and a last query on day D,
                                // results import silently until day D+2 begins; after that the
                                // user is asked instead.
                                if (DateTime.ParseExact(Conversions.ToString(tbl.ExtendedProperties["LastQueryDate"]), "dd.MM.yyyy", CultureInfo.InvariantCulture).AddDays(Conversions.ToDouble(publicitems.ByPassDays)) >= DateAndTime.Now)
                                {
                                    tbl.Columns.Add(new DataColumn("FullName"));
                                    tbl.Columns["FullName"].Expression = "Name + ' ' + SurName";
                                    tbl.DefaultView.Sort = "Operator,City,District,Number";
                                    int TotalImp2 = Import118(tbl);
                                    lblResult2.Text = tbl.Rows.Count + " Sonuç Bulundu " + TotalImp2 + " Kayıt Eklendi";
                                }
                                else
                                {
                                    // Answering Yes repeats the service call with ReQuery set.
                                    // Answering No shows the old results' count but, in this
                                    // branch, imports nothing.
                                    if (MessageBox.Show(Conversions.ToString("Daha önce bu sorguyu " + tbl.ExtendedProperties["LastQueryDate"] + " tarihinde yaptınız. Yeniden sorgulamak istermisiniz?"), "Tekrar Sorgulama Onayı", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        ReQuery = true;
                                        continue;
                                    }

                                    tbl.Columns.Add(new DataColumn("FullName"));
                                    tbl.Columns["FullName"].Expression = "Name + ' ' + SurName";
                                    tbl.DefaultView.Sort = "Operator,City,District,Number";
                                    lblResult2.Text = tbl.Rows.Count + " Sonuç Bulundu";
                                }
                            }
                            else
                            {
                                // Without a grace period the user is always asked. Yes re-queries,
                                // while No still imports the returned rows, unlike the No answer
                                // in the branch above.
                                if (MessageBox.Show(Conversions.ToString("Daha önce bu sorguyu " + tbl.ExtendedProperties["LastQueryDate"] + " tarihinde yaptınız. Yeniden sorgulamak istermisiniz?"), "Tekrar Sorgulama Onayı", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    ReQuery = true;
                                    continue;
                                }

                                tbl.Columns.Add(new DataColumn("FullName"));
                                tbl.Columns["FullName"].Expression = "Name + ' ' + SurName";
                                tbl.DefaultView.Sort = "Operator,City,District,Number";
                                int TotalImp2 = Import118(tbl);
                                lblResult2.Text = tbl.Rows.Count + " Sonuç Bulundu " + TotalImp2 + " Kayıt Eklendi";
                            }
                        }

                        // Reaching the end of a pass leaves the loop; only the two continue
                        // statements above start another service call.
                        break;
                    }

                    // The grid is reloaded from the database after every lookup that gets past the
                    // service call, whichever outcome branch ran.
                    Bind118();
                }
                else
                {
                    lblResult2.Text = "";
                    MessageBox.Show("Günük Sorgulama Limitini Aştınız.", "Hata");
                    btnOk2.Enabled = true;
                    return;
                }

                btnOk2.Enabled = true;
            }
            else
            {
                lblResult2.Text = "";
                MessageBox.Show("Lütfen tüm alanları doldurunuz.");

            }
            Application.DoEvents();
        }
        catch (Exception ex)
        {
            lblResult2.Text = "";
            btnOk2.Enabled = true;
            if (ex.Message.Contains("Unable to connect"))
            {
                MessageBox.Show("Sunucu ile bağlantı kurulamadı. Sunucu Ip Adresi : " + DraleRel.Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
            }
            else if (ex.Message.Contains("timed out"))
            {
                MessageBox.Show("İstek zaman aşımına uğradı. Tekrar deneyiniz.", "Bağlantı Başarısız");
            }
            else
            {
                MessageBox.Show(ex.ToString(), "Hata");

            }
        }
    }

    /// <summary>
    /// Loads the lookup rows stored for this customer into the dg118 grid, newest first. Status
    /// codes 0 to 4 become display text in a Status2 column; any other code leaves Status2 NULL
    /// because the CASE has no ELSE.
    /// </summary>
    private void Bind118()
    {
        try
        {
            {
                var _MySqlConnection = new MySqlConnection(string.Format("server={0};user=asistan;database=phonebook;port={1};Connection Timeout=60;password=asistan_db;Character Set=latin5", DraleRel.Properties.Settings.Default.ServerIp, DraleRel.Properties.Settings.Default.SqlServerPort));

                var _MySqlDataAdapter = new MySqlDataAdapter("Select *,Case When Status=0 Then 'Görüşülmedi'  When Status=1 Then 'Kendisi'  When Status=2 Then 'İsim Benzerliği' When Status=3 Then 'Aranmayacak' When Status=4 Then 'Yakını' End as Status2 from Customers118 Where CustomerId=@RecId Order by CreatedDate Desc", _MySqlConnection);
                _MySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@RecId", Id);

                DataSet TheDataSet = new DataSet();
                _MySqlDataAdapter.Fill(TheDataSet);
                // Grid'i bind et
                dg118.DataSource = TheDataSet.Tables[0];
            }
        }
        catch (Exception ex)
        {
            if (ex.Message.Contains("Unable to connect"))
            {
                MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + DraleRel.Properties.Settings.Default.ServerIp,"Bağlantı Başarısız");
            }
            else
            {
                MessageBox.Show(ex.ToString(), "Hata");
            }
        }
    }
    /// <summary>
    /// Stores the rows of a lookup result for this customer and returns how many were newly
    /// inserted. It stamps LastQueryDate first, then inserts row by row, and the table must already
    /// have the computed FullName column. On an error it shows a message and returns the count
    /// reached so far; rows already inserted stay in the database.
    /// </summary>
    private int Import118(DataTable tbl)
    {
        int TotalImp = 0;
        try
        {
            {
                var _MySqlConnection = new MySqlConnection(string.Format("server={0};user=asistan;database=phonebook;port={1};Connection Timeout=60;password=asistan_db;Character Set=latin5", DraleRel.Properties.Settings.Default.ServerIp, DraleRel.Properties.Settings.Default.SqlServerPort));

                string query = "Update Customers Set LastQueryDate=NOW() Where RecId=@RecId";
                var cmd = new MySqlCommand(query, _MySqlConnection);
                cmd.Parameters.AddWithValue("@RecId", Id);

                _MySqlConnection.Open();
                cmd.ExecuteNonQuery();
                _MySqlConnection.Close();
                if (tbl.Rows.Count > 0)
                {
                    foreach (DataRow r in tbl.Rows)
                    {
                        string number = Conversions.ToString(r["Number"]);
                        // Phone numbers are normalised to start with 0. For example, 5321234567
                        // becomes 05321234567, a number already starting with 0 is left alone, and
                        // an empty number becomes just 0.
                        if (Strings.Mid(number, 1, 1).ToString() != 0.ToString())
                        {
                            number = 0 + number;
                        }


                        // The INSERT ... SELECT FROM DUAL WHERE NOT EXISTS form inserts a row only
                        // when this customer has no row with the same normalised phone, so
                        // re-importing the same results adds nothing. New rows start with Status
                        // 0. The State column takes the District field, and the address comes from
                        // the Addres column with an empty default.
                        query = "INSERT INTO Customers118(CustomerId,Name,Phone,Operator,City,State,Agent,AgentNumber,Address,Status) Select @CustomerId,@Name,@Phone,@Operator,@City,@State,@Agent,@AgentNumber,@Address,0 From DUAL Where NOT EXISTS(SELECT CustomerId FROM Customers118 WHERE CustomerId=@CustomerId and Phone=@Phone) Limit 1";
                        cmd = new MySqlCommand(query, _MySqlConnection);
                        cmd.Parameters.AddWithValue("@CustomerId", Id);
                        cmd.Parameters.AddWithValue("@Name", r["FullName"]);
                        cmd.Parameters.AddWithValue("@Phone", number);
                        cmd.Parameters.AddWithValue("@Operator", r["Operator"]);
                        cmd.Parameters.AddWithValue("@City", r["City"]);
                        cmd.Parameters.AddWithValue("@State", r["District"]);
                        cmd.Parameters.AddWithValue("@Agent", publicitems.AgentName);
                        cmd.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                        cmd.Parameters.AddWithValue("@Address", publicitems.ChkNullEmptyString(r["Addres"], ""));
                        _MySqlConnection.Open();
                        // ExecuteNonQuery returns 1 when the row was inserted and 0 when the NOT
                        // EXISTS check skipped it, which is what TotalImp counts.
                        int AffectedRow = cmd.ExecuteNonQuery();
                        if (AffectedRow > 0)
                            TotalImp += 1;
                        _MySqlConnection.Close();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are reported here rather than thrown, so the caller always receives a count
            // and goes on to write its result label.
            if (ex.Message.Contains("Unable to connect"))
            {
                MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + DraleRel.Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
            }
            else
            {
                MessageBox.Show(ex.ToString(), "Hata");
            }
        }

        return TotalImp;
    }
}

using DraleRel.Properties;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DraleRel
{
    public partial class EditCustomer2 : Form
    {
        private void btnAddNote_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                if (Id > 0)
                {
                    var connection = new MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    var insertSQL = "INSERT INTO CustomerNotes(CustomerId,FileAccount,Agent,AgentNumber,Note,NoteType,Status,Status2,Phone,CdrId,CampaingId) Values(@CustomerId,@FileAccount,@Agent,@AgentNumber,@Note,@NoteType,@Status,@Status2,@Phone,(Select uniqueid From asteriskcdrdb.cdr Where src=@src and dst=@dst and calldate>=CURDATE() limit 1),@CampaingId)";
                    var befehl = new MySqlCommand(insertSQL, connection);
                    befehl.Parameters.AddWithValue("@CustomerId", Id);
                    befehl.Parameters.AddWithValue("@FileAccount", txtFileAccount.Text);
                    befehl.Parameters.AddWithValue("@Agent", publicitems.AgentName);
                    befehl.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                    befehl.Parameters.AddWithValue("@Note", txtNotes.Text.TrimEnd());
                    befehl.Parameters.AddWithValue("@NoteType", Interaction.IIf(chkNoteType0.Checked, 0, 1));
                    befehl.Parameters.AddWithValue("@Status", ddlNoteStatus.Text);
                    befehl.Parameters.AddWithValue("@Status2", ddlNoteStatus2.Text);
                    befehl.Parameters.AddWithValue("@Phone", txtLastNumber.Text.Trim());
                    if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(LastNumber.Tag, "Out", true)))
                    {
                        befehl.Parameters.AddWithValue("@src", publicitems.AgentNumber);
                        befehl.Parameters.AddWithValue("@dst", txtLastNumber.Text.Trim());
                    }
                    else
                    {
                        befehl.Parameters.AddWithValue("@src", txtLastNumber.Text.Trim());
                        befehl.Parameters.AddWithValue("@dst", publicitems.AgentNumber);
                    }

                    befehl.Parameters.AddWithValue("@CampaingId", CampaingId);
                    connection.Open();
                    befehl.ExecuteNonQuery();
                    connection.Close();

                    
                    if (!string.IsNullOrEmpty(txtPromiseDate.Text) && !string.IsNullOrEmpty(txtPromiseValue.Text))
                    {
                        var insertSQLx = "INSERT INTO CustomerPromises(CustomerId,Agent,AgentNumber,PromiseDate,PromiseValue,CampaingId) Values(@CustomerId,@Agent,@AgentNumber,@PromiseDate,@PromiseValue,@CampaingId)";
                        var befehlx = new MySqlCommand(insertSQLx, connection);
                        befehlx.Parameters.AddWithValue("@CustomerId", Id);
                        befehlx.Parameters.AddWithValue("@Agent", publicitems.AgentName);
                        befehlx.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                        befehlx.Parameters.AddWithValue("@PromiseDate", publicitems.ParseDate(txtPromiseDate.Text, DBNull.Value));
                        befehlx.Parameters.AddWithValue("@PromiseValue", Interaction.IIf(!string.IsNullOrEmpty(txtPromiseValue.Text), txtPromiseValue.Text, 0));
                        befehlx.Parameters.AddWithValue("@CampaingId", CampaingId);
                        connection.Open();
                        befehlx.ExecuteNonQuery();
                        connection.Close();
                        bindPromises();
                    }

                    string queryString = "Update Customers set LastCallDate=Now(),LastCallExt=@AgentNumber";
                    if (!string.IsNullOrEmpty(txtPromiseDate.Text) && !string.IsNullOrEmpty(txtPromiseValue.Text))
                    {
                        queryString += ",PromiseAgent=@AgentNumber,PromiseDate=(SELECT PromiseDate FROM  CustomerPromises where CustomerId=@RecId Order by PromiseDate desc Limit 1)";
                        queryString += ",PromiseValue=(SELECT PromiseValue FROM  CustomerPromises where CustomerId=@RecId Order by PromiseDate desc Limit 1)";
                    }
                    
                    if (Operators.CompareString(NextCallDate, txtNextCallDate.Text, true) != 0)
                    {
                        queryString = queryString + ",NextCallDate=@NextCallDate";
                    }

                    queryString = queryString + ",FileStatus2=@FileStatus2";
                    queryString = queryString + " Where RecId=@RecId ";
                    var command = new MySqlCommand(queryString, connection);
                    command.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                    command.Parameters.AddWithValue("@FileStatus2", ddlFileStatus2.Text);
                    command.Parameters.AddWithValue("@NextCallDate", publicitems.ParseDate(txtNextCallDate.Text, DBNull.Value));
                    command.Parameters.AddWithValue("@RecId",Id);
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();

                    FileStatus2 = ddlFileStatus2.Text;
                    NextCallDate = txtNextCallDate.Text;

                    bindNotes();
                    ddlNoteStatus.SelectedIndex = 0;
                    ddlNoteStatus2.SelectedIndex = 0;
                    txtLastNumber.Text = "";
                    txtLastNumber.Enabled = true;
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
                if (ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex.ToString(), "Hata");
                }
            }
        }
        private void btnAddPromise_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                if (Id > 0)
                {
                    var connection = new MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    var insertSQL = "INSERT INTO CustomerPromises(CustomerId,Agent,AgentNumber,PromiseDate,PromiseValue,CampaingId) Values(@CustomerId,@Agent,@AgentNumber,@PromiseDate,@PromiseValue,@CampaingId)";
                    var befehl = new MySqlCommand(insertSQL, connection);
                    befehl.Parameters.AddWithValue("@CustomerId", Id);
                    befehl.Parameters.AddWithValue("@Agent", publicitems.AgentName);
                    befehl.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                    befehl.Parameters.AddWithValue("@PromiseDate",publicitems.ParseDate(txtPromiseDate2.Text, DBNull.Value));
                    befehl.Parameters.AddWithValue("@PromiseValue", Interaction.IIf(!string.IsNullOrEmpty(txtPromiseValue2.Text), txtPromiseValue2.Text, 0));
                    befehl.Parameters.AddWithValue("@CampaingId", CampaingId);
                    connection.Open();
                    befehl.ExecuteNonQuery();
                    connection.Close();

                    string queryString = "Update Customers set LastCallDate=Now(),PromiseAgent=@AgentNumber,LastCallExt=@AgentNumber ,PromiseDate=(SELECT PromiseDate FROM  CustomerPromises where CustomerId=@RecId Order by PromiseDate desc Limit 1) ,PromiseValue=(SELECT PromiseValue FROM  CustomerPromises where CustomerId=@RecId Order by PromiseDate desc Limit 1)";
                    queryString += " Where RecId=@RecId ";
                    var command = new MySqlCommand(queryString, connection);
                    command.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                    command.Parameters.AddWithValue("@RecId",Id);
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                    bindPromises();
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
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex.ToString(), "Hata");
                }
            }
        }
          
        private void chkUpdates_CheckedChanged(object sender, EventArgs e)
        {
            bindNotes();
        }

        private void chkNoteType0_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNoteType0.Checked)
            {
                ddlNoteStatus.Properties.Items.Clear();
                if (chkNoteType0.Checked)
                {
                    chkNoteType1.Checked = false;
                    ddlNoteStatus.Properties.Items.Add(new CmbItem2("-Seçiniz-", ""));
                    ddlNoteStatus.Properties.Items.Add(new CmbItem2("Görüşüldü", "Görüşüldü"));
                    ddlNoteStatus.Properties.Items.Add(new CmbItem2("Ulaşılamadı", "Ulaşılamadı"));
                    ddlNoteStatus.SelectedIndex = 0;
                }
                if (!string.IsNullOrEmpty(txtLastNumber.Text))
                {
                    ddlNoteStatus.Enabled = true;
                }
                else
                {
                    ddlNoteStatus.Enabled = false;
                }
            }
            else
            {
                ddlNoteStatus.Enabled = false;
            }
        }

        private void chkNoteType1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNoteType1.Checked)
            {
                ddlNoteStatus.Properties.Items.Clear();
                if (chkNoteType1.Checked)
                {
                    chkNoteType0.Checked = false;
                    ddlNoteStatus.Properties.Items.Add(new CmbItem2("-Seçiniz-", ""));
                    ddlNoteStatus.Properties.Items.Add(new CmbItem2("Ulaşıldı", "Ulaşıldı"));
                    ddlNoteStatus.Properties.Items.Add(new CmbItem2("Ulaşılamadı", "Ulaşılamadı"));
                    ddlNoteStatus.SelectedIndex = 0;
                }
                if (!string.IsNullOrEmpty(txtLastNumber.Text))
                {
                    ddlNoteStatus.Enabled = true;
                }
                else
                {
                    ddlNoteStatus.Enabled = false;
                }
            }
            else
            {
                ddlNoteStatus.Enabled = false;
            }
        }

        private void LastNumber_TextChanged(object sender, EventArgs e)
        {
            if (Operators.CompareString(publicitems.ForceNotes, Conversions.ToString(true), true) == 0)
            {
                txtLastNumber.Enabled = false;
            }

            txtLastNumber.Text = LastNumber.Text;
            txtLastNumber.Tag = LastNumber.Tag;
        }

        private void LastStatus_TextChanged(object sender, EventArgs e)
        {
            ddlNoteStatus.Enabled = true;
            if (chkNoteType0.Checked)
            {
                string status = LastStatus.Text ?? "";
                if (Operators.CompareString(status, "Answered", true) == 0)
                {
                    ddlNoteStatus.SelectedIndex = 1;
                }
                else if (Operators.CompareString(status, "NoAnswer", true) == 0)
                {
                    ddlNoteStatus.SelectedIndex = 2;
                }
                else if (Operators.CompareString(status, "Busy", true) == 0)
                {
                    ddlNoteStatus.SelectedIndex = 2;
                }
            }
            else
            {
                string status = LastStatus.Text ?? "";
                if (Operators.CompareString(status, "Answered", true) == 0)
                {
                    ddlNoteStatus.SelectedIndex = 1;
                }
                else if (Operators.CompareString(status, "NoAnswer", true) == 0)
                {
                    ddlNoteStatus.SelectedIndex = 2;
                }
                else if (Operators.CompareString(status, "Busy", true) == 0)
                {
                    ddlNoteStatus.SelectedIndex = 2;
                }
            }
        }

        private void txtLastNumber_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtLastNumber.Text))
            {
                ddlNoteStatus.Enabled = true;
            }
            else
            {
                ddlNoteStatus.Enabled = false;
            }
            CheckCanSaveNote();
        }

        private void txtPromiseValue_EditValueChanged(object sender, EventArgs e)
        {
            CheckCanSaveNote();
        }

        private void txtNotes_EditValueChanged(object sender, EventArgs e)
        {
            CheckCanSaveNote();
        }

        private void txtPromiseDate_EditValueChanged(object sender, EventArgs e)
        {
            CheckCanSaveNote();
        }

        private void btnOk2_Click(object sender, EventArgs e)
        {
            try
            {
                
                Application.DoEvents();
                lblResult2.Text = "";
                if (!string.IsNullOrEmpty(txtName.Text.Trim()) && (!string.IsNullOrEmpty(txtSurname.Text.Trim()) || Operators.CompareString(((CmbItem2)ddlType.SelectedItem).Value(), "PERSON", true) != 0) && !string.IsNullOrEmpty(ddlSehir.SelectedItem.ToString()))
                {
                    btnOk2.Enabled = false;
                    var connection = new MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    var commandx = new MySqlCommand("SELECT QueryLimit-QueryCount FROM CrmUsers where UserId=@UserId", connection);
                    commandx.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                    connection.Open();
                    var remainingQueries = Conversions.ToInteger(publicitems.ChkNullToNumber(commandx.ExecuteScalar(), null));
                    connection.Close();
                    if (remainingQueries > 0)
                    {
                        bool ConfirmQuery = false;
                        while (true)
                        {
                            SorguService.ServiceSoapClient service = new SorguService.ServiceSoapClient("SorguService2Soap", "https://api.directory-query.example/Service.asmx");
                            
                            DataTable dt = service.CheckNameDt(publicitems.UserName118,
                              publicitems.Password118,
                              txtName.Text.Trim(),
                              Conversions.ToString(Interaction.IIf(Operators.CompareString(((CmbItem2)ddlType.SelectedItem).Value(), "PERSON", true) == 0, txtSurname.Text.Trim(), "")),
                              Conversions.ToInteger(((CmbItem2)ddlSehir.SelectedItem).Value()),
                              ((CmbItem2)ddlType.SelectedItem).Value(),
                              "-Tümü-",
                              ConfirmQuery,
                              publicitems.AgentName + "-" + publicitems.AgentNumber);

                            string tableName = dt.TableName ?? "";
                            if (Operators.CompareString(tableName, "Error", true) == 0)
                            {
                                MessageBox.Show(Conversions.ToString(dt.ExtendedProperties["Error"]));
                            }
                            else if (Operators.CompareString(tableName, "NewRecords", true) == 0)
                            {
                                dt.Columns.Add(new DataColumn("FullName"));
                                dt.Columns["FullName"].Expression = "Name + ' ' + SurName";
                                dt.DefaultView.Sort = "Operator,City,District,Number";
                                var commandy = new MySqlCommand("Update CrmUsers Set QueryCount=(QueryCount+1) Where UserId=@UserId; Update phonebook.CrmUsersStatus Set Query118=Query118+1 Where UserId=@UserId and LogDate=CURDATE();", connection);
                                commandy.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                                connection.Open();
                                commandy.ExecuteNonQuery();
                                connection.Close();

                                var commandz = new MySqlCommand("Update Customers Set LastQueryDate=NOW() Where RecId=@RecId", connection);
                                commandz.Parameters.AddWithValue("@RecId",Id);
                                connection.Open();
                                commandz.ExecuteNonQuery();
                                connection.Close();
                                int rtn = Import118(dt);
                                lblResult2.Text = dt.Rows.Count.ToString() + " Sonuç Bulundu "+ rtn.ToString() + " Kayıt Eklendi";
                            }
                            else if (Operators.CompareString(tableName, "OldRecords", true) == 0)
                            {
                                if (!string.IsNullOrEmpty(publicitems.ByPassDays))
                                {
                                    if (DateTime.ParseExact(Conversions.ToString(dt.ExtendedProperties["LastQueryDate"]), "dd.MM.yyyy", CultureInfo.InvariantCulture).AddDays(Conversions.ToDouble(publicitems.ByPassDays)) >= DateAndTime.Now)
                                    {
                                        dt.Columns.Add(new DataColumn("FullName"));
                                        dt.Columns["FullName"].Expression = "Name + ' ' + SurName";
                                        dt.DefaultView.Sort = "Operator,City,District,Number";
                                        int rtnx = Import118(dt);
                                        lblResult2.Text = dt.Rows.Count.ToString() + " Sonuç Bulundu "+ rtnx.ToString() + " Kayıt Eklendi";
                                    }
                                    else
                                    {
                                        if(MessageBox.Show(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("Daha önce bu sorguyu ", dt.ExtendedProperties["LastQueryDate"]), " tarihinde yaptınız. Yeniden sorgulamak istermisiniz?")), "Tekrar Sorgulama Onayı", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            ConfirmQuery = true;
                                            continue;
                                        }
                                        else
                                        {
                                            dt.Columns.Add(new DataColumn("FullName"));
                                            dt.Columns["FullName"].Expression = "Name + ' ' + SurName";
                                            dt.DefaultView.Sort = "Operator,City,District,Number";
                                            lblResult2.Text = dt.Rows.Count.ToString() + " Sonuç Bulundu";
                                        }
                                    }
                                }
                                else
                                {
                                    if (MessageBox.Show(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("Daha önce bu sorguyu ", dt.ExtendedProperties["LastQueryDate"]), " tarihinde yaptınız. Yeniden sorgulamak istermisiniz?")), "Tekrar Sorgulama Onayı", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        ConfirmQuery = true;
                                        continue;
                                    }
                                    else
                                    {
                                        dt.Columns.Add(new DataColumn("FullName"));
                                        dt.Columns["FullName"].Expression = "Name + ' ' + SurName";
                                        dt.DefaultView.Sort = "Operator,City,District,Number";
                                        int rtnx = Import118(dt);
                                        lblResult2.Text = dt.Rows.Count.ToString() + " Sonuç Bulundu " + rtnx.ToString() + " Kayıt Eklendi";
                                    }
                                    
                                }
                            }
                            break;
                        }
                       
                        Bind118();
                    }
                    else
                    {
                        MessageBox.Show("Günük Sorgulama Limitini Aştınız.","Hata");
                        btnOk2.Enabled = true;
                        return;
                    }
                    btnOk2.Enabled = true;
                }
                else
                {
                    MessageBox.Show("Lütfen tüm alanları doldurunuz.");
                }
                
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex.ToString(), "Hata");
                }
            }
        }
        
        private void Bind118()
        {
            try
            {
                MySqlConnection connection = new MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                string stringQuery = "Select *,Case When Status=0 Then 'Görüşülmedi'  When Status=1 Then 'Kendisi'  When Status=2 Then 'İsim Benzerliği' When Status=3 Then 'Aranmayacak' When Status=4 Then 'Yakını' End as Status2 from Customers118 Where CustomerId=@RecId Order by CreatedDate Desc";
                MySqlDataAdapter dataadapter = new MySqlDataAdapter(stringQuery, connection);
                dataadapter.SelectCommand.Parameters.AddWithValue("@RecId", Id);
                var ds = new DataSet();
                dataadapter.Fill(ds);
                dg118.DataSource = ds.Tables[0];

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex.ToString(), "Hata");
                }
            }
        }

    }
}

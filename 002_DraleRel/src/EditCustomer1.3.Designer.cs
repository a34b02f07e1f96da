namespace DraleRel
{
    using DraleRel.Properties;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class EditCustomer1 : Form
    {
        private void bind()
        {
            try
            {
                if (this.Id > 0)
                {
                    if (Operators.CompareString(Conversions.ToString(publicitems.IsEditor), Conversions.ToString(true), true) != 0)
                    {
                        this.ddlGroup.Enabled = false;
                        this.txtFileStatus.Enabled = false;
                        this.txtFileNo.ReadOnly = true;
                        this.txtFileAccount.ReadOnly = true;
                        this.txtIcraDairesi.ReadOnly = true;
                        this.txtEsasNo.ReadOnly = true;
                        this.txtFileDate.Enabled = false;
                        this.txtFileType.ReadOnly = true;
                        this.txtCity.ReadOnly = false;
                        this.txtAgent.ReadOnly = true;
                        this.txtName0.ReadOnly = false;
                        this.txtTcNo.ReadOnly = false;
                        this.txtBirthDate.ReadOnly = false;
                        this.txtMotherName.ReadOnly = false;
                        this.txtFatherName.ReadOnly = false;
                        this.txtTebligatDurumu.ReadOnly = true;
                        this.txtTebligatTarihi.ReadOnly = true;
                        this.txtBarkod.ReadOnly = false;
                        this.txtFileStatus.Enabled = false;
                    }
                    MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    var text = "Select * from Customers Where RecId=@RecId";
                    MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(text, connection);
                    cmd.Parameters.AddWithValue("@RecId", this.Id);
                    connection.Open();
                    MySql.Data.MySqlClient.MySqlDataReader Mysqldr = cmd.ExecuteReader();
                    if (Mysqldr.Read())
                    {
                        foreach (CmbItem2 cItem in this.ddlGroup.Properties.Items)
                        {
                            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(cItem.Value(), Mysqldr["GroupId"], true)))
                            {
                                this.ddlGroup.SelectedItem = cItem;
                                break;
                            }
                        }
                        this.txtFileNo.Text = publicitems.ChkNullString(Mysqldr["FileNo"], "");
                        this.txtFileAccount.Text = publicitems.ChkNullString(Mysqldr["FileAccount"], "");
                        this.txtFileType.Text = publicitems.ChkNullString(Mysqldr["FileType"], "");
                        this.txtFileStatus.Text = publicitems.ChkNullString(Mysqldr["FileStatus"], "");
                        if (this.txtFileStatus.Text.ToLower().Contains("kapalı") | this.txtFileStatus.Text.ToLower().Contains("infaz"))
                        {
                            if (Operators.CompareString(Conversions.ToString(publicitems.IsEditor), Conversions.ToString(true), true) != 0)
                            {
                                this.colEditNote.Visible = false;
                                this.colEditPayment.Visible = false;
                                this.colEdit118.Visible = false;
                                this.GroupBox1.Enabled = false;
                                this.btnCancel.Enabled = true;
                            }
                        }
                        if (!string.IsNullOrEmpty(publicitems.ChkNullString(Mysqldr["FileStatus2"], "")))
                        {
                            this.ddlFileStatus2.Text = publicitems.ChkNullString(Mysqldr["FileStatus2"], "");
                        }
                        this.txtPhone0.Text = publicitems.ChkNullString(Mysqldr["Phone0"], "");
                        this.txtPhone1.Text = publicitems.ChkNullString(Mysqldr["Phone1"], "");
                        this.txtPhone2.Text = publicitems.ChkNullString(Mysqldr["Phone2"], "");
                        this.txtName0.Text = publicitems.ChkNullString(Mysqldr["Name0"], "");
                        this.Text = this.txtName0.Text;
                        this.txtPhone3.Text = publicitems.ChkNullString(Mysqldr["Phone3"], "");
                        this.txtName3.Text = publicitems.ChkNullString(Mysqldr["Name3"], "");
                        this.txtPhone4.Text = publicitems.ChkNullString(Mysqldr["Phone4"], "");
                        this.txtName4.Text = publicitems.ChkNullString(Mysqldr["Name4"], "");
                        this.txtPhone5.Text = publicitems.ChkNullString(Mysqldr["Phone5"], "");
                        this.txtName5.Text = publicitems.ChkNullString(Mysqldr["Name5"], "");
                        this.txtNote.Text = publicitems.ChkNullString(Mysqldr["Note"], "");
                        this.txtAgent.Text = publicitems.ChkNullString(Mysqldr["Agent"], "");
                        this.txtTotal.Text = publicitems.ChkNullString(Mysqldr["Total"], "");
                        this.txtCity.Text = publicitems.ChkNullString(Mysqldr["City"], "");
                        this.txtEsasNo.Text = publicitems.ChkNullString(Mysqldr["EsasNo"], "");
                        this.txtIcraDairesi.Text = publicitems.ChkNullString(Mysqldr["IcraDairesi"], "");
                        this.txtMernisDate.Text = publicitems.ChkNullString(Mysqldr["UyapCheckedDate"], "");
                        this.txtSgkDate.Text = publicitems.ChkNullString(Mysqldr["UyapCheckedDate"], "");
                        this.txtEgmDate.Text = publicitems.ChkNullString(Mysqldr["UyapCheckedDate"], "");
                        this.txtEgmMahDate.Text = publicitems.ChkNullString(Mysqldr["UyapCheckedDate"], "");
                        this.txtSafahatDate.Text = publicitems.ChkNullString(Mysqldr["UyapCheckedDate"], "");
                        this.browserMernis.DocumentText = publicitems.ChkNullString(Mysqldr["MernisHtml"], "");
                        this.browserSgk.DocumentText = publicitems.ChkNullString(Mysqldr["SgkHtml"], "");
                        this.browserEgm.DocumentText = publicitems.ChkNullString(Mysqldr["EgmHtml"], "");
                        this.browserEgmMah.DocumentText = publicitems.ChkNullString(Mysqldr["EgmMahHtml"], "");
                        this.browserSafahat.DocumentText = publicitems.ChkNullString(Mysqldr["SafahatHtml"], "");
                        this.chkMernis.Checked = !publicitems.ChkNullBoolean(Mysqldr["UyapChecked"], false);
                        this.chkSgk.Checked = !publicitems.ChkNullBoolean(Mysqldr["UyapChecked"], false);
                        this.chkEgm.Checked = !publicitems.ChkNullBoolean(Mysqldr["UyapChecked"], false);
                        this.chkEgmMah.Checked = !publicitems.ChkNullBoolean(Mysqldr["UyapChecked"], false);
                        this.chkSafahat.Checked = !publicitems.ChkNullBoolean(Mysqldr["UyapChecked"], false);
                        try
                        {
                            if (!(Mysqldr["FileDate"] == DBNull.Value))
                            {
                                this.txtFileDate.EditValue = publicitems.ParseDate(Conversions.ToString(Mysqldr["FileDate"]), null);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (!(Mysqldr["NextCallDate"] == DBNull.Value))
                            {
                                this.txtNextCallDate.EditValue = publicitems.ParseDate(Conversions.ToString(Mysqldr["NextCallDate"]), null);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (!(Mysqldr["PromiseDate"] == DBNull.Value))
                            {
                                this.txtPromiseDate.EditValue = publicitems.ParseDate(Conversions.ToString(Mysqldr["PromiseDate"]), null);
                            }
                            this.txtPromiseValue.Text = publicitems.ChkNullString(Mysqldr["PromiseValue"], "");
                        }
                        catch
                        {
                        }
                        this.txtTcNo.Text = publicitems.ChkNullString(Mysqldr["TcNo"], "");
                        this.txtGsmByTc.Text = publicitems.ChkNullString(Mysqldr["TcNo"], "");
                        this.txtFatherName.Text = publicitems.ChkNullString(Mysqldr["FatherName"], "");
                        this.txtMotherName.Text = publicitems.ChkNullString(Mysqldr["MotherName"], "");
                        try
                        {
                            if (!(Mysqldr["BirthDate"] == DBNull.Value))
                            {
                                this.txtBirthDate.Text = Conversions.ToString(publicitems.ParseDate(Conversions.ToString(Mysqldr["BirthDate"]), null));
                            }
                        }
                        catch
                        {
                        }
                        this.txtTebligatDurumu.Text = publicitems.ChkNullString(Mysqldr["TebligatDurumu"], "");
                        try
                        {
                            if (!(Mysqldr["TebligatTarihi"] == DBNull.Value))
                            {
                                this.txtTebligatTarihi.EditValue = publicitems.ParseDate(Conversions.ToString(Mysqldr["TebligatTarihi"]), null);
                                var dt = Conversions.ToDate(publicitems.ParseDate(Conversions.ToString(Mysqldr["TebligatTarihi"]), null)).AddDays(7.0);
                                if (dt.DayOfWeek == DayOfWeek.Saturday)
                                {
                                    dt = dt.AddDays(1.0);
                                }
                                if (dt.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    dt = dt.AddDays(1.0);
                                }
                                if ((dt == DateAndTime.Today) && (DateAndTime.Now.Hour >= 18))
                                {
                                    this.txtTebligatTarihi.ForeColor = Color.Green;
                                }
                                else if (dt < DateAndTime.Today)
                                {
                                    this.txtTebligatTarihi.ForeColor = Color.Green;
                                }
                                else
                                {
                                    this.txtTebligatTarihi.ForeColor = Color.Red;
                                }
                            }
                        }
                        catch
                        {
                        }
                        this.txtBarkod.Text = publicitems.ChkNullString(Mysqldr["Barkod"], "");
                        this.txtEkAlan1.Text = publicitems.ChkNullString(Mysqldr["EkAlan1"], "");
                        this.txtEkAlan2.Text = publicitems.ChkNullString(Mysqldr["EkAlan2"], "");
                        this.txtEkAlan3.Text = publicitems.ChkNullString(Mysqldr["EkAlan3"], "");
                        this.lblLastQueryDate.Text = "Sorgulama Tarihi : " + publicitems.ChkNullString(Mysqldr["LastQueryDate"], "").Replace("00:00:00", "");
                        if (Operators.CompareString(publicitems.ChkNullString(Mysqldr["FileCompany"], "Kişi"), "Kişi", true) == 0)
                        {
                            var txt = this.txtName0.Text.Trim().Split(' ');
                            var i = 0;
                            if (txt.Length > 2)
                            {
                                foreach (var part in txt)
                                {
                                    if (i < 2)
                                    {
                                        var TextBox = this.txtName;
                                        TextBox.Text = TextBox.Text + part + " ";
                                    }
                                    else
                                    {
                                        var TextBox = this.txtSurname;
                                        TextBox.Text = TextBox.Text + part + " ";
                                    }
                                    i++;
                                }
                            }
                            else if (txt.Length == 2)
                            {
                                this.txtName.Text = txt[0].Trim();
                                this.txtSurname.Text = txt[1].Trim();
                            }
                            else
                            {
                                this.txtName.Text = this.txtName0.Text.Trim();
                            }
                            this.txtName.Text = this.txtName.Text.Trim();
                            this.txtSurname.Text = this.txtSurname.Text.Trim();
                            this.ddlType.SelectedIndex = 0;
                        }
                        else
                        {
                            this.txtName.Text = this.txtName0.Text.Trim();
                            this.ddlType.SelectedIndex = 1;
                        }
                        var type = (CmbItem2)this.ddlGroup.SelectedItem;
                        this.GroupId = Conversions.ToInteger(type.Value());
                        this.FileNo = this.txtFileNo.Text;
                        this.FileType = this.txtFileType.Text;
                        this.FileAccount = this.txtFileAccount.Text;
                        this.FileDate = this.txtFileDate.Text;
                        this.FileStatus = this.txtFileStatus.Text;
                        this.FileStatus2 = this.ddlFileStatus2.Text;
                        this.Phone0 = this.txtPhone0.Text;
                        this.Phone1 = this.txtPhone1.Text;
                        this.Phone2 = this.txtPhone2.Text;
                        this.Name0 = this.txtName0.Text;
                        this.Phone3 = this.txtPhone3.Text;
                        this.Name3 = this.txtName3.Text;
                        this.Phone4 = this.txtPhone4.Text;
                        this.Name4 = this.txtName4.Text;
                        this.Phone5 = this.txtPhone5.Text;
                        this.Name5 = this.txtName5.Text;
                        this.NextCallDate = this.txtNextCallDate.Text;
                        this.Note = this.txtNote.Text;
                        this.Agent = this.txtAgent.Text;
                        this.Total = this.txtTotal.Text;
                        this.City = this.txtCity.Text;
                        this.EsasNo = this.txtEsasNo.Text;
                        this.IcraDairesi = this.txtIcraDairesi.Text;
                        this.TcNo = this.txtTcNo.Text;
                        this.FatherName = this.txtFatherName.Text;
                        this.MotherName = this.txtMotherName.Text;
                        this.BirthDate = this.txtBirthDate.Text;
                        this.TebligatDurumu = this.txtTebligatDurumu.Text;
                        this.TebligatTarihi = this.txtTebligatTarihi.Text;
                        this.Barkod = this.txtBarkod.Text;
                        this.EkAlan1 = this.txtEkAlan1.Text;
                        this.EkAlan2 = this.txtEkAlan2.Text;
                        this.EkAlan3 = this.txtEkAlan3.Text;
                    }
                    connection.Close();
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                var ex2 = ex;
                if (ex2.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex2.ToString(), "Hata");
                }
            }
        }

        private void bindNotes()
        {
            try
            {
                if (this.Id > 0)
                {
                    MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    var text = "";
                    if (this.chkShowNotes0.Checked)
                    {
                        text += "0,";
                    }
                    if (this.chkShowNotes2.Checked)
                    {
                        text += "2,";
                    }
                    if (this.chkShowNotes3.Checked)
                    {
                        text += "3,";
                    }
                    if (!string.IsNullOrEmpty(text))
                    {
                        text = text.Remove(text.Length - 1);
                        MySql.Data.MySqlClient.MySqlDataAdapter objDataAdapter = new MySql.Data.MySqlClient.MySqlDataAdapter("Select * from CustomerNotes Where CustomerId=@RecId and NoteType in(" + text + ") Order by CreatedDate Desc", connection);
                        objDataAdapter.SelectCommand.Parameters.AddWithValue("@RecId", this.Id);
                        System.Data.DataSet objDataSet = new System.Data.DataSet();
                        objDataAdapter.Fill(objDataSet);
                        var grid = this.dgNotes;
                        grid.DataSource = objDataSet.Tables[0];
                    }
                    else
                    {
                        this.dgNotes.DataSource = null;
                    }
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                var ex2 = ex;
                if (ex2.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex2.ToString(), "Hata");
                }
            }
        }

        private void bindPromises()
        {
            try
            {
                if (this.Id > 0)
                {
                    MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    var cmdText = "Select * from CustomerPromises Where CustomerId=@RecId Order by CreatedDate Desc";
                    MySql.Data.MySqlClient.MySqlDataAdapter objDataAdapter = new MySql.Data.MySqlClient.MySqlDataAdapter(cmdText, connection);
                    objDataAdapter.SelectCommand.Parameters.AddWithValue("@RecId", this.Id);
                    System.Data.DataSet objDataSet = new System.Data.DataSet();
                    objDataAdapter.Fill(objDataSet);
                    var grid = this.dgPromise;
                    grid.DataSource = objDataSet.Tables[0];
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                var ex2 = ex;
                if (ex2.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex2.ToString(), "Hata");
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if ((!string.IsNullOrEmpty(txtLastNumber.Text) | !string.IsNullOrEmpty(txtNotes.Text)) && Conversions.ToBoolean(publicitems.ForceNotes))
            {
                btnCancel.DialogResult = DialogResult.Retry;
                return;
            }
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnCall0_Click(object sender, EventArgs e)
        {
            this.btnCall0.Tag = this.txtPhone0.Text;
            this.txtLastNumber.Text = this.txtPhone0.Text;
            this.txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, Conversions.ToString(true), true) == 0)
            {
                this.txtLastNumber.Enabled = false;
            }
        }

        private void btnCall1_Click(object sender, EventArgs e)
        {
            this.btnCall1.Tag = this.txtPhone1.Text;
            this.txtLastNumber.Text = this.txtPhone1.Text;
            this.txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, Conversions.ToString(true), true) == 0)
            {
                this.txtLastNumber.Enabled = false;
            }
        }

        private void btnCall2_Click(object sender, EventArgs e)
        {
            this.btnCall2.Tag = this.txtPhone2.Text;
            this.txtLastNumber.Text = this.txtPhone2.Text;
            this.txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, Conversions.ToString(true), true) == 0)
            {
                this.txtLastNumber.Enabled = false;
            }
        }

        private void btnCall3_Click(object sender, EventArgs e)
        {
            this.btnCall3.Tag = this.txtPhone3.Text;
            this.txtLastNumber.Text = this.txtPhone3.Text;
            this.txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, Conversions.ToString(true), true) == 0)
            {
                this.txtLastNumber.Enabled = false;
            }
        }

        private void btnCall4_Click(object sender, EventArgs e)
        {
            this.btnCall4.Tag = this.txtPhone4.Text;
            this.txtLastNumber.Text = this.txtPhone4.Text;
            this.txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, Conversions.ToString(true), true) == 0)
            {
                this.txtLastNumber.Enabled = false;
            }
        }

        private void btnCall5_Click(object sender, EventArgs e)
        {
            this.btnCall5.Tag = this.txtPhone5.Text;
            this.txtLastNumber.Text = this.txtPhone5.Text;
            this.txtLastNumber.Tag = "Out";
            if (Operators.CompareString(publicitems.ForceNotes, Conversions.ToString(true), true) == 0)
            {
                this.txtLastNumber.Enabled = false;
            }
        }

        private void btnSms0_Click(object sender, EventArgs e)
        {
            this.ShowSms(this.txtPhone0.Text);
        }

        private void btnSms1_Click(object sender, EventArgs e)
        {
            this.ShowSms(this.txtPhone1.Text);
        }

        private void btnSms2_Click(object sender, EventArgs e)
        {
            this.ShowSms(this.txtPhone2.Text);
        }

        private void btnSms3_Click(object sender, EventArgs e)
        {
            this.ShowSms(this.txtPhone3.Text);
        }

        private void btnSms4_Click(object sender, EventArgs e)
        {
            this.ShowSms(this.txtPhone4.Text);
        }

        private void btnSms5_Click(object sender, EventArgs e)
        {
            this.ShowSms(this.txtPhone5.Text);
        }
    }
}

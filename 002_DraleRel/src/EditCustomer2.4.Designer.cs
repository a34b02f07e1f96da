using System;
using System.Globalization;
using System.Media;
using System.Windows.Forms;
using DraleRel.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;
using Serilog;

namespace DraleRel
{
    public partial class EditCustomer2 : System.Windows.Forms.Form
    {
        void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.Compare(FileDate ?? "", txtFileDate.Text, CultureInfo.CurrentCulture,
                        CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0 && Information.IsDate(publicitems.ParseDate(txtFileDate.Text, DBNull.Value)) == false)
                {
                    MessageBox.Show("Geçersiz Dosya Tarihi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    if (Id > 0)
                    {
                        var conn2 = new MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                        string text2 = "Update Customers set CreatedDate=CreatedDate";
                        if (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(GroupId, ((CmbItem2)ddlGroup.SelectedItem).Value(), true)))
                        {
                            text2 += ",GroupId=@GroupId ";
                        }

                        if (string.Compare(FileNo ?? "", txtFileNo.Text, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",FileNo=@FileNo";
                        }

                        if (string.Compare(FileAccount ?? "", txtFileAccount.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",FileAccount=@FileAccount";
                        }

                        if (string.Compare(FileDate ?? "", txtFileDate.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",FileDate=@FileDate";
                        }

                        if (string.Compare(FileType ?? "", txtFileType.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",FileType=@FileType";
                        }

                        if (string.Compare(FileStatus ?? "", txtFileStatus.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",FileStatus=@FileStatus";
                        }

                        text2 += ",FileStatus2=@FileStatus2";
                        if (string.Compare(NextCallDate ?? "", txtNextCallDate.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",NextCallDate=@NextCallDate";
                        }

                        if (string.Compare(Phone0 ?? "", txtPhone0.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Phone0=@Phone0";
                        }

                        if (string.Compare(Phone1 ?? "", txtPhone1.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Phone1=@Phone1";
                        }

                        if (string.Compare(Phone2 ?? "", txtPhone2.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Phone2=@Phone2";
                        }


                        if (string.Compare(Name0 ?? "", txtName0.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Name0=@Name0";
                        }

                        if (string.Compare(Phone3 ?? "", txtPhone3.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Phone3=@Phone3";
                        }

                        if (string.Compare(Name3 ?? "", txtName3.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Name3=@Name3";
                        }

                        if (string.Compare(Phone4 ?? "", txtPhone4.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Phone4=@Phone4";
                        }

                        if (string.Compare(Name4 ?? "", txtName4.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Name4=@Name4";
                        }

                        if (string.Compare(Phone5 ?? "", txtPhone5.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Phone5=@Phone5";
                        }

                        if (string.Compare(Name5 ?? "", txtName5.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Name5=@Name5";
                        }

                        if (string.Compare(Agent ?? "", txtAgent.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Agent=@Agent";
                        }

                        if (string.Compare(Total ?? "", txtTotal.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Total=@Total";
                        }

                        if (string.Compare(Note ?? "", txtNote.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Note=@Note";
                        }
                        
                        if (string.Compare(City ?? "", txtCity.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",City=@City";
                        }

                        if (string.Compare(EsasNo ?? "", txtEsasNo.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",EsasNo=@EsasNo";
                        }

                        if (string.Compare(IcraDairesi ?? "", txtIcraDairesi.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",IcraDairesi=@IcraDairesi";
                        }


                        if ((chkMernis.Checked || chkSgk.Checked || chkEgm.Checked || chkEgmMah.Checked) || chkSafahat.Checked)
                            text2 += ",UyapChecked=0";

                        if (string.Compare(TcNo ?? "", txtTcNo.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",TcNo=@TcNo";
                        }

                        if (string.Compare(BirthDate ?? "", txtBirthDate.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",BirthDate=@BirthDate";
                        }

                        if (string.Compare(FatherName ?? "", txtFatherName.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",FatherName=@FatherName";
                        }

                        if (string.Compare(MotherName ?? "", txtMotherName.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",MotherName=@MotherName";
                        }

                        if (string.Compare(Barkod ?? "", txtBarkod.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",Barkod=@Barkod";
                        }

                        if (string.Compare(TebligatDurumu ?? "", txtTebligatDurumu.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",TebligatDurumu=@TebligatDurumu";
                        }

                        if (string.Compare(TebligatTarihi ?? "", txtTebligatTarihi.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",TebligatTarihi=@TebligatTarihi";
                        }

                        if (string.Compare(EkAlan1 ?? "", txtEkAlan1.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",EkAlan1=@EkAlan1";
                        }

                        if (string.Compare(EkAlan2 ?? "", txtEkAlan2.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",EkAlan2=@EkAlan2";
                        }

                        if (string.Compare(EkAlan3 ?? "", txtEkAlan3.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            text2 += ",EkAlan3=@EkAlan3";
                        }

                        text2 += " Where RecId=@RecId ";
                        var smd2 = new MySqlCommand(text2, conn2);

                        smd2.Parameters.AddWithValue("@GroupId", (ddlGroup.SelectedItem as CmbItem2)?.Value());
                        smd2.Parameters.AddWithValue("@FileNo", txtFileNo.Text);
                        smd2.Parameters.AddWithValue("@EsasNo", txtEsasNo.Text);
                        smd2.Parameters.AddWithValue("@IcraDairesi", txtIcraDairesi.Text);
                        smd2.Parameters.AddWithValue("@FileAccount", txtFileAccount.Text);
                        smd2.Parameters.AddWithValue("@FileDate", publicitems.ParseDate(txtFileDate.Text, DBNull.Value));
                        smd2.Parameters.AddWithValue("@FileType", txtFileType.Text);
                        smd2.Parameters.AddWithValue("@FileStatus", txtFileStatus.Text);
                        smd2.Parameters.AddWithValue("@FileStatus2", ddlFileStatus2.Text);
                        smd2.Parameters.AddWithValue("@NextCallDate", publicitems.ParseDate(txtNextCallDate.Text, DBNull.Value));
                        smd2.Parameters.AddWithValue("@Phone0", publicitems.CleanPhoneString(txtPhone0.Text));
                        smd2.Parameters.AddWithValue("@Phone1", publicitems.CleanPhoneString(txtPhone1.Text));
                        smd2.Parameters.AddWithValue("@Phone2", publicitems.CleanPhoneString(txtPhone2.Text));
                        smd2.Parameters.AddWithValue("@Name0", txtName0.Text);
                        smd2.Parameters.AddWithValue("@Phone3", publicitems.CleanPhoneString(txtPhone3.Text));
                        smd2.Parameters.AddWithValue("@Name3", txtName3.Text);
                        smd2.Parameters.AddWithValue("@Phone4", publicitems.CleanPhoneString(txtPhone4.Text));
                        smd2.Parameters.AddWithValue("@Name4", txtName4.Text);
                        smd2.Parameters.AddWithValue("@Phone5", publicitems.CleanPhoneString(txtPhone5.Text));
                        smd2.Parameters.AddWithValue("@Name5", txtName5.Text);
                        smd2.Parameters.AddWithValue("@Note", txtNote.Text);
                        smd2.Parameters.AddWithValue("@Agent", txtAgent.Text);
                        smd2.Parameters.AddWithValue("@Total", txtTotal.Text);
                        smd2.Parameters.AddWithValue("@City", txtCity.Text);
                        smd2.Parameters.AddWithValue("@TcNo", txtTcNo.Text);
                        smd2.Parameters.AddWithValue("@BirthDate", publicitems.ParseDate(txtBirthDate.Text, DBNull.Value));
                        smd2.Parameters.AddWithValue("@FatherName", txtFatherName.Text);
                        smd2.Parameters.AddWithValue("@MotherName", txtMotherName.Text);
                        smd2.Parameters.AddWithValue("@Barkod", txtBarkod.Text);
                        smd2.Parameters.AddWithValue("@TebligatDurumu", txtTebligatDurumu.Text);
                        smd2.Parameters.AddWithValue("@TebligatTarihi", publicitems.ParseDate(txtTebligatTarihi.Text, DBNull.Value));
                        smd2.Parameters.AddWithValue("@EkAlan1", txtEkAlan1.Text);
                        smd2.Parameters.AddWithValue("@EkAlan2", txtEkAlan2.Text);
                        smd2.Parameters.AddWithValue("@EkAlan3", txtEkAlan3.Text);
                        smd2.Parameters.AddWithValue("@RecId", Id);
                        conn2.Open();
                        smd2.ExecuteNonQuery();
                        conn2.Close();
                        bool flag;
                        if (string.Compare(Phone0 ?? "", txtPhone0.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(Phone1 ?? "", txtPhone1.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(Phone2 ?? "", txtPhone2.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(Name0 ?? "", txtName0.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(Phone3 ?? "", txtPhone3.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(Name3 ?? "", txtName3.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(Phone4 ?? "", txtPhone4.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(Name4 ?? "", txtName4.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(Phone5 ?? "", txtPhone5.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(Name5 ?? "", txtName5.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(FileAccount ?? "", txtFileAccount.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0
                            && string.Compare(Agent ?? "", txtAgent.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(Note ?? "", txtNote.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(City ?? "", txtCity.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(FileStatus ?? "", txtFileStatus.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(EsasNo ?? "", txtEsasNo.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(IcraDairesi ?? "", txtIcraDairesi.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 
                            && string.Compare(Barkod ?? "", txtBarkod.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(TebligatDurumu ?? "", txtTebligatDurumu.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(EkAlan1 ?? "", txtEkAlan1.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                            string.Compare(EkAlan2 ?? "", txtEkAlan2.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                            flag = string.Compare(EkAlan3 ?? "", txtEkAlan3.Text, CultureInfo.CurrentCulture,
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0;
                        else
                            flag = true;
                        if (flag)
                        {
                            string text3 = "Güncelleme :\r\n";
                            if (string.Compare(Agent ?? "", txtAgent.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "Agent : " + Agent + " -> " + txtAgent.Text + "\r\n";
                            if (string.Compare(FileStatus ?? "", txtFileStatus.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "H.Durumu : " + FileStatus + " -> " + txtFileStatus.Text + "\r\n";
                            if (string.Compare(Name0 ?? "", txtName0.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "Müşteri Adı : " + Name0 + " -> " + txtName0.Text + "\r\n";
                            if (string.Compare(City ?? "", txtCity.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "Şehir : " + City + " -> " + txtCity.Text + "\r\n";
                            if (string.Compare(FileAccount ?? "", txtFileAccount.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "Müşteri No : " + FileAccount + " -> " + txtFileAccount.Text + "\r\n";
                            if (string.Compare(EsasNo ?? "", txtEsasNo.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "Esas No : " + EsasNo + " -> " + txtEsasNo.Text + "\r\n";
                            if (string.Compare(IcraDairesi ?? "", txtIcraDairesi.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "İcra Dairesi : " + IcraDairesi + " -> " + txtIcraDairesi.Text + "\r\n";
                            if (string.Compare(Phone0 ?? "", txtPhone0.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "Cep Telefonu : " + Phone0 + " -> " + txtPhone0.Text + "\r\n";
                            if (string.Compare(Phone1 ?? "", txtPhone1.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "İş Telefonu :" + Phone1 + " -> " + txtPhone1.Text + "\r\n";
                            if (string.Compare(Phone2 ?? "", txtPhone2.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "Ev Telefonu : " + Phone2 + " -> " + txtPhone2.Text + "\r\n";
                            if (string.Compare(Name3 ?? "", txtName3.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "1.Yakını Adı : " + Name3 + " -> " + txtName3.Text + "\r\n";
                            if (string.Compare(Phone3 ?? "", txtPhone3.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "1.Yakını Tel. : " + Phone3 + " -> " + txtPhone3.Text + "\r\n";
                            if (string.Compare(Name4 ?? "", txtName4.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "2.Yakını Adı : " + Name4 + " -> " + txtName4.Text + "\r\n";
                            if (string.Compare(Phone4 ?? "", txtPhone4.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "2.Yakını Tel. " + Phone4 + " -> " + txtPhone4.Text + "\r\n";
                            if (string.Compare(Name5 ?? "", txtName5.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "3.Yakını Adı : " + Name5 + " -> " + txtName5.Text + "\r\n";
                            if (string.Compare(Phone5 ?? "", txtPhone5.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "3.Yakını Tel. " + Phone5 + " -> " + txtPhone5.Text + "\r\n";
                            if (string.Compare(Barkod ?? "", txtBarkod.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "Barkod " + Barkod + " -> " + txtBarkod.Text + "\r\n";
                            if (string.Compare(TebligatDurumu ?? "", txtTebligatDurumu.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "TebligatDurumu " + TebligatDurumu + " -> " + txtTebligatDurumu.Text + "\r\n";
                            if (string.Compare(TebligatTarihi ?? "", txtTebligatTarihi.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "TebligatTarihi " + TebligatTarihi + " -> " + txtTebligatTarihi.Text + "\r\n";
                            if (string.Compare(EkAlan1 ?? "", txtEkAlan1.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "EkAlan1 " + EkAlan1 + " -> " + txtEkAlan1.Text + "\r\n";
                            if (string.Compare(EkAlan2 ?? "", txtEkAlan2.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "EkAlan2 " + EkAlan2 + " -> " + txtEkAlan2.Text + "\r\n";
                            if (string.Compare(EkAlan3 ?? "", txtEkAlan3.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "EkAlan3 " + EkAlan3 + " -> " + txtEkAlan3.Text + "\r\n";
                            if (string.Compare(Note ?? "", txtNote.Text, CultureInfo.CurrentCulture,
                                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                text3 = text3 + "Eski Not : " + Note + "\r\n";
                            string cmdText = "INSERT INTO CustomerNotes(CustomerId,Agent,AgentNumber,Note,NoteType) Values(@CustomerId,@Agent,@AgentNumber,@Note,@NoteType)";
                            var mySqlCommand = new MySqlCommand(cmdText, conn2);
                            mySqlCommand.Parameters.AddWithValue("@CustomerId", Id);
                            mySqlCommand.Parameters.AddWithValue("@Agent", publicitems.AgentName);
                            mySqlCommand.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                            mySqlCommand.Parameters.AddWithValue("@Note", text3);
                            mySqlCommand.Parameters.AddWithValue("@NoteType", 2);
                            conn2.Open();
                            mySqlCommand.ExecuteNonQuery();
                            conn2.Close();
                            chkShowNotes2.Checked = true;
                            bindNotes();
                        }

                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        var conn3 = new MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                        string text4 = "INSERT INTO Customers(GroupId,FileNo,EsasNo,IcraDairesi,FileAccount,FileDate,FileType,FileStatus,FileStatus2,Phone0,Phone1,Phone2,Name0,Phone3,Name3,Phone4,Name4,Phone5,Name5,Note,Agent,Total,City,TcNo,BirthDate,FatherName,MotherName,Barkod,TebligatDurumu,TebligatTarihi,EkAlan1,EkAlan2,EkAlan3) Values(@GroupId,@FileNo,@EsasNo,@IcraDairesi,@FileAccount,@FileDate,@FileType,@FileStatus,@FileStatus2,@Phone0,@Phone1,@Phone2,@Name0,@Phone3,@Name3,@Phone4,@Name4,@Phone5,@Name5,@Note,@Agent,@Total,@City,@TcNo,@BirthDate,@FatherName,@MotherName,@Barkod,@TebligatDurumu,@TebligatTarihi,@EkAlan1,@EkAlan2,@EkAlan3); Select LAST_INSERT_ID();";
                        
                        var mySqlCommand4 = new MySqlCommand(text4, conn3);
                        mySqlCommand4.Parameters.AddWithValue("@GroupId", (ddlGroup.SelectedItem as CmbItem2)?.Value());
                        mySqlCommand4.Parameters.AddWithValue("@FileNo", txtFileNo.Text);
                        mySqlCommand4.Parameters.AddWithValue("@EsasNo", txtEsasNo.Text);
                        mySqlCommand4.Parameters.AddWithValue("@IcraDairesi", txtIcraDairesi.Text);
                        mySqlCommand4.Parameters.AddWithValue("@FileAccount", txtFileAccount.Text);
                        mySqlCommand4.Parameters.AddWithValue("@FileDate", publicitems.ParseDate(txtFileDate.Text, DBNull.Value));
                        mySqlCommand4.Parameters.AddWithValue("@FileType", txtFileType.Text);
                        mySqlCommand4.Parameters.AddWithValue("@FileStatus", txtFileStatus.Text);
                        mySqlCommand4.Parameters.AddWithValue("@FileStatus2", ddlFileStatus2.Text);
                        mySqlCommand4.Parameters.AddWithValue("@Phone0", publicitems.CleanPhoneString(txtPhone0.Text));
                        mySqlCommand4.Parameters.AddWithValue("@Phone1", publicitems.CleanPhoneString(txtPhone1.Text));
                        mySqlCommand4.Parameters.AddWithValue("@Phone2", publicitems.CleanPhoneString(txtPhone2.Text));
                        mySqlCommand4.Parameters.AddWithValue("@Name0", txtName0.Text);
                        mySqlCommand4.Parameters.AddWithValue("@Phone3", publicitems.CleanPhoneString(txtPhone3.Text));
                        mySqlCommand4.Parameters.AddWithValue("@Name3", txtName3.Text);
                        mySqlCommand4.Parameters.AddWithValue("@Phone4", publicitems.CleanPhoneString(txtPhone4.Text));
                        mySqlCommand4.Parameters.AddWithValue("@Name4", txtName4.Text);
                        mySqlCommand4.Parameters.AddWithValue("@Phone5", publicitems.CleanPhoneString(txtPhone5.Text));
                        mySqlCommand4.Parameters.AddWithValue("@Name5", txtName5.Text);
                        mySqlCommand4.Parameters.AddWithValue("@Note", txtNote.Text);
                        mySqlCommand4.Parameters.AddWithValue("@Agent", txtAgent.Text);
                        mySqlCommand4.Parameters.AddWithValue("@Total", txtTotal.Text);
                        mySqlCommand4.Parameters.AddWithValue("@City", txtCity.Text);
                        mySqlCommand4.Parameters.AddWithValue("@TcNo", txtTcNo.Text);
                        mySqlCommand4.Parameters.AddWithValue("@BirthDate", publicitems.ParseDate(txtBirthDate.Text, DBNull.Value));
                        mySqlCommand4.Parameters.AddWithValue("@FatherName", txtFatherName.Text);
                        mySqlCommand4.Parameters.AddWithValue("@MotherName", txtMotherName.Text);
                        mySqlCommand4.Parameters.AddWithValue("@Barkod", txtBarkod.Text);
                        mySqlCommand4.Parameters.AddWithValue("@TebligatDurumu", txtTebligatDurumu.Text);
                        mySqlCommand4.Parameters.AddWithValue("@TebligatTarihi", publicitems.ParseDate(txtTebligatTarihi.Text, DBNull.Value));
                        mySqlCommand4.Parameters.AddWithValue("@EkAlan1", txtEkAlan1.Text);
                        mySqlCommand4.Parameters.AddWithValue("@EkAlan2", txtEkAlan2.Text);
                        mySqlCommand4.Parameters.AddWithValue("@EkAlan3", txtEkAlan3.Text);
                        conn3.Open();
                        Id = Conversions.ToInteger(publicitems.ChkNullToNumber(mySqlCommand4.ExecuteScalar()));
                        conn3.Close();
                    }

                    GroupId = Conversions.ToInteger(((CmbItem2)ddlGroup.SelectedItem).Value());
                    FileNo = txtFileNo.Text;
                    FileType = txtFileType.Text;
                    FileAccount = txtFileAccount.Text;
                    FileDate = txtFileDate.Text;
                    FileStatus = txtFileStatus.Text;
                    NextCallDate = txtNextCallDate.Text;
                    FileStatus2 = ddlFileStatus2.Text;
                    Phone0 = publicitems.CleanPhoneString(txtPhone0.Text);
                    Phone1 = publicitems.CleanPhoneString(txtPhone1.Text);
                    Phone2 = publicitems.CleanPhoneString(txtPhone2.Text);
                    Name0 = txtName0.Text;
                    Phone3 = publicitems.CleanPhoneString(txtPhone3.Text);
                    Name3 = txtName3.Text;
                    Phone4 = publicitems.CleanPhoneString(txtPhone4.Text);
                    Name4 = txtName4.Text;
                    Phone5 = publicitems.CleanPhoneString(txtPhone5.Text);
                    Name5 = txtName5.Text;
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

                    btnSave.Enabled = false;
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
    }
}

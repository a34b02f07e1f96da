using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace DraleRel
{
    public partial class EditCustomer1 : Form
    {
        private void ShowSms(string Number)
        {
            try
            {
                var f = new SendSms();
                f.xId = Id;
                f.xName = txtName0.Text.Trim().Replace("  ", " "); ;
                f.xFileNo = txtFileNo.Text.Trim();
                f.xFileAccount = txtFileAccount.Text;
                f.txtNumber.Text = Number.Trim();
                f.txtNumber3.Text = Number.Trim();
                f.LogSms = true;
                f.txtTcknNumber.Text = txtTcNo.Text.Trim();

                string[] words;
                words = txtName0.Text.Trim().Split(' ');
                int i = 0;
                if (words.Length > 2)
                {
                    foreach (string word in words)
                    {
                        if (i < 2)
                            f.txtName.Text += word + " ";
                        else
                            f.txtSurname.Text += word + " ";
                        i += 1;
                    }
                }
                else if (words.Length == 2)
                {
                    f.txtName.Text = words[0].Trim();
                    f.txtSurname.Text = words[1].Trim();
                }
                else
                {
                    f.txtName.Text = txtName0.Text.Trim();
                }

                f.txtName.Text = f.txtName.Text.Trim();
                f.txtSurname.Text = f.txtSurname.Text.Trim();

                if (string.IsNullOrEmpty(f.txtSurname.Text))
                {
                    f.ddlType.SelectedIndex = 1;
                }

                if (!string.IsNullOrEmpty(txtCity.Text.Trim()))
                {
                    try
                    {
                        foreach (CmbItem2 item in f.ddlSehir.Items)
                        {
                            if (string.Compare(item.ToString().Trim().ToLower(), txtCity.Text.Trim().ToLower(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                            {
                                f.ddlSehir.SelectedItem = item;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

              f.Show();
            }
            catch (Exception ex)
            {
              MessageBox.Show(ex.ToString());
            }
        }

        private void LastNumber_TextChanged(object sender, EventArgs e)
        {
            txtLastNumber.Text = LastNumber.Text;
            txtLastNumber.Tag = LastNumber.Tag;
            if (string.Compare(publicitems.ForceNotes, "True", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                txtLastNumber.Enabled = false;
            }
        }

        private void txtSaveChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void txtNoteChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ddlFileStatus2.Text) & !string.IsNullOrEmpty(txtNotes.Text) & !string.IsNullOrEmpty(txtNextCallDate.Text))
            {
                btnAddNote.Enabled = true;
            }
            else
            {
                btnAddNote.Enabled = false;
            }
        }

        private void txtPromiseValue_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPromiseValue.Text) & !string.IsNullOrEmpty(txtPromiseDate.Text))
            {
                btnAddPromise.Enabled = true;
            }
            else
            {
                btnAddPromise.Enabled = false;
            }
        }
    }
}

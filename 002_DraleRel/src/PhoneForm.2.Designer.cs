using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DraleRel;

public partial class PhoneForm : Form
{
    private void txtFilterName_Enter(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(txtFilterName.Text))
        {
            txtFilterFileNo.Text = "";
            txtPhone.Text = "";
        }
    }

    private void txtFilterSurname_Enter(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(txtFilterSurname.Text))
        {
            txtFilterFileNo.Text = "";
            txtPhone.Text = "";
        }
    }

    private void txtPhone_Enter(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(txtPhone.Text))
        {
            txtFilterName.Text = "";
            txtFilterSurname.Text = "";
            txtFilterFileNo.Text = "";
        }
    }
    
    private void btn118_Click(object sender, EventArgs e)
    {
        try
        {
            var sendSms = new SendSms();
            sendSms.CustomTabControl1.SelectedIndex = 1;
            sendSms.Show();
        }
        catch
        {
        }
    }

    private void SimpleButton1_Click(object sender, EventArgs e)
    {
        phoneCall = null;
        phoneLine = null;
    }

    private void lnkHelp2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (MessageBox.Show("Online destek yardım programını başlatmak istediğinizden emin misiniz?", "Online Destek",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
        
        try
        {
            System.Diagnostics.Process.Start(
                Application.StartupPath + @"\AlpemixCMX4.9.exe",
                $"CONTOSOTEL CONTOSO-DESK SUPPORT_PASSWORD_PLACEHOLDER \"{publicitems.CrmCompanyName} {publicitems.AgentNumber}\""
            );
        }
        catch
        {
        }
    }

    private void lstBuddies_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column != sortColumn)
        {
            // Set the sort column to the new column.
            sortColumn = e.Column;
            // Set the sort order to ascending by default.
            lstBuddies.Sorting = SortOrder.Ascending;
        }
        else
        {
            // Determine what the last sort order was and change it.
            if (lstBuddies.Sorting == SortOrder.Ascending)
                lstBuddies.Sorting = SortOrder.Descending;
            else
                lstBuddies.Sorting = SortOrder.Ascending;
        }

        // Call the sort method to manually sort.
        lstBuddies.Sort();
        // Set the ListViewItemSorter property to a new ListViewItemComparer
        // object.
        lstBuddies.ListViewItemSorter = new ListViewItemComparer(e.Column, lstBuddies.Sorting);
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
                components.Dispose();
        }
        finally
        {
            base.Dispose(disposing);
        }
    }
}

/*
 * Drives the note-entry controls of the customer edit form. Choosing a status in ddlNoteStatus
 * refills ddlNoteStatus2 with the sub-statuses allowed for that status. Choosing a sub-status
 * writes a "status : sub-status # " header line at the top of txtNotes and unlocks or clears the
 * promise date and value fields. Both note handlers end by calling CheckCanSaveNote, so
 * btnAddNote's state follows each change. A second, separate pair of promise fields gates
 * btnAddPromise through its own check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
namespace DraleRel
{
    public partial class EditCustomer2 : Form
    {
        /// <summary>
        /// Rebuilds the sub-status list whenever the main status changes, then re-evaluates whether
        /// the note can be saved.
        /// </summary>
        private void ddlNoteStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CompareString with true compares case-insensitively and returns 0 on a match. The
            // placeholder is the first item of each list, so any other text means a real status
            // was picked.
            if (Operators.CompareString(ddlNoteStatus.Text, "-Seçiniz-", true) != 0)
            {
                string argstring = ddlNoteStatus.Text;
                string nodeType = argstring;

                if (Operators.CompareString(nodeType, "Görüşüldü", true) == 0)
                {
                    // The list is cleared before each refill so items from an earlier status don't
                    // pile up. The placeholder is re-added first with an empty value, so index 0
                    // is always the "nothing chosen" entry.
                    ddlNoteStatus2.Properties.Items.Clear();
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("-Seçiniz-", ""));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Kısmi Söz", "Kısmi Söz"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Kapama Sözü", "Kapama Sözü"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Uygunsuz", "Uygunsuz"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("İlgisiz", "İlgisiz"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Randevu", "Randevu"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Söz Alınamadı", "Söz Alınamadı"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Şüpheli Kişi", "Şüpheli Kişi"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Transfer Edildi", "Transfer Edildi"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Geri Arama", "Geri Arama"));
                }
                else if (Operators.CompareString(nodeType, "Ulaşıldı", true) == 0)
                {
                    ddlNoteStatus2.Properties.Items.Clear();
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("-Seçiniz-", ""));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Not Bırakıldı", "Not Bırakıldı"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Uygunsuz", "Uygunsuz"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Transfer Edildi", "Transfer Edildi"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Geri Arama", "Geri Arama"));
                }
                else if (Operators.CompareString(nodeType, "Ulaşılamadı", true) == 0)
                {
                    ddlNoteStatus2.Properties.Items.Clear();
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("-Seçiniz-", ""));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Cevapsız", "Cevapsız"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Meşgul", "Meşgul"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Kapsama Dışı", "Kapsama Dışı"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Servis Dışı", "Servis Dışı"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Kullanılmıyor", "Kullanılmıyor"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Yanlış Numara", "Yanlış Numara"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Yasaklı Numara", "Yasaklı Numara"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Geri Arama", "Geri Arama"));
                }
                else
                {
                    // Any status text that isn't one of the three matched above falls through to
                    // this general list, including unexpected text.
                    ddlNoteStatus2.Properties.Items.Clear();
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("-Seçiniz-", ""));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Aranacak", "Aranacak"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Araştırma", "Araştırma"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Kontrol", "Kontrol"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Not Bırakıldı", "Not Bırakıldı"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Olumsuz", "Olumsuz"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Ödeme Sözü", "Ödeme Sözü"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Ulaşılamadı", "Ulaşılamadı"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Transfer Edildi", "Transfer Edildi"));
                    ddlNoteStatus2.Properties.Items.Add(new CmbItem2("Geri Arama", "Geri Arama"));

                }

                ddlNoteStatus2.Enabled = true;
                // Resetting to index 0 puts the sub-status back on the placeholder. After each
                // status change the user must pick a sub-status again, and the save check sees it
                // as unset.
                ddlNoteStatus2.SelectedIndex = 0;
            }
            else
            {
                // With no status chosen, the sub-status is locked and the promise fields are
                // emptied and locked, so no promise from an earlier choice is left behind.
                ddlNoteStatus2.Enabled = false;
                txtPromiseDate.Text = "";
                txtPromiseDate.Enabled = false;
                txtPromiseValue.Enabled = false;
                txtPromiseValue.Text = "";
            }

            CheckCanSaveNote();
        }
        /// <summary>
        /// Stamps the chosen status pair onto the notes and opens the promise fields only for
        /// promise-type sub-statuses. In every other case those fields are cleared and locked.
        /// </summary>
        private void ddlNoteStatus2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Operators.CompareString(ddlNoteStatus.Text, "-Seçiniz-", true) != 0)
            {
                if (Operators.CompareString(ddlNoteStatus2.Text, "-Seçiniz-", true) != 0)
                {
                    // IndexOf returns -1 when there is no line break. Notes with no break, or
                    // whose first line is 10 characters or shorter, are never treated as having a
                    // header.
                    if (txtNotes.Text.IndexOf("\r\n") > 10)
                    {
                        if (txtNotes.Text.Substring(0, txtNotes.Text.IndexOf("\r\n")).Contains(":") & txtNotes.Text.Substring(0, txtNotes.Text.IndexOf("\r\n")).Contains("#"))
                        {
                            // Remove cuts through the carriage return of the first break. For
                            // "Ulaşıldı : Uygunsuz # \r\nold", the break is at 22, so 23
                            // characters go and "\nold" remains, prefixed with the research label
                            // when chkNoteType1 is checked.
                            txtNotes.Text = Conversions.ToString(Operators.ConcatenateObject(
                            Interaction.IIf(chkNoteType1.Checked, "Araştırma : ", ""), txtNotes.Text.Remove(0, txtNotes.Text.IndexOf("\r\n") + 1)));
                        }
                    }
                    // Builds the new header plus a line break in front of the notes. Example:
                    // status "Görüşüldü", sub-status "Randevu", checkbox clear, notes "x" gives
                    // "Görüşüldü : Randevu # \r\nx".
                    txtNotes.Text = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Interaction.IIf(chkNoteType1.Checked, "Araştırma : ", ""), ddlNoteStatus.Text), " : "), ddlNoteStatus2.Text), " # "), "\r\n"), txtNotes.Text));

                    // Contains matches substrings. CheckCanSaveNote uses the same two phrases, so
                    // unlocking the promise fields here and requiring them there stay in step.
                    if (ddlNoteStatus2.Text.Contains("Kısmi Söz") || ddlNoteStatus2.Text.Contains("Kapama Sözü"))
                    {
                        txtPromiseDate.Enabled = true;
                        txtPromiseValue.Enabled = true;
                    }
                    else
                    {
                        txtPromiseDate.Text = "";
                        txtPromiseDate.Enabled = false;
                        txtPromiseValue.Enabled = false;
                        txtPromiseValue.Text = "";
                    }
                }
                else
                {
                    txtPromiseDate.Text = "";
                    txtPromiseDate.Enabled = false;
                    txtPromiseValue.Enabled = false;
                    txtPromiseValue.Text = "";
                }
            }
            else
            {
                txtPromiseDate.Text = "";
                txtPromiseDate.Enabled = false;
                txtPromiseValue.Enabled = false;
                txtPromiseValue.Text = "";
            }

            CheckCanSaveNote();
        }

        /// <summary>
        /// Event-signature wrapper so control change events can run the note save check.
        /// </summary>
        private void CheckCanSaveNoteChanged(object sender, EventArgs e)
        {
            CheckCanSaveNote();
        }
        /// <summary>
        /// Enables btnAddNote only when both dropdowns are off the placeholder, a last number and
        /// note text exist, and, for promise sub-statuses, a promise date and value are filled.
        /// </summary>
        private void CheckCanSaveNote()
        {
            // The non-short-circuit & evaluates every test. That is harmless here because the
            // tests only read control text.
            if (Operators.CompareString(ddlNoteStatus.Text, "-Seçiniz-", true) != 0 & Operators.CompareString(ddlNoteStatus2.Text, "-Seçiniz-", true) != 0 & !string.IsNullOrEmpty(txtLastNumber.Text) & !string.IsNullOrEmpty(txtNotes.Text))
            {
                // The same phrase test as in ddlNoteStatus2_SelectedIndexChanged decides whether
                // promise fields are mandatory.
                if (ddlNoteStatus2.Text.Contains("Kısmi Söz") || ddlNoteStatus2.Text.Contains("Kapama Sözü"))
                {
                    // The date counts as unset when its text is empty or blank.
                    if (!string.IsNullOrWhiteSpace(txtPromiseDate.Text) && !string.IsNullOrEmpty(txtPromiseValue.Text))
                    {
                        btnAddNote.Enabled = true;
                    }
                    else
                    {
                        btnAddNote.Enabled = false;
                    }
                }
                else
                {
                    // Sub-statuses without a promise need nothing beyond the common checks above.
                    btnAddNote.Enabled = true;
                }
            }
            else
            {
                btnAddNote.Enabled = false;
            }
        }

        /// <summary>
        /// Event-signature wrapper that re-runs the promise save check when either promise field's
        /// value changes.
        /// </summary>
        private void CheckCanSavePromise_EditValueChanged(object sender, EventArgs e)
        {
            CheckCanSavePromise();
        }

        /// <summary>
        /// Enables btnAddPromise once the second promise date is non-blank and its value is
        /// non-empty. This check is independent of the note fields and of btnAddNote.
        /// </summary>
        private void CheckCanSavePromise()
        {
            if (!string.IsNullOrWhiteSpace(txtPromiseDate2.Text) && !string.IsNullOrEmpty(txtPromiseValue2.Text))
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

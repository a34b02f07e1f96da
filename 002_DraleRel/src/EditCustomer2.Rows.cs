/*
 * Edit and delete handlers for this card's notes, payment promises and 118 grids, using the same
 * focused-row pattern as the other card. Edits rebind on OK, and deletes rebind when
 * CardRows.Delete returns true.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DraleRel
{
    public partial class EditCustomer2
    {
        private void btnEditNote_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The grid is reloaded only when the dialog closes with OK.
            if (new EditNote { RecId = CardRows.FocusedRecId(dgvNotes) }.ShowDialog() == DialogResult.OK)
                bindNotes();
        }

        private void btnDeleteNote_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (CardRows.Delete("CustomerNotes", dgvNotes))
                bindNotes();
        }

        private void btnEditPayment_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // EditPayment receives the focused RecId through its PaymentId property.
            if (new EditPayment { PaymentId = CardRows.FocusedRecId(dgvPromise) }.ShowDialog() == DialogResult.OK)
                bindPromises();
        }

        private void btnDeletePayment_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The table name must match the grid's source table, because deletion is by RecId.
            if (CardRows.Delete("CustomerPromises", dgvPromise))
                bindPromises();
        }

        private void btnEdit118_Click(object sender, EventArgs e)
        {
            if (new Edit118Status { RecId = CardRows.FocusedRecId(dgv118) }.ShowDialog() == DialogResult.OK)
                Bind118();
        }

        private void btnDelete118_Click(object sender, EventArgs e)
        {
            if (CardRows.Delete("Customers118", dgv118))
                Bind118();
        }
    }
}

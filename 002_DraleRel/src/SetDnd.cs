/*
 * Dialog that asks for a busy reason and turns the chosen radio button into StatusId (0 to 3),
 * which the caller reads after an OK result.
 */
using System;
using System.Windows.Forms;

namespace DraleRel
{
    public partial class SetDnd
    {
        public SetDnd()
        {
            InitializeComponent();
            _btnOk.Name = "btnOk";
            _btnCancel.Name = "btnCancel";
        }

        /// <summary>
        /// Stays null, so Dispose skips disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal int StatusId = 0;

        /// <summary>
        /// Maps rd0 to rd3 onto StatusId 0 to 3. Because rd0 starts checked, the error branch only
        /// runs if no button is checked.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (rd0.Checked == true)
            {
                StatusId = 0;
            }
            else if (rd1.Checked == true)
            {
                StatusId = 1;
            }
            else if (rd2.Checked == true)
            {
                StatusId = 2;
            }
            else if (rd3.Checked == true)
            {
                StatusId = 3;
            }
            else
            {
                MessageBox.Show("Meşguliyet Nedenini Seçiniz", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // OK plus the new StatusId reach the caller; the form is then closed and disposed.
            DialogResult = DialogResult.OK;
            Close();
            Dispose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves StatusId unchanged.
            DialogResult = DialogResult.Cancel;
            Close();
            Dispose();
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace DraleRel
{
    /// <summary>
    /// A small borderless window that shows what is being loaded while a customer card's tab
    /// fills.
    /// </summary>
    public class WaitForm : Form
    {
        internal Label lblmsg;

        public WaitForm()
        {
            lblmsg = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Yükleniyor..." };
            Controls.Add(lblmsg);
            BackColor = Color.FromArgb(247, 243, 235);
            ClientSize = new Size(260, 60);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Name = "WaitForm";
            Text = "Lütfen Bekleyin";
        }
    }
}

/*
 * Edits four connection and window settings. The constructor places controls at fixed positions,
 * fills them from Properties.Settings.Default and wires the buttons. Saving trims the texts,
 * stores them through the settings object, then copies the three texts into the program's config
 * file. Only after both writes does it set DialogResult to OK. Cancelling or closing the window
 * stores nothing.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace DraleRel
{
    /// <summary>
    /// The "Ayarlar" dialog: the telephone server's address, its SIP port, the codec and whether
    /// the phone window stays on top. OK saves them; the phone window then registers again.
    /// </summary>
    public class SettingsForm : Form
    {
        internal TextBox txtServerIp = new TextBox();
        internal TextBox txtSipServerPort = new TextBox();
        internal ComboBox ddlSipCodec = new ComboBox();
        internal CheckBox chkAlwaysTop = new CheckBox { Text = "Her zaman üstte", AutoSize = true };
        internal CustomButton btnOk = new CustomButton { Text = "Kaydet", RoundCorners = Corners.All, Size = new Size(75, 23) };
        internal CustomButton btnCancel = new CustomButton { Text = "Vazgeç", RoundCorners = Corners.All, Size = new Size(75, 23), DialogResult = DialogResult.Cancel };

        public SettingsForm()
        {
            Text = "Ayarlar";
            Name = "SettingsForm";
            BackColor = Color.FromArgb(247, 243, 235);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 150);
            // Setting Text later, rather than selecting an item, lets a stored codec outside these
            // four still show, and the combo's default style also accepts typed text.
            ddlSipCodec.Items.AddRange(new object[] { "alaw", "ulaw", "g729", "gsm" });
            // Rows sit 26 pixels apart at tops 12, 38 and 64. The check box at 92 and the 23-high
            // buttons at 118 (ending at 141) fit inside the 150-pixel client height.
            AddRow("Sunucu Ip :", txtServerIp, 12);
            AddRow("Sip Port :", txtSipServerPort, 38);
            AddRow("Codec :", ddlSipCodec, 64);
            chkAlwaysTop.Location = new Point(100, 92);
            btnOk.Location = new Point(92, 118);
            btnCancel.Location = new Point(173, 118);
            Controls.AddRange(new Control[] { chkAlwaysTop, btnOk, btnCancel });
            // Enter clicks Kaydet and Escape clicks Vazgeç, so both keys run the same handlers as
            // the mouse.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            txtServerIp.Text = Properties.Settings.Default.ServerIp;
            txtSipServerPort.Text = Properties.Settings.Default.SipServerPort;
            ddlSipCodec.Text = Properties.Settings.Default.SipCodec;
            chkAlwaysTop.Checked = Properties.Settings.Default.AlwaysTop;
            btnOk.Click += btnOk_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void AddRow(string caption, Control editor, int top)
        {
            // The label sits 3 pixels lower so its text lines up with the editor. Editors start at
            // x 100 and, being 145 wide, end at 245 inside the 260-pixel width.
            Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
            editor.Location = new Point(100, top);
            editor.Width = 145;
            Controls.Add(editor);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimming here means the user settings and the config file below both get the trimmed
            // text.
            Properties.Settings.Default.ServerIp = txtServerIp.Text.Trim();
            Properties.Settings.Default.SipServerPort = txtSipServerPort.Text.Trim();
            Properties.Settings.Default.SipCodec = ddlSipCodec.Text.Trim();
            Properties.Settings.Default.AlwaysTop = chkAlwaysTop.Checked;
            Properties.Settings.Default.Save();
            // The other three are application settings, which Save leaves out: they are written
            // into the program's own config file.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // If this section or one of the three entries is missing, the lines below throw after
            // the user settings were already saved, and DialogResult is never set to OK.
            var section = (ClientSettingsSection)config.GetSection("applicationSettings/DraleRel.Properties.Settings");
            section.Settings.Get("ServerIp").Value.ValueXml.InnerText = Properties.Settings.Default.ServerIp;
            section.Settings.Get("SipServerPort").Value.ValueXml.InnerText = Properties.Settings.Default.SipServerPort;
            section.Settings.Get("SipCodec").Value.ValueXml.InnerText = Properties.Settings.Default.SipCodec;
            // ForceSave makes config.Save write this section even if the configuration system does
            // not see it as modified.
            section.SectionInformation.ForceSave = true;
            config.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

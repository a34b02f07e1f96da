namespace DraleRel
{
    using global::System;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.Runtime.CompilerServices;
    using global::System.Windows.Forms;
    using global::Microsoft.VisualBasic.CompilerServices;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class EditNote : Form
    {
        private System.ComponentModel.IContainer components;
        private CustomButton _btnOk;
        internal GroupBox GroupControl3;
        internal Label Label1;
        internal CheckBox CheckEdit1;
        internal Label Label13;
        internal Label Label17;
        internal Label Label20;
        internal Label Label21;
        internal Label Label25;
        internal OpenFileDialog OpenFileDialog1;
        private CustomButton _btnCancel;
        internal TextBox txtNotes;
        internal Label Label29;
        private CustomButton _btnSmsInfo;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            GroupControl3 = new GroupBox();
            Label1 = new Label();
            CheckEdit1 = new CheckBox();
            Label13 = new Label();
            Label17 = new Label();
            Label20 = new Label();
            Label21 = new Label();
            Label25 = new Label();
            txtNotes = new TextBox();
            Label29 = new Label();
            _btnCancel = new CustomButton();
            _btnCancel.Click += new EventHandler(btnCancel_Click);
            _btnOk = new CustomButton();
            _btnOk.Click += new EventHandler(btnOk_Click);
            _btnSmsInfo = new CustomButton();
            _btnSmsInfo.Click += new EventHandler(btnSmsInfo_Click);
            GroupControl3.SuspendLayout();
            SuspendLayout();
            // GroupControl3
            GroupControl3.Controls.Add(Label1);
            GroupControl3.Controls.Add(CheckEdit1);
            GroupControl3.Controls.Add(Label13);
            GroupControl3.Controls.Add(Label17);
            GroupControl3.Controls.Add(Label20);
            GroupControl3.Controls.Add(Label21);
            GroupControl3.Controls.Add(Label25);
            GroupControl3.Location = new Point(3, 3);
            GroupControl3.Name = "GroupControl3";
            GroupControl3.Size = new Size(591, 321);
            GroupControl3.TabIndex = 42;
            GroupControl3.TabStop = false;
            // Label1
            Label1.AutoSize = true;
            Label1.Location = new Point(50, 31);
            Label1.Name = "Label1";
            Label1.Size = new Size(108, 13);
            Label1.TabIndex = 53;
            Label1.Text = "Durumu (Aktif/Pasif) :";
            // CheckEdit1
            CheckEdit1.Location = new Point(167, 29);
            CheckEdit1.Name = "CheckEdit1";
            CheckEdit1.Size = new Size(28, 19);
            CheckEdit1.TabIndex = 52;
            // Label13
            Label13.Location = new Point(0, 0);
            Label13.Name = "Label13";
            Label13.Size = new Size(100, 23);
            Label13.TabIndex = 54;
            // Label17
            Label17.Location = new Point(0, 0);
            Label17.Name = "Label17";
            Label17.Size = new Size(100, 23);
            Label17.TabIndex = 55;
            // Label20
            Label20.Location = new Point(0, 0);
            Label20.Name = "Label20";
            Label20.Size = new Size(100, 23);
            Label20.TabIndex = 56;
            // Label21
            Label21.Location = new Point(0, 0);
            Label21.Name = "Label21";
            Label21.Size = new Size(100, 23);
            Label21.TabIndex = 57;
            // Label25
            Label25.Location = new Point(0, 0);
            Label25.Name = "Label25";
            Label25.Size = new Size(100, 23);
            Label25.TabIndex = 58;
            // txtNotes
            txtNotes.Location = new Point(99, 9);
            txtNotes.Multiline = true;
            txtNotes.Name = "txtNotes";
            txtNotes.Size = new Size(423, 87);
            txtNotes.TabIndex = 102;
            // Label29
            Label29.AutoSize = true;
            Label29.Location = new Point(12, 9);
            Label29.Name = "Label29";
            Label29.Size = new Size(81, 13);
            Label29.TabIndex = 103;
            Label29.Text = "Görüşme Notu :";
            // _btnCancel
            _btnCancel.DialogResult = DialogResult.Cancel;
            _btnCancel.Location = new Point(447, 102);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.RoundCorners = Corners.All;
            _btnCancel.Size = new Size(75, 23);
            _btnCancel.TabIndex = 83;
            _btnCancel.Text = "Kapat";
            // _btnOk
            _btnOk.Location = new Point(366, 102);
            _btnOk.Name = "_btnOk";
            _btnOk.RoundCorners = Corners.All;
            _btnOk.Size = new Size(75, 23);
            _btnOk.TabIndex = 2;
            _btnOk.Text = "Kaydet";
            // _btnSmsInfo
            _btnSmsInfo.Location = new Point(222, 102);
            _btnSmsInfo.Name = "_btnSmsInfo";
            _btnSmsInfo.RoundCorners = Corners.All;
            _btnSmsInfo.Size = new Size(98, 23);
            _btnSmsInfo.TabIndex = 104;
            _btnSmsInfo.Text = "Sms Durumu";
            // EditNote
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
            ClientSize = new Size(535, 141);
            Controls.Add(_btnSmsInfo);
            Controls.Add(Label29);
            Controls.Add(txtNotes);
            Controls.Add(_btnCancel);
            Controls.Add(_btnOk);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditNote";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Not Düzenle";
            GroupControl3.ResumeLayout(false);
            GroupControl3.PerformLayout();
            Load += EditNote_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        internal CustomButton btnOk
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnOk;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnOk != null)
                {
                    _btnOk.Click -= btnOk_Click;
                }

                _btnOk = value;
                if (_btnOk != null)
                {
                    _btnOk.Click += btnOk_Click;
                }
            }
        }

        internal CustomButton btnCancel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= btnCancel_Click;
                }

                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += btnCancel_Click;
                }
            }
        }

        internal CustomButton btnSmsInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnSmsInfo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnSmsInfo != null)
                {
                    _btnSmsInfo.Click -= btnSmsInfo_Click;
                }

                _btnSmsInfo = value;
                if (_btnSmsInfo != null)
                {
                    _btnSmsInfo.Click += btnSmsInfo_Click;
                }
            }
        }
    }
}

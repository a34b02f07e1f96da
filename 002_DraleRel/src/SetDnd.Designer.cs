namespace DraleRel
{
    using global::System;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.Runtime.CompilerServices;
    using global::System.Windows.Forms;
    using global::Microsoft.VisualBasic.CompilerServices;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class SetDnd : Form
    {
        private CustomButton _btnOk;
        private CustomButton _btnCancel;
        internal CustomPanel CustomPanel1;
        internal RadioButton rd2;
        internal RadioButton rd1;
        internal RadioButton rd0;
        internal Label Label1;
        internal RadioButton rd3;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SetDnd));
            _btnOk = new CustomButton();
            _btnOk.Click += new EventHandler(btnOk_Click);
            _btnCancel = new CustomButton();
            _btnCancel.Click += new EventHandler(btnCancel_Click);
            CustomPanel1 = new CustomPanel();
            rd3 = new RadioButton();
            rd2 = new RadioButton();
            rd1 = new RadioButton();
            rd0 = new RadioButton();
            Label1 = new Label();
            CustomPanel1.SuspendLayout();
            SuspendLayout();
            // _btnOk
            _btnOk.DialogResult = DialogResult.OK;
            _btnOk.Location = new Point(13, 208);
            _btnOk.Name = "_btnOk";
            _btnOk.RoundCorners = Corners.All;
            _btnOk.Size = new Size(63, 23);
            _btnOk.TabIndex = 4;
            _btnOk.Text = "Tamam";
            // _btnCancel
            _btnCancel.DialogResult = DialogResult.Cancel;
            _btnCancel.Location = new Point(82, 208);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.RoundCorners = Corners.All;
            _btnCancel.Size = new Size(63, 23);
            _btnCancel.TabIndex = 5;
            _btnCancel.Text = "İptal";
            // CustomPanel1
            CustomPanel1.Controls.Add(rd3);
            CustomPanel1.Controls.Add(rd2);
            CustomPanel1.Controls.Add(rd1);
            CustomPanel1.Controls.Add(rd0);
            CustomPanel1.Location = new Point(13, 31);
            CustomPanel1.Name = "CustomPanel1";
            CustomPanel1.Size = new Size(160, 160);
            CustomPanel1.TabIndex = 4;
            // rd3
            rd3.AutoSize = true;
            rd3.Location = new Point(18, 123);
            rd3.Name = "rd3";
            rd3.Size = new Size(89, 17);
            rd3.TabIndex = 3;
            rd3.Text = "İhtiyaç Molası";
            rd3.UseVisualStyleBackColor = true;
            // rd2
            rd2.AutoSize = true;
            rd2.Location = new Point(18, 90);
            rd2.Name = "rd2";
            rd2.Size = new Size(91, 17);
            rd2.TabIndex = 2;
            rd2.Text = "İşlem Yapılıyor";
            rd2.UseVisualStyleBackColor = true;
            // rd1
            rd1.AutoSize = true;
            rd1.Location = new Point(18, 53);
            rd1.Name = "rd1";
            rd1.Size = new Size(58, 17);
            rd1.TabIndex = 1;
            rd1.Text = "Yemek";
            rd1.UseVisualStyleBackColor = true;
            // rd0
            rd0.AutoSize = true;
            rd0.Checked = true;
            rd0.Location = new Point(18, 16);
            rd0.Name = "rd0";
            rd0.Size = new Size(48, 17);
            rd0.TabIndex = 0;
            rd0.TabStop = true;
            rd0.Text = "Mola";
            rd0.UseVisualStyleBackColor = true;
            // Label1
            Label1.AutoSize = true;
            Label1.Location = new Point(12, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(139, 13);
            Label1.TabIndex = 5;
            Label1.Text = "Meşguliyet Nedenini Seçiniz";
            // SetDnd
            AcceptButton = _btnOk;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
            ClientSize = new Size(185, 243);
            Controls.Add(Label1);
            Controls.Add(CustomPanel1);
            Controls.Add(_btnCancel);
            Controls.Add(_btnOk);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetDnd";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Meşgul Seçeneği";
            CustomPanel1.ResumeLayout(false);
            CustomPanel1.PerformLayout();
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
    }
}

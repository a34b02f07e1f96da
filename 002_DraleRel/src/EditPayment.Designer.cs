using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;

namespace DraleRel
{
    public partial class EditPayment
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

                            
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            GroupControl3 = new GroupBox();
            Label1 = new Label();
            CheckEdit1 = new CheckBox();
            Label13 = new Label();
            Label17 = new Label();
            Label20 = new Label();
            Label21 = new Label();
            Label25 = new Label();
            Label18 = new Label();
            _txtPaymentTotal = new TextEdit();
            _txtPaymentTotal.TextChanged += new EventHandler(txtPaymentTotal_EditValueChanged);
            LookAndFeel = new StyleController(components);
            Label33 = new Label();
            Label2 = new Label();
            _txtPromiseDate = new DateEdit();
            _txtPromiseDate.TextChanged += new EventHandler(txtPaymentTotal_EditValueChanged);
            _chkPayed = new CheckEdit();
            _chkPayed.CheckedChanged += new EventHandler(txtPaymentTotal_EditValueChanged);
            _btnCancel = new CustomButton();
            _btnCancel.Click += new EventHandler(btnCancel_Click);
            _btnOk = new CustomButton();
            _btnOk.Click += new EventHandler(btnOk_Click);
            GroupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_txtPaymentTotal.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LookAndFeel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_txtPromiseDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_txtPromiseDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_chkPayed.Properties).BeginInit();
            SuspendLayout();
            // 
            // GroupControl3
            // 
            GroupControl3.Controls.Add(Label1);
            GroupControl3.Controls.Add(CheckEdit1);
            GroupControl3.Controls.Add(Label13);
            GroupControl3.Controls.Add(Label17);
            GroupControl3.Controls.Add(Label20);
            GroupControl3.Controls.Add(Label21);
            GroupControl3.Controls.Add(Label25);
            GroupControl3.Location = new System.Drawing.Point(3, 3);
            GroupControl3.Name = "GroupControl3";
            GroupControl3.Size = new System.Drawing.Size(591, 321);
            GroupControl3.TabIndex = 42;
            GroupControl3.TabStop = false;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(50, 31);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(108, 13);
            Label1.TabIndex = 53;
            Label1.Text = "Durumu (Aktif/Pasif) :";
            // 
            // CheckEdit1
            // 
            CheckEdit1.Location = new System.Drawing.Point(167, 29);
            CheckEdit1.Name = "CheckEdit1";
            CheckEdit1.Size = new System.Drawing.Size(28, 19);
            CheckEdit1.TabIndex = 52;
            // 
            // Label13
            // 
            Label13.Location = new System.Drawing.Point(0, 0);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(100, 23);
            Label13.TabIndex = 54;
            // 
            // Label17
            // 
            Label17.Location = new System.Drawing.Point(0, 0);
            Label17.Name = "Label17";
            Label17.Size = new System.Drawing.Size(100, 23);
            Label17.TabIndex = 55;
            // 
            // Label20
            // 
            Label20.Location = new System.Drawing.Point(0, 0);
            Label20.Name = "Label20";
            Label20.Size = new System.Drawing.Size(100, 23);
            Label20.TabIndex = 56;
            // 
            // Label21
            // 
            Label21.Location = new System.Drawing.Point(0, 0);
            Label21.Name = "Label21";
            Label21.Size = new System.Drawing.Size(100, 23);
            Label21.TabIndex = 57;
            // 
            // Label25
            // 
            Label25.Location = new System.Drawing.Point(0, 0);
            Label25.Name = "Label25";
            Label25.Size = new System.Drawing.Size(100, 23);
            Label25.TabIndex = 58;
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.Location = new System.Drawing.Point(31, 63);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(77, 13);
            Label18.TabIndex = 52;
            Label18.Text = "Ödeme Tutarı :";
            // 
            // txtPaymentTotal
            // 
            _txtPaymentTotal.Location = new System.Drawing.Point(114, 60);
            _txtPaymentTotal.Name = "_txtPaymentTotal";
            _txtPaymentTotal.Size = new System.Drawing.Size(86, 20);
            _txtPaymentTotal.StyleController = LookAndFeel;
            _txtPaymentTotal.TabIndex = 84;
            // 
            // LookAndFeel
            // 
            LookAndFeel.LookAndFeel.SkinName = "Caramel";
            LookAndFeel.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // Label33
            // 
            Label33.AutoSize = true;
            Label33.Location = new System.Drawing.Point(12, 9);
            Label33.Name = "Label33";
            Label33.Padding = new Padding(3, 3, 0, 0);
            Label33.Size = new System.Drawing.Size(96, 16);
            Label33.TabIndex = 101;
            Label33.Text = "Ödeme Sözü Tar :";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(21, 37);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(87, 13);
            Label2.TabIndex = 85;
            Label2.Text = "Ödeme Durumu :";
            // 
            // txtPromiseDate
            // 
            _txtPromiseDate.EditValue = null;
            _txtPromiseDate.Location = new System.Drawing.Point(114, 9);
            _txtPromiseDate.Name = "_txtPromiseDate";
            _txtPromiseDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _txtPromiseDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _txtPromiseDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            _txtPromiseDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            _txtPromiseDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            _txtPromiseDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            _txtPromiseDate.Properties.Mask.EditMask = "dd.MM.yyyy";
            _txtPromiseDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            _txtPromiseDate.Size = new System.Drawing.Size(86, 20);
            _txtPromiseDate.StyleController = LookAndFeel;
            _txtPromiseDate.TabIndex = 138;
            // 
            // chkPayed
            // 
            _chkPayed.Location = new System.Drawing.Point(114, 36);
            _chkPayed.Name = "_chkPayed";
            _chkPayed.Properties.Caption = "Ödendi";
            _chkPayed.Properties.DisplayValueChecked = "1";
            _chkPayed.Properties.DisplayValueUnchecked = "0";
            _chkPayed.Size = new System.Drawing.Size(75, 19);
            _chkPayed.StyleController = LookAndFeel;
            _chkPayed.TabIndex = 139;
            // 
            // btnCancel
            // 
            _btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _btnCancel.Location = new System.Drawing.Point(167, 104);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.RoundCorners = Corners.All;
            _btnCancel.Size = new System.Drawing.Size(75, 23);
            _btnCancel.TabIndex = 83;
            _btnCancel.Text = "Kapat";
            // 
            // btnOk
            // 
            _btnOk.Location = new System.Drawing.Point(86, 104);
            _btnOk.Name = "_btnOk";
            _btnOk.RoundCorners = Corners.All;
            _btnOk.Size = new System.Drawing.Size(75, 23);
            _btnOk.TabIndex = 2;
            _btnOk.Text = "Kaydet";
            // 
            // EditPayment
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(247, 243, 235);
            ClientSize = new System.Drawing.Size(254, 139);
            Controls.Add(_chkPayed);
            Controls.Add(_txtPromiseDate);
            Controls.Add(Label33);
            Controls.Add(_btnCancel);
            Controls.Add(_btnOk);
            Controls.Add(Label2);
            Controls.Add(_txtPaymentTotal);
            Controls.Add(Label18);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditPayment";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ödeme Düzenle";
            GroupControl3.ResumeLayout(false);
            GroupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_txtPaymentTotal.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)LookAndFeel).EndInit();
            ((System.ComponentModel.ISupportInitialize)_txtPromiseDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_txtPromiseDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_chkPayed.Properties).EndInit();
            Load += new EventHandler(EditPayment_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private CustomButton _btnOk;

        internal CustomButton btnOk
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnOk;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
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

        internal GroupBox GroupControl3;
        internal Label Label1;
        internal CheckBox CheckEdit1;
        internal Label Label13;
        internal Label Label17;
        internal Label Label20;
        internal Label Label21;
        internal Label Label25;
        internal Label Label18;
        internal OpenFileDialog OpenFileDialog1;
        private TextEdit _txtPaymentTotal;
        internal TextEdit txtPaymentTotal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtPaymentTotal;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPaymentTotal != null)
                {
                    _txtPaymentTotal.TextChanged -= txtPaymentTotal_EditValueChanged;
                }

                _txtPaymentTotal = value;
                if (_txtPaymentTotal != null)
                {
                    _txtPaymentTotal.TextChanged += txtPaymentTotal_EditValueChanged;
                }
            }
        }
        internal Label Label2;
        private CustomButton _btnCancel;

        internal CustomButton btnCancel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCancel;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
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
        internal Label Label33;
        private DateEdit _txtPromiseDate;

        internal DateEdit txtPromiseDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtPromiseDate;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPromiseDate != null)
                {
                    _txtPromiseDate.TextChanged -= txtPaymentTotal_EditValueChanged;
                }

                _txtPromiseDate = value;
                if (_txtPromiseDate != null)
                {
                    _txtPromiseDate.TextChanged += txtPaymentTotal_EditValueChanged;
                }
            }
        }
        internal StyleController LookAndFeel;
        private CheckEdit _chkPayed;

        internal CheckEdit chkPayed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _chkPayed;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_chkPayed != null)
                {
                    _chkPayed.CheckedChanged -= txtPaymentTotal_EditValueChanged;
                }

                _chkPayed = value;
                if (_chkPayed != null)
                {
                    _chkPayed.CheckedChanged += txtPaymentTotal_EditValueChanged;
                }
            }
        }
        internal int PaymentId = 0;
        internal int CustomerId;
        internal bool AllowEdit;
    }
}

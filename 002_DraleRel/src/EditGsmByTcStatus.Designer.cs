using System;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic.CompilerServices;


namespace DraleRel
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class EditGsmByTcStatus : System.Windows.Forms.Form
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
        private CustomButton _btnOk;

        internal virtual CustomButton btnOk
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return this._btnOk;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._btnOk != null)
                {
                    this._btnOk.Click -= this.btnOk_Click;
                }

                this._btnOk = value;
                if (this._btnOk != null)
                {
                    this._btnOk.Click += this.btnOk_Click;
                }
            }
        }

        internal System.Windows.Forms.GroupBox GroupControl3;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.CheckBox CheckEdit1;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        private CustomButton _btnCancel;

        internal virtual CustomButton btnCancel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return this._btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._btnCancel != null)
                {
                    this._btnCancel.Click -= this.btnCancel_Click;
                }

                this._btnCancel = value;
                if (this._btnCancel != null)
                {
                    this._btnCancel.Click += this.btnCancel_Click;
                }
            }
        }

        internal System.Windows.Forms.Label Label29;
        internal DevExpress.XtraEditors.ComboBoxEdit ddlStatus;
        internal DevExpress.XtraEditors.StyleController LookAndFeel;    //NOTE: The following procedure is required by the Windows Form Designer
                                                                        //It can be modified using the Windows Form Designer.  
                                                                        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GroupControl3 = new System.Windows.Forms.GroupBox();
            Label1 = new System.Windows.Forms.Label();
            CheckEdit1 = new System.Windows.Forms.CheckBox();
            Label13 = new System.Windows.Forms.Label();
            Label17 = new System.Windows.Forms.Label();
            Label20 = new System.Windows.Forms.Label();
            Label29 = new System.Windows.Forms.Label();
            Label21 = new System.Windows.Forms.Label();
            Label25 = new System.Windows.Forms.Label();
            ddlStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            LookAndFeel = new DevExpress.XtraEditors.StyleController(this.components);
            _btnCancel = new CustomButton();
            _btnCancel.Click += new EventHandler(btnCancel_Click);
            _btnOk = new CustomButton();
            _btnOk.Click += new EventHandler(btnOk_Click);
            GroupControl3.SuspendLayout();
            (ddlStatus.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (LookAndFeel as System.ComponentModel.ISupportInitialize).BeginInit();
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
            // Label29
            // 
            Label29.AutoSize = true;
            Label29.Location = new System.Drawing.Point(19, 15);
            Label29.Name = "Label29";
            Label29.Size = new System.Drawing.Size(44, 13);
            Label29.TabIndex = 103;
            Label29.Text = "Durum :";
            // 
            // ddlStatus
            // 
            ddlStatus.Location = new System.Drawing.Point(69, 12);
            ddlStatus.Name = "ddlStatus";
            ddlStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ddlStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ddlStatus.Size = new System.Drawing.Size(156, 20);
            ddlStatus.StyleController = LookAndFeel;
            ddlStatus.TabIndex = 104;
            // 
            // LookAndFeel
            // 
            LookAndFeel.LookAndFeel.SkinName = "Caramel";
            LookAndFeel.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // _btnCancel
            // 
            _btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _btnCancel.Location = new System.Drawing.Point(150, 48);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.RoundCorners = Corners.All;
            _btnCancel.Size = new System.Drawing.Size(75, 23);
            _btnCancel.TabIndex = 83;
            _btnCancel.Text = "Kapat";
            // 
            // _btnOk
            // 
            _btnOk.Location = new System.Drawing.Point(69, 48);
            _btnOk.Name = "_btnOk";
            _btnOk.RoundCorners = Corners.All;
            _btnOk.Size = new System.Drawing.Size(75, 23);
            _btnOk.TabIndex = 2;
            _btnOk.Text = "Kaydet";
            // 
            // Edit118Status
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
            ClientSize = new System.Drawing.Size(242, 82);
            Controls.Add(ddlStatus);
            Controls.Add(Label29);
            Controls.Add(_btnCancel);
            Controls.Add(_btnOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Edit118Status";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Durum Düzenle";
            Load += EditPayment_Load;
            GroupControl3.ResumeLayout(false);
            GroupControl3.PerformLayout();
            (ddlStatus.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (LookAndFeel as System.ComponentModel.ISupportInitialize).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

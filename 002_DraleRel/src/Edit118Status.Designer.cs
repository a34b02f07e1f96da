using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Description;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace DraleRel
{
    [DesignerGenerated()]
    public partial class Edit118Status : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GroupControl3 = new System.Windows.Forms.GroupBox();
            this.Label1 = new Label();
            this.CheckEdit1 = new CheckBox();
            this.Label13 = new Label();
            this.Label17 = new Label();
            this.Label20 = new Label();
            this.Label21 = new Label();
            this.Label25 = new Label();
            this.Label29 = new Label();
            this.ddlStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LookAndFeel = new DevExpress.XtraEditors.StyleController(this.components);
            this._btnOk = new CustomButton();
            this._btnOk.Click += new EventHandler(btnOk_Click);
            this._btnCancel = new CustomButton();
            this._btnCancel.Click += new EventHandler(btnCancel_Click);
            this.GroupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ddlStatus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.LookAndFeel).BeginInit();
            this.SuspendLayout();
            // 
            // GroupControl3
            // 
            this.GroupControl3.Controls.Add(this.Label1);
            this.GroupControl3.Controls.Add(this.CheckEdit1);
            this.GroupControl3.Controls.Add(this.Label13);
            this.GroupControl3.Controls.Add(this.Label17);
            this.GroupControl3.Controls.Add(this.Label20);
            this.GroupControl3.Controls.Add(this.Label21);
            this.GroupControl3.Controls.Add(this.Label25);
            this.GroupControl3.Location = new System.Drawing.Point(3, 3);
            this.GroupControl3.Name = "GroupControl3";
            this.GroupControl3.Size = new System.Drawing.Size(591, 321);
            this.GroupControl3.TabIndex = 42;
            this.GroupControl3.TabStop = false;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(50, 31);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(108, 13);
            this.Label1.TabIndex = 53;
            this.Label1.Text = "Durumu (Aktif/Pasif) :";
            // 
            // CheckEdit1
            // 
            this.CheckEdit1.Location = new System.Drawing.Point(167, 29);
            this.CheckEdit1.Name = "CheckEdit1";
            this.CheckEdit1.Size = new System.Drawing.Size(28, 19);
            this.CheckEdit1.TabIndex = 52;
            // 
            // Label13
            // 
            this.Label13.Location = new System.Drawing.Point(0, 0);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(100, 23);
            this.Label13.TabIndex = 54;
            // 
            // Label17
            // 
            this.Label17.Location = new System.Drawing.Point(0, 0);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(100, 23);
            this.Label17.TabIndex = 55;
            // 
            // Label20
            // 
            this.Label20.Location = new System.Drawing.Point(0, 0);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(100, 23);
            this.Label20.TabIndex = 56;
            // 
            // Label21
            // 
            this.Label21.Location = new System.Drawing.Point(0, 0);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(100, 23);
            this.Label21.TabIndex = 57;
            // 
            // Label25
            // 
            this.Label25.Location = new System.Drawing.Point(0, 0);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(100, 23);
            this.Label25.TabIndex = 58;

            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.Location = new System.Drawing.Point(19, 15);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(44, 13);
            this.Label29.TabIndex = 103;
            this.Label29.Text = "Durum :";

            // 
            // ddlStatus
            // 
            this.ddlStatus.Location = new System.Drawing.Point(69, 12);
            this.ddlStatus.Name = "ddlStatus";
            this.ddlStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlStatus.Size = new System.Drawing.Size(156, 20);
            this.ddlStatus.StyleController = this.LookAndFeel;
            this.ddlStatus.TabIndex = 104;
            // 
            // LookAndFeel
            // 
            this.LookAndFeel.LookAndFeel.SkinName = "Caramel";
            this.LookAndFeel.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(150, 48);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.RoundCorners = Corners.All;
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 83;
            this._btnCancel.Text = "Kapat";

            // 
            // _btnOk
            // 
            this._btnOk.Location = new System.Drawing.Point(69, 48);
            this._btnOk.Name = "_btnOk";
            this._btnOk.RoundCorners = Corners.All;
            this._btnOk.Size = new System.Drawing.Size(75, 23);
            this._btnOk.TabIndex = 2;
            this._btnOk.Text = "Kaydet";

            // 
            // Edit118Status
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(Conversions.ToByte(247)), Convert.ToInt32(Conversions.ToByte(243)), Convert.ToInt32(Conversions.ToByte(235)));
            this.ClientSize = new System.Drawing.Size(242, 82);
            this.Controls.Add(this.ddlStatus);
            this.Controls.Add(this.Label29);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit118Status";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Durum Düzenle";
            this.GroupControl3.ResumeLayout(false);
            this.GroupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.ddlStatus.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.LookAndFeel).EndInit();
            this.Load += new EventHandler(EditPayment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.GroupBox GroupControl3;
        internal Label Label1;
        internal CheckBox CheckEdit1;
        internal Label Label13;
        internal Label Label17;
        internal Label Label20;
        internal Label Label21;
        internal Label Label25;
        internal OpenFileDialog OpenFileDialog1;
        private CustomButton _btnCancel;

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

        internal Label Label29;
        internal DevExpress.XtraEditors.ComboBoxEdit ddlStatus;
        internal DevExpress.XtraEditors.StyleController LookAndFeel;
        private CustomButton _btnOk;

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
    }
}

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
    public partial class SmsInfo : System.Windows.Forms.Form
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
            this.lblTurkcellinfo = new Label();
            this.Label4 = new Label();
            this.ToolTip1 = new ToolTip(this.components);
            this._btnCancel = new CustomButton();
            this.GroupControl3.SuspendLayout();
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
            // lblTurkcellinfo
            // 
            this.lblTurkcellinfo.AutoSize = true;
            this.lblTurkcellinfo.BackColor = System.Drawing.Color.Transparent;
            this.lblTurkcellinfo.Location = new System.Drawing.Point(115, 23);
            this.lblTurkcellinfo.Name = "lblTurkcellinfo";
            this.lblTurkcellinfo.Size = new System.Drawing.Size(0, 13);
            this.lblTurkcellinfo.TabIndex = 89;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.Color.Transparent;
            this.Label4.Location = new System.Drawing.Point(12, 23);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(98, 13);
            this.Label4.TabIndex = 88;
            this.Label4.Text = "Gönderim Sonucu :";

            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(251, 84);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.RoundCorners = Corners.All;
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 83;
            this._btnCancel.Text = "Kapat";
            this._btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // SmsInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(Conversions.ToByte(247)), Convert.ToInt32(Conversions.ToByte(243)), Convert.ToInt32(Conversions.ToByte(235)));
            this.ClientSize = new System.Drawing.Size(338, 119);
            this.Controls.Add(this.lblTurkcellinfo);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this._btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmsInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sms Bilgisi";
            this.GroupControl3.ResumeLayout(false);
            this.GroupControl3.PerformLayout();
            this.Load += SmsInfoTckn_Load;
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

        internal Label lblTurkcellinfo;
        internal Label Label4;
        internal ToolTip ToolTip1;
    }
}

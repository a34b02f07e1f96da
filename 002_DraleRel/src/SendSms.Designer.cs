using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace DraleRel
{
    [DesignerGenerated()]
    public partial class SendSms : System.Windows.Forms.Form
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

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.CustomTabControl1 = new CustomTabControl();
            this.tabSms = new TabPage();
            this.tab118 = new TabPage();
            this.lblNumber = new Label();
            this.txtNumber = new TextBox();
            this.lblTcknNumber = new Label();
            this.txtTcknNumber = new TextBox();
            this.lblMessage = new Label();
            this.txtMessage = new TextBox();
            this.lblResult = new Label();
            this.btnSend = new CustomButton();
            this.lblType = new Label();
            this.ddlType = new ComboBox();
            this.lblSehir = new Label();
            this.ddlSehir = new ComboBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblSurname = new Label();
            this.txtSurname = new TextBox();
            this.lblNumber3 = new Label();
            this.txtNumber3 = new TextBox();
            this.lblResult2 = new Label();
            this.btnQuery = new CustomButton();
            this.dg118 = new DataGridView();
            this.CustomTabControl1.SuspendLayout();
            this.tabSms.SuspendLayout();
            this.tab118.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg118)).BeginInit();
            this.SuspendLayout();
            // 
            // CustomTabControl1
            // 
            this.CustomTabControl1.Controls.Add(this.tabSms);
            this.CustomTabControl1.Controls.Add(this.tab118);
            this.CustomTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CustomTabControl1.Name = "CustomTabControl1";
            this.CustomTabControl1.TabIndex = 0;
            // 
            // tabSms
            // 
            this.tabSms.Controls.Add(this.lblNumber);
            this.tabSms.Controls.Add(this.txtNumber);
            this.tabSms.Controls.Add(this.lblTcknNumber);
            this.tabSms.Controls.Add(this.txtTcknNumber);
            this.tabSms.Controls.Add(this.lblMessage);
            this.tabSms.Controls.Add(this.txtMessage);
            this.tabSms.Controls.Add(this.lblResult);
            this.tabSms.Controls.Add(this.btnSend);
            this.tabSms.Text = "Sms";
            this.tabSms.UseVisualStyleBackColor = true;
            this.tabSms.Name = "tabSms";
            // 
            // tab118
            // 
            this.tab118.Controls.Add(this.lblType);
            this.tab118.Controls.Add(this.ddlType);
            this.tab118.Controls.Add(this.lblSehir);
            this.tab118.Controls.Add(this.ddlSehir);
            this.tab118.Controls.Add(this.lblName);
            this.tab118.Controls.Add(this.txtName);
            this.tab118.Controls.Add(this.lblSurname);
            this.tab118.Controls.Add(this.txtSurname);
            this.tab118.Controls.Add(this.lblNumber3);
            this.tab118.Controls.Add(this.txtNumber3);
            this.tab118.Controls.Add(this.lblResult2);
            this.tab118.Controls.Add(this.btnQuery);
            this.tab118.Controls.Add(this.dg118);
            this.tab118.Text = "118";
            this.tab118.UseVisualStyleBackColor = true;
            this.tab118.Name = "tab118";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(12, 15);
            this.lblNumber.Text = "Numara :";
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.TabIndex = 1;
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(110, 12);
            this.txtNumber.Size = new System.Drawing.Size(200, 20);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.TabIndex = 2;
            // 
            // lblTcknNumber
            // 
            this.lblTcknNumber.AutoSize = true;
            this.lblTcknNumber.Location = new System.Drawing.Point(12, 41);
            this.lblTcknNumber.Text = "TC Kimlik No :";
            this.lblTcknNumber.Name = "lblTcknNumber";
            this.lblTcknNumber.TabIndex = 3;
            // 
            // txtTcknNumber
            // 
            this.txtTcknNumber.Location = new System.Drawing.Point(110, 38);
            this.txtTcknNumber.Size = new System.Drawing.Size(200, 20);
            this.txtTcknNumber.ReadOnly = true;
            this.txtTcknNumber.Name = "txtTcknNumber";
            this.txtTcknNumber.TabIndex = 4;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 67);
            this.lblMessage.Text = "Mesaj :";
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 5;
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(110, 64);
            this.txtMessage.Size = new System.Drawing.Size(380, 120);
            this.txtMessage.Multiline = true;
            this.txtMessage.MaxLength = 612;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.TabIndex = 6;
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(110, 200);
            this.lblResult.Name = "lblResult";
            this.lblResult.TabIndex = 7;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(415, 195);
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.RoundCorners = Corners.All;
            this.btnSend.Text = "Gönder";
            this.btnSend.Click += new EventHandler(btnSend_Click);
            this.btnSend.Name = "btnSend";
            this.btnSend.TabIndex = 8;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 15);
            this.lblType.Text = "Tipi :";
            this.lblType.Name = "lblType";
            this.lblType.TabIndex = 9;
            // 
            // ddlType
            // 
            this.ddlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlType.Location = new System.Drawing.Point(90, 12);
            this.ddlType.Size = new System.Drawing.Size(130, 21);
            this.ddlType.SelectedIndexChanged += new EventHandler(ddlType_SelectedIndexChanged);
            this.ddlType.Name = "ddlType";
            this.ddlType.TabIndex = 10;
            // 
            // lblSehir
            // 
            this.lblSehir.AutoSize = true;
            this.lblSehir.Location = new System.Drawing.Point(250, 15);
            this.lblSehir.Text = "Şehir :";
            this.lblSehir.Name = "lblSehir";
            this.lblSehir.TabIndex = 11;
            // 
            // ddlSehir
            // 
            this.ddlSehir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlSehir.Location = new System.Drawing.Point(330, 12);
            this.ddlSehir.Size = new System.Drawing.Size(160, 21);
            this.ddlSehir.Name = "ddlSehir";
            this.ddlSehir.TabIndex = 12;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 41);
            this.lblName.Text = "Adı :";
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 13;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 38);
            this.txtName.Size = new System.Drawing.Size(130, 20);
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 14;
            // 
            // lblSurname
            // 
            this.lblSurname.AutoSize = true;
            this.lblSurname.Location = new System.Drawing.Point(250, 41);
            this.lblSurname.Text = "Soyadı :";
            this.lblSurname.Name = "lblSurname";
            this.lblSurname.TabIndex = 15;
            // 
            // txtSurname
            // 
            this.txtSurname.Location = new System.Drawing.Point(330, 38);
            this.txtSurname.Size = new System.Drawing.Size(160, 20);
            this.txtSurname.Name = "txtSurname";
            this.txtSurname.TabIndex = 16;
            // 
            // lblNumber3
            // 
            this.lblNumber3.AutoSize = true;
            this.lblNumber3.Location = new System.Drawing.Point(12, 67);
            this.lblNumber3.Text = "Numara :";
            this.lblNumber3.Name = "lblNumber3";
            this.lblNumber3.TabIndex = 17;
            // 
            // txtNumber3
            // 
            this.txtNumber3.Location = new System.Drawing.Point(90, 64);
            this.txtNumber3.Size = new System.Drawing.Size(130, 20);
            this.txtNumber3.ReadOnly = true;
            this.txtNumber3.Name = "txtNumber3";
            this.txtNumber3.TabIndex = 18;
            // 
            // lblResult2
            // 
            this.lblResult2.AutoSize = true;
            this.lblResult2.Location = new System.Drawing.Point(250, 67);
            this.lblResult2.Name = "lblResult2";
            this.lblResult2.TabIndex = 19;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(415, 62);
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.RoundCorners = Corners.All;
            this.btnQuery.Text = "Sorgula";
            this.btnQuery.Click += new EventHandler(btnQuery_Click);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.TabIndex = 20;
            // 
            // dg118
            // 
            this.dg118.AllowUserToAddRows = false;
            this.dg118.AllowUserToDeleteRows = false;
            this.dg118.ReadOnly = true;
            this.dg118.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg118.Location = new System.Drawing.Point(12, 92);
            this.dg118.Size = new System.Drawing.Size(478, 150);
            this.dg118.Name = "dg118";
            this.dg118.TabIndex = 21;
            // 
            // SendSms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 280);
            this.Controls.Add(this.CustomTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SendSms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sms / 118";
            this.Load += new EventHandler(SendSms_Load);
            this.CustomTabControl1.ResumeLayout(false);
            this.tabSms.ResumeLayout(false);
            this.tabSms.PerformLayout();
            this.tab118.ResumeLayout(false);
            this.tab118.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg118)).EndInit();
            this.ResumeLayout(false);
        }

        internal CustomTabControl CustomTabControl1;
        internal TabPage tabSms;
        internal TabPage tab118;
        internal Label lblNumber;
        internal TextBox txtNumber;
        internal Label lblTcknNumber;
        internal TextBox txtTcknNumber;
        internal Label lblMessage;
        internal TextBox txtMessage;
        internal Label lblResult;
        internal CustomButton btnSend;
        internal Label lblType;
        internal ComboBox ddlType;
        internal Label lblSehir;
        internal ComboBox ddlSehir;
        internal Label lblName;
        internal TextBox txtName;
        internal Label lblSurname;
        internal TextBox txtSurname;
        internal Label lblNumber3;
        internal TextBox txtNumber3;
        internal Label lblResult2;
        internal CustomButton btnQuery;
        internal DataGridView dg118;
    }
}

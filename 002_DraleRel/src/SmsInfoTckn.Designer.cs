using Microsoft.VisualBasic.CompilerServices;

namespace DraleRel;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class SmsInfoTckn : global::System.Windows.Forms.Form
{
	[global::System.Diagnostics.DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	private global::System.ComponentModel.IContainer components;

	[global::System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent()
	{
		components = new global::System.ComponentModel.Container();
		GroupControl3 = new global::System.Windows.Forms.GroupBox();
		Label1 = new global::System.Windows.Forms.Label();
		CheckEdit1 = new global::System.Windows.Forms.CheckBox();
		Label13 = new global::System.Windows.Forms.Label();
		Label17 = new global::System.Windows.Forms.Label();
		Label20 = new global::System.Windows.Forms.Label();
		Label21 = new global::System.Windows.Forms.Label();
		Label25 = new global::System.Windows.Forms.Label();
		Label4 = new global::System.Windows.Forms.Label();
		Label2 = new global::System.Windows.Forms.Label();
		Label3 = new global::System.Windows.Forms.Label();
		lblAveaInfo = new global::System.Windows.Forms.Label();
		lblVodafoneInfo = new global::System.Windows.Forms.Label();
		lblTurkcellinfo = new global::System.Windows.Forms.Label();
		ToolTip1 = new global::System.Windows.Forms.ToolTip(components);
		_btnCancel = new CustomButton();
		_btnCancel.Click += new global::System.EventHandler(btnCancel_Click);
		GroupControl3.SuspendLayout();
		SuspendLayout();
		GroupControl3.Controls.Add(Label1);
		GroupControl3.Controls.Add(CheckEdit1);
		GroupControl3.Controls.Add(Label13);
		GroupControl3.Controls.Add(Label17);
		GroupControl3.Controls.Add(Label20);
		GroupControl3.Controls.Add(Label21);
		GroupControl3.Controls.Add(Label25);
		GroupControl3.Location = new global::System.Drawing.Point(3, 3);
		GroupControl3.Name = "GroupControl3";
		GroupControl3.Size = new global::System.Drawing.Size(591, 321);
		GroupControl3.TabIndex = 42;
		GroupControl3.TabStop = false;
		Label1.AutoSize = true;
		Label1.Location = new global::System.Drawing.Point(50, 31);
		Label1.Name = "Label1";
		Label1.Size = new global::System.Drawing.Size(108, 13);
		Label1.TabIndex = 53;
		Label1.Text = "Durumu (Aktif/Pasif) :";
		CheckEdit1.Location = new global::System.Drawing.Point(167, 29);
		CheckEdit1.Name = "CheckEdit1";
		CheckEdit1.Size = new global::System.Drawing.Size(28, 19);
		CheckEdit1.TabIndex = 52;
		Label13.Location = new global::System.Drawing.Point(0, 0);
		Label13.Name = "Label13";
		Label13.Size = new global::System.Drawing.Size(100, 23);
		Label13.TabIndex = 54;
		Label17.Location = new global::System.Drawing.Point(0, 0);
		Label17.Name = "Label17";
		Label17.Size = new global::System.Drawing.Size(100, 23);
		Label17.TabIndex = 55;
		Label20.Location = new global::System.Drawing.Point(0, 0);
		Label20.Name = "Label20";
		Label20.Size = new global::System.Drawing.Size(100, 23);
		Label20.TabIndex = 56;
		Label21.Location = new global::System.Drawing.Point(0, 0);
		Label21.Name = "Label21";
		Label21.Size = new global::System.Drawing.Size(100, 23);
		Label21.TabIndex = 57;
		Label25.Location = new global::System.Drawing.Point(0, 0);
		Label25.Name = "Label25";
		Label25.Size = new global::System.Drawing.Size(100, 23);
		Label25.TabIndex = 58;
		Label4.AutoSize = true;
		Label4.BackColor = global::System.Drawing.Color.Transparent;
		Label4.Location = new global::System.Drawing.Point(20, 31);
		Label4.Name = "Label4";
		Label4.Size = new global::System.Drawing.Size(51, 13);
		Label4.TabIndex = 84;
		Label4.Text = "Turkcell :";
		Label2.AutoSize = true;
		Label2.BackColor = global::System.Drawing.Color.Transparent;
		Label2.Location = new global::System.Drawing.Point(12, 57);
		Label2.Name = "Label2";
		Label2.Size = new global::System.Drawing.Size(59, 13);
		Label2.TabIndex = 85;
		Label2.Text = "Vodafone :";
		Label3.AutoSize = true;
		Label3.BackColor = global::System.Drawing.Color.Transparent;
		Label3.Location = new global::System.Drawing.Point(33, 83);
		Label3.Name = "Label3";
		Label3.Size = new global::System.Drawing.Size(38, 13);
		Label3.TabIndex = 86;
		Label3.Text = "Avea :";
		lblAveaInfo.AutoSize = true;
		lblAveaInfo.BackColor = global::System.Drawing.Color.Transparent;
		lblAveaInfo.Location = new global::System.Drawing.Point(77, 83);
		lblAveaInfo.Name = "lblAveaInfo";
		lblAveaInfo.Size = new global::System.Drawing.Size(0, 13);
		lblAveaInfo.TabIndex = 89;
		lblVodafoneInfo.AutoSize = true;
		lblVodafoneInfo.BackColor = global::System.Drawing.Color.Transparent;
		lblVodafoneInfo.Location = new global::System.Drawing.Point(77, 57);
		lblVodafoneInfo.Name = "lblVodafoneInfo";
		lblVodafoneInfo.Size = new global::System.Drawing.Size(0, 13);
		lblVodafoneInfo.TabIndex = 88;
		lblTurkcellinfo.AutoSize = true;
		lblTurkcellinfo.BackColor = global::System.Drawing.Color.Transparent;
		lblTurkcellinfo.Location = new global::System.Drawing.Point(77, 31);
		lblTurkcellinfo.Name = "lblTurkcellinfo";
		lblTurkcellinfo.Size = new global::System.Drawing.Size(0, 13);
		lblTurkcellinfo.TabIndex = 87;
		_btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		_btnCancel.Location = new global::System.Drawing.Point(251, 127);
		_btnCancel.Name = "_btnCancel";
		_btnCancel.RoundCorners = Corners.All;
		_btnCancel.Size = new global::System.Drawing.Size(75, 23);
		_btnCancel.TabIndex = 83;
		_btnCancel.Text = "Kapat";
		AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		BackColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
		ClientSize = new global::System.Drawing.Size(338, 162);
		Controls.Add(lblAveaInfo);
		Controls.Add(lblVodafoneInfo);
		Controls.Add(lblTurkcellinfo);
		Controls.Add(Label3);
		Controls.Add(Label2);
		Controls.Add(Label4);
		Controls.Add(_btnCancel);
		FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "SmsInfoTckn";
		StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "Tckn Sms Bilgisi";
		GroupControl3.ResumeLayout(false);
		GroupControl3.PerformLayout();
		Load += new global::System.EventHandler(SmsInfoTckn_Load);
		ResumeLayout(false);
		PerformLayout();
	}

	internal global::System.Windows.Forms.GroupBox GroupControl3;

	internal global::System.Windows.Forms.Label Label1;

	internal global::System.Windows.Forms.CheckBox CheckEdit1;

	internal global::System.Windows.Forms.Label Label13;

	internal global::System.Windows.Forms.Label Label17;

	internal global::System.Windows.Forms.Label Label20;

	internal global::System.Windows.Forms.Label Label21;

	internal global::System.Windows.Forms.Label Label25;

	private global::DraleRel.CustomButton _btnCancel;

	internal global::DraleRel.CustomButton btnCancel
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		get
		{
			return _btnCancel;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			if (_btnCancel != null)
			{
				_btnCancel.Click -= new global::System.EventHandler(btnCancel_Click);
			}
			_btnCancel = value;
			if (_btnCancel != null)
			{
				_btnCancel.Click += new global::System.EventHandler(btnCancel_Click);
			}
		}
	}

	internal global::System.Windows.Forms.OpenFileDialog OpenFileDialog1;

	internal global::System.Windows.Forms.Label Label4;

	internal global::System.Windows.Forms.Label Label2;

	internal global::System.Windows.Forms.Label Label3;

	internal global::System.Windows.Forms.Label lblAveaInfo;

	internal global::System.Windows.Forms.Label lblVodafoneInfo;

	internal global::System.Windows.Forms.Label lblTurkcellinfo;

	internal global::System.Windows.Forms.ToolTip ToolTip1;
}

/*
 * A Windows Forms dialog that shows, for one Customers row picked by Id, five stored HTML pages in
 * separate tabs, each with a date label and a "Tekrar Sorgula" checkbox. On Load, or through
 * LoadCustomer, bind reads the row from MySQL and fills the labels, browsers and checkboxes, then
 * Save is disabled. Any checkbox change re-enables Save through txtSaveChanged. btnSave_Click then
 * runs an UPDATE that can reset UyapChecked to 0. Id must be set before the form loads; with Id at
 * 0 or below, nothing is read or written.
 */
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DraleRel
{
	/// <summary>
	/// Designer-style form whose event-bound controls are exposed through property wrappers over
	/// underscore-prefixed backing fields.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class EditCustomer0 : System.Windows.Forms.Form
	{
		// Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only when disposing is true and it exists; the
			// base class call runs in every case.
			if (disposing && components is object)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Requis par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;

		internal System.Windows.Forms.GroupBox GroupControl3;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.CheckBox CheckEdit1;
		internal System.Windows.Forms.Label Label13;
		internal System.Windows.Forms.Label Label17;
		internal System.Windows.Forms.Label Label20;
		internal System.Windows.Forms.Label Label21;
		internal System.Windows.Forms.Label Label25;
		internal CustomPanel pnlControl;
		internal CustomPanel pnlRigth;
		internal System.Windows.Forms.DataGridView dgvNotes;
		internal CustomTabControl tabMenu;
		internal System.Windows.Forms.TabPage TabMernis;
		internal System.Windows.Forms.TabPage TabSgk;
		internal System.Windows.Forms.TabPage TabEgm;
		internal System.Windows.Forms.TabPage TabEgmMah;
		internal System.Windows.Forms.Panel Panel9;
		internal System.Windows.Forms.Label Label50;
		internal System.Windows.Forms.Panel Panel10;
		internal System.Windows.Forms.Label Label51;
		internal System.Windows.Forms.Panel Panel11;
		internal System.Windows.Forms.Label Label52;
		internal System.Windows.Forms.Panel Panel12;
		internal System.Windows.Forms.Label Label53;
		internal System.Windows.Forms.Label Label54;
		private System.Windows.Forms.CheckBox _chkMernis;
		/// <summary>
		/// The setter detaches txtSaveChanged from the old box before attaching it to the new one,
		/// so replacing the control keeps a single subscription. InitializeComponent writes the
		/// backing field directly and subscribes there, so it does not pass through this setter.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkMernis
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _chkMernis;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_chkMernis != null)
				{
					_chkMernis.CheckedChanged -= txtSaveChanged;
				}

				_chkMernis = value;
				if (_chkMernis != null)
				{
					_chkMernis.CheckedChanged += txtSaveChanged;
				}
			}
		}
		internal System.Windows.Forms.Label Label55;
		private System.Windows.Forms.CheckBox _chkSgk;
		internal System.Windows.Forms.CheckBox chkSgk
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _chkSgk;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_chkSgk != null)
				{
					_chkSgk.CheckedChanged -= txtSaveChanged;
				}

				_chkSgk = value;
				if (_chkSgk != null)
				{
					_chkSgk.CheckedChanged += txtSaveChanged;
				}
			}
		}
		internal System.Windows.Forms.Label Label56;
		private System.Windows.Forms.CheckBox _chkEgm;
		internal System.Windows.Forms.CheckBox chkEgm
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _chkEgm;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_chkEgm != null)
				{
					_chkEgm.CheckedChanged -= txtSaveChanged;
				}

				_chkEgm = value;
				if (_chkEgm != null)
				{
					_chkEgm.CheckedChanged += txtSaveChanged;
				}
			}
		}
		internal System.Windows.Forms.Label Label57;
		private System.Windows.Forms.CheckBox _chkEgmMah;
		internal System.Windows.Forms.CheckBox chkEgmMah
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _chkEgmMah;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_chkEgmMah != null)
				{
					_chkEgmMah.CheckedChanged -= txtSaveChanged;
				}

				_chkEgmMah = value;
				if (_chkEgmMah != null)
				{
					_chkEgmMah.CheckedChanged += txtSaveChanged;
				}
			}
		}
		internal System.Windows.Forms.WebBrowser browserMernis;
		internal System.Windows.Forms.WebBrowser browserSgk;
		internal System.Windows.Forms.WebBrowser browserEgm;
		internal System.Windows.Forms.WebBrowser browserEgmMah;
		internal System.Windows.Forms.Label txtMernisDate;
		internal System.Windows.Forms.Label txtSgkDate;
		internal System.Windows.Forms.Label txtEgmDate;
		internal System.Windows.Forms.Label txtEgmMahDate;
		private CustomButton _btnSave;
		/// <summary>
		/// Same wrapper pattern as the checkboxes, but it wires Click to btnSave_Click.
		/// </summary>
		internal CustomButton btnSave
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnSave;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_btnSave != null)
				{
					_btnSave.Click -= btnSave_Click;
				}

				_btnSave = value;
				if (_btnSave != null)
				{
					_btnSave.Click += btnSave_Click;
				}
			}
		}
		private CustomButton _btnCancel;
		/// <summary>
		/// Same wrapper pattern, wiring Click to btnCancel_Click.
		/// </summary>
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
		internal System.Windows.Forms.TabPage tabSafahat;
		internal System.Windows.Forms.WebBrowser browserSafahat;
		internal System.Windows.Forms.Panel Panel2;
		internal System.Windows.Forms.Label Label22;
		internal System.Windows.Forms.Label txtSafahatDate;
		internal System.Windows.Forms.Label Label14;
		private System.Windows.Forms.CheckBox _chkSafahat;
		internal System.Windows.Forms.CheckBox chkSafahat
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _chkSafahat;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_chkSafahat != null)
				{
					_chkSafahat.CheckedChanged -= txtSaveChanged;
				}

				_chkSafahat = value;
				if (_chkSafahat != null)
				{
					_chkSafahat.CheckedChanged += txtSaveChanged;
				}
			}
		}
		internal System.Windows.Forms.Label Label16;

		// Remarque : la procédure suivante est requise par le Concepteur Windows Form
		// Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		// Ne la modifiez pas en utilisant l'éditeur de code.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			GroupControl3 = new System.Windows.Forms.GroupBox();
			Label1 = new System.Windows.Forms.Label();
			CheckEdit1 = new System.Windows.Forms.CheckBox();
			Label13 = new System.Windows.Forms.Label();
			Label17 = new System.Windows.Forms.Label();
			Label20 = new System.Windows.Forms.Label();
			Label21 = new System.Windows.Forms.Label();
			Label25 = new System.Windows.Forms.Label();
			pnlControl = new CustomPanel();
			pnlRigth = new CustomPanel();
			_btnSave = new CustomButton();
			_btnSave.Click += new EventHandler(btnSave_Click);
			_btnCancel = new CustomButton();
			_btnCancel.Click += new EventHandler(btnCancel_Click);
			tabMenu = new CustomTabControl();
			TabMernis = new System.Windows.Forms.TabPage();
			browserMernis = new System.Windows.Forms.WebBrowser();
			Panel9 = new System.Windows.Forms.Panel();
			txtMernisDate = new System.Windows.Forms.Label();
			Label54 = new System.Windows.Forms.Label();
			_chkMernis = new System.Windows.Forms.CheckBox();
			_chkMernis.CheckedChanged += new EventHandler(txtSaveChanged);
			Label50 = new System.Windows.Forms.Label();
			TabSgk = new System.Windows.Forms.TabPage();
			browserSgk = new System.Windows.Forms.WebBrowser();
			Panel10 = new System.Windows.Forms.Panel();
			txtSgkDate = new System.Windows.Forms.Label();
			Label55 = new System.Windows.Forms.Label();
			_chkSgk = new System.Windows.Forms.CheckBox();
			_chkSgk.CheckedChanged += new EventHandler(txtSaveChanged);
			Label51 = new System.Windows.Forms.Label();
			TabEgm = new System.Windows.Forms.TabPage();
			browserEgm = new System.Windows.Forms.WebBrowser();
			Panel11 = new System.Windows.Forms.Panel();
			txtEgmDate = new System.Windows.Forms.Label();
			Label56 = new System.Windows.Forms.Label();
			_chkEgm = new System.Windows.Forms.CheckBox();
			_chkEgm.CheckedChanged += new EventHandler(txtSaveChanged);
			Label52 = new System.Windows.Forms.Label();
			TabEgmMah = new System.Windows.Forms.TabPage();
			browserEgmMah = new System.Windows.Forms.WebBrowser();
			Panel12 = new System.Windows.Forms.Panel();
			txtEgmMahDate = new System.Windows.Forms.Label();
			Label57 = new System.Windows.Forms.Label();
			_chkEgmMah = new System.Windows.Forms.CheckBox();
			_chkEgmMah.CheckedChanged += new EventHandler(txtSaveChanged);
			Label53 = new System.Windows.Forms.Label();
			tabSafahat = new System.Windows.Forms.TabPage();
			browserSafahat = new System.Windows.Forms.WebBrowser();
			Panel2 = new System.Windows.Forms.Panel();
			Label22 = new System.Windows.Forms.Label();
			txtSafahatDate = new System.Windows.Forms.Label();
			Label14 = new System.Windows.Forms.Label();
			_chkSafahat = new System.Windows.Forms.CheckBox();
			_chkSafahat.CheckedChanged += new EventHandler(txtSaveChanged);
			Label16 = new System.Windows.Forms.Label();
			GroupControl3.SuspendLayout();
			pnlControl.SuspendLayout();
			pnlRigth.SuspendLayout();
			tabMenu.SuspendLayout();
			TabMernis.SuspendLayout();
			Panel9.SuspendLayout();
			TabSgk.SuspendLayout();
			Panel10.SuspendLayout();
			TabEgm.SuspendLayout();
			Panel11.SuspendLayout();
			TabEgmMah.SuspendLayout();
			Panel12.SuspendLayout();
			tabSafahat.SuspendLayout();
			Panel2.SuspendLayout();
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
			Label13.Location = new System.Drawing.Point(29, 234);
			Label13.Name = "Label13";
			Label13.Size = new System.Drawing.Size(543, 36);
			Label13.TabIndex = 47;
			Label13.Text = "2- Ürün Kartına ait Birim tanımları kontrol edilir, Birimler açılmamış ise açılır. Açılmış ise güncel veriler kullanılarak güncellenir.";
			// 
			// Label17
			// 
			Label17.Location = new System.Drawing.Point(29, 190);
			Label17.Name = "Label17";
			Label17.Size = new System.Drawing.Size(543, 36);
			Label17.TabIndex = 46;
			Label17.Text = "1- Stok Kodları Referans alınarak Yeni açılan ve Güncellenen her Ürün Kartını(Stok Kartını) kontrol eder. Kart açılmamış ise açılır. Açılmış ise güncel veriler kullanılarak güncellenir.";
			// 
			// Label20
			// 
			Label20.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			Label20.Location = new System.Drawing.Point(29, 174);
			Label20.Name = "Label20";
			Label20.Size = new System.Drawing.Size(400, 16);
			Label20.TabIndex = 45;
			Label20.Text = "Entegrasyon Adımları";
			// 
			// Label21
			// 
			Label21.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			Label21.Location = new System.Drawing.Point(10, 122);
			Label21.Name = "Label21";
			Label21.Size = new System.Drawing.Size(562, 44);
			Label21.TabIndex = 44;
			Label21.Text = "\"Ürünleri Otomatik Entegre Et\" Seçeneği seçildiğinde, Sitenize Entegre edilmemiş ürünleri her bir \"Entegrasyon Peryodu\" aralığında çekilerek entegre edilir.";
			// 
			// Label25
			// 
			Label25.AutoSize = true;
			Label25.Location = new System.Drawing.Point(5, 61);
			Label25.Name = "Label25";
			Label25.Size = new System.Drawing.Size(152, 13);
			Label25.TabIndex = 42;
			Label25.Text = "Entegrasyon Peryodu(dakika) :";
			// 
			// pnlControl
			// 
			pnlControl.AutoSize = true;
			pnlControl.Controls.Add(pnlRigth);
			pnlControl.Dock = DockStyle.Fill;
			pnlControl.Location = new Point(0, 0);
			pnlControl.Name = "pnlControl";
			pnlControl.Size = new Size(1018, 743);
			pnlControl.TabIndex = 86;
			pnlControl.Text = "PanelControl1";
			// 
			// pnlRigth
			// 
			pnlRigth.Controls.Add(_btnSave);
			pnlRigth.Controls.Add(_btnCancel);
			pnlRigth.Controls.Add(tabMenu);
			pnlRigth.Dock = DockStyle.Fill;
			pnlRigth.Location = new System.Drawing.Point(0, 0);
			pnlRigth.Name = "pnlRigth";
			pnlRigth.Size = new Size(1018, 743);
			pnlRigth.TabIndex = 91;
			pnlRigth.Text = "PanelControl3";
			// 
			// btnSave
			// 
			_btnSave.Location = new Point(399, 5);
			_btnSave.Name = "_btnSave";
			_btnSave.RoundCorners = Corners.All;
			_btnSave.Size = new Size(87, 25);
			_btnSave.TabIndex = 89;
			_btnSave.Text = "Kaydet";
			// 
			// btnCancel
			// 
			_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			_btnCancel.Location = new Point(492, 5);
			_btnCancel.Name = "_btnCancel";
			_btnCancel.RoundCorners = Corners.All;
			_btnCancel.Size = new Size(87, 25);
			_btnCancel.TabIndex = 27;
			_btnCancel.Text = "Kapat";
			// 
			// tabMenu
			// 
			tabMenu.BackColorGradient1 = SystemColors.ControlLightLight;
			tabMenu.BackColorGradient2 = SystemColors.ControlLight;
			tabMenu.BorderColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(132)), Conversions.ToInteger(Conversions.ToByte(130)), Conversions.ToInteger(Conversions.ToByte(132)));
			tabMenu.Controls.Add(TabMernis);
			tabMenu.Controls.Add(TabSgk);
			tabMenu.Controls.Add(TabEgm);
			tabMenu.Controls.Add(TabEgmMah);
			tabMenu.Controls.Add(tabSafahat);
			tabMenu.Dock = DockStyle.Fill;
			tabMenu.ItemSize = new Size(0, 33);
			tabMenu.Location = new Point(0, 0);
			tabMenu.Name = "tabMenu";
			tabMenu.Padding = new Point(9, 0);
			tabMenu.SelectedIndex = 0;
			tabMenu.Size = new Size(1018, 743);
			tabMenu.TabActiveBackColorGradient1 = SystemColors.ControlLightLight;
			tabMenu.TabActiveBackColorGradient2 = SystemColors.ControlLightLight;
			tabMenu.TabActiveBorderColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(132)), Conversions.ToInteger(Conversions.ToByte(130)), Conversions.ToInteger(Conversions.ToByte(132)));
			tabMenu.TabBackColorGradient1 = SystemColors.Control;
			tabMenu.TabBackColorGradient2 = SystemColors.Control;
			tabMenu.TabBorderColor = SystemColors.ControlDark;
			tabMenu.TabDisabledForeColor = SystemColors.ControlLight;
			tabMenu.TabEnabledForeColor = SystemColors.ControlText;
			tabMenu.TabHeightIncrementor = 20;

			tabMenu.TabIndex = 89;
			// 
			// TabMernis
			// 
			TabMernis.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			TabMernis.Controls.Add(browserMernis);
			TabMernis.Controls.Add(Panel9);
			TabMernis.Location = new Point(4, 37);
			TabMernis.Name = "TabMernis";
			TabMernis.Size = new Size(1010, 702);
			TabMernis.TabIndex = 2;
			TabMernis.Text = "Mernis      ";
			// 
			// browserMernis
			// 
			browserMernis.AllowNavigation = false;
			browserMernis.Dock = DockStyle.Fill;
			browserMernis.Location = new Point(0, 31);
			browserMernis.MinimumSize = new Size(20, 20);
			browserMernis.Name = "browserMernis";
			browserMernis.ScriptErrorsSuppressed = true;
			browserMernis.Size = new Size(1010, 671);
			browserMernis.TabIndex = 1;
			// 
			// Panel9
			// 
			Panel9.Controls.Add(txtMernisDate);
			Panel9.Controls.Add(Label54);
			Panel9.Controls.Add(_chkMernis);
			Panel9.Controls.Add(Label50);
			Panel9.Dock = DockStyle.Top;
			Panel9.Location = new System.Drawing.Point(0, 0);
			Panel9.Name = "Panel9";
			Panel9.Size = new Size(1010, 31);
			Panel9.TabIndex = 0;
			// 
			// txtMernisDate
			// 
			txtMernisDate.AutoSize = true;
			txtMernisDate.Location = new System.Drawing.Point(102, 9);
			txtMernisDate.Name = "txtMernisDate";
			txtMernisDate.Size = new System.Drawing.Size(0, 13);
			txtMernisDate.TabIndex = 98;
			// 
			// Label54
			// 
			Label54.AutoSize = true;
			Label54.Location = new System.Drawing.Point(223, 9);
			Label54.Name = "Label54";
			Label54.Size = new System.Drawing.Size(83, 13);
			Label54.TabIndex = 97;
			Label54.Text = "Tekrar Sorgula :";
			// 
			// _chkMernis
			// 
			_chkMernis.Location = new System.Drawing.Point(313, 7);
			_chkMernis.Name = "_chkMernis";
			_chkMernis.Size = new System.Drawing.Size(31, 19);
			_chkMernis.TabIndex = 96;
			// 
			// Label50
			// 
			Label50.AutoSize = true;
			Label50.Location = new System.Drawing.Point(3, 9);
			Label50.Name = "Label50";
			Label50.Size = new System.Drawing.Size(92, 13);
			Label50.TabIndex = 80;
			Label50.Text = "Sorgulama Tarihi :";
			// 
			// TabSgk
			// 
			TabSgk.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			TabSgk.Controls.Add(browserSgk);
			TabSgk.Controls.Add(Panel10);
			TabSgk.Location = new Point(4, 37);
			TabSgk.Name = "TabSgk";
			TabSgk.Size = new Size(1010, 702);
			TabSgk.TabIndex = 3;
			TabSgk.Text = "Sgk         ";
			// 
			// browserSgk
			// 
			browserSgk.AllowNavigation = false;
			browserSgk.Dock = DockStyle.Fill;
			browserSgk.Location = new Point(0, 31);
			browserSgk.MinimumSize = new Size(20, 20);
			browserSgk.Name = "browserSgk";
			browserSgk.ScriptErrorsSuppressed = true;
			browserSgk.Size = new Size(1010, 671);
			browserSgk.TabIndex = 2;
			// 
			// Panel10
			// 
			Panel10.Controls.Add(txtSgkDate);
			Panel10.Controls.Add(Label55);
			Panel10.Controls.Add(_chkSgk);
			Panel10.Controls.Add(Label51);
			Panel10.Dock = DockStyle.Top;
			Panel10.Location = new System.Drawing.Point(0, 0);
			Panel10.Name = "Panel10";
			Panel10.Size = new Size(1010, 31);
			Panel10.TabIndex = 1;
			// 
			// txtSgkDate
			// 
			txtSgkDate.AutoSize = true;
			txtSgkDate.Location = new System.Drawing.Point(102, 9);
			txtSgkDate.Name = "txtSgkDate";
			txtSgkDate.Size = new System.Drawing.Size(0, 13);
			txtSgkDate.TabIndex = 100;
			// 
			// Label55
			// 
			Label55.AutoSize = true;
			Label55.Location = new System.Drawing.Point(223, 9);
			Label55.Name = "Label55";
			Label55.Size = new System.Drawing.Size(83, 13);
			Label55.TabIndex = 99;
			Label55.Text = "Tekrar Sorgula :";
			// 
			// _chkSgk
			// 
			_chkSgk.Location = new System.Drawing.Point(310, 6);
			_chkSgk.Name = "_chkSgk";
			_chkSgk.Size = new System.Drawing.Size(31, 19);
			_chkSgk.TabIndex = 98;
			// 
			// Label51
			// 
			Label51.AutoSize = true;
			Label51.Location = new System.Drawing.Point(3, 9);
			Label51.Name = "Label51";
			Label51.Size = new System.Drawing.Size(92, 13);
			Label51.TabIndex = 80;
			Label51.Text = "Sorgulama Tarihi :";
			// 
			// TabEgm
			// 
			TabEgm.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			TabEgm.Controls.Add(browserEgm);
			TabEgm.Controls.Add(Panel11);
			TabEgm.Location = new Point(4, 37);
			TabEgm.Name = "TabEgm";
			TabEgm.Size = new Size(1010, 702);
			TabEgm.TabIndex = 4;
			TabEgm.Text = "Egm         ";
			// 
			// browserEgm
			// 
			browserEgm.AllowNavigation = false;
			browserEgm.Dock = DockStyle.Fill;
			browserEgm.Location = new Point(0, 31);
			browserEgm.MinimumSize = new Size(20, 20);
			browserEgm.Name = "browserEgm";
			browserEgm.ScriptErrorsSuppressed = true;
			browserEgm.Size = new Size(1010, 671);
			browserEgm.TabIndex = 2;
			// 
			// Panel11
			// 
			Panel11.Controls.Add(txtEgmDate);
			Panel11.Controls.Add(Label56);
			Panel11.Controls.Add(_chkEgm);
			Panel11.Controls.Add(Label52);
			Panel11.Dock = DockStyle.Top;
			Panel11.Location = new System.Drawing.Point(0, 0);
			Panel11.Name = "Panel11";
			Panel11.Size = new Size(1010, 31);
			Panel11.TabIndex = 1;
			// 
			// txtEgmDate
			// 
			txtEgmDate.AutoSize = true;
			txtEgmDate.Location = new System.Drawing.Point(102, 9);
			txtEgmDate.Name = "txtEgmDate";
			txtEgmDate.Size = new System.Drawing.Size(0, 13);
			txtEgmDate.TabIndex = 100;
			// 
			// Label56
			// 
			Label56.AutoSize = true;
			Label56.Location = new System.Drawing.Point(223, 9);
			Label56.Name = "Label56";
			Label56.Size = new System.Drawing.Size(83, 13);
			Label56.TabIndex = 99;
			Label56.Text = "Tekrar Sorgula :";
			// 
			// _chkEgm
			// 
			_chkEgm.Location = new System.Drawing.Point(310, 6);
			_chkEgm.Name = "_chkEgm";
			_chkEgm.Size = new System.Drawing.Size(31, 19);
			_chkEgm.TabIndex = 98;
			// 
			// Label52
			// 
			Label52.AutoSize = true;
			Label52.Location = new System.Drawing.Point(3, 9);
			Label52.Name = "Label52";
			Label52.Size = new System.Drawing.Size(92, 13);
			Label52.TabIndex = 80;
			Label52.Text = "Sorgulama Tarihi :";
			// 
			// TabEgmMah
			// 
			TabEgmMah.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			TabEgmMah.Controls.Add(browserEgmMah);
			TabEgmMah.Controls.Add(Panel12);
			TabEgmMah.Location = new Point(4, 37);
			TabEgmMah.Name = "TabEgmMah";
			TabEgmMah.Size = new Size(1010, 702);
			TabEgmMah.TabIndex = 5;
			TabEgmMah.Text = "Egm Mahrumiyet ";
			// 
			// browserEgmMah
			// 
			browserEgmMah.AllowNavigation = false;
			browserEgmMah.Dock = DockStyle.Fill;
			browserEgmMah.Location = new Point(0, 31);
			browserEgmMah.MinimumSize = new Size(20, 20);
			browserEgmMah.Name = "browserEgmMah";
			browserEgmMah.ScriptErrorsSuppressed = true;
			browserEgmMah.Size = new Size(1010, 671);
			browserEgmMah.TabIndex = 2;
			// 
			// Panel12
			// 
			Panel12.Controls.Add(txtEgmMahDate);
			Panel12.Controls.Add(Label57);
			Panel12.Controls.Add(_chkEgmMah);
			Panel12.Controls.Add(Label53);
			Panel12.Dock = DockStyle.Top;
			Panel12.Location = new System.Drawing.Point(0, 0);
			Panel12.Name = "Panel12";
			Panel12.Size = new Size(1010, 31);
			Panel12.TabIndex = 1;
			// 
			// txtEgmMahDate
			// 
			txtEgmMahDate.AutoSize = true;
			txtEgmMahDate.Location = new System.Drawing.Point(102, 8);
			txtEgmMahDate.Name = "txtEgmMahDate";
			txtEgmMahDate.Size = new System.Drawing.Size(0, 13);
			txtEgmMahDate.TabIndex = 100;
			// 
			// Label57
			// 
			Label57.AutoSize = true;
			Label57.Location = new System.Drawing.Point(223, 9);
			Label57.Name = "Label57";
			Label57.Size = new System.Drawing.Size(83, 13);
			Label57.TabIndex = 99;
			Label57.Text = "Tekrar Sorgula :";
			// 
			// _chkEgmMah
			// 
			_chkEgmMah.Location = new System.Drawing.Point(310, 6);
			_chkEgmMah.Name = "_chkEgmMah";
			_chkEgmMah.Size = new System.Drawing.Size(31, 19);
			_chkEgmMah.TabIndex = 98;
			// 
			// Label53
			// 
			Label53.AutoSize = true;
			Label53.Location = new System.Drawing.Point(3, 9);
			Label53.Name = "Label53";
			Label53.Size = new System.Drawing.Size(92, 13);
			Label53.TabIndex = 80;
			Label53.Text = "Sorgulama Tarihi :";
			// 
			// tabSafahat
			// 
			tabSafahat.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			tabSafahat.Controls.Add(browserSafahat);
			tabSafahat.Controls.Add(Panel2);
			tabSafahat.Location = new Point(4, 37);
			tabSafahat.Name = "tabSafahat";
			tabSafahat.Size = new Size(1010, 702);
			tabSafahat.TabIndex = 6;
			tabSafahat.Text = "Safahat     ";
			// 
			// browserSafahat
			// 
			browserSafahat.AllowNavigation = false;
			browserSafahat.Dock = DockStyle.Fill;
			browserSafahat.Location = new Point(0, 31);
			browserSafahat.MinimumSize = new Size(20, 20);
			browserSafahat.Name = "browserSafahat";
			browserSafahat.ScriptErrorsSuppressed = true;
			browserSafahat.Size = new Size(1010, 671);
			browserSafahat.TabIndex = 8;
			// 
			// Panel2
			// 
			Panel2.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			Panel2.Controls.Add(Label22);
			Panel2.Controls.Add(txtSafahatDate);
			Panel2.Controls.Add(Label14);
			Panel2.Controls.Add(_chkSafahat);
			Panel2.Controls.Add(Label16);
			Panel2.Dock = DockStyle.Top;
			Panel2.Location = new System.Drawing.Point(0, 0);
			Panel2.Name = "Panel2";
			Panel2.Size = new Size(1010, 31);
			Panel2.TabIndex = 7;
			// 
			// Label22
			// 
			Label22.AutoSize = true;
			Label22.Location = new System.Drawing.Point(96, 9);
			Label22.Name = "Label22";
			Label22.Size = new System.Drawing.Size(0, 13);
			Label22.TabIndex = 101;
			// 
			// txtSafahatDate
			// 
			txtSafahatDate.AutoSize = true;
			txtSafahatDate.Location = new System.Drawing.Point(102, 8);
			txtSafahatDate.Name = "txtSafahatDate";
			txtSafahatDate.Size = new System.Drawing.Size(0, 13);
			txtSafahatDate.TabIndex = 100;
			// 
			// Label14
			// 
			Label14.AutoSize = true;
			Label14.Location = new System.Drawing.Point(223, 9);
			Label14.Name = "Label14";
			Label14.Size = new System.Drawing.Size(83, 13);
			Label14.TabIndex = 99;
			Label14.Text = "Tekrar Sorgula :";
			// 
			// _chkSafahat
			// 
			_chkSafahat.Location = new System.Drawing.Point(310, 6);
			_chkSafahat.Name = "_chkSafahat";
			_chkSafahat.Size = new System.Drawing.Size(31, 19);
			_chkSafahat.TabIndex = 98;
			// 
			// Label16
			// 
			Label16.AutoSize = true;
			Label16.Location = new System.Drawing.Point(3, 9);
			Label16.Name = "Label16";
			Label16.Size = new System.Drawing.Size(92, 13);
			Label16.TabIndex = 80;
			Label16.Text = "Sorgulama Tarihi :";
			// 
			// EditCustomer0
			// 
			AutoScaleMode = AutoScaleMode.Inherit;
			AutoScroll = true;
			BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			ClientSize = new Size(1018, 743);
			Controls.Add(pnlControl);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "EditCustomerLigth";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Müşteri Düzenle";
			GroupControl3.ResumeLayout(false);
			GroupControl3.PerformLayout();
			pnlControl.ResumeLayout(false);
			pnlRigth.ResumeLayout(false);
			tabMenu.ResumeLayout(false);
			TabMernis.ResumeLayout(false);
			Panel9.ResumeLayout(false);
			Panel9.PerformLayout();
			TabSgk.ResumeLayout(false);
			Panel10.ResumeLayout(false);
			Panel10.PerformLayout();
			TabEgm.ResumeLayout(false);
			Panel11.ResumeLayout(false);
			Panel11.PerformLayout();
			TabEgmMah.ResumeLayout(false);
			Panel12.ResumeLayout(false);
			Panel12.PerformLayout();
			tabSafahat.ResumeLayout(false);
			Panel2.ResumeLayout(false);
			Panel2.PerformLayout();
			Load += new EventHandler(EditCustomer_Load);
			ResumeLayout(false);
			PerformLayout();

		}

		/// <summary>
		/// RecId of the customer row used by both bind and btnSave_Click. bind fills Title as
		/// "FileNo - Name0", but this form never copies Title into its own Text.
		/// </summary>
		public int Id = 0;
		public string Title = "";

		/// <summary>
		/// After InitializeComponent, each wrapped control's Name is changed from its backing-field
		/// spelling to its property spelling.
		/// </summary>
		public EditCustomer0()
		{
			InitializeComponent();
			_btnSave.Name = "btnSave";
			_btnCancel.Name = "btnCancel";
			_chkMernis.Name = "chkMernis";
			_chkSgk.Name = "chkSgk";
			_chkEgm.Name = "chkEgm";
			_chkEgmMah.Name = "chkEgmMah";
			_chkSafahat.Name = "chkSafahat";
		}
		private void EditCustomer_Load(System.Object sender, System.EventArgs e)
		{
			bind();
			// bind sets Checked on every checkbox, which raises CheckedChanged and enables Save
			// through txtSaveChanged. Disabling Save afterwards makes the form open with no
			// pending change.
			btnSave.Enabled = false;
		}
		/// <summary>
		/// Public reload for a form that is already open; it runs the same two steps as the Load
		/// handler.
		/// </summary>
		public void LoadCustomer()
		{
			bind();
			btnSave.Enabled = false;
		}
		private void bind()
		{
			try
			{
				if (Id > 0)
				{
					// A new connection is created for each call and closed explicitly after the
					// reader is used.
					MySqlConnection sqlcon = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
					string scom = "Select RecId,FileNo,Name0,UyapChecked" + ",MerNisHtml,SgkHtml,EgmHtml,EgmMahHtml,SafahatHtml,UyapCheckResult,UyapCheckedDate" + " from Customers Where RecId=@RecId";
					MySqlCommand cmd = new MySqlCommand(scom, sqlcon);
					// Id is sent as a parameter, so the statement text itself never changes.
					cmd.Parameters.AddWithValue("@RecId", Id);
					sqlcon.Open();
					MySqlDataReader dr = cmd.ExecuteReader();
					// Only the first row is read. If no row matches, the controls keep whatever
					// values they already had.
					if (dr.Read())
					{
						// Example: FileNo "A12" and Name0 "Demir" give Title "A12 - Demir".
						Title = publicitems.ChkNullString(dr["FileNo"]) + " - " + publicitems.ChkNullString(dr["Name0"]);
						// All four date labels show the same UyapCheckedDate column.
						// txtSafahatDate is not set here.
						txtMernisDate.Text = publicitems.ChkNullString(dr["UyapCheckedDate"]);
						txtSgkDate.Text = publicitems.ChkNullString(dr["UyapCheckedDate"]);
						txtEgmDate.Text = publicitems.ChkNullString(dr["UyapCheckedDate"]);
						txtEgmMahDate.Text = publicitems.ChkNullString(dr["UyapCheckedDate"]);

						// Each tab's browser renders the stored HTML string through DocumentText.
						browserMernis.DocumentText = publicitems.ChkNullString(dr["MernisHtml"]);
						browserSgk.DocumentText = publicitems.ChkNullString(dr["SgkHtml"]);
						browserEgm.DocumentText = publicitems.ChkNullString(dr["EgmHtml"]);
						browserEgmMah.DocumentText = publicitems.ChkNullString(dr["EgmMahHtml"]);
						browserSafahat.DocumentText = publicitems.ChkNullString(dr["SafahatHtml"]);

						// Every checkbox shows the inverse of UyapChecked. A row with UyapChecked
						// 1 opens with all five boxes cleared; a row with 0 opens with them
						// ticked.
						chkMernis.Checked = !publicitems.ChkNullBoolean(dr["UyapChecked"]);
						chkSgk.Checked = !publicitems.ChkNullBoolean(dr["UyapChecked"]);
						chkEgm.Checked = !publicitems.ChkNullBoolean(dr["UyapChecked"]);
						chkEgmMah.Checked = !publicitems.ChkNullBoolean(dr["UyapChecked"]);
						chkSafahat.Checked = !publicitems.ChkNullBoolean(dr["UyapChecked"]);
					}
					sqlcon.Close();
				}
			}
			catch (Exception ex)
			{
				// A connection failure is recognised only by the text "Unable to connect" in the
				// exception message, and the dialog then shows the configured server IP. Any other
				// exception shows its full text.
				if (ex.Message.Contains("Unable to connect"))
				{
					MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
				}
				else
				{
					MessageBox.Show(ex.ToString(), "Hata");
				}
			}
		}
		/// <summary>
		/// Sets Cancel explicitly before closing, matching the button's designer DialogResult.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
		/// <summary>
		/// Shared CheckedChanged handler for all five checkboxes. It only enables Save and does not
		/// record which box changed.
		/// </summary>
		private void txtSaveChanged(object sender, EventArgs e)
		{
			btnSave.Enabled = true;
		}
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				if (Id > 0)
				{
					MySqlConnection sqlcon = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
					// The self-assignment keeps the SET clause valid when nothing else is
					// appended. Example: with no box ticked, the command becomes "Update Customers
					// set CreatedDate=CreatedDate Where RecId=@RecId ".
					string scom = "Update Customers set CreatedDate=CreatedDate";
					// The test uses the non-short-circuit OR over the Mernis, Sgk, Egm and EgmMah
					// boxes. If any one is ticked, the UyapChecked=0 assignment is added.
					if (chkMernis.Checked | chkSgk.Checked | chkEgm.Checked | chkEgmMah.Checked)
					{
						scom += ",UyapChecked=0";
					}
					scom += " Where RecId=@RecId ";
					MySqlCommand cmd = new MySqlCommand(scom, sqlcon);
					cmd.Parameters.AddWithValue("@RecId", Id);
					sqlcon.Open();
					cmd.ExecuteNonQuery();
					sqlcon.Close();
					// Setting DialogResult on a form shown with ShowDialog closes it and returns
					// OK to the caller.
					DialogResult = System.Windows.Forms.DialogResult.OK;
				}
				// This line also runs when Id is not positive, so Save is disabled even though
				// nothing was written.
				btnSave.Enabled = false;
			}
			catch (Exception ex)
			{
				// Same message-text test as in bind; on failure, DialogResult is left unchanged
				// and Save stays enabled.
				if (ex.Message.Contains("Unable to connect"))
				{
					MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
				}
				else
				{
					MessageBox.Show(ex.ToString(), "Hata");
				}
			}
		}
	}
}

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DraleRel
{
	public partial class PhoneForm : Form
	{
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneForm));
			_tmr = new Timer(components);
			_tmr.Tick += new EventHandler(tmr_Tick);
			imageStatus = new ImageList(components);
			ContextMenuAdmin = new ContextMenuStrip(components);
			_CanSpy = new ToolStripMenuItem();
			_CanSpy.Click += new EventHandler(CanSpy_Click);
			_CanSpyPlus = new ToolStripMenuItem();
			_CanSpyPlus.Click += new EventHandler(CanSpyPlus_Click);
			_HangupTheCall = new ToolStripMenuItem();
			_HangupTheCall.Click += new EventHandler(HangupTheCall_Click);
			ToolStripSeparator1 = new ToolStripSeparator();
			_OpenTheCustomer = new ToolStripMenuItem();
			_OpenTheCustomer.Click += new EventHandler(OpenTheCustomer_Click);
			_StealTheCall = new ToolStripMenuItem();
			_StealTheCall.Click += new EventHandler(StealTheCall_Click);
			_tmrBuddies = new Timer(components);
			_tmrBuddies.Tick += new EventHandler(tmrBuddies_Tick);
			_tmrregister = new Timer(components);
			_tmrregister.Tick += new EventHandler(tmrregister_Tick);
			cMenuRigth = new ContextMenuStrip(components);
			_ToolStripMenuItem2 = new ToolStripMenuItem();
			_ToolStripMenuItem2.Click += new EventHandler(ToolStripMenuItem2_Click);
			_ToolStripMenuItem1 = new ToolStripMenuItem();
			_ToolStripMenuItem1.Click += new EventHandler(ToolStripMenuItem1_Click);
			_tmrStatus = new Timer(components);
			_tmrStatus.Tick += new EventHandler(tmrStatus_Tick);
			tabMenu = new CustomTabControl();
			TabCustomers = new TabPage();
			dgCustomers = new DevExpress.XtraGrid.GridControl();
			_dgvCustomers = new DevExpress.XtraGrid.Views.Grid.GridView();
			_dgvCustomers.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(dgvCustomers_CustomColumnDisplayText);
			_dgvCustomers.DoubleClick += new EventHandler(dgvCustomers_DoubleClick);
			GridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn49 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			chkSentSms = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			GridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			colCustomerEdit = new DevExpress.XtraGrid.Columns.GridColumn();
			btnEditCustomer = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			GridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
			GridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
			chkFileStatus = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			chkStatus = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			chkSms = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			chkCar = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			pnlCustomersTop = new CustomPanel();
			txtNextCallDate1 = new DevExpress.XtraEditors.DateEdit();
			LookAndFeel = new DevExpress.XtraEditors.StyleController(components);
			txtNextCallDate = new DevExpress.XtraEditors.DateEdit();
			chkUyap = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			txtPromiseDate1 = new DevExpress.XtraEditors.DateEdit();
			txtPromiseDate = new DevExpress.XtraEditors.DateEdit();
			_txtPhone = new DevExpress.XtraEditors.TextEdit();
			_txtPhone.KeyDown += new KeyEventHandler(txtFilterFileNo_KeyDown);
			_txtPhone.Enter += new EventHandler(txtPhone_Enter);
			_txtAgent = new DevExpress.XtraEditors.TextEdit();
			_txtAgent.KeyDown += new KeyEventHandler(txtFilterFileNo_KeyDown);
			_txtFilterName = new DevExpress.XtraEditors.TextEdit();
			_txtFilterName.KeyDown += new KeyEventHandler(txtFilterFileNo_KeyDown);
			_txtFilterName.Enter += new EventHandler(txtFilterName_Enter);
			ddlFileStatus2 = new DevExpress.XtraEditors.ComboBoxEdit();
			Label8 = new Label();
			_txtFilterFileNo = new DevExpress.XtraEditors.TextEdit();
			_txtFilterFileNo.KeyDown += new KeyEventHandler(txtFilterFileNo_KeyDown);
			_txtFilterFileNo.Enter += new EventHandler(txtFilterFileNo_Enter);
			Label1 = new Label();
			Label10 = new Label();
			_txtFilterSurname = new DevExpress.XtraEditors.TextEdit();
			_txtFilterSurname.GotFocus += new EventHandler(txtFilterSurname_GotFocus);
			_txtFilterSurname.KeyDown += new KeyEventHandler(txtFilterFileNo_KeyDown);
			_txtFilterSurname.Enter += new EventHandler(txtFilterSurname_Enter);
			_btnSearch = new DevExpress.XtraEditors.SimpleButton();
			_btnSearch.Click += new EventHandler(btnSearch_Click);
			Label7 = new Label();
			Label3 = new Label();
			Label11 = new Label();
			Label9 = new Label();
			Label13 = new Label();
			Label15 = new Label();
			Label12 = new Label();
			Label14 = new Label();
			pnlRigthBottom = new CustomPanel();
			_lnkHelp2 = new LinkLabel();
			_lnkHelp2.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkHelp2_LinkClicked);
			lblVersiyon = new Label();
			lblGridStatus = new Label();
			pnlLeft = new CustomPanel();
			pnlLeftBottom = new CustomPanel();
			pnlPresence = new CustomPanel();
			_lstBuddies = new ListView();
			_lstBuddies.SelectedIndexChanged += new EventHandler(lstBuddies_SelectedIndexChanged);
			_lstBuddies.DoubleClick += new EventHandler(lstBuddies_DoubleClick);
			_lstBuddies.ColumnClick += new ColumnClickEventHandler(lstBuddies_ColumnClick);
			ColumnHeader2 = new ColumnHeader();
			ColumnHeader0 = new ColumnHeader();
			ColumnHeader1 = new ColumnHeader();
			pnlHeader = new CustomPanel();
			Label2 = new Label();
			pnlLeftBottom2 = new CustomPanel();
			_lnkHelp = new LinkLabel();
			_lnkHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkhelp_LinkClicked);
			pnlLeftTop = new CustomPanel();
			pnlPhone = new CustomPanel();
			_buttonTransfer = new CustomButton();
			_buttonTransfer.Click += new EventHandler(buttonTransfer_Click);
			_buttonHold = new CustomButton();
			_buttonHold.Click += new EventHandler(buttonHold_Click);
			panel1 = new CustomPanel();
			_lnkSms = new LinkLabel();
			_lnkSms.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkSms_LinkClicked);
			labelRegStatus = new Label();
			_lnkIdentifier = new LinkLabel();
			_lnkIdentifier.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkIdentifier_LinkClicked);
			_labelCalls = new LinkLabel();
			_labelCalls.LinkClicked += new LinkLabelLinkClickedEventHandler(labelCalls_LinkClicked);
			_labelUserStatus = new LinkLabel();
			_labelUserStatus.LinkClicked += new LinkLabelLinkClickedEventHandler(labelUserStatus_LinkClicked);
			_labelDialingNumber = new NumericTextbox();
			_labelDialingNumber.KeyPress += new KeyPressEventHandler(labelDialingNumber_KeyPress);
			_labelDialingNumber.TextChanged += new EventHandler(labelDialingNumber_TextChanged);
			_labelDialingNumber.Click += new EventHandler(labelDialingNumber_Click);
			_buttonDial = new CustomButton();
			_buttonDial.Click += new EventHandler(buttonPickUp_Click);
			_button10 = new CustomButton();
			_button10.Click += new EventHandler(buttonKeyPadButton_Click);
			_button10.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button10.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button11 = new CustomButton();
			_button11.Click += new EventHandler(buttonKeyPadButton_Click);
			_button11.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button11.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button12 = new CustomButton();
			_button12.Click += new EventHandler(buttonKeyPadButton_Click);
			_button12.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button12.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button7 = new CustomButton();
			_button7.Click += new EventHandler(buttonKeyPadButton_Click);
			_button7.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button7.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button8 = new CustomButton();
			_button8.Click += new EventHandler(buttonKeyPadButton_Click);
			_button8.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button8.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button9 = new CustomButton();
			_button9.Click += new EventHandler(buttonKeyPadButton_Click);
			_button9.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button9.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button4 = new CustomButton();
			_button4.Click += new EventHandler(buttonKeyPadButton_Click);
			_button4.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button4.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button5 = new CustomButton();
			_button5.Click += new EventHandler(buttonKeyPadButton_Click);
			_button5.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button5.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button6 = new CustomButton();
			_button6.Click += new EventHandler(buttonKeyPadButton_Click);
			_button6.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button6.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button3 = new CustomButton();
			_button3.Click += new EventHandler(buttonKeyPadButton_Click);
			_button3.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button3.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button2 = new CustomButton();
			_button2.Click += new EventHandler(buttonKeyPadButton_Click);
			_button2.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button2.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			_button1 = new CustomButton();
			_button1.Click += new EventHandler(buttonKeyPadButton_Click);
			_button1.MouseUp += new MouseEventHandler(buttonKeyPad_MouseUp);
			_button1.MouseDown += new MouseEventHandler(buttonKeyPad_MouseDown);
			pnlTransfer = new CustomPanel();
			PanelControl3 = new CustomPanel();
			Label5 = new Label();
			_btnTransferCancel = new CustomButton();
			_btnTransferCancel.Click += new EventHandler(btnTransferCancel_Click);
			_btnTransferDial = new CustomButton();
			_btnTransferDial.Click += new EventHandler(btnTransferDial_Click);
			_txtTransferNumber = new TextBox();
			_txtTransferNumber.TextChanged += new EventHandler(txtTransferNumber_TextChanged);
			Label4 = new Label();
			pnlCall = new CustomPanel();
			labelDialingNumber2 = new Label();
			PanelControl5 = new CustomPanel();
			Label6 = new Label();
			_btnCancel = new CustomButton();
			_btnCancel.Click += new EventHandler(btnCancel_Click);
			_btnAccept = new CustomButton();
			_btnAccept.Click += new EventHandler(btnAccept_Click);
			ContextMenuAdmin.SuspendLayout();
			cMenuRigth.SuspendLayout();
			tabMenu.SuspendLayout();
			TabCustomers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgCustomers).BeginInit();
			((System.ComponentModel.ISupportInitialize)_dgvCustomers).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkSentSms).BeginInit();
			((System.ComponentModel.ISupportInitialize)btnEditCustomer).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkFileStatus).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkStatus).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkSms).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkCar).BeginInit();
			pnlCustomersTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)txtNextCallDate1.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtNextCallDate1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)LookAndFeel).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtNextCallDate.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtNextCallDate.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkUyap.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtPromiseDate1.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtPromiseDate1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtPromiseDate.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtPromiseDate.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_txtPhone.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_txtAgent.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_txtFilterName.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)ddlFileStatus2.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_txtFilterFileNo.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_txtFilterSurname.Properties).BeginInit();
			pnlRigthBottom.SuspendLayout();
			pnlLeft.SuspendLayout();
			pnlLeftBottom.SuspendLayout();
			pnlPresence.SuspendLayout();
			pnlHeader.SuspendLayout();
			pnlLeftBottom2.SuspendLayout();
			pnlLeftTop.SuspendLayout();
			pnlPhone.SuspendLayout();
			panel1.SuspendLayout();
			pnlTransfer.SuspendLayout();
			PanelControl3.SuspendLayout();
			pnlCall.SuspendLayout();
			PanelControl5.SuspendLayout();
			SuspendLayout();
			// 
			// _tmr
			// 
			_tmr.Interval = 1000;
			// 
			// imageStatus
			// 
			imageStatus.ImageStream = (ImageListStreamer)resources.GetObject("imageStatus.ImageStream");
			imageStatus.TransparentColor = Color.White;
			imageStatus.Images.SetKeyName(0, "Idle.png");
			imageStatus.Images.SetKeyName(1, "InUse.png");
			imageStatus.Images.SetKeyName(2, "Unavailable.png");
			// 
			// ContextMenuAdmin
			// 
			ContextMenuAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        _CanSpy,
        _CanSpyPlus,
        _HangupTheCall,
        ToolStripSeparator1,
        _OpenTheCustomer,
        _StealTheCall
    });
			ContextMenuAdmin.Name = "ContextMenuAdmin";
			ContextMenuAdmin.Size = new Size(185, 120);
			// 
			// _CanSpy
			// 
			_CanSpy.Name = "_CanSpy";
			_CanSpy.Size = new Size(184, 22);
			_CanSpy.Text = "Dinle";
			// 
			// _CanSpyPlus
			// 
			_CanSpyPlus.Name = "_CanSpyPlus";
			_CanSpyPlus.Size = new Size(184, 22);
			_CanSpyPlus.Text = "Dinle + Sufle";
			// 
			// _HangupTheCall
			// 
			_HangupTheCall.Name = "_HangupTheCall";
			_HangupTheCall.Size = new Size(184, 22);
			_HangupTheCall.Text = "Görüşmeyi Sonlandır";
			// 
			// ToolStripSeparator1
			// 
			ToolStripSeparator1.Name = "ToolStripSeparator1";
			ToolStripSeparator1.Size = new Size(181, 6);
			// 
			// _OpenTheCustomer
			// 
			_OpenTheCustomer.Name = "_OpenTheCustomer";
			_OpenTheCustomer.Size = new Size(184, 22);
			_OpenTheCustomer.Text = "Görüşülen Kartı Bul";
			// 
			// _StealTheCall
			// 
			_StealTheCall.Name = "_StealTheCall";
			_StealTheCall.Size = new Size(184, 22);
			_StealTheCall.Text = "Görüşmeyi Yakala";
			// 
			// _tmrBuddies
			// 
			_tmrBuddies.Interval = 3000;
			// 
			// _tmrregister
			// 
			_tmrregister.Enabled = true;
			_tmrregister.Interval = 10000;
			// 
			// cMenuRigth
			// 
			cMenuRigth.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        _ToolStripMenuItem2,
        _ToolStripMenuItem1
    });
			cMenuRigth.Name = "ContextMenuAdmin";
			cMenuRigth.Size = new Size(117, 48);
			// 
			// _ToolStripMenuItem2
			// 
			_ToolStripMenuItem2.Name = "_ToolStripMenuItem2";
			_ToolStripMenuItem2.Size = new Size(116, 22);
			_ToolStripMenuItem2.Text = "Kopyala";
			// 
			// _ToolStripMenuItem1
			// 
			_ToolStripMenuItem1.Name = "_ToolStripMenuItem1";
			_ToolStripMenuItem1.Size = new Size(116, 22);
			_ToolStripMenuItem1.Text = "Yapıştır";
			// 
			// _tmrStatus
			// 
			_tmrStatus.Enabled = true;
			_tmrStatus.Interval = 60000;
			// 
			// tabMenu
			// 
			tabMenu.BackColorGradient1 = SystemColors.ControlLightLight;
			tabMenu.BackColorGradient2 = SystemColors.ControlLight;
			tabMenu.BorderColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(132)), Conversions.ToInteger(Conversions.ToByte(130)), Conversions.ToInteger(Conversions.ToByte(132)));
			tabMenu.Controls.Add(TabCustomers);
			tabMenu.Dock = DockStyle.Fill;
			tabMenu.ItemSize = new Size(0, 28);
			tabMenu.Location = new Point(214, 0);
			tabMenu.Name = "tabMenu";
			tabMenu.Padding = new Point(9, 0);
			tabMenu.SelectedIndex = 0;
			tabMenu.Size = new Size(814, 723);
			tabMenu.TabActiveBackColorGradient1 = SystemColors.ControlLightLight;
			tabMenu.TabActiveBackColorGradient2 = SystemColors.ControlLightLight;
			tabMenu.TabActiveBorderColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(132)), Conversions.ToInteger(Conversions.ToByte(130)), Conversions.ToInteger(Conversions.ToByte(132)));
			tabMenu.TabBackColorGradient1 = SystemColors.Control;
			tabMenu.TabBackColorGradient2 = SystemColors.Control;
			tabMenu.TabBorderColor = SystemColors.ControlDark;
			tabMenu.TabDisabledForeColor = SystemColors.ControlLight;
			tabMenu.TabEnabledForeColor = SystemColors.ControlText;
			tabMenu.TabHeightIncrementor = 15;
			tabMenu.TabIndex = 10;
			// 
			// TabCustomers
			// 
			TabCustomers.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			TabCustomers.Controls.Add(dgCustomers);
			TabCustomers.Controls.Add(pnlCustomersTop);
			TabCustomers.Controls.Add(pnlRigthBottom);
			TabCustomers.Location = new Point(4, 32);
			TabCustomers.Name = "TabCustomers";
			TabCustomers.Padding = new Padding(3);
			TabCustomers.Size = new Size(806, 687);
			TabCustomers.TabIndex = 0;
			TabCustomers.Text = "Müşteri Listesi  ";
			// 
			// dgCustomers
			// 
			dgCustomers.Cursor = Cursors.Default;
			dgCustomers.Dock = DockStyle.Fill;
			dgCustomers.Location = new Point(3, 57);
			dgCustomers.LookAndFeel.SkinName = "Caramel";
			dgCustomers.LookAndFeel.UseDefaultLookAndFeel = false;
			dgCustomers.MainView = _dgvCustomers;
			dgCustomers.Name = "dgCustomers";
			dgCustomers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { chkFileStatus, chkStatus, chkSentSms, btnEditCustomer, chkSms, chkCar });
			dgCustomers.Size = new Size(800, 604);
			dgCustomers.TabIndex = 9;
			dgCustomers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { _dgvCustomers });
			// 
			// _dgvCustomers
			// 
			_dgvCustomers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { GridColumn26, GridColumn1, GridColumn2, GridColumn11, GridColumn9, GridColumn10, GridColumn3, GridColumn23, GridColumn24, GridColumn31, GridColumn6, GridColumn4, GridColumn49, GridColumn5, GridColumn12, GridColumn7, GridColumn37, GridColumn8, GridColumn15, GridColumn13, GridColumn17, GridColumn14, GridColumn16, GridColumn22, GridColumn18, GridColumn20, GridColumn21, colCustomerEdit, GridColumn25, GridColumn27, GridColumn28, GridColumn29, GridColumn30, GridColumn19, GridColumn32, GridColumn33, GridColumn34, GridColumn35 });
			_dgvCustomers.GridControl = dgCustomers;
			_dgvCustomers.Name = "_dgvCustomers";
			_dgvCustomers.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
			_dgvCustomers.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
			_dgvCustomers.OptionsSelection.MultiSelect = true;
			_dgvCustomers.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			_dgvCustomers.OptionsView.EnableAppearanceEvenRow = true;
			_dgvCustomers.OptionsView.EnableAppearanceOddRow = true;
			_dgvCustomers.OptionsView.ShowFooter = true;
			// 
			// GridColumn26
			// 
			GridColumn26.Caption = "RecId";
			GridColumn26.FieldName = "RecId";
			GridColumn26.Name = "GridColumn26";
			GridColumn26.OptionsColumn.AllowEdit = false;
			GridColumn26.OptionsColumn.ReadOnly = true;
			GridColumn26.Width = 86;
			// 
			// GridColumn1
			// 
			GridColumn1.Caption = "Kurum Adı";
			GridColumn1.FieldName = "GroupName";
			GridColumn1.Name = "GridColumn1";
			GridColumn1.OptionsColumn.AllowEdit = false;
			GridColumn1.OptionsColumn.ReadOnly = true;
			GridColumn1.Visible = true;
			GridColumn1.VisibleIndex = 0;
			GridColumn1.Width = 45;
			// 
			// GridColumn2
			// 
			GridColumn2.Caption = "Föy No";
			GridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			GridColumn2.FieldName = "FileNo";
			GridColumn2.Name = "GridColumn2";
			GridColumn2.OptionsColumn.AllowEdit = false;
			GridColumn2.OptionsColumn.ReadOnly = true;
			GridColumn2.Visible = true;
			GridColumn2.VisibleIndex = 1;
			GridColumn2.Width = 45;
			// 
			// GridColumn11
			// 
			GridColumn11.Caption = "Müşteri No";
			GridColumn11.FieldName = "FileAccount";
			GridColumn11.Name = "GridColumn11";
			GridColumn11.OptionsColumn.AllowEdit = false;
			GridColumn11.OptionsColumn.ReadOnly = true;
			GridColumn11.Visible = true;
			GridColumn11.VisibleIndex = 2;
			GridColumn11.Width = 54;
			// 
			// GridColumn9
			// 
			GridColumn9.Caption = "Dosya Tarihi";
			GridColumn9.DisplayFormat.FormatString = "dd.MM.yyyy";
			GridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			GridColumn9.FieldName = "FileDate";
			GridColumn9.Name = "GridColumn9";
			GridColumn9.OptionsColumn.AllowEdit = false;
			GridColumn9.OptionsColumn.ReadOnly = true;
			GridColumn9.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
			GridColumn9.Visible = true;
			GridColumn9.VisibleIndex = 3;
			GridColumn9.Width = 61;
			// 
			// GridColumn10
			// 
			GridColumn10.Caption = "Dosya Türü";
			GridColumn10.FieldName = "FileType";
			GridColumn10.Name = "GridColumn10";
			GridColumn10.OptionsColumn.AllowEdit = false;
			GridColumn10.OptionsColumn.ReadOnly = true;
			GridColumn10.Visible = true;
			GridColumn10.VisibleIndex = 4;
			GridColumn10.Width = 55;
			// 
			// GridColumn3
			// 
			GridColumn3.Caption = "Hukuki Durumu";
			GridColumn3.FieldName = "FileStatus";
			GridColumn3.Name = "GridColumn3";
			GridColumn3.OptionsColumn.AllowEdit = false;
			GridColumn3.OptionsColumn.ReadOnly = true;
			GridColumn3.Visible = true;
			GridColumn3.VisibleIndex = 5;
			GridColumn3.Width = 60;
			// 
			// GridColumn23
			// 
			GridColumn23.Caption = "Esas No";
			GridColumn23.FieldName = "EsasNo";
			GridColumn23.Name = "GridColumn23";
			GridColumn23.OptionsColumn.AllowEdit = false;
			GridColumn23.OptionsColumn.ReadOnly = true;
			// 
			// GridColumn24
			// 
			GridColumn24.Caption = "İcra Dairesi";
			GridColumn24.FieldName = "IcraDairesi";
			GridColumn24.Name = "GridColumn24";
			GridColumn24.OptionsColumn.AllowEdit = false;
			GridColumn24.OptionsColumn.ReadOnly = true;
			// 
			// GridColumn31
			// 
			GridColumn31.Caption = "T.C. Kimlik No";
			GridColumn31.FieldName = "TcNo";
			GridColumn31.Name = "GridColumn31";
			GridColumn31.OptionsColumn.AllowEdit = false;
			GridColumn31.OptionsColumn.ReadOnly = true;
			// 
			// GridColumn6
			// 
			GridColumn6.Caption = "Adı Soyadı";
			GridColumn6.FieldName = "Name0";
			GridColumn6.Name = "GridColumn6";
			GridColumn6.OptionsColumn.AllowEdit = false;
			GridColumn6.OptionsColumn.ReadOnly = true;
			GridColumn6.Visible = true;
			GridColumn6.VisibleIndex = 6;
			GridColumn6.Width = 66;
			// 
			// GridColumn4
			// 
			GridColumn4.Caption = "Cep Telefonu";
			GridColumn4.FieldName = "Phone0";
			GridColumn4.Name = "GridColumn4";
			GridColumn4.OptionsColumn.AllowEdit = false;
			GridColumn4.OptionsColumn.ReadOnly = true;
			GridColumn4.Visible = true;
			GridColumn4.VisibleIndex = 7;
			GridColumn4.Width = 73;
			// 
			// GridColumn49
			// 
			GridColumn49.Caption = "İş Telefonu";
			GridColumn49.FieldName = "Phone1";
			GridColumn49.Name = "GridColumn49";
			GridColumn49.OptionsColumn.AllowEdit = false;
			GridColumn49.OptionsColumn.ReadOnly = true;
			GridColumn49.Visible = true;
			GridColumn49.VisibleIndex = 8;
			GridColumn49.Width = 69;
			// 
			// GridColumn5
			// 
			GridColumn5.Caption = "Ev Telefonu";
			GridColumn5.FieldName = "Phone2";
			GridColumn5.Name = "GridColumn5";
			GridColumn5.OptionsColumn.AllowEdit = false;
			GridColumn5.OptionsColumn.ReadOnly = true;
			GridColumn5.Visible = true;
			GridColumn5.VisibleIndex = 9;
			GridColumn5.Width = 69;
			// 
			// GridColumn12
			// 
			GridColumn12.Caption = "Kapanma Tarihi";
			GridColumn12.DisplayFormat.FormatString = "dd.MM.yyyy";
			GridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			GridColumn12.FieldName = "FileCloseDate";
			GridColumn12.Name = "GridColumn12";
			GridColumn12.OptionsColumn.AllowEdit = false;
			GridColumn12.OptionsColumn.ReadOnly = true;
			GridColumn12.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
			GridColumn12.Width = 34;
			// 
			// GridColumn7
			// 
			GridColumn7.Caption = "Sms Gönderildi";
			GridColumn7.ColumnEdit = chkSentSms;
			GridColumn7.FieldName = "SentSms";
			GridColumn7.Name = "GridColumn7";
			GridColumn7.OptionsColumn.AllowEdit = false;
			GridColumn7.OptionsColumn.ReadOnly = true;
			GridColumn7.Width = 23;
			// 
			// chkSentSms
			// 
			chkSentSms.AutoHeight = false;
			chkSentSms.Name = "chkSentSms";
			chkSentSms.ReadOnly = true;
			chkSentSms.ValueChecked = 1;
			chkSentSms.ValueUnchecked = 0;
			// 
			// GridColumn37
			// 
			GridColumn37.Caption = "Mesaj Dinleme";
			GridColumn37.FieldName = "MessageCount";
			GridColumn37.Name = "GridColumn37";
			GridColumn37.OptionsColumn.AllowEdit = false;
			GridColumn37.OptionsColumn.ReadOnly = true;
			GridColumn37.Width = 52;
			// 
			// GridColumn8
			// 
			GridColumn8.Caption = "Kayıt Tarihi";
			GridColumn8.DisplayFormat.FormatString = "dd.MM.yyyy";
			GridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			GridColumn8.FieldName = "CreatedDate";
			GridColumn8.Name = "GridColumn8";
			GridColumn8.OptionsColumn.AllowEdit = false;
			GridColumn8.OptionsColumn.ReadOnly = true;
			GridColumn8.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
			GridColumn8.Width = 46;
			// 
			// GridColumn15
			// 
			GridColumn15.Caption = "Sonraki Arama Tarihi";
			GridColumn15.DisplayFormat.FormatString = "dd.MM.yyyy";
			GridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			GridColumn15.FieldName = "NextCallDate";
			GridColumn15.Name = "GridColumn15";
			GridColumn15.OptionsColumn.AllowEdit = false;
			GridColumn15.OptionsColumn.ReadOnly = true;
			GridColumn15.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
			GridColumn15.Visible = true;
			GridColumn15.VisibleIndex = 10;
			GridColumn15.Width = 37;
			// 
			// GridColumn13
			// 
			GridColumn13.Caption = "Agent";
			GridColumn13.FieldName = "Agent";
			GridColumn13.Name = "GridColumn13";
			GridColumn13.OptionsColumn.AllowEdit = false;
			GridColumn13.OptionsColumn.ReadOnly = true;
			GridColumn13.Width = 46;
			// 
			// GridColumn17
			// 
			GridColumn17.Caption = "Gelişme Sonucu";
			GridColumn17.FieldName = "FileStatus2";
			GridColumn17.Name = "GridColumn17";
			GridColumn17.OptionsColumn.AllowEdit = false;
			GridColumn17.OptionsColumn.ReadOnly = true;
			GridColumn17.Visible = true;
			GridColumn17.VisibleIndex = 13;
			GridColumn17.Width = 72;
			// 
			// GridColumn14
			// 
			GridColumn14.Caption = "Ödeme Sözü Tarihi";
			GridColumn14.DisplayFormat.FormatString = "dd.MM.yyyy";
			GridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			GridColumn14.FieldName = "PromiseDate";
			GridColumn14.Name = "GridColumn14";
			GridColumn14.OptionsColumn.AllowEdit = false;
			GridColumn14.OptionsColumn.ReadOnly = true;
			GridColumn14.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
			GridColumn14.Visible = true;
			GridColumn14.VisibleIndex = 11;
			GridColumn14.Width = 37;
			// 
			// GridColumn16
			// 
			GridColumn16.Caption = "Ödeme Sözü Tutarı";
			GridColumn16.FieldName = "PromiseValue";
			GridColumn16.Name = "GridColumn16";
			GridColumn16.OptionsColumn.AllowEdit = false;
			GridColumn16.OptionsColumn.ReadOnly = true;
			GridColumn16.Width = 46;
			// 
			// GridColumn22
			// 
			GridColumn22.Caption = "Ödeme Sözü Agent";
			GridColumn22.FieldName = "PromiseAgent";
			GridColumn22.Name = "GridColumn22";
			GridColumn22.OptionsColumn.AllowEdit = false;
			GridColumn22.OptionsColumn.ReadOnly = true;
			GridColumn22.Width = 46;
			// 
			// GridColumn18
			// 
			GridColumn18.Caption = "Borç Tutarı";
			GridColumn18.FieldName = "Total";
			GridColumn18.Name = "GridColumn18";
			GridColumn18.OptionsColumn.AllowEdit = false;
			GridColumn18.OptionsColumn.ReadOnly = true;
			GridColumn18.Width = 46;
			// 
			// GridColumn20
			// 
			GridColumn20.Caption = "Son Görüşme Tarihi";
			GridColumn20.DisplayFormat.FormatString = "dd.MM.yyyy";
			GridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			GridColumn20.FieldName = "LastCallDate";
			GridColumn20.Name = "GridColumn20";
			GridColumn20.OptionsColumn.AllowEdit = false;
			GridColumn20.OptionsColumn.ReadOnly = true;
			GridColumn20.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
			GridColumn20.Visible = true;
			GridColumn20.VisibleIndex = 12;
			GridColumn20.Width = 38;
			// 
			// GridColumn21
			// 
			GridColumn21.Caption = "Şehir";
			GridColumn21.FieldName = "City";
			GridColumn21.Name = "GridColumn21";
			GridColumn21.OptionsColumn.AllowEdit = false;
			GridColumn21.OptionsColumn.ReadOnly = true;
			GridColumn21.Width = 46;
			// 
			// colCustomerEdit
			// 
			colCustomerEdit.Caption = "Düzenle";
			colCustomerEdit.ColumnEdit = btnEditCustomer;
			colCustomerEdit.FieldName = "RecId";
			colCustomerEdit.Name = "colCustomerEdit";
			colCustomerEdit.OptionsColumn.AllowEdit = false;
			colCustomerEdit.OptionsColumn.ReadOnly = true;
			colCustomerEdit.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			colCustomerEdit.Width = 36;
			// 
			// btnEditCustomer
			// 
			btnEditCustomer.AutoHeight = false;
			btnEditCustomer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Düzenle", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, false) });
			btnEditCustomer.Name = "btnEditCustomer";
			btnEditCustomer.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// GridColumn25
			// 
			GridColumn25.AppearanceCell.Options.UseTextOptions = true;
			GridColumn25.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			GridColumn25.Caption = "Araç Durumu";
			GridColumn25.FieldName = "AracAktif";
			GridColumn25.Name = "GridColumn25";
			GridColumn25.OptionsColumn.AllowEdit = false;
			GridColumn25.OptionsColumn.ReadOnly = true;
			// 
			// GridColumn27
			// 
			GridColumn27.AppearanceCell.Options.UseTextOptions = true;
			GridColumn27.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			GridColumn27.Caption = "Sgk Durumu";
			GridColumn27.FieldName = "SgkAktif";
			GridColumn27.Name = "GridColumn27";
			GridColumn27.OptionsColumn.AllowEdit = false;
			GridColumn27.OptionsColumn.ReadOnly = true;
			// 
			// GridColumn28
			// 
			GridColumn28.AppearanceCell.Options.UseTextOptions = true;
			GridColumn28.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			GridColumn28.Caption = "Bagkur Durumu";
			GridColumn28.FieldName = "BagKurAktif";
			GridColumn28.Name = "GridColumn28";
			GridColumn28.OptionsColumn.AllowEdit = false;
			GridColumn28.OptionsColumn.ReadOnly = true;
			// 
			// GridColumn29
			// 
			GridColumn29.AppearanceCell.Options.UseTextOptions = true;
			GridColumn29.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			GridColumn29.Caption = "Kamu Çalışanı Durumu";
			GridColumn29.FieldName = "KamuSgkAktif";
			GridColumn29.Name = "GridColumn29";
			GridColumn29.OptionsColumn.AllowEdit = false;
			GridColumn29.OptionsColumn.ReadOnly = true;
			// 
			// GridColumn30
			// 
			GridColumn30.AppearanceCell.Options.UseTextOptions = true;
			GridColumn30.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			GridColumn30.Caption = "Emekli Durumu";
			GridColumn30.FieldName = "EmekliAktif";
			GridColumn30.Name = "GridColumn30";
			GridColumn30.OptionsColumn.AllowEdit = false;
			GridColumn30.OptionsColumn.ReadOnly = true;
			// 
			// GridColumn19
			// 
			GridColumn19.Caption = "Tebligat Durumu";
			GridColumn19.FieldName = "TebligatDurumu";
			GridColumn19.Name = "GridColumn19";
			GridColumn19.OptionsColumn.AllowEdit = false;
			GridColumn19.OptionsColumn.ReadOnly = true;
			// 
			// GridColumn32
			// 
			GridColumn32.Caption = "Atama Tarihi";
			GridColumn32.DisplayFormat.FormatString = "dd.MM.yyyy";
			GridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			GridColumn32.FieldName = "RotatedDate";
			GridColumn32.Name = "GridColumn32";
			GridColumn32.OptionsColumn.AllowEdit = false;
			GridColumn32.OptionsColumn.ReadOnly = true;
			// 
			// GridColumn33
			// 
			GridColumn33.Caption = "Ek Alan 1";
			GridColumn33.FieldName = "EkAlan1";
			GridColumn33.Name = "GridColumn33";
			// 
			// GridColumn34
			// 
			GridColumn34.Caption = "Ek Alan 2";
			GridColumn34.FieldName = "EkAlan2";
			GridColumn34.Name = "GridColumn34";
			// 
			// GridColumn35
			// 
			GridColumn35.Caption = "Ek Alan 3";
			GridColumn35.FieldName = "EkAlan3";
			GridColumn35.Name = "GridColumn35";
			// 
			// chkFileStatus
			// 
			chkFileStatus.AutoHeight = false;
			chkFileStatus.Name = "chkFileStatus";
			chkFileStatus.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			chkFileStatus.ReadOnly = true;
			chkFileStatus.ValueChecked = 1;
			chkFileStatus.ValueUnchecked = 0;
			// 
			// chkStatus
			// 
			chkStatus.AutoHeight = false;
			chkStatus.Name = "chkStatus";
			chkStatus.ReadOnly = true;
			chkStatus.ValueChecked = 1;
			chkStatus.ValueUnchecked = 0;
			// 
			// chkSms
			// 
			chkSms.AutoHeight = false;
			chkSms.Name = "chkSms";
			chkSms.ReadOnly = true;
			chkSms.ValueChecked = 1;
			chkSms.ValueUnchecked = 0;
			// 
			// chkCar
			// 
			chkCar.AutoHeight = false;
			chkCar.Name = "chkCar";
			chkCar.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			chkCar.ReadOnly = true;
			chkCar.ValueChecked = 1;
			chkCar.ValueUnchecked = 0;
			// 
			// pnlCustomersTop
			// 
			pnlCustomersTop.Controls.Add(txtNextCallDate1);
			pnlCustomersTop.Controls.Add(txtNextCallDate);
			pnlCustomersTop.Controls.Add(chkUyap);
			pnlCustomersTop.Controls.Add(txtPromiseDate1);
			pnlCustomersTop.Controls.Add(txtPromiseDate);
			pnlCustomersTop.Controls.Add(_txtPhone);
			pnlCustomersTop.Controls.Add(_txtAgent);
			pnlCustomersTop.Controls.Add(_txtFilterName);
			pnlCustomersTop.Controls.Add(ddlFileStatus2);
			pnlCustomersTop.Controls.Add(Label8);
			pnlCustomersTop.Controls.Add(_txtFilterFileNo);
			pnlCustomersTop.Controls.Add(Label1);
			pnlCustomersTop.Controls.Add(Label10);
			pnlCustomersTop.Controls.Add(_txtFilterSurname);
			pnlCustomersTop.Controls.Add(_btnSearch);
			pnlCustomersTop.Controls.Add(Label7);
			pnlCustomersTop.Controls.Add(Label3);
			pnlCustomersTop.Controls.Add(Label11);
			pnlCustomersTop.Controls.Add(Label9);
			pnlCustomersTop.Controls.Add(Label13);
			pnlCustomersTop.Controls.Add(Label15);
			pnlCustomersTop.Controls.Add(Label12);
			pnlCustomersTop.Controls.Add(Label14);
			pnlCustomersTop.Dock = DockStyle.Top;
			pnlCustomersTop.Location = new Point(3, 3);
			pnlCustomersTop.Name = "pnlCustomersTop";
			pnlCustomersTop.Size = new Size(800, 54);
			pnlCustomersTop.TabIndex = 1;
			// 
			// txtNextCallDate1
			// 
			txtNextCallDate1.EditValue = null;
			txtNextCallDate1.Location = new Point(429, 29);
			txtNextCallDate1.Name = "txtNextCallDate1";
			txtNextCallDate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtNextCallDate1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtNextCallDate1.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
			txtNextCallDate1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			txtNextCallDate1.Properties.Mask.EditMask = "dd.MM.yyyy";
			txtNextCallDate1.Size = new Size(82, 20);
			txtNextCallDate1.StyleController = LookAndFeel;
			txtNextCallDate1.TabIndex = 145;
			txtNextCallDate1.ToolTip = "Sonraki Arama Tarihi";
			// 
			// LookAndFeel
			// 
			LookAndFeel.LookAndFeel.SkinName = "Caramel";
			LookAndFeel.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// txtNextCallDate
			// 
			txtNextCallDate.EditValue = null;
			txtNextCallDate.Location = new Point(429, 4);
			txtNextCallDate.Name = "txtNextCallDate";
			txtNextCallDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtNextCallDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtNextCallDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
			txtNextCallDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			txtNextCallDate.Properties.Mask.EditMask = "dd.MM.yyyy";
			txtNextCallDate.Size = new Size(82, 20);
			txtNextCallDate.StyleController = LookAndFeel;
			txtNextCallDate.TabIndex = 143;
			txtNextCallDate.ToolTip = "Sonraki Arama Tarihi";
			// 
			// chkUyap
			// 
			chkUyap.EditValue = "";
			chkUyap.Location = new Point(574, 29);
			chkUyap.Name = "chkUyap";
			chkUyap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			chkUyap.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] { new DevExpress.XtraEditors.Controls.CheckedListBoxItem(Conversions.ToShort(0), "Aracı Olanlar"), new DevExpress.XtraEditors.Controls.CheckedListBoxItem(Conversions.ToShort(1), "SGK'lı Olanlar"), new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "BAĞKUR'u Olanlar"), new DevExpress.XtraEditors.Controls.CheckedListBoxItem("4", "Kamu Çalışanı"), new DevExpress.XtraEditors.Controls.CheckedListBoxItem("3", "Emekli Olanlar") });
			chkUyap.Size = new Size(90, 20);
			chkUyap.StyleController = LookAndFeel;
			chkUyap.TabIndex = 141;
			chkUyap.ToolTip = "Uyap Sonucu";
			// 
			// txtPromiseDate1
			// 
			txtPromiseDate1.EditValue = null;
			txtPromiseDate1.Location = new Point(286, 29);
			txtPromiseDate1.Name = "txtPromiseDate1";
			txtPromiseDate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtPromiseDate1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtPromiseDate1.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
			txtPromiseDate1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			txtPromiseDate1.Properties.Mask.EditMask = "dd.MM.yyyy";
			txtPromiseDate1.Size = new Size(82, 20);
			txtPromiseDate1.StyleController = LookAndFeel;
			txtPromiseDate1.TabIndex = 137;
			txtPromiseDate1.ToolTip = "Ödeme Sözü Tarihi";
			// 
			// txtPromiseDate
			// 
			txtPromiseDate.EditValue = null;
			txtPromiseDate.Location = new Point(286, 4);
			txtPromiseDate.Name = "txtPromiseDate";
			txtPromiseDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtPromiseDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtPromiseDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
			txtPromiseDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			txtPromiseDate.Properties.Mask.EditMask = "dd.MM.yyyy";
			txtPromiseDate.Size = new Size(82, 20);
			txtPromiseDate.StyleController = LookAndFeel;
			txtPromiseDate.TabIndex = 135;
			txtPromiseDate.ToolTip = "Ödeme Sözü Tarihi";
			// 
			// _txtPhone
			// 
			_txtPhone.EditValue = "";
			_txtPhone.Location = new Point(34, 29);
			_txtPhone.Name = "_txtPhone";
			_txtPhone.Size = new Size(74, 20);
			_txtPhone.StyleController = LookAndFeel;
			_txtPhone.TabIndex = 115;
			// 
			// _txtAgent
			// 
			_txtAgent.Location = new Point(708, 29);
			_txtAgent.Name = "_txtAgent";
			_txtAgent.Size = new Size(39, 20);
			_txtAgent.StyleController = LookAndFeel;
			_txtAgent.TabIndex = 123;
			// 
			// _txtFilterName
			// 
			_txtFilterName.Location = new Point(153, 4);
			_txtFilterName.Name = "_txtFilterName";
			_txtFilterName.Size = new Size(74, 20);
			_txtFilterName.StyleController = LookAndFeel;
			_txtFilterName.TabIndex = 116;
			// 
			// ddlFileStatus2
			// 
			ddlFileStatus2.Location = new Point(574, 4);
			ddlFileStatus2.Name = "ddlFileStatus2";
			ddlFileStatus2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			ddlFileStatus2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			ddlFileStatus2.Size = new Size(90, 20);
			ddlFileStatus2.StyleController = LookAndFeel;
			ddlFileStatus2.TabIndex = 122;
			ddlFileStatus2.ToolTip = "Gelişme Sonucu";
			// 
			// Label8
			// 
			Label8.AutoSize = true;
			Label8.BackColor = Color.Transparent;
			Label8.Location = new Point(3, 33);
			Label8.Name = "Label8";
			Label8.Size = new Size(32, 13);
			Label8.TabIndex = 122;
			Label8.Text = "*Tel :";
			Label8.TextAlign = ContentAlignment.TopRight;
			// 
			// _txtFilterFileNo
			// 
			_txtFilterFileNo.Location = new Point(34, 4);
			_txtFilterFileNo.Name = "_txtFilterFileNo";
			_txtFilterFileNo.Size = new Size(74, 20);
			_txtFilterFileNo.StyleController = LookAndFeel;
			_txtFilterFileNo.TabIndex = 114;
			// 
			// Label1
			// 
			Label1.AutoSize = true;
			Label1.BackColor = Color.Transparent;
			Label1.Location = new Point(1, 7);
			Label1.Name = "Label1";
			Label1.Size = new Size(34, 13);
			Label1.TabIndex = 118;
			Label1.Text = "* No :";
			Label1.TextAlign = ContentAlignment.TopRight;
			// 
			// Label10
			// 
			Label10.AutoSize = true;
			Label10.BackColor = Color.Transparent;
			Label10.Location = new Point(667, 33);
			Label10.Name = "Label10";
			Label10.Size = new Size(41, 13);
			Label10.TabIndex = 124;
			Label10.Text = "Agent :";
			Label10.TextAlign = ContentAlignment.TopRight;
			// 
			// _txtFilterSurname
			// 
			_txtFilterSurname.Location = new Point(153, 29);
			_txtFilterSurname.Name = "_txtFilterSurname";
			_txtFilterSurname.Size = new Size(74, 20);
			_txtFilterSurname.StyleController = LookAndFeel;
			_txtFilterSurname.TabIndex = 117;
			// 
			// _btnSearch
			// 
			_btnSearch.Location = new Point(753, 29);
			_btnSearch.Name = "_btnSearch";
			_btnSearch.Size = new Size(43, 20);
			_btnSearch.StyleController = LookAndFeel;
			_btnSearch.TabIndex = 124;
			_btnSearch.Text = "Ara";
			// 
			// Label7
			// 
			Label7.AutoSize = true;
			Label7.BackColor = Color.Transparent;
			Label7.Location = new Point(108, 33);
			Label7.Name = "Label7";
			Label7.Size = new Size(45, 13);
			Label7.TabIndex = 121;
			Label7.Text = "Soyadı :";
			Label7.TextAlign = ContentAlignment.TopRight;
			// 
			// Label3
			// 
			Label3.AutoSize = true;
			Label3.BackColor = Color.Transparent;
			Label3.Location = new Point(125, 7);
			Label3.Name = "Label3";
			Label3.Size = new Size(28, 13);
			Label3.TabIndex = 128;
			Label3.Text = "Adı :";
			Label3.TextAlign = ContentAlignment.TopRight;
			// 
			// Label11
			// 
			Label11.AutoSize = true;
			Label11.BackColor = Color.Transparent;
			Label11.Location = new Point(228, 33);
			Label11.Name = "Label11";
			Label11.Size = new Size(57, 13);
			Label11.TabIndex = 138;
			Label11.Text = "Ö.Sözü < :";
			Label11.TextAlign = ContentAlignment.TopRight;
			// 
			// Label9
			// 
			Label9.AutoSize = true;
			Label9.BackColor = Color.Transparent;
			Label9.Location = new Point(228, 7);
			Label9.Name = "Label9";
			Label9.Size = new Size(57, 13);
			Label9.TabIndex = 136;
			Label9.Text = "Ö.Sözü > :";
			Label9.TextAlign = ContentAlignment.TopRight;
			// 
			// Label13
			// 
			Label13.AutoSize = true;
			Label13.BackColor = Color.Transparent;
			Label13.Location = new Point(367, 33);
			Label13.Name = "Label13";
			Label13.Size = new Size(62, 13);
			Label13.TabIndex = 146;
			Label13.Text = "S.Arama < :";
			Label13.TextAlign = ContentAlignment.TopRight;
			// 
			// Label15
			// 
			Label15.AutoSize = true;
			Label15.BackColor = Color.Transparent;
			Label15.Location = new Point(367, 7);
			Label15.Name = "Label15";
			Label15.Size = new Size(62, 13);
			Label15.TabIndex = 144;
			Label15.Text = "S.Arama > :";
			Label15.TextAlign = ContentAlignment.TopRight;
			// 
			// Label12
			// 
			Label12.AutoSize = true;
			Label12.BackColor = Color.Transparent;
			Label12.Location = new Point(521, 33);
			Label12.Name = "Label12";
			Label12.Size = new Size(51, 13);
			Label12.TabIndex = 142;
			Label12.Text = "Uyap S. :";
			Label12.TextAlign = ContentAlignment.TopRight;
			// 
			// Label14
			// 
			Label14.AutoSize = true;
			Label14.BackColor = Color.Transparent;
			Label14.Location = new Point(507, 7);
			Label14.Name = "Label14";
			Label14.Size = new Size(63, 13);
			Label14.TabIndex = 134;
			Label14.Text = "Gelişme S. :";
			Label14.TextAlign = ContentAlignment.TopRight;
			// 
			// pnlRigthBottom
			// 
			pnlRigthBottom.Controls.Add(_lnkHelp2);
			pnlRigthBottom.Controls.Add(lblVersiyon);
			pnlRigthBottom.Controls.Add(lblGridStatus);
			pnlRigthBottom.Dock = DockStyle.Bottom;
			pnlRigthBottom.Location = new Point(3, 661);
			pnlRigthBottom.Name = "pnlRigthBottom";
			pnlRigthBottom.Size = new Size(800, 23);
			pnlRigthBottom.TabIndex = 41;
			// 
			// _lnkHelp2
			// 
			_lnkHelp2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_lnkHelp2.AutoSize = true;
			_lnkHelp2.BackColor = Color.Transparent;
			_lnkHelp2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_lnkHelp2.LinkArea = new LinkArea(0, 20);
			_lnkHelp2.Location = new Point(708, 2);
			_lnkHelp2.Name = "_lnkHelp2";
			_lnkHelp2.Size = new Size(87, 21);
			_lnkHelp2.TabIndex = 8;
			_lnkHelp2.TabStop = true;
			_lnkHelp2.Text = "Online Destek";
			_lnkHelp2.UseCompatibleTextRendering = true;
			// 
			// lblVersiyon
			// 
			lblVersiyon.AutoSize = true;
			lblVersiyon.BackColor = Color.Transparent;
			lblVersiyon.Font = new Font("Microsoft Sans Serif", 8.25f);
			lblVersiyon.Location = new Point(3, 5);
			lblVersiyon.Name = "lblVersiyon";
			lblVersiyon.Size = new Size(0, 13);
			lblVersiyon.TabIndex = 4;
			// 
			// lblGridStatus
			// 
			lblGridStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			lblGridStatus.AutoSize = true;
			lblGridStatus.BackColor = Color.Transparent;
			lblGridStatus.Font = new Font("Microsoft Sans Serif", 8.25f);
			lblGridStatus.Location = new Point(590, 5);
			lblGridStatus.Name = "lblGridStatus";
			lblGridStatus.Size = new Size(0, 13);
			lblGridStatus.TabIndex = 3;
			// 
			// pnlLeft
			// 
			pnlLeft.Controls.Add(pnlLeftBottom);
			pnlLeft.Controls.Add(pnlLeftBottom2);
			pnlLeft.Controls.Add(pnlLeftTop);
			pnlLeft.Dock = DockStyle.Left;
			pnlLeft.Location = new Point(0, 0);
			pnlLeft.Name = "pnlLeft";
			pnlLeft.Size = new Size(214, 723);
			pnlLeft.TabIndex = 37;
			pnlLeft.Text = "PanelControl2";
			// 
			// pnlLeftBottom
			// 
			pnlLeftBottom.Controls.Add(pnlPresence);
			pnlLeftBottom.Dock = DockStyle.Fill;
			pnlLeftBottom.Location = new Point(0, 330);
			pnlLeftBottom.Name = "pnlLeftBottom";
			pnlLeftBottom.Size = new Size(214, 370);
			pnlLeftBottom.TabIndex = 38;
			// 
			// pnlPresence
			// 
			pnlPresence.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			pnlPresence.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			pnlPresence.Controls.Add(_lstBuddies);
			pnlPresence.Controls.Add(pnlHeader);
			pnlPresence.Location = new Point(5, 5);
			pnlPresence.Name = "pnlPresence";
			pnlPresence.Size = new Size(202, 366);
			pnlPresence.TabIndex = 36;
			pnlPresence.Text = "PanelControl2";
			// 
			// _lstBuddies
			// 
			_lstBuddies.BackColor = Color.WhiteSmoke;
			_lstBuddies.Columns.AddRange(new ColumnHeader[] { ColumnHeader2, ColumnHeader0, ColumnHeader1 });
			_lstBuddies.Dock = DockStyle.Fill;
			_lstBuddies.Font = new Font("Microsoft Sans Serif", 7.7f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_lstBuddies.FullRowSelect = true;
			_lstBuddies.HideSelection = false;
			_lstBuddies.Location = new Point(0, 23);
			_lstBuddies.MultiSelect = false;
			_lstBuddies.Name = "_lstBuddies";
			_lstBuddies.ShowItemToolTips = true;
			_lstBuddies.Size = new Size(202, 343);
			_lstBuddies.StateImageList = imageStatus;
			_lstBuddies.TabIndex = 1;
			_lstBuddies.UseCompatibleStateImageBehavior = false;
			_lstBuddies.View = View.Details;
			// 
			// ColumnHeader2
			// 
			ColumnHeader2.Text = "Durumu";
			ColumnHeader2.Width = 57;
			// 
			// ColumnHeader0
			// 
			ColumnHeader0.Text = "T.No";
			ColumnHeader0.Width = 37;
			// 
			// ColumnHeader1
			// 
			ColumnHeader1.Text = "Adı";
			ColumnHeader1.Width = 104;
			// 
			// pnlHeader
			// 
			pnlHeader.Controls.Add(Label2);
			pnlHeader.Dock = DockStyle.Top;
			pnlHeader.Location = new Point(0, 0);
			pnlHeader.Name = "pnlHeader";
			pnlHeader.Size = new Size(202, 23);
			pnlHeader.TabIndex = 33;
			pnlHeader.Visible = false;
			// 
			// Label2
			// 
			Label2.AutoSize = true;
			Label2.BackColor = Color.Transparent;
			Label2.Location = new Point(5, 5);
			Label2.Name = "Label2";
			Label2.Size = new Size(80, 13);
			Label2.TabIndex = 6;
			Label2.Text = "Dahili Durumları";
			Label2.TextAlign = ContentAlignment.TopRight;
			// 
			// pnlLeftBottom2
			// 
			pnlLeftBottom2.Controls.Add(_lnkHelp);
			pnlLeftBottom2.Dock = DockStyle.Bottom;
			pnlLeftBottom2.Location = new Point(0, 700);
			pnlLeftBottom2.Name = "pnlLeftBottom2";
			pnlLeftBottom2.Size = new Size(214, 23);
			pnlLeftBottom2.TabIndex = 39;
			// 
			// _lnkHelp
			// 
			_lnkHelp.AutoSize = true;
			_lnkHelp.BackColor = Color.Transparent;
			_lnkHelp.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_lnkHelp.LinkArea = new LinkArea(0, 20);
			_lnkHelp.Location = new Point(5, 4);
			_lnkHelp.Name = "_lnkHelp";
			_lnkHelp.Size = new Size(87, 21);
			_lnkHelp.TabIndex = 7;
			_lnkHelp.TabStop = true;
			_lnkHelp.Text = "Online Destek";
			_lnkHelp.UseCompatibleTextRendering = true;
			// 
			// pnlLeftTop
			// 
			pnlLeftTop.Controls.Add(pnlPhone);
			pnlLeftTop.Controls.Add(pnlTransfer);
			pnlLeftTop.Controls.Add(pnlCall);
			pnlLeftTop.Dock = DockStyle.Top;
			pnlLeftTop.Location = new Point(0, 0);
			pnlLeftTop.Name = "pnlLeftTop";
			pnlLeftTop.Size = new Size(214, 330);
			pnlLeftTop.TabIndex = 35;
			// 
			// pnlPhone
			// 
			pnlPhone.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			pnlPhone.Controls.Add(_buttonTransfer);
			pnlPhone.Controls.Add(_buttonHold);
			pnlPhone.Controls.Add(panel1);
			pnlPhone.Controls.Add(_buttonDial);
			pnlPhone.Controls.Add(_button10);
			pnlPhone.Controls.Add(_button11);
			pnlPhone.Controls.Add(_button12);
			pnlPhone.Controls.Add(_button7);
			pnlPhone.Controls.Add(_button8);
			pnlPhone.Controls.Add(_button9);
			pnlPhone.Controls.Add(_button4);
			pnlPhone.Controls.Add(_button5);
			pnlPhone.Controls.Add(_button6);
			pnlPhone.Controls.Add(_button3);
			pnlPhone.Controls.Add(_button2);
			pnlPhone.Controls.Add(_button1);
			pnlPhone.Location = new Point(5, 5);
			pnlPhone.Name = "pnlPhone";
			pnlPhone.Size = new Size(202, 320);
			pnlPhone.TabIndex = 22;
			// 
			// _buttonTransfer
			// 
			_buttonTransfer.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_buttonTransfer.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_buttonTransfer.Location = new Point(137, 285);
			_buttonTransfer.Name = "_buttonTransfer";
			_buttonTransfer.RoundCorners = Corners.All;
			_buttonTransfer.Size = new Size(60, 30);
			_buttonTransfer.TabIndex = 25;
			_buttonTransfer.TabStop = false;
			_buttonTransfer.Text = "Transfer";
			// 
			// _buttonHold
			// 
			_buttonHold.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_buttonHold.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_buttonHold.Location = new Point(5, 285);
			_buttonHold.Name = "_buttonHold";
			_buttonHold.RoundCorners = Corners.All;
			_buttonHold.Size = new Size(60, 30);
			_buttonHold.TabIndex = 23;
			_buttonHold.TabStop = false;
			_buttonHold.Text = "Beklet";
			// 
			// panel1
			// 
			panel1.BackColor = Color.White;
			panel1.Controls.Add(_lnkSms);
			panel1.Controls.Add(labelRegStatus);
			panel1.Controls.Add(_lnkIdentifier);
			panel1.Controls.Add(_labelCalls);
			panel1.Controls.Add(_labelUserStatus);
			panel1.Controls.Add(_labelDialingNumber);
			panel1.Location = new Point(5, 5);
			panel1.Name = "panel1";
			panel1.Size = new Size(192, 130);
			panel1.TabIndex = 18;
			// 
			// _lnkSms
			// 
			_lnkSms.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_lnkSms.AutoSize = true;
			_lnkSms.BackColor = Color.Transparent;
			_lnkSms.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_lnkSms.LinkArea = new LinkArea(0, 20);
			_lnkSms.Location = new Point(78, 3);
			_lnkSms.Name = "_lnkSms";
			_lnkSms.Size = new Size(57, 21);
			_lnkSms.TabIndex = 38;
			_lnkSms.TabStop = true;
			_lnkSms.Text = "SMS/118";
			_lnkSms.TextAlign = ContentAlignment.TopRight;
			_lnkSms.UseCompatibleTextRendering = true;
			// 
			// labelRegStatus
			// 
			labelRegStatus.AutoSize = true;
			labelRegStatus.BackColor = Color.Transparent;
			labelRegStatus.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			labelRegStatus.Location = new Point(8, 107);
			labelRegStatus.Name = "labelRegStatus";
			labelRegStatus.Size = new Size(45, 16);
			labelRegStatus.TabIndex = 2;
			labelRegStatus.Text = "Offline";
			// 
			// _lnkIdentifier
			// 
			_lnkIdentifier.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_lnkIdentifier.AutoSize = true;
			_lnkIdentifier.BackColor = Color.Transparent;
			_lnkIdentifier.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_lnkIdentifier.LinkArea = new LinkArea(0, 20);
			_lnkIdentifier.Location = new Point(139, 3);
			_lnkIdentifier.Name = "_lnkIdentifier";
			_lnkIdentifier.Size = new Size(75, 21);
			_lnkIdentifier.TabIndex = 6;
			_lnkIdentifier.TabStop = true;
			_lnkIdentifier.Text = "Ayarlar";
			_lnkIdentifier.TextAlign = ContentAlignment.TopRight;
			_lnkIdentifier.UseCompatibleTextRendering = true;
			// 
			// _labelCalls
			// 
			_labelCalls.AutoSize = true;
			_labelCalls.BackColor = Color.Transparent;
			_labelCalls.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_labelCalls.LinkArea = new LinkArea(0, 20);
			_labelCalls.Location = new Point(3, 3);
			_labelCalls.Name = "_labelCalls";
			_labelCalls.Size = new Size(50, 21);
			_labelCalls.TabIndex = 5;
			_labelCalls.TabStop = true;
			_labelCalls.Text = "Çağrılar";
			_labelCalls.UseCompatibleTextRendering = true;
			// 
			// _labelUserStatus
			// 
			_labelUserStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_labelUserStatus.BackColor = Color.Transparent;
			_labelUserStatus.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_labelUserStatus.LinkArea = new LinkArea(0, 20);
			_labelUserStatus.Location = new Point(78, 107);
			_labelUserStatus.Name = "_labelUserStatus";
			_labelUserStatus.Size = new Size(111, 21);
			_labelUserStatus.TabIndex = 4;
			_labelUserStatus.TabStop = true;
			_labelUserStatus.Text = "Aktif";
			_labelUserStatus.TextAlign = ContentAlignment.TopLeft;
			_labelUserStatus.UseCompatibleTextRendering = true;
			// 
			// _labelDialingNumber
			// 
			_labelDialingNumber.BorderStyle = BorderStyle.None;
			_labelDialingNumber.ContextMenuStrip = cMenuRigth;
			_labelDialingNumber.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(162));
			_labelDialingNumber.Location = new Point(3, 30);
			_labelDialingNumber.Multiline = true;
			_labelDialingNumber.Name = "_labelDialingNumber";
			_labelDialingNumber.Size = new Size(189, 73);
			_labelDialingNumber.TabIndex = 0;
			_labelDialingNumber.TextAlign = HorizontalAlignment.Center;
			// 
			// _buttonDial
			// 
			_buttonDial.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_buttonDial.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_buttonDial.Location = new Point(71, 285);
			_buttonDial.Name = "_buttonDial";
			_buttonDial.RoundCorners = Corners.All;
			_buttonDial.Size = new Size(60, 30);
			_buttonDial.TabIndex = 16;
			_buttonDial.TabStop = false;
			_buttonDial.Text = "Ara";
			// 
			// _button10
			// 
			_button10.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button10.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button10.Location = new Point(5, 249);
			_button10.Name = "_button10";
			_button10.RoundCorners = Corners.All;
			_button10.Size = new Size(60, 30);
			_button10.TabIndex = 13;
			_button10.TabStop = false;
			_button10.Tag = "10";
			_button10.Text = "*";
			_button10.TextAlign = ContentAlignment.BottomCenter;
			// 
			// _button11
			// 
			_button11.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button11.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button11.Location = new Point(71, 249);
			_button11.Name = "_button11";
			_button11.RoundCorners = Corners.All;
			_button11.Size = new Size(60, 30);
			_button11.TabIndex = 14;
			_button11.TabStop = false;
			_button11.Tag = "0";
			_button11.Text = "0";
			// 
			// _button12
			// 
			_button12.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button12.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button12.Location = new Point(137, 249);
			_button12.Name = "_button12";
			_button12.RoundCorners = Corners.All;
			_button12.Size = new Size(60, 30);
			_button12.TabIndex = 13;
			_button12.TabStop = false;
			_button12.Tag = "11";
			_button12.Text = "#";
			// 
			// _button7
			// 
			_button7.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button7.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button7.Location = new Point(5, 213);
			_button7.Name = "_button7";
			_button7.RoundCorners = Corners.All;
			_button7.Size = new Size(60, 30);
			_button7.TabIndex = 10;
			_button7.Tag = "7";
			_button7.Text = "7";
			// 
			// _button8
			// 
			_button8.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button8.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button8.Location = new Point(71, 213);
			_button8.Name = "_button8";
			_button8.RoundCorners = Corners.All;
			_button8.Size = new Size(60, 30);
			_button8.TabIndex = 11;
			_button8.TabStop = false;
			_button8.Tag = "8";
			_button8.Text = "8";
			// 
			// _button9
			// 
			_button9.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button9.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button9.Location = new Point(137, 213);
			_button9.Name = "_button9";
			_button9.RoundCorners = Corners.All;
			_button9.Size = new Size(60, 30);
			_button9.TabIndex = 12;
			_button9.TabStop = false;
			_button9.Tag = "9";
			_button9.Text = "9";
			// 
			// _button4
			// 
			_button4.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button4.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button4.Location = new Point(5, 177);
			_button4.Name = "_button4";
			_button4.RoundCorners = Corners.All;
			_button4.Size = new Size(60, 30);
			_button4.TabIndex = 7;
			_button4.TabStop = false;
			_button4.Tag = "4";
			_button4.Text = "4";
			// 
			// _button5
			// 
			_button5.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button5.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button5.Location = new Point(71, 177);
			_button5.Name = "_button5";
			_button5.RoundCorners = Corners.All;
			_button5.Size = new Size(60, 30);
			_button5.TabIndex = 8;
			_button5.TabStop = false;
			_button5.Tag = "5";
			_button5.Text = "5";
			// 
			// _button6
			// 
			_button6.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button6.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button6.Location = new Point(137, 177);
			_button6.Name = "_button6";
			_button6.RoundCorners = Corners.All;
			_button6.Size = new Size(60, 30);
			_button6.TabIndex = 9;
			_button6.TabStop = false;
			_button6.Tag = "6";
			_button6.Text = "6";
			// 
			// _button3
			// 
			_button3.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button3.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button3.Location = new Point(137, 141);
			_button3.Name = "_button3";
			_button3.RoundCorners = Corners.All;
			_button3.Size = new Size(60, 30);
			_button3.TabIndex = 6;
			_button3.TabStop = false;
			_button3.Tag = "3";
			_button3.Text = "3";
			// 
			// _button2
			// 
			_button2.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button2.Location = new Point(71, 141);
			_button2.Name = "_button2";
			_button2.RoundCorners = Corners.All;
			_button2.Size = new Size(60, 30);
			_button2.TabIndex = 5;
			_button2.TabStop = false;
			_button2.Tag = "2";
			_button2.Text = "2";
			// 
			// _button1
			// 
			_button1.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_button1.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(162));
			_button1.Location = new Point(5, 141);
			_button1.Name = "_button1";
			_button1.RoundCorners = Corners.All;
			_button1.Size = new Size(60, 30);
			_button1.TabIndex = 4;
			_button1.TabStop = false;
			_button1.Tag = "1";
			_button1.Text = "1";
			// 
			// pnlTransfer
			// 
			pnlTransfer.Controls.Add(PanelControl3);
			pnlTransfer.Controls.Add(_btnTransferCancel);
			pnlTransfer.Controls.Add(_btnTransferDial);
			pnlTransfer.Controls.Add(_txtTransferNumber);
			pnlTransfer.Controls.Add(Label4);
			pnlTransfer.Location = new Point(5, 5);
			pnlTransfer.Name = "pnlTransfer";
			pnlTransfer.Size = new Size(202, 320);
			pnlTransfer.TabIndex = 33;
			pnlTransfer.Text = "PanelControl2";
			// 
			// PanelControl3
			// 
			PanelControl3.Controls.Add(Label5);
			PanelControl3.Dock = DockStyle.Top;
			PanelControl3.Location = new Point(0, 0);
			PanelControl3.Name = "PanelControl3";
			PanelControl3.Size = new Size(202, 23);
			PanelControl3.TabIndex = 33;
			PanelControl3.Text = "PanelControl3";
			// 
			// Label5
			// 
			Label5.AutoSize = true;
			Label5.BackColor = Color.Transparent;
			Label5.Location = new Point(12, 4);
			Label5.Name = "Label5";
			Label5.Size = new Size(59, 13);
			Label5.TabIndex = 6;
			Label5.Text = "Transfer Et";
			Label5.TextAlign = ContentAlignment.TopRight;
			// 
			// _btnTransferCancel
			// 
			_btnTransferCancel.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_btnTransferCancel.Location = new Point(116, 87);
			_btnTransferCancel.Name = "_btnTransferCancel";
			_btnTransferCancel.RoundCorners = Corners.All;
			_btnTransferCancel.Size = new Size(75, 23);
			_btnTransferCancel.TabIndex = 19;
			_btnTransferCancel.Text = "Geri Al";
			// 
			// _btnTransferDial
			// 
			_btnTransferDial.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(230)));
			_btnTransferDial.Location = new Point(116, 58);
			_btnTransferDial.Name = "_btnTransferDial";
			_btnTransferDial.RoundCorners = Corners.All;
			_btnTransferDial.Size = new Size(75, 23);
			_btnTransferDial.TabIndex = 18;
			_btnTransferDial.Text = "Ara";
			// 
			// _txtTransferNumber
			// 
			_txtTransferNumber.Location = new Point(57, 32);
			_txtTransferNumber.Name = "_txtTransferNumber";
			_txtTransferNumber.Size = new Size(134, 20);
			_txtTransferNumber.TabIndex = 2;
			// 
			// Label4
			// 
			Label4.AutoSize = true;
			Label4.Location = new Point(12, 35);
			Label4.Name = "Label4";
			Label4.Size = new Size(39, 13);
			Label4.TabIndex = 3;
			Label4.Text = "Dahili :";
			// 
			// pnlCall
			// 
			pnlCall.Controls.Add(labelDialingNumber2);
			pnlCall.Controls.Add(PanelControl5);
			pnlCall.Controls.Add(_btnCancel);
			pnlCall.Controls.Add(_btnAccept);
			pnlCall.Location = new Point(5, 5);
			pnlCall.Name = "pnlCall";
			pnlCall.Size = new Size(202, 320);
			pnlCall.TabIndex = 34;
			pnlCall.Text = "PanelControl2";
			// 
			// labelDialingNumber2
			// 
			labelDialingNumber2.BackColor = Color.White;
			labelDialingNumber2.Dock = DockStyle.Top;
			labelDialingNumber2.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(162));
			labelDialingNumber2.Location = new Point(0, 23);
			labelDialingNumber2.Name = "labelDialingNumber2";
			labelDialingNumber2.Size = new Size(202, 204);
			labelDialingNumber2.TabIndex = 34;
			labelDialingNumber2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// PanelControl5
			// 
			PanelControl5.Controls.Add(Label6);
			PanelControl5.Dock = DockStyle.Top;
			PanelControl5.Location = new Point(0, 0);
			PanelControl5.Name = "PanelControl5";
			PanelControl5.Size = new Size(202, 23);
			PanelControl5.TabIndex = 33;
			PanelControl5.Text = "PanelControl5";
			// 
			// Label6
			// 
			Label6.AutoSize = true;
			Label6.BackColor = Color.Transparent;
			Label6.Location = new Point(12, 4);
			Label6.Name = "Label6";
			Label6.Size = new Size(62, 13);
			Label6.TabIndex = 6;
			Label6.Text = "Gelen Çağrı";
			Label6.TextAlign = ContentAlignment.TopRight;
			// 
			// _btnCancel
			// 
			_btnCancel.BackColor = Color.Red;
			_btnCancel.Location = new Point(114, 236);
			_btnCancel.Name = "_btnCancel";
			_btnCancel.RoundCorners = Corners.All;
			_btnCancel.Size = new Size(85, 30);
			_btnCancel.TabIndex = 19;
			_btnCancel.Text = "Kapat";
			// 
			// _btnAccept
			// 
			_btnAccept.BackColor = Color.Green;
			_btnAccept.Location = new Point(4, 236);
			_btnAccept.Name = "_btnAccept";
			_btnAccept.RoundCorners = Corners.All;
			_btnAccept.Size = new Size(85, 30);
			_btnAccept.TabIndex = 18;
			_btnAccept.Text = "Cevap Ver";
			// 
			// PhoneForm
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
			ClientSize = new Size(1028, 723);
			Controls.Add(tabMenu);
			Controls.Add(pnlLeft);
			HelpButton = true;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "PhoneForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Asistan 34 Client";
			ContextMenuAdmin.ResumeLayout(false);
			cMenuRigth.ResumeLayout(false);
			tabMenu.ResumeLayout(false);
			TabCustomers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgCustomers).EndInit();
			((System.ComponentModel.ISupportInitialize)_dgvCustomers).EndInit();
			((System.ComponentModel.ISupportInitialize)chkSentSms).EndInit();
			((System.ComponentModel.ISupportInitialize)btnEditCustomer).EndInit();
			((System.ComponentModel.ISupportInitialize)chkFileStatus).EndInit();
			((System.ComponentModel.ISupportInitialize)chkStatus).EndInit();
			((System.ComponentModel.ISupportInitialize)chkSms).EndInit();
			((System.ComponentModel.ISupportInitialize)chkCar).EndInit();
			pnlCustomersTop.ResumeLayout(false);
			pnlCustomersTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)txtNextCallDate1.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)txtNextCallDate1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)LookAndFeel).EndInit();
			((System.ComponentModel.ISupportInitialize)txtNextCallDate.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)txtNextCallDate.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chkUyap.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)txtPromiseDate1.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)txtPromiseDate1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)txtPromiseDate.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)txtPromiseDate.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)_txtPhone.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)_txtAgent.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)_txtFilterName.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)ddlFileStatus2.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)_txtFilterFileNo.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)_txtFilterSurname.Properties).EndInit();
			pnlRigthBottom.ResumeLayout(false);
			pnlRigthBottom.PerformLayout();
			pnlLeft.ResumeLayout(false);
			pnlLeftBottom.ResumeLayout(false);
			pnlPresence.ResumeLayout(false);
			pnlHeader.ResumeLayout(false);
			pnlHeader.PerformLayout();
			pnlLeftBottom2.ResumeLayout(false);
			pnlLeftBottom2.PerformLayout();
			pnlLeftTop.ResumeLayout(false);
			pnlPhone.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			pnlTransfer.ResumeLayout(false);
			pnlTransfer.PerformLayout();
			PanelControl3.ResumeLayout(false);
			PanelControl3.PerformLayout();
			pnlCall.ResumeLayout(false);
			PanelControl5.ResumeLayout(false);
			PanelControl5.PerformLayout();
			Load += new EventHandler(PhoneMain_Load);
			FormClosing += new FormClosingEventHandler(PhoneForm_FormClosing);
			FormClosed += new FormClosedEventHandler(PhoneForm_FormClosed);
			ResumeLayout(false);
		}
	}
}

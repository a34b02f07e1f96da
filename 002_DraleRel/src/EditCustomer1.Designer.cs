using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DraleRel.My;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DraleRel
{
public partial class EditCustomer1 : System.Windows.Forms.Form
{
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        var _SerializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        var _SerializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        var _SerializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        var _SerializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
        var _SerializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
        var _SerializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
        var _SerializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
        var _SerializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
        RepositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
        LookAndFeel = new DevExpress.XtraEditors.StyleController(components);
        pnlControl = new CustomPanel();
        pnlRigth = new CustomPanel();
        _tabMenu = new CustomTabControl();
        _tabMenu.SelectedIndexChanged += new EventHandler(tabMenu_SelectedIndexChanged);
        TabGorusme = new TabPage();
        Panel1 = new Panel();
        _chkShowNotes0 = new DevExpress.XtraEditors.CheckEdit();
        _chkShowNotes0.CheckedChanged += new EventHandler(chkUpdates_CheckedChanged);
        _chkShowNotes3 = new DevExpress.XtraEditors.CheckEdit();
        _chkShowNotes3.CheckedChanged += new EventHandler(chkUpdates_CheckedChanged);
        dgNotes = new DevExpress.XtraGrid.GridControl();
        dgvNotes = new DevExpress.XtraGrid.Views.Grid.GridView();
        GridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        RepositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
        colEditNote = new DevExpress.XtraGrid.Columns.GridColumn();
        _btnEditNote = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        _btnEditNote.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(btnEditNote_ButtonClick);
        colDeleteNote = new DevExpress.XtraGrid.Columns.GridColumn();
        _btnDeleteNote = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        _btnDeleteNote.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(btnDeleteNote_ButtonClick);
        NoteType = new DevExpress.XtraGrid.Columns.GridColumn();
        _chkShowNotes2 = new DevExpress.XtraEditors.CheckEdit();
        _chkShowNotes2.CheckedChanged += new EventHandler(chkUpdates_CheckedChanged);
        Label32 = new Label();
        Panel3 = new Panel();
        _txtLastNumber = new DevExpress.XtraEditors.TextEdit();
        _txtLastNumber.EditValueChanged += new EventHandler(txtNoteChanged);
        Label17 = new Label();
        _txtNextCallDate = new DevExpress.XtraEditors.DateEdit();
        _txtNextCallDate.TextChanged += new EventHandler(txtNoteChanged);
        _ddlFileStatus2 = new DevExpress.XtraEditors.ComboBoxEdit();
        _ddlFileStatus2.SelectedIndexChanged += new EventHandler(txtNoteChanged);
        _txtNotes = new DevExpress.XtraEditors.MemoEdit();
        _txtNotes.TextChanged += new EventHandler(txtNoteChanged);
        _btnAddNote = new CustomButton();
        _btnAddNote.Click += new EventHandler(btnAddNote_Click);
        Label29 = new Label();
        Label35 = new Label();
        Label23 = new Label();
        TabPromise = new TabPage();
        Panel8 = new Panel();
        dgPromise = new DevExpress.XtraGrid.GridControl();
        dgvPromise = new DevExpress.XtraGrid.Views.Grid.GridView();
        GridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
        chkIsPayed = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        GridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
        colEditPayment = new DevExpress.XtraGrid.Columns.GridColumn();
        _btnEditPayment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        _btnEditPayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(btnEditPayment_ButtonClick);
        colDeletePayment = new DevExpress.XtraGrid.Columns.GridColumn();
        _btnDeletePayment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        _btnDeletePayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(btnDeletePayment_ButtonClick);
        RepositoryItemMemoEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
        Label42 = new Label();
        Panel6 = new Panel();
        _txtPromiseDate = new DevExpress.XtraEditors.DateEdit();
        _txtPromiseDate.TextChanged += new EventHandler(txtPromiseValue_EditValueChanged);
        _btnAddPromise = new CustomButton();
        _btnAddPromise.Click += new EventHandler(btnAddPromise_Click);
        _txtPromiseValue = new DevExpress.XtraEditors.TextEdit();
        _txtPromiseValue.EditValueChanged += new EventHandler(txtPromiseValue_EditValueChanged);
        Label36 = new Label();
        Label33 = new Label();
        Tab118 = new TabPage();
        lblLastQueryDate = new Label();
        dg118 = new DevExpress.XtraGrid.GridControl();
        dgv118 = new DevExpress.XtraGrid.Views.Grid.GridView();
        GridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
        colEdit118 = new DevExpress.XtraGrid.Columns.GridColumn();
        _btnEdit118 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        _btnEdit118.Click += new EventHandler(btnEdit118_Click);
        colDelete118 = new DevExpress.XtraGrid.Columns.GridColumn();
        _btnDelete118 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        _btnDelete118.Click += new EventHandler(btnDelete118_Click);
        Label10 = new Label();
        Panel4 = new Panel();
        Label7 = new Label();
        _ddlType = new ComboBox();
        _ddlType.SelectedIndexChanged += new EventHandler(ddlType_SelectedIndexChanged);
        lblResult2 = new Label();
        _btnOk2 = new CustomButton();
        _btnOk2.Click += new EventHandler(btnOk2_Click);
        Label6 = new Label();
        ddlSehir = new ComboBox();
        lblSurname = new Label();
        txtSurname = new TextBox();
        lblName = new Label();
        txtName = new TextBox();
        TabGsmByTc = new TabPage();
        dgGsmByTc = new DevExpress.XtraGrid.GridControl();
        dgvGsmByTc = new DevExpress.XtraGrid.Views.Grid.GridView();
        GridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
        _btnEditGsmByTc = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        _btnEditGsmByTc.Click += new EventHandler(btnEditGsmByTc_Click);
        GridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
        _btnDeleteGsmByTc = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        _btnDeleteGsmByTc.Click += new EventHandler(btnDeleteGsmByTc_Click);
        Label21 = new Label();
        Panel5 = new Panel();
        Label28 = new Label();
        chkAvea = new DevExpress.XtraEditors.CheckEdit();
        Label27 = new Label();
        chkVodafone = new DevExpress.XtraEditors.CheckEdit();
        Label25 = new Label();
        chkTurkcell = new DevExpress.XtraEditors.CheckEdit();
        lblResult3 = new Label();
        _btnOk3 = new CustomButton();
        _btnOk3.Click += new EventHandler(btnOk3_Click);
        Label30 = new Label();
        txtGsmByTc = new TextBox();
        TabMernis = new TabPage();
        browserMernis = new WebBrowser();
        Panel9 = new Panel();
        txtMernisDate = new Label();
        Label54 = new Label();
        _chkMernis = new DevExpress.XtraEditors.CheckEdit();
        _chkMernis.CheckedChanged += new EventHandler(txtSaveChanged);
        Label50 = new Label();
        TabSgk = new TabPage();
        browserSgk = new WebBrowser();
        Panel10 = new Panel();
        txtSgkDate = new Label();
        Label55 = new Label();
        _chkSgk = new DevExpress.XtraEditors.CheckEdit();
        _chkSgk.CheckedChanged += new EventHandler(txtSaveChanged);
        Label51 = new Label();
        TabEgm = new TabPage();
        browserEgm = new WebBrowser();
        Panel11 = new Panel();
        txtEgmDate = new Label();
        Label56 = new Label();
        _chkEgm = new DevExpress.XtraEditors.CheckEdit();
        _chkEgm.CheckedChanged += new EventHandler(txtSaveChanged);
        Label52 = new Label();
        TabEgmMah = new TabPage();
        browserEgmMah = new WebBrowser();
        Panel12 = new Panel();
        txtEgmMahDate = new Label();
        Label57 = new Label();
        _chkEgmMah = new DevExpress.XtraEditors.CheckEdit();
        _chkEgmMah.CheckedChanged += new EventHandler(txtSaveChanged);
        Label53 = new Label();
        TabSafahat = new TabPage();
        browserSafahat = new WebBrowser();
        Panel2 = new Panel();
        Label22 = new Label();
        txtSafahatDate = new Label();
        Label14 = new Label();
        _chkSafahat = new DevExpress.XtraEditors.CheckEdit();
        _chkSafahat.CheckedChanged += new EventHandler(txtSaveChanged);
        Label16 = new Label();
        pnlLeft = new CustomPanel();
        CustomTabControl1 = new CustomTabControl();
        TabPage1 = new TabPage();
        GroupBox1 = new GroupBox();
        _txtEkAlan3 = new DevExpress.XtraEditors.TextEdit();
        _txtEkAlan3.TextChanged += new EventHandler(txtSaveChanged);
        _txtEkAlan2 = new DevExpress.XtraEditors.TextEdit();
        _txtEkAlan2.TextChanged += new EventHandler(txtSaveChanged);
        _txtEkAlan1 = new DevExpress.XtraEditors.TextEdit();
        _txtEkAlan1.TextChanged += new EventHandler(txtSaveChanged);
        _txtTebligatTarihi = new DevExpress.XtraEditors.DateEdit();
        _txtTebligatTarihi.TextChanged += new EventHandler(txtSaveChanged);
        _txtTebligatDurumu = new DevExpress.XtraEditors.TextEdit();
        _txtTebligatDurumu.TextChanged += new EventHandler(txtSaveChanged);
        _txtBarkod = new DevExpress.XtraEditors.TextEdit();
        _txtBarkod.TextChanged += new EventHandler(txtSaveChanged);
        _ddlGroup = new DevExpress.XtraEditors.ComboBoxEdit();
        _ddlGroup.SelectedIndexChanged += new EventHandler(txtSaveChanged);
        _txtName4 = new DevExpress.XtraEditors.TextEdit();
        _txtName4.TextChanged += new EventHandler(txtSaveChanged);
        _txtFileNo = new DevExpress.XtraEditors.TextEdit();
        _txtFileNo.TextChanged += new EventHandler(txtSaveChanged);
        _txtTotal = new DevExpress.XtraEditors.TextEdit();
        _txtTotal.TextChanged += new EventHandler(txtSaveChanged);
        _btnCall3 = new CustomButton();
        _btnCall3.Click += new EventHandler(btnCall3_Click);
        _txtBirthDate = new DevExpress.XtraEditors.DateEdit();
        _txtBirthDate.TextChanged += new EventHandler(txtSaveChanged);
        _txtEsasNo = new DevExpress.XtraEditors.TextEdit();
        _txtEsasNo.TextChanged += new EventHandler(txtSaveChanged);
        _btnSms0 = new CustomButton();
        _btnSms0.Click += new EventHandler(btnSms0_Click);
        _txtMotherName = new DevExpress.XtraEditors.TextEdit();
        _txtMotherName.TextChanged += new EventHandler(txtSaveChanged);
        _btnCall4 = new CustomButton();
        _btnCall4.Click += new EventHandler(btnCall4_Click);
        _btnCall2 = new CustomButton();
        _btnCall2.Click += new EventHandler(btnCall2_Click);
        _txtFatherName = new DevExpress.XtraEditors.TextEdit();
        _txtFatherName.TextChanged += new EventHandler(txtSaveChanged);
        _txtPhone1 = new DevExpress.XtraEditors.TextEdit();
        _txtPhone1.TextChanged += new EventHandler(txtSaveChanged);
        _txtAgent = new DevExpress.XtraEditors.TextEdit();
        _txtAgent.TextChanged += new EventHandler(txtSaveChanged);
        _txtIcraDairesi = new DevExpress.XtraEditors.TextEdit();
        _txtIcraDairesi.TextChanged += new EventHandler(txtSaveChanged);
        _txtPhone2 = new DevExpress.XtraEditors.TextEdit();
        _txtPhone2.TextChanged += new EventHandler(txtSaveChanged);
        _txtTcNo = new DevExpress.XtraEditors.TextEdit();
        _txtTcNo.TextChanged += new EventHandler(txtSaveChanged);
        _txtName0 = new DevExpress.XtraEditors.TextEdit();
        _txtName0.TextChanged += new EventHandler(txtSaveChanged);
        _btnCall1 = new CustomButton();
        _btnCall1.Click += new EventHandler(btnCall1_Click);
        _txtCity = new DevExpress.XtraEditors.TextEdit();
        _txtCity.TextChanged += new EventHandler(txtSaveChanged);
        _btnCall0 = new CustomButton();
        _btnCall0.Click += new EventHandler(btnCall0_Click);
        _txtFileDate = new DevExpress.XtraEditors.DateEdit();
        _txtFileDate.EditValueChanged += new EventHandler(txtSaveChanged);
        _txtPhone0 = new DevExpress.XtraEditors.TextEdit();
        _txtPhone0.TextChanged += new EventHandler(txtSaveChanged);
        _txtPhone3 = new DevExpress.XtraEditors.TextEdit();
        _txtPhone3.TextChanged += new EventHandler(txtSaveChanged);
        _txtFileStatus = new DevExpress.XtraEditors.TextEdit();
        _txtFileStatus.TextChanged += new EventHandler(txtSaveChanged);
        _txtName5 = new DevExpress.XtraEditors.TextEdit();
        _txtName5.TextChanged += new EventHandler(txtSaveChanged);
        _txtFileType = new DevExpress.XtraEditors.TextEdit();
        _txtFileType.TextChanged += new EventHandler(txtSaveChanged);
        _btnSms5 = new CustomButton();
        _btnSms5.Click += new EventHandler(btnSms5_Click);
        _txtFileAccount = new DevExpress.XtraEditors.TextEdit();
        _txtFileAccount.TextChanged += new EventHandler(txtSaveChanged);
        _txtPhone4 = new DevExpress.XtraEditors.TextEdit();
        _txtPhone4.TextChanged += new EventHandler(txtSaveChanged);
        _btnSms4 = new CustomButton();
        _btnSms4.Click += new EventHandler(btnSms4_Click);
        _txtName3 = new DevExpress.XtraEditors.TextEdit();
        _txtName3.TextChanged += new EventHandler(txtSaveChanged);
        _btnSms3 = new CustomButton();
        _btnSms3.Click += new EventHandler(btnSms3_Click);
        _txtPhone5 = new DevExpress.XtraEditors.TextEdit();
        _txtPhone5.TextChanged += new EventHandler(txtSaveChanged);
        _btnSms2 = new CustomButton();
        _btnSms2.Click += new EventHandler(btnSms2_Click);
        _btnCall5 = new CustomButton();
        _btnCall5.Click += new EventHandler(btnCall5_Click);
        _btnSms1 = new CustomButton();
        _btnSms1.Click += new EventHandler(btnSms1_Click);
        Label5 = new Label();
        Label47 = new Label();
        Label41 = new Label();
        Label15 = new Label();
        Label1 = new Label();
        Label8 = new Label();
        Label9 = new Label();
        Label2 = new Label();
        Label37 = new Label();
        Label3 = new Label();
        Label48 = new Label();
        Label39 = new Label();
        Label4 = new Label();
        Label18 = new Label();
        Label12 = new Label();
        Label24 = new Label();
        Label40 = new Label();
        Label11 = new Label();
        Label19 = new Label();
        Label13 = new Label();
        Label20 = new Label();
        TabPage2 = new TabPage();
        _txtNote = new DevExpress.XtraEditors.MemoEdit();
        _txtNote.TextChanged += new EventHandler(txtSaveChanged);
        GroupControl5 = new GroupBox();
        _btnSave = new CustomButton();
        _btnSave.Click += new EventHandler(btnSave_Click);
        _btnCancel = new CustomButton();
        _btnCancel.Click += new EventHandler(btnCancel_Click);
        _LastNumber = new System.Windows.Forms.Label();
        _LastNumber.TextChanged += new EventHandler(LastNumber_TextChanged);
        GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        GridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)RepositoryItemMemoEdit2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)LookAndFeel).BeginInit();
        pnlControl.SuspendLayout();
        pnlRigth.SuspendLayout();
        _tabMenu.SuspendLayout();
        TabGorusme.SuspendLayout();
        Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_chkShowNotes0.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_chkShowNotes3.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dgNotes).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dgvNotes).BeginInit();
        ((System.ComponentModel.ISupportInitialize)RepositoryItemMemoEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_btnEditNote).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_btnDeleteNote).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_chkShowNotes2.Properties).BeginInit();
        Panel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_txtLastNumber.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtNextCallDate.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtNextCallDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_ddlFileStatus2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtNotes.Properties).BeginInit();
        TabPromise.SuspendLayout();
        Panel8.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dgPromise).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dgvPromise).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkIsPayed).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_btnEditPayment).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_btnDeletePayment).BeginInit();
        ((System.ComponentModel.ISupportInitialize)RepositoryItemMemoEdit3).BeginInit();
        Panel6.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_txtPromiseDate.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtPromiseDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtPromiseValue.Properties).BeginInit();
        Tab118.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dg118).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dgv118).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_btnEdit118).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_btnDelete118).BeginInit();
        Panel4.SuspendLayout();
        TabGsmByTc.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dgGsmByTc).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dgvGsmByTc).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_btnEditGsmByTc).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_btnDeleteGsmByTc).BeginInit();
        Panel5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chkAvea.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkVodafone.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkTurkcell.Properties).BeginInit();
        TabMernis.SuspendLayout();
        Panel9.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_chkMernis.Properties).BeginInit();
        TabSgk.SuspendLayout();
        Panel10.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_chkSgk.Properties).BeginInit();
        TabEgm.SuspendLayout();
        Panel11.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_chkEgm.Properties).BeginInit();
        TabEgmMah.SuspendLayout();
        Panel12.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_chkEgmMah.Properties).BeginInit();
        TabSafahat.SuspendLayout();
        Panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_chkSafahat.Properties).BeginInit();
        pnlLeft.SuspendLayout();
        CustomTabControl1.SuspendLayout();
        TabPage1.SuspendLayout();
        GroupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_txtEkAlan3.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtEkAlan2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtEkAlan1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtTebligatTarihi.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtTebligatTarihi.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtTebligatDurumu.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtBarkod.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_ddlGroup.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtName4.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileNo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtTotal.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtBirthDate.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtBirthDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtEsasNo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtMotherName.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtFatherName.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtAgent.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtIcraDairesi.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtTcNo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtName0.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtCity.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileDate.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone0.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone3.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileStatus.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtName5.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileType.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileAccount.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone4.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtName3.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone5.Properties).BeginInit();
        TabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_txtNote.Properties).BeginInit();
        GroupControl5.SuspendLayout();
        SuspendLayout();
        // 
        // RepositoryItemMemoEdit2
        // 
        RepositoryItemMemoEdit2.Name = "RepositoryItemMemoEdit2";
        RepositoryItemMemoEdit2.ScrollBars = ScrollBars.Both;
        // 
        // LookAndFeel
        // 
        LookAndFeel.LookAndFeel.SkinName = "Caramel";
        LookAndFeel.LookAndFeel.UseDefaultLookAndFeel = false;
        // 
        // pnlControl
        // 
        pnlControl.AutoSize = true;
        pnlControl.Controls.Add(pnlRigth);
        pnlControl.Controls.Add(pnlLeft);
        pnlControl.Controls.Add(_LastNumber);
        pnlControl.Dock = DockStyle.Fill;
        pnlControl.Location = new Point(0, 0);
        pnlControl.Name = "pnlControl";
        pnlControl.Size = new Size(1018, 743);
        pnlControl.TabIndex = 86;
        pnlControl.Text = "PanelControl1";
        // 
        // pnlRigth
        // 
        pnlRigth.Controls.Add(_tabMenu);
        pnlRigth.Dock = DockStyle.Fill;
        pnlRigth.Location = new Point(290, 0);
        pnlRigth.Name = "pnlRigth";
        pnlRigth.Size = new Size(728, 743);
        pnlRigth.TabIndex = 91;
        pnlRigth.Text = "PanelControl3";
        // 
        // _tabMenu
        // 
        _tabMenu.BackColorGradient1 = SystemColors.ControlLightLight;
        _tabMenu.BackColorGradient2 = SystemColors.ControlLight;
        _tabMenu.BorderColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(132)), Conversions.ToInteger(Conversions.ToByte(130)), Conversions.ToInteger(Conversions.ToByte(132)));
        _tabMenu.Controls.Add(TabGorusme);
        _tabMenu.Controls.Add(TabPromise);
        _tabMenu.Controls.Add(Tab118);
        _tabMenu.Controls.Add(TabGsmByTc);
        _tabMenu.Controls.Add(TabMernis);
        _tabMenu.Controls.Add(TabSgk);
        _tabMenu.Controls.Add(TabEgm);
        _tabMenu.Controls.Add(TabEgmMah);
        _tabMenu.Controls.Add(TabSafahat);
        _tabMenu.Dock = DockStyle.Fill;
        _tabMenu.ItemSize = new Size(0, 28);
        _tabMenu.Location = new Point(0, 0);
        _tabMenu.Name = "_tabMenu";
        _tabMenu.Padding = new Point(9, 0);
        _tabMenu.SelectedIndex = 0;
        _tabMenu.Size = new Size(728, 743);
        _tabMenu.TabActiveBackColorGradient1 = SystemColors.ControlLightLight;
        _tabMenu.TabActiveBackColorGradient2 = SystemColors.ControlLightLight;
        _tabMenu.TabActiveBorderColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(132)), Conversions.ToInteger(Conversions.ToByte(130)), Conversions.ToInteger(Conversions.ToByte(132)));
        _tabMenu.TabBackColorGradient1 = SystemColors.Control;
        _tabMenu.TabBackColorGradient2 = SystemColors.Control;
        _tabMenu.TabBorderColor = SystemColors.ControlDark;
        _tabMenu.TabDisabledForeColor = SystemColors.ControlLight;
        _tabMenu.TabEnabledForeColor = SystemColors.ControlText;
        _tabMenu.TabHeightIncrementor = 15;
        _tabMenu.TabIndex = 89;
        // 
        // TabGorusme
        // 
        TabGorusme.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        TabGorusme.Controls.Add(Panel1);
        TabGorusme.Controls.Add(Panel3);
        TabGorusme.Location = new Point(4, 32);
        TabGorusme.Name = "TabGorusme";
        TabGorusme.Size = new Size(720, 707);
        TabGorusme.TabIndex = 0;
        TabGorusme.Text = "Gelişmeler  ";
        // 
        // Panel1
        // 
        Panel1.Controls.Add(_chkShowNotes0);
        Panel1.Controls.Add(_chkShowNotes3);
        Panel1.Controls.Add(dgNotes);
        Panel1.Controls.Add(_chkShowNotes2);
        Panel1.Controls.Add(Label32);
        Panel1.Dock = DockStyle.Fill;
        Panel1.Location = new Point(0, 162);
        Panel1.Name = "Panel1";
        Panel1.Size = new Size(720, 545);
        Panel1.TabIndex = 102;
        // 
        // _chkShowNotes0
        // 
        _chkShowNotes0.EditValue = true;
        _chkShowNotes0.Location = new Point(3, 2);
        _chkShowNotes0.Name = "_chkShowNotes0";
        _chkShowNotes0.Properties.Caption = "Gelişmeleri Göster";
        _chkShowNotes0.Size = new Size(110, 19);
        _chkShowNotes0.StyleController = LookAndFeel;
        _chkShowNotes0.TabIndex = 146;
        // 
        // _chkShowNotes3
        // 
        _chkShowNotes3.EditValue = true;
        _chkShowNotes3.Location = new Point(119, 2);
        _chkShowNotes3.Name = "_chkShowNotes3";
        _chkShowNotes3.Properties.Caption = "Sms\'leri Göster";
        _chkShowNotes3.Size = new Size(101, 19);
        _chkShowNotes3.StyleController = LookAndFeel;
        _chkShowNotes3.TabIndex = 100;
        // 
        // dgNotes
        // 
        dgNotes.Cursor = Cursors.Default;
        dgNotes.Dock = DockStyle.Fill;
        dgNotes.Location = new Point(0, 22);
        dgNotes.LookAndFeel.SkinName = "Caramel";
        dgNotes.LookAndFeel.UseDefaultLookAndFeel = false;
        dgNotes.MainView = dgvNotes;
        dgNotes.Name = "dgNotes";
        dgNotes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { _btnEditNote, _btnDeleteNote, RepositoryItemMemoEdit1 });
        dgNotes.Size = new Size(720, 523);
        dgNotes.TabIndex = 99;
        dgNotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgvNotes });
        // 
        // dgvNotes
        // 
        dgvNotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { GridColumn3, GridColumn4, GridColumn5, GridColumn19, GridColumn6, colEditNote, colDeleteNote, NoteType });
        dgvNotes.GridControl = dgNotes;
        dgvNotes.Name = "dgvNotes";
        dgvNotes.OptionsBehavior.ReadOnly = true;
        dgvNotes.OptionsCustomization.AllowGroup = false;
        dgvNotes.OptionsView.RowAutoHeight = true;
        dgvNotes.OptionsView.ShowFooter = true;
        dgvNotes.OptionsView.ShowGroupPanel = false;
        // 
        // GridColumn3
        // 
        GridColumn3.Caption = "RecId";
        GridColumn3.FieldName = "RecId";
        GridColumn3.Name = "GridColumn3";
        // 
        // GridColumn4
        // 
        GridColumn4.Caption = "Kayıt Tarihi";
        GridColumn4.DisplayFormat.FormatString = "dd.MM.yyy HH:mm:ss";
        GridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        GridColumn4.FieldName = "CreatedDate";
        GridColumn4.Name = "GridColumn4";
        GridColumn4.OptionsColumn.AllowEdit = false;
        GridColumn4.OptionsColumn.ReadOnly = true;
        GridColumn4.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.Date;
        GridColumn4.Visible = true;
        GridColumn4.VisibleIndex = 0;
        GridColumn4.Width = 156;
        // 
        // GridColumn5
        // 
        GridColumn5.Caption = "Agent";
        GridColumn5.FieldName = "Agent";
        GridColumn5.Name = "GridColumn5";
        GridColumn5.OptionsColumn.AllowEdit = false;
        GridColumn5.OptionsColumn.ReadOnly = true;
        GridColumn5.Visible = true;
        GridColumn5.VisibleIndex = 1;
        GridColumn5.Width = 78;
        // 
        // GridColumn19
        // 
        GridColumn19.Caption = "Numara";
        GridColumn19.FieldName = "Phone";
        GridColumn19.Name = "GridColumn19";
        GridColumn19.Visible = true;
        GridColumn19.VisibleIndex = 2;
        // 
        // GridColumn6
        // 
        GridColumn6.Caption = "Not";
        GridColumn6.ColumnEdit = RepositoryItemMemoEdit1;
        GridColumn6.FieldName = "Note";
        GridColumn6.Name = "GridColumn6";
        GridColumn6.OptionsColumn.ReadOnly = true;
        GridColumn6.OptionsFilter.AllowFilter = false;
        GridColumn6.Visible = true;
        GridColumn6.VisibleIndex = 3;
        GridColumn6.Width = 356;
        // 
        // RepositoryItemMemoEdit1
        // 
        RepositoryItemMemoEdit1.Name = "RepositoryItemMemoEdit1";
        RepositoryItemMemoEdit1.ScrollBars = ScrollBars.None;
        // 
        // colEditNote
        // 
        colEditNote.Caption = "Düzenle";
        colEditNote.ColumnEdit = _btnEditNote;
        colEditNote.FieldName = "RecId";
        colEditNote.Name = "colEditNote";
        colEditNote.OptionsColumn.ReadOnly = true;
        colEditNote.Visible = true;
        colEditNote.VisibleIndex = 4;
        colEditNote.Width = 77;
        // 
        // _btnEditNote
        // 
        _SerializableAppearanceObject1.Options.UseTextOptions = true;
        _btnEditNote.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Düzenle", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), _SerializableAppearanceObject1, "", null, null, true) });
        _btnEditNote.Name = "_btnEditNote";
        _btnEditNote.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // colDeleteNote
        // 
        colDeleteNote.Caption = "Sil";
        colDeleteNote.ColumnEdit = _btnDeleteNote;
        colDeleteNote.FieldName = "RecId";
        colDeleteNote.Name = "colDeleteNote";
        colDeleteNote.OptionsColumn.ReadOnly = true;
        colDeleteNote.OptionsColumn.ShowInCustomizationForm = false;
        colDeleteNote.Visible = true;
        colDeleteNote.VisibleIndex = 5;
        colDeleteNote.Width = 63;
        // 
        // _btnDeleteNote
        // 
        _btnDeleteNote.AutoHeight = false;
        _btnDeleteNote.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Sil", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), _SerializableAppearanceObject2, "", null, null, true) });
        _btnDeleteNote.Name = "_btnDeleteNote";
        _btnDeleteNote.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // NoteType
        // 
        NoteType.Caption = "GridColumn20";
        NoteType.FieldName = "NoteType";
        NoteType.Name = "NoteType";
        NoteType.OptionsColumn.AllowEdit = false;
        NoteType.OptionsColumn.ShowInCustomizationForm = false;
        NoteType.OptionsColumn.ShowInExpressionEditor = false;
        // 
        // _chkShowNotes2
        // 
        _chkShowNotes2.Location = new Point(226, 2);
        _chkShowNotes2.Name = "_chkShowNotes2";
        _chkShowNotes2.Properties.Caption = "Güncellemeleri Göster";
        _chkShowNotes2.Size = new Size(140, 19);
        _chkShowNotes2.StyleController = LookAndFeel;
        _chkShowNotes2.TabIndex = 96;
        // 
        // Label32
        // 
        Label32.Dock = DockStyle.Top;
        Label32.Location = new Point(0, 0);
        Label32.Name = "Label32";
        Label32.Size = new Size(720, 22);
        Label32.TabIndex = 98;
        Label32.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // Panel3
        // 
        Panel3.Controls.Add(_txtLastNumber);
        Panel3.Controls.Add(Label17);
        Panel3.Controls.Add(_txtNextCallDate);
        Panel3.Controls.Add(_ddlFileStatus2);
        Panel3.Controls.Add(_txtNotes);
        Panel3.Controls.Add(_btnAddNote);
        Panel3.Controls.Add(Label29);
        Panel3.Controls.Add(Label35);
        Panel3.Controls.Add(Label23);
        Panel3.Dock = DockStyle.Top;
        Panel3.Location = new Point(0, 0);
        Panel3.Name = "Panel3";
        Panel3.Size = new Size(720, 162);
        Panel3.TabIndex = 104;
        // 
        // _txtLastNumber
        // 
        _txtLastNumber.Location = new Point(90, 36);
        _txtLastNumber.Name = "_txtLastNumber";
        _txtLastNumber.Size = new Size(98, 20);
        _txtLastNumber.StyleController = LookAndFeel;
        _txtLastNumber.TabIndex = 148;
        // 
        // Label17
        // 
        Label17.AutoSize = true;
        Label17.Location = new Point(3, 39);
        Label17.Name = "Label17";
        Label17.Size = new Size(87, 13);
        Label17.TabIndex = 147;
        Label17.Text = "Aranan Numara :";
        // 
        // _txtNextCallDate
        // 
        _txtNextCallDate.EditValue = null;
        _txtNextCallDate.Location = new Point(309, 10);
        _txtNextCallDate.Name = "_txtNextCallDate";
        _txtNextCallDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _txtNextCallDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _txtNextCallDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
        _txtNextCallDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        _txtNextCallDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
        _txtNextCallDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        _txtNextCallDate.Properties.Mask.EditMask = "dd.MM.yyyy";
        _txtNextCallDate.Properties.Mask.UseMaskAsDisplayFormat = true;
        _txtNextCallDate.Size = new Size(86, 20);
        _txtNextCallDate.StyleController = LookAndFeel;
        _txtNextCallDate.TabIndex = 136;
        // 
        // _ddlFileStatus2
        // 
        _ddlFileStatus2.Location = new Point(90, 10);
        _ddlFileStatus2.Name = "_ddlFileStatus2";
        _ddlFileStatus2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _ddlFileStatus2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        _ddlFileStatus2.Size = new Size(98, 20);
        _ddlFileStatus2.StyleController = LookAndFeel;
        _ddlFileStatus2.TabIndex = 123;
        // 
        // _txtNotes
        // 
        _txtNotes.Location = new Point(90, 62);
        _txtNotes.Name = "_txtNotes";
        _txtNotes.Size = new Size(423, 93);
        _txtNotes.StyleController = LookAndFeel;
        _txtNotes.TabIndex = 25;
        // 
        // _btnAddNote
        // 
        _btnAddNote.Location = new Point(401, 8);
        _btnAddNote.Name = "_btnAddNote";
        _btnAddNote.RoundCorners = Corners.All;
        _btnAddNote.Size = new Size(112, 24);
        _btnAddNote.TabIndex = 24;
        _btnAddNote.Text = "Görüşme Notu Ekle";
        // 
        // Label29
        // 
        Label29.AutoSize = true;
        Label29.Location = new Point(9, 65);
        Label29.Name = "Label29";
        Label29.Size = new Size(81, 13);
        Label29.TabIndex = 73;
        Label29.Text = "Görüşme Notu :";
        // 
        // Label35
        // 
        Label35.AutoSize = true;
        Label35.Location = new Point(-3, 12);
        Label35.Name = "Label35";
        Label35.Padding = new Padding(3, 3, 0, 0);
        Label35.Size = new Size(93, 16);
        Label35.TabIndex = 101;
        Label35.Text = "Gelişme Sonucu :";
        // 
        // Label23
        // 
        Label23.AutoSize = true;
        Label23.Location = new Point(186, 12);
        Label23.Name = "Label23";
        Label23.Padding = new Padding(3, 3, 0, 0);
        Label23.Size = new Size(126, 16);
        Label23.TabIndex = 82;
        Label23.Text = "Sonraki Görüşme Tarihi :";
        // 
        // TabPromise
        // 
        TabPromise.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        TabPromise.Controls.Add(Panel8);
        TabPromise.Controls.Add(Panel6);
        TabPromise.Location = new Point(4, 32);
        TabPromise.Name = "TabPromise";
        TabPromise.Size = new Size(720, 707);
        TabPromise.TabIndex = 1;
        TabPromise.Text = "Ödeme Sözleri";
        // 
        // Panel8
        // 
        Panel8.Controls.Add(dgPromise);
        Panel8.Controls.Add(Label42);
        Panel8.Dock = DockStyle.Fill;
        Panel8.Location = new Point(0, 53);
        Panel8.Name = "Panel8";
        Panel8.Size = new Size(720, 654);
        Panel8.TabIndex = 9;
        // 
        // dgPromise
        // 
        dgPromise.Cursor = Cursors.Default;
        dgPromise.Dock = DockStyle.Fill;
        dgPromise.Location = new Point(0, 22);
        dgPromise.LookAndFeel.SkinName = "Caramel";
        dgPromise.LookAndFeel.UseDefaultLookAndFeel = false;
        dgPromise.MainView = dgvPromise;
        dgPromise.Name = "dgPromise";
        dgPromise.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { _btnEditPayment, _btnDeletePayment, RepositoryItemMemoEdit3, chkIsPayed });
        dgPromise.Size = new Size(720, 632);
        dgPromise.TabIndex = 100;
        dgPromise.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgvPromise });
        // 
        // dgvPromise
        // 
        dgvPromise.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { GridColumn7, GridColumn9, GridColumn10, GridColumn11, GridColumn14, GridColumn15, GridColumn16, colEditPayment, colDeletePayment });
        dgvPromise.GridControl = dgPromise;
        dgvPromise.Name = "dgvPromise";
        dgvPromise.OptionsBehavior.ReadOnly = true;
        dgvPromise.OptionsCustomization.AllowGroup = false;
        dgvPromise.OptionsView.RowAutoHeight = true;
        dgvPromise.OptionsView.ShowFooter = true;
        dgvPromise.OptionsView.ShowGroupPanel = false;
        // 
        // GridColumn7
        // 
        GridColumn7.Caption = "RecId";
        GridColumn7.FieldName = "RecId";
        GridColumn7.Name = "GridColumn7";
        // 
        // GridColumn9
        // 
        GridColumn9.Caption = "Kayıt Tarihi";
        GridColumn9.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
        GridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        GridColumn9.FieldName = "CreatedDate";
        GridColumn9.Name = "GridColumn9";
        GridColumn9.OptionsColumn.AllowEdit = false;
        GridColumn9.OptionsColumn.ReadOnly = true;
        GridColumn9.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.Date;
        GridColumn9.Visible = true;
        GridColumn9.VisibleIndex = 0;
        GridColumn9.Width = 145;
        // 
        // GridColumn10
        // 
        GridColumn10.Caption = "Agent";
        GridColumn10.FieldName = "Agent";
        GridColumn10.Name = "GridColumn10";
        GridColumn10.OptionsColumn.AllowEdit = false;
        GridColumn10.OptionsColumn.ReadOnly = true;
        GridColumn10.Visible = true;
        GridColumn10.VisibleIndex = 1;
        GridColumn10.Width = 87;
        // 
        // GridColumn11
        // 
        GridColumn11.Caption = "Ö.S. Tarihi";
        GridColumn11.DisplayFormat.FormatString = "dd.MM.yyyy";
        GridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        GridColumn11.FieldName = "PromiseDate";
        GridColumn11.Name = "GridColumn11";
        GridColumn11.Visible = true;
        GridColumn11.VisibleIndex = 5;
        GridColumn11.Width = 84;
        // 
        // GridColumn14
        // 
        GridColumn14.Caption = "Ö.S. Tutarı";
        GridColumn14.FieldName = "PromiseValue";
        GridColumn14.Name = "GridColumn14";
        GridColumn14.Visible = true;
        GridColumn14.VisibleIndex = 4;
        GridColumn14.Width = 84;
        // 
        // GridColumn15
        // 
        GridColumn15.Caption = "Ödendi";
        GridColumn15.ColumnEdit = chkIsPayed;
        GridColumn15.FieldName = "IsPayed";
        GridColumn15.Name = "GridColumn15";
        GridColumn15.OptionsColumn.AllowEdit = false;
        GridColumn15.OptionsColumn.ReadOnly = true;
        GridColumn15.Visible = true;
        GridColumn15.VisibleIndex = 3;
        GridColumn15.Width = 84;
        // 
        // chkIsPayed
        // 
        chkIsPayed.AutoHeight = false;
        chkIsPayed.Name = "chkIsPayed";
        chkIsPayed.ValueChecked = 1;
        chkIsPayed.ValueUnchecked = 0;
        // 
        // GridColumn16
        // 
        GridColumn16.Caption = "Ödenen";
        GridColumn16.FieldName = "PayedValue";
        GridColumn16.Name = "GridColumn16";
        GridColumn16.Visible = true;
        GridColumn16.VisibleIndex = 2;
        GridColumn16.Width = 84;
        // 
        // colEditPayment
        // 
        colEditPayment.Caption = "Düzenle";
        colEditPayment.ColumnEdit = _btnEditPayment;
        colEditPayment.FieldName = "RecId";
        colEditPayment.Name = "colEditPayment";
        colEditPayment.OptionsColumn.ReadOnly = true;
        colEditPayment.Visible = true;
        colEditPayment.VisibleIndex = 6;
        colEditPayment.Width = 86;
        // 
        // _btnEditPayment
        // 
        _SerializableAppearanceObject3.Options.UseTextOptions = true;
        _btnEditPayment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Düzenle", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), _SerializableAppearanceObject3, "", null, null, true) });
        _btnEditPayment.Name = "_btnEditPayment";
        _btnEditPayment.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // colDeletePayment
        // 
        colDeletePayment.Caption = "Sil";
        colDeletePayment.ColumnEdit = _btnDeletePayment;
        colDeletePayment.FieldName = "RecId";
        colDeletePayment.Name = "colDeletePayment";
        colDeletePayment.OptionsColumn.ReadOnly = true;
        colDeletePayment.OptionsColumn.ShowInCustomizationForm = false;
        colDeletePayment.OptionsColumn.ShowInExpressionEditor = false;
        colDeletePayment.Visible = true;
        colDeletePayment.VisibleIndex = 7;
        colDeletePayment.Width = 76;
        // 
        // _btnDeletePayment
        // 
        _btnDeletePayment.AutoHeight = false;
        _btnDeletePayment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Sil", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), _SerializableAppearanceObject4, "", null, null, true) });
        _btnDeletePayment.Name = "_btnDeletePayment";
        _btnDeletePayment.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // RepositoryItemMemoEdit3
        // 
        RepositoryItemMemoEdit3.Name = "RepositoryItemMemoEdit3";
        RepositoryItemMemoEdit3.WordWrap = false;
        // 
        // Label42
        // 
        Label42.Dock = DockStyle.Top;
        Label42.Location = new Point(0, 0);
        Label42.Name = "Label42";
        Label42.Size = new Size(720, 22);
        Label42.TabIndex = 98;
        Label42.Text = "Ödeme Sözleri :";
        Label42.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // Panel6
        // 
        Panel6.Controls.Add(_txtPromiseDate);
        Panel6.Controls.Add(_btnAddPromise);
        Panel6.Controls.Add(_txtPromiseValue);
        Panel6.Controls.Add(Label36);
        Panel6.Controls.Add(Label33);
        Panel6.Dock = DockStyle.Top;
        Panel6.Location = new Point(0, 0);
        Panel6.Name = "Panel6";
        Panel6.Size = new Size(720, 53);
        Panel6.TabIndex = 7;
        // 
        // _txtPromiseDate
        // 
        _txtPromiseDate.EditValue = null;
        _txtPromiseDate.Location = new Point(99, 10);
        _txtPromiseDate.Name = "_txtPromiseDate";
        _txtPromiseDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _txtPromiseDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _txtPromiseDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
        _txtPromiseDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        _txtPromiseDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
        _txtPromiseDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        _txtPromiseDate.Properties.Mask.EditMask = "dd.MM.yyyy";
        _txtPromiseDate.Properties.Mask.UseMaskAsDisplayFormat = true;
        _txtPromiseDate.Size = new Size(98, 20);
        _txtPromiseDate.StyleController = LookAndFeel;
        _txtPromiseDate.TabIndex = 137;
        // 
        // _btnAddPromise
        // 
        _btnAddPromise.Location = new Point(401, 8);
        _btnAddPromise.Name = "_btnAddPromise";
        _btnAddPromise.RoundCorners = Corners.All;
        _btnAddPromise.Size = new Size(103, 24);
        _btnAddPromise.TabIndex = 104;
        _btnAddPromise.Text = "Ödeme Sözü Ekle";
        // 
        // _txtPromiseValue
        // 
        _txtPromiseValue.Location = new Point(310, 10);
        _txtPromiseValue.Name = "_txtPromiseValue";
        _txtPromiseValue.Size = new Size(86, 20);
        _txtPromiseValue.StyleController = LookAndFeel;
        _txtPromiseValue.TabIndex = 22;
        // 
        // Label36
        // 
        Label36.Location = new Point(201, 10);
        Label36.Name = "Label36";
        Label36.Padding = new Padding(3, 3, 0, 0);
        Label36.Size = new Size(115, 20);
        Label36.TabIndex = 103;
        Label36.Text = "Ödeme Sözü Tutarı :";
        // 
        // Label33
        // 
        Label33.Location = new Point(5, 10);
        Label33.Name = "Label33";
        Label33.Padding = new Padding(3, 3, 0, 0);
        Label33.Size = new Size(107, 20);
        Label33.TabIndex = 99;
        Label33.Text = "Ödeme Sözü Tar :";
        // 
        // Tab118
        // 
        Tab118.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        Tab118.Controls.Add(lblLastQueryDate);
        Tab118.Controls.Add(dg118);
        Tab118.Controls.Add(Label10);
        Tab118.Controls.Add(Panel4);
        Tab118.Location = new Point(4, 32);
        Tab118.Name = "Tab118";
        Tab118.Size = new Size(720, 707);
        Tab118.TabIndex = 7;
        Tab118.Text = "118";
        // 
        // lblLastQueryDate
        // 
        lblLastQueryDate.AutoSize = true;
        lblLastQueryDate.BackColor = Color.Transparent;
        lblLastQueryDate.Location = new Point(159, 95);
        lblLastQueryDate.Name = "lblLastQueryDate";
        lblLastQueryDate.Size = new Size(0, 13);
        lblLastQueryDate.TabIndex = 116;
        lblLastQueryDate.TextAlign = ContentAlignment.TopRight;
        // 
        // dg118
        // 
        dg118.Cursor = Cursors.Default;
        dg118.Dock = DockStyle.Fill;
        dg118.Location = new Point(0, 112);
        dg118.LookAndFeel.SkinName = "Caramel";
        dg118.LookAndFeel.UseDefaultLookAndFeel = false;
        dg118.MainView = dgv118;
        dg118.Name = "dg118";
        dg118.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { _btnEdit118, _btnDelete118 });
        dg118.Size = new Size(720, 595);
        dg118.TabIndex = 107;
        dg118.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgv118 });
        // 
        // dgv118
        // 
        dgv118.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { GridColumn12, GridColumn13, GridColumn17, GridColumn18, GridColumn21, GridColumn22, GridColumn23, GridColumn26, GridColumn24, colEdit118, colDelete118 });
        dgv118.GridControl = dg118;
        dgv118.Name = "dgv118";
        dgv118.OptionsBehavior.ReadOnly = true;
        dgv118.OptionsCustomization.AllowGroup = false;
        dgv118.OptionsView.RowAutoHeight = true;
        dgv118.OptionsView.ShowFooter = true;
        dgv118.OptionsView.ShowGroupPanel = false;
        // 
        // GridColumn12
        // 
        GridColumn12.Caption = "RecId";
        GridColumn12.FieldName = "RecId";
        GridColumn12.Name = "GridColumn12";
        // 
        // GridColumn13
        // 
        GridColumn13.Caption = "Kayıt Tarihi";
        GridColumn13.DisplayFormat.FormatString = "dd.MM.yyy HH:mm:ss";
        GridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        GridColumn13.FieldName = "CreatedDate";
        GridColumn13.Name = "GridColumn13";
        GridColumn13.OptionsColumn.AllowEdit = false;
        GridColumn13.OptionsColumn.ReadOnly = true;
        GridColumn13.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.Date;
        GridColumn13.Visible = true;
        GridColumn13.VisibleIndex = 0;
        GridColumn13.Width = 96;
        // 
        // GridColumn17
        // 
        GridColumn17.Caption = "Adı Soyadı";
        GridColumn17.FieldName = "Name";
        GridColumn17.Name = "GridColumn17";
        GridColumn17.OptionsColumn.AllowEdit = false;
        GridColumn17.OptionsColumn.ReadOnly = true;
        GridColumn17.Visible = true;
        GridColumn17.VisibleIndex = 1;
        GridColumn17.Width = 79;
        // 
        // GridColumn18
        // 
        GridColumn18.Caption = "Telefon";
        GridColumn18.FieldName = "Phone";
        GridColumn18.Name = "GridColumn18";
        GridColumn18.Visible = true;
        GridColumn18.VisibleIndex = 2;
        GridColumn18.Width = 76;
        // 
        // GridColumn21
        // 
        GridColumn21.Caption = "Operator";
        GridColumn21.FieldName = "Operator";
        GridColumn21.Name = "GridColumn21";
        GridColumn21.Visible = true;
        GridColumn21.VisibleIndex = 3;
        GridColumn21.Width = 76;
        // 
        // GridColumn22
        // 
        GridColumn22.Caption = "Şehir";
        GridColumn22.FieldName = "City";
        GridColumn22.Name = "GridColumn22";
        GridColumn22.Visible = true;
        GridColumn22.VisibleIndex = 4;
        GridColumn22.Width = 76;
        // 
        // GridColumn23
        // 
        GridColumn23.Caption = "İlçe";
        GridColumn23.FieldName = "State";
        GridColumn23.Name = "GridColumn23";
        GridColumn23.Visible = true;
        GridColumn23.VisibleIndex = 5;
        GridColumn23.Width = 76;
        // 
        // GridColumn26
        // 
        GridColumn26.Caption = "Adres";
        GridColumn26.FieldName = "Address";
        GridColumn26.Name = "GridColumn26";
        GridColumn26.Visible = true;
        GridColumn26.VisibleIndex = 7;
        // 
        // GridColumn24
        // 
        GridColumn24.Caption = "Durumu";
        GridColumn24.FieldName = "Status2";
        GridColumn24.Name = "GridColumn24";
        GridColumn24.Visible = true;
        GridColumn24.VisibleIndex = 6;
        GridColumn24.Width = 76;
        // 
        // colEdit118
        // 
        colEdit118.Caption = "Düzenle";
        colEdit118.ColumnEdit = _btnEdit118;
        colEdit118.FieldName = "RecId";
        colEdit118.Name = "colEdit118";
        colEdit118.OptionsColumn.ReadOnly = true;
        colEdit118.Visible = true;
        colEdit118.VisibleIndex = 8;
        colEdit118.Width = 78;
        // 
        // _btnEdit118
        // 
        _SerializableAppearanceObject5.Options.UseTextOptions = true;
        _btnEdit118.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Düzenle", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), _SerializableAppearanceObject5, "", null, null, true) });
        _btnEdit118.Name = "_btnEdit118";
        _btnEdit118.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // colDelete118
        // 
        colDelete118.Caption = "Sil";
        colDelete118.ColumnEdit = _btnDelete118;
        colDelete118.FieldName = "RecId";
        colDelete118.Name = "colDelete118";
        colDelete118.OptionsColumn.ReadOnly = true;
        colDelete118.OptionsColumn.ShowInCustomizationForm = false;
        colDelete118.Visible = true;
        colDelete118.VisibleIndex = 9;
        // 
        // _btnDelete118
        // 
        _btnDelete118.AutoHeight = false;
        _btnDelete118.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Sil", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), _SerializableAppearanceObject6, "", null, null, true) });
        _btnDelete118.Name = "_btnDelete118";
        _btnDelete118.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // Label10
        // 
        Label10.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        Label10.Dock = DockStyle.Top;
        Label10.Location = new Point(0, 90);
        Label10.Name = "Label10";
        Label10.Size = new Size(720, 22);
        Label10.TabIndex = 106;
        Label10.Text = "Sorgulama Sonucu ";
        Label10.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // Panel4
        // 
        Panel4.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        Panel4.Controls.Add(Label7);
        Panel4.Controls.Add(_ddlType);
        Panel4.Controls.Add(lblResult2);
        Panel4.Controls.Add(_btnOk2);
        Panel4.Controls.Add(Label6);
        Panel4.Controls.Add(ddlSehir);
        Panel4.Controls.Add(lblSurname);
        Panel4.Controls.Add(txtSurname);
        Panel4.Controls.Add(lblName);
        Panel4.Controls.Add(txtName);
        Panel4.Dock = DockStyle.Top;
        Panel4.Location = new Point(0, 0);
        Panel4.Name = "Panel4";
        Panel4.Size = new Size(720, 90);
        Panel4.TabIndex = 105;
        // 
        // Label7
        // 
        Label7.AutoSize = true;
        Label7.BackColor = Color.Transparent;
        Label7.Location = new Point(199, 16);
        Label7.Name = "Label7";
        Label7.Size = new Size(64, 13);
        Label7.TabIndex = 116;
        Label7.Text = "Kişi/Kurum :";
        Label7.TextAlign = ContentAlignment.TopRight;
        // 
        // _ddlType
        // 
        _ddlType.DropDownStyle = ComboBoxStyle.DropDownList;
        _ddlType.Enabled = false;
        _ddlType.Location = new Point(269, 12);
        _ddlType.Name = "_ddlType";
        _ddlType.Size = new Size(105, 21);
        _ddlType.TabIndex = 115;
        // 
        // lblResult2
        // 
        lblResult2.AutoSize = true;
        lblResult2.Location = new Point(387, 41);
        lblResult2.Name = "lblResult2";
        lblResult2.Size = new Size(0, 13);
        lblResult2.TabIndex = 114;
        // 
        // _btnOk2
        // 
        _btnOk2.Location = new Point(385, 12);
        _btnOk2.Name = "_btnOk2";
        _btnOk2.RoundCorners = Corners.All;
        _btnOk2.Size = new Size(75, 23);
        _btnOk2.TabIndex = 113;
        _btnOk2.Text = "Sorgula";
        // 
        // Label6
        // 
        Label6.AutoSize = true;
        Label6.BackColor = Color.Transparent;
        Label6.Location = new Point(226, 40);
        Label6.Name = "Label6";
        Label6.Size = new Size(37, 13);
        Label6.TabIndex = 110;
        Label6.Text = "Şehir :";
        Label6.TextAlign = ContentAlignment.TopRight;
        // 
        // ddlSehir
        // 
        ddlSehir.DropDownStyle = ComboBoxStyle.DropDownList;
        ddlSehir.Enabled = false;
        ddlSehir.Location = new Point(269, 37);
        ddlSehir.Name = "ddlSehir";
        ddlSehir.Size = new Size(105, 21);
        ddlSehir.TabIndex = 109;
        // 
        // lblSurname
        // 
        lblSurname.AutoSize = true;
        lblSurname.BackColor = Color.Transparent;
        lblSurname.Location = new Point(20, 41);
        lblSurname.Name = "lblSurname";
        lblSurname.Size = new Size(45, 13);
        lblSurname.TabIndex = 107;
        lblSurname.Text = "Soyadı :";
        // 
        // txtSurname
        // 
        txtSurname.Enabled = false;
        txtSurname.Location = new Point(71, 38);
        txtSurname.Name = "txtSurname";
        txtSurname.Size = new Size(127, 20);
        txtSurname.TabIndex = 108;
        // 
        // lblName
        // 
        lblName.BackColor = Color.Transparent;
        lblName.Location = new Point(3, 15);
        lblName.Name = "lblName";
        lblName.Size = new Size(62, 13);
        lblName.TabIndex = 105;
        lblName.Text = "Adı :";
        lblName.TextAlign = ContentAlignment.MiddleRight;
        // 
        // txtName
        // 
        txtName.Enabled = false;
        txtName.Location = new Point(71, 12);
        txtName.Name = "txtName";
        txtName.Size = new Size(127, 20);
        txtName.TabIndex = 106;
        // 
        // TabGsmByTc
        // 
        TabGsmByTc.Controls.Add(dgGsmByTc);
        TabGsmByTc.Controls.Add(Label21);
        TabGsmByTc.Controls.Add(Panel5);
        TabGsmByTc.Location = new Point(4, 32);
        TabGsmByTc.Name = "TabGsmByTc";
        TabGsmByTc.Size = new Size(720, 707);
        TabGsmByTc.TabIndex = 8;
        TabGsmByTc.Text = "Tckn'den Gsm";
        TabGsmByTc.UseVisualStyleBackColor = true;
        // 
        // dgGsmByTc
        // 
        dgGsmByTc.Cursor = Cursors.Default;
        dgGsmByTc.Dock = DockStyle.Fill;
        dgGsmByTc.Location = new Point(0, 112);
        dgGsmByTc.LookAndFeel.SkinName = "Caramel";
        dgGsmByTc.LookAndFeel.UseDefaultLookAndFeel = false;
        dgGsmByTc.MainView = dgvGsmByTc;
        dgGsmByTc.Name = "dgGsmByTc";
        dgGsmByTc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { _btnEditGsmByTc, _btnDeleteGsmByTc });
        dgGsmByTc.Size = new Size(720, 595);
        dgGsmByTc.TabIndex = 110;
        dgGsmByTc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgvGsmByTc });
        // 
        // dgvGsmByTc
        // 
        dgvGsmByTc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { GridColumn20, GridColumn25, GridColumn27, GridColumn28, GridColumn31, GridColumn32, GridColumn33 });
        dgvGsmByTc.GridControl = dgGsmByTc;
        dgvGsmByTc.Name = "dgvGsmByTc";
        dgvGsmByTc.OptionsBehavior.ReadOnly = true;
        dgvGsmByTc.OptionsCustomization.AllowGroup = false;
        dgvGsmByTc.OptionsView.RowAutoHeight = true;
        dgvGsmByTc.OptionsView.ShowFooter = true;
        dgvGsmByTc.OptionsView.ShowGroupPanel = false;
        // 
        // GridColumn20
        // 
        GridColumn20.Caption = "RecId";
        GridColumn20.FieldName = "RecId";
        GridColumn20.Name = "GridColumn20";
        // 
        // GridColumn25
        // 
        GridColumn25.Caption = "Kayıt Tarihi";
        GridColumn25.DisplayFormat.FormatString = "dd.MM.yyy HH:mm:ss";
        GridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        GridColumn25.FieldName = "CreatedDate";
        GridColumn25.Name = "GridColumn25";
        GridColumn25.OptionsColumn.AllowEdit = false;
        GridColumn25.OptionsColumn.ReadOnly = true;
        GridColumn25.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.Date;
        GridColumn25.Visible = true;
        GridColumn25.VisibleIndex = 0;
        GridColumn25.Width = 96;
        // 
        // GridColumn27
        // 
        GridColumn27.Caption = "Telefon";
        GridColumn27.FieldName = "Phone";
        GridColumn27.Name = "GridColumn27";
        GridColumn27.Visible = true;
        GridColumn27.VisibleIndex = 1;
        GridColumn27.Width = 76;
        // 
        // GridColumn28
        // 
        GridColumn28.Caption = "Operator";
        GridColumn28.FieldName = "Operator";
        GridColumn28.Name = "GridColumn28";
        GridColumn28.Visible = true;
        GridColumn28.VisibleIndex = 2;
        GridColumn28.Width = 76;
        // 
        // GridColumn31
        // 
        GridColumn31.Caption = "Durumu";
        GridColumn31.FieldName = "Status2";
        GridColumn31.Name = "GridColumn31";
        GridColumn31.Visible = true;
        GridColumn31.VisibleIndex = 3;
        GridColumn31.Width = 76;
        // 
        // GridColumn32
        // 
        GridColumn32.Caption = "Düzenle";
        GridColumn32.ColumnEdit = _btnEditGsmByTc;
        GridColumn32.FieldName = "RecId";
        GridColumn32.Name = "GridColumn32";
        GridColumn32.OptionsColumn.ReadOnly = true;
        GridColumn32.Visible = true;
        GridColumn32.VisibleIndex = 4;
        GridColumn32.Width = 78;
        // 
        // _btnEditGsmByTc
        // 
        _SerializableAppearanceObject7.Options.UseTextOptions = true;
        _btnEditGsmByTc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Düzenle", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), _SerializableAppearanceObject7, "", null, null, true) });
        _btnEditGsmByTc.Name = "_btnEditGsmByTc";
        _btnEditGsmByTc.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // GridColumn33
        // 
        GridColumn33.Caption = "Sil";
        GridColumn33.ColumnEdit = _btnDeleteGsmByTc;
        GridColumn33.FieldName = "RecId";
        GridColumn33.Name = "GridColumn33";
        GridColumn33.OptionsColumn.ReadOnly = true;
        GridColumn33.OptionsColumn.ShowInCustomizationForm = false;
        GridColumn33.Visible = true;
        GridColumn33.VisibleIndex = 5;
        // 
        // _btnDeleteGsmByTc
        // 
        _btnDeleteGsmByTc.AutoHeight = false;
        _btnDeleteGsmByTc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Sil", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), _SerializableAppearanceObject8, "", null, null, true) });
        _btnDeleteGsmByTc.Name = "_btnDeleteGsmByTc";
        _btnDeleteGsmByTc.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // Label21
        // 
        Label21.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        Label21.Dock = DockStyle.Top;
        Label21.Location = new Point(0, 90);
        Label21.Name = "Label21";
        Label21.Size = new Size(720, 22);
        Label21.TabIndex = 109;
        Label21.Text = "Sorgulama Sonucu ";
        Label21.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // Panel5
        // 
        Panel5.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        Panel5.Controls.Add(Label28);
        Panel5.Controls.Add(chkAvea);
        Panel5.Controls.Add(Label27);
        Panel5.Controls.Add(chkVodafone);
        Panel5.Controls.Add(Label25);
        Panel5.Controls.Add(chkTurkcell);
        Panel5.Controls.Add(lblResult3);
        Panel5.Controls.Add(_btnOk3);
        Panel5.Controls.Add(Label30);
        Panel5.Controls.Add(txtGsmByTc);
        Panel5.Dock = DockStyle.Top;
        Panel5.Location = new Point(0, 0);
        Panel5.Name = "Panel5";
        Panel5.Size = new Size(720, 90);
        Panel5.TabIndex = 108;
        // 
        // Label28
        // 
        Label28.AutoSize = true;
        Label28.Location = new Point(31, 65);
        Label28.Name = "Label28";
        Label28.Size = new Size(38, 13);
        Label28.TabIndex = 120;
        Label28.Text = "Avea :";
        // 
        // chkAvea
        // 
        chkAvea.EditValue = true;
        chkAvea.Location = new Point(71, 62);
        chkAvea.Name = "chkAvea";
        chkAvea.Properties.Caption = "";
        chkAvea.Size = new Size(19, 19);
        chkAvea.StyleController = LookAndFeel;
        chkAvea.TabIndex = 119;
        // 
        // Label27
        // 
        Label27.AutoSize = true;
        Label27.Location = new Point(108, 40);
        Label27.Name = "Label27";
        Label27.Size = new Size(59, 13);
        Label27.TabIndex = 118;
        Label27.Text = "Vodafone :";
        // 
        // chkVodafone
        // 
        chkVodafone.EditValue = true;
        chkVodafone.Location = new Point(173, 38);
        chkVodafone.Name = "chkVodafone";
        chkVodafone.Properties.Caption = "";
        chkVodafone.Size = new Size(19, 19);
        chkVodafone.StyleController = LookAndFeel;
        chkVodafone.TabIndex = 117;
        // 
        // Label25
        // 
        Label25.AutoSize = true;
        Label25.Location = new Point(18, 40);
        Label25.Name = "Label25";
        Label25.Size = new Size(51, 13);
        Label25.TabIndex = 116;
        Label25.Text = "Turkcell :";
        // 
        // chkTurkcell
        // 
        chkTurkcell.EditValue = true;
        chkTurkcell.Location = new Point(71, 37);
        chkTurkcell.Name = "chkTurkcell";
        chkTurkcell.Properties.Caption = "";
        chkTurkcell.Size = new Size(19, 19);
        chkTurkcell.StyleController = LookAndFeel;
        chkTurkcell.TabIndex = 115;
        // 
        // lblResult3
        // 
        lblResult3.AutoSize = true;
        lblResult3.Location = new Point(310, 41);
        lblResult3.Name = "lblResult3";
        lblResult3.Size = new Size(0, 13);
        lblResult3.TabIndex = 114;
        // 
        // _btnOk3
        // 
        _btnOk3.Location = new Point(204, 9);
        _btnOk3.Name = "_btnOk3";
        _btnOk3.RoundCorners = Corners.All;
        _btnOk3.Size = new Size(75, 23);
        _btnOk3.TabIndex = 113;
        _btnOk3.Text = "Sorgula";
        // 
        // Label30
        // 
        Label30.BackColor = Color.Transparent;
        Label30.Location = new Point(3, 15);
        Label30.Name = "Label30";
        Label30.Size = new Size(62, 13);
        Label30.TabIndex = 105;
        Label30.Text = "T.C. No :";
        Label30.TextAlign = ContentAlignment.MiddleRight;
        // 
        // txtGsmByTc
        // 
        txtGsmByTc.Enabled = false;
        txtGsmByTc.Location = new Point(71, 12);
        txtGsmByTc.Name = "txtGsmByTc";
        txtGsmByTc.Size = new Size(127, 20);
        txtGsmByTc.TabIndex = 106;
        // 
        // TabMernis
        // 
        TabMernis.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        TabMernis.Controls.Add(browserMernis);
        TabMernis.Controls.Add(Panel9);
        TabMernis.Location = new Point(4, 32);
        TabMernis.Name = "TabMernis";
        TabMernis.Size = new Size(720, 707);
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
        browserMernis.Size = new Size(720, 676);
        browserMernis.TabIndex = 1;
        // 
        // Panel9
        // 
        Panel9.Controls.Add(txtMernisDate);
        Panel9.Controls.Add(Label54);
        Panel9.Controls.Add(_chkMernis);
        Panel9.Controls.Add(Label50);
        Panel9.Dock = DockStyle.Top;
        Panel9.Location = new Point(0, 0);
        Panel9.Name = "Panel9";
        Panel9.Size = new Size(720, 31);
        Panel9.TabIndex = 0;
        // 
        // txtMernisDate
        // 
        txtMernisDate.AutoSize = true;
        txtMernisDate.Location = new Point(102, 9);
        txtMernisDate.Name = "txtMernisDate";
        txtMernisDate.Size = new Size(0, 13);
        txtMernisDate.TabIndex = 98;
        // 
        // Label54
        // 
        Label54.AutoSize = true;
        Label54.Location = new Point(223, 9);
        Label54.Name = "Label54";
        Label54.Size = new Size(83, 13);
        Label54.TabIndex = 97;
        Label54.Text = "Tekrar Sorgula :";
        // 
        // _chkMernis
        // 
        _chkMernis.Location = new Point(310, 6);
        _chkMernis.Name = "_chkMernis";
        _chkMernis.Properties.Caption = "";
        _chkMernis.Size = new Size(31, 19);
        _chkMernis.StyleController = LookAndFeel;
        _chkMernis.TabIndex = 96;
        // 
        // Label50
        // 
        Label50.AutoSize = true;
        Label50.Location = new Point(3, 9);
        Label50.Name = "Label50";
        Label50.Size = new Size(92, 13);
        Label50.TabIndex = 80;
        Label50.Text = "Sorgulama Tarihi :";
        // 
        // TabSgk
        // 
        TabSgk.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        TabSgk.Controls.Add(browserSgk);
        TabSgk.Controls.Add(Panel10);
        TabSgk.Location = new Point(4, 32);
        TabSgk.Name = "TabSgk";
        TabSgk.Size = new Size(720, 707);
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
        browserSgk.Size = new Size(720, 676);
        browserSgk.TabIndex = 2;
        // 
        // Panel10
        // 
        Panel10.Controls.Add(txtSgkDate);
        Panel10.Controls.Add(Label55);
        Panel10.Controls.Add(_chkSgk);
        Panel10.Controls.Add(Label51);
        Panel10.Dock = DockStyle.Top;
        Panel10.Location = new Point(0, 0);
        Panel10.Name = "Panel10";
        Panel10.Size = new Size(720, 31);
        Panel10.TabIndex = 1;
        // 
        // txtSgkDate
        // 
        txtSgkDate.AutoSize = true;
        txtSgkDate.Location = new Point(102, 9);
        txtSgkDate.Name = "txtSgkDate";
        txtSgkDate.Size = new Size(0, 13);
        txtSgkDate.TabIndex = 100;
        // 
        // Label55
        // 
        Label55.AutoSize = true;
        Label55.Location = new Point(223, 9);
        Label55.Name = "Label55";
        Label55.Size = new Size(83, 13);
        Label55.TabIndex = 99;
        Label55.Text = "Tekrar Sorgula :";
        // 
        // _chkSgk
        // 
        _chkSgk.Location = new Point(310, 6);
        _chkSgk.Name = "_chkSgk";
        _chkSgk.Properties.Caption = "";
        _chkSgk.Size = new Size(31, 19);
        _chkSgk.StyleController = LookAndFeel;
        _chkSgk.TabIndex = 98;
        // 
        // Label51
        // 
        Label51.AutoSize = true;
        Label51.Location = new Point(3, 9);
        Label51.Name = "Label51";
        Label51.Size = new Size(92, 13);
        Label51.TabIndex = 80;
        Label51.Text = "Sorgulama Tarihi :";
        // 
        // TabEgm
        // 
        TabEgm.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        TabEgm.Controls.Add(browserEgm);
        TabEgm.Controls.Add(Panel11);
        TabEgm.Location = new Point(4, 32);
        TabEgm.Name = "TabEgm";
        TabEgm.Size = new Size(720, 707);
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
        browserEgm.Size = new Size(720, 676);
        browserEgm.TabIndex = 2;
        // 
        // Panel11
        // 
        Panel11.Controls.Add(txtEgmDate);
        Panel11.Controls.Add(Label56);
        Panel11.Controls.Add(_chkEgm);
        Panel11.Controls.Add(Label52);
        Panel11.Dock = DockStyle.Top;
        Panel11.Location = new Point(0, 0);
        Panel11.Name = "Panel11";
        Panel11.Size = new Size(720, 31);
        Panel11.TabIndex = 1;
        // 
        // txtEgmDate
        // 
        txtEgmDate.AutoSize = true;
        txtEgmDate.Location = new Point(102, 9);
        txtEgmDate.Name = "txtEgmDate";
        txtEgmDate.Size = new Size(0, 13);
        txtEgmDate.TabIndex = 100;
        // 
        // Label56
        // 
        Label56.AutoSize = true;
        Label56.Location = new Point(223, 9);
        Label56.Name = "Label56";
        Label56.Size = new Size(83, 13);
        Label56.TabIndex = 99;
        Label56.Text = "Tekrar Sorgula :";
        // 
        // _chkEgm
        // 
        _chkEgm.Location = new Point(310, 6);
        _chkEgm.Name = "_chkEgm";
        _chkEgm.Properties.Caption = "";
        _chkEgm.Size = new Size(31, 19);
        _chkEgm.StyleController = LookAndFeel;
        _chkEgm.TabIndex = 98;
        // 
        // Label52
        // 
        Label52.AutoSize = true;
        Label52.Location = new Point(3, 9);
        Label52.Name = "Label52";
        Label52.Size = new Size(92, 13);
        Label52.TabIndex = 80;
        Label52.Text = "Sorgulama Tarihi :";
        // 
        // TabEgmMah
        // 
        TabEgmMah.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        TabEgmMah.Controls.Add(browserEgmMah);
        TabEgmMah.Controls.Add(Panel12);
        TabEgmMah.Location = new Point(4, 32);
        TabEgmMah.Name = "TabEgmMah";
        TabEgmMah.Size = new Size(720, 707);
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
        browserEgmMah.Size = new Size(720, 676);
        browserEgmMah.TabIndex = 2;
        // 
        // Panel12
        // 
        Panel12.Controls.Add(txtEgmMahDate);
        Panel12.Controls.Add(Label57);
        Panel12.Controls.Add(_chkEgmMah);
        Panel12.Controls.Add(Label53);
        Panel12.Dock = DockStyle.Top;
        Panel12.Location = new Point(0, 0);
        Panel12.Name = "Panel12";
        Panel12.Size = new Size(720, 31);
        Panel12.TabIndex = 1;
        // 
        // txtEgmMahDate
        // 
        txtEgmMahDate.AutoSize = true;
        txtEgmMahDate.Location = new Point(102, 8);
        txtEgmMahDate.Name = "txtEgmMahDate";
        txtEgmMahDate.Size = new Size(0, 13);
        txtEgmMahDate.TabIndex = 100;
        // 
        // Label57
        // 
        Label57.AutoSize = true;
        Label57.Location = new Point(223, 9);
        Label57.Name = "Label57";
        Label57.Size = new Size(83, 13);
        Label57.TabIndex = 99;
        Label57.Text = "Tekrar Sorgula :";
        // 
        // _chkEgmMah
        // 
        _chkEgmMah.Location = new Point(310, 6);
        _chkEgmMah.Name = "_chkEgmMah";
        _chkEgmMah.Properties.Caption = "";
        _chkEgmMah.Size = new Size(31, 19);
        _chkEgmMah.StyleController = LookAndFeel;
        _chkEgmMah.TabIndex = 98;
        // 
        // Label53
        // 
        Label53.AutoSize = true;
        Label53.Location = new Point(3, 9);
        Label53.Name = "Label53";
        Label53.Size = new Size(92, 13);
        Label53.TabIndex = 80;
        Label53.Text = "Sorgulama Tarihi :";
        // 
        // TabSafahat
        // 
        TabSafahat.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        TabSafahat.Controls.Add(browserSafahat);
        TabSafahat.Controls.Add(Panel2);
        TabSafahat.Location = new Point(4, 32);
        TabSafahat.Name = "TabSafahat";
        TabSafahat.Size = new Size(720, 707);
        TabSafahat.TabIndex = 6;
        TabSafahat.Text = "Safahat     ";
        // 
        // browserSafahat
        // 
        browserSafahat.AllowNavigation = false;
        browserSafahat.Dock = DockStyle.Fill;
        browserSafahat.Location = new Point(0, 31);
        browserSafahat.MinimumSize = new Size(20, 20);
        browserSafahat.Name = "browserSafahat";
        browserSafahat.ScriptErrorsSuppressed = true;
        browserSafahat.Size = new Size(720, 676);
        browserSafahat.TabIndex = 6;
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
        Panel2.Location = new Point(0, 0);
        Panel2.Name = "Panel2";
        Panel2.Size = new Size(720, 31);
        Panel2.TabIndex = 5;
        // 
        // Label22
        // 
        Label22.AutoSize = true;
        Label22.Location = new Point(96, 9);
        Label22.Name = "Label22";
        Label22.Size = new Size(0, 13);
        Label22.TabIndex = 101;
        // 
        // txtSafahatDate
        // 
        txtSafahatDate.AutoSize = true;
        txtSafahatDate.Location = new Point(102, 8);
        txtSafahatDate.Name = "txtSafahatDate";
        txtSafahatDate.Size = new Size(0, 13);
        txtSafahatDate.TabIndex = 100;
        // 
        // Label14
        // 
        Label14.AutoSize = true;
        Label14.Location = new Point(223, 9);
        Label14.Name = "Label14";
        Label14.Size = new Size(83, 13);
        Label14.TabIndex = 99;
        Label14.Text = "Tekrar Sorgula :";
        // 
        // _chkSafahat
        // 
        _chkSafahat.Location = new Point(310, 6);
        _chkSafahat.Name = "_chkSafahat";
        _chkSafahat.Properties.Caption = "";
        _chkSafahat.Size = new Size(31, 19);
        _chkSafahat.StyleController = LookAndFeel;
        _chkSafahat.TabIndex = 98;
        // 
        // Label16
        // 
        Label16.AutoSize = true;
        Label16.Location = new Point(3, 9);
        Label16.Name = "Label16";
        Label16.Size = new Size(92, 13);
        Label16.TabIndex = 80;
        Label16.Text = "Sorgulama Tarihi :";
        // 
        // pnlLeft
        // 
        pnlLeft.Controls.Add(CustomTabControl1);
        pnlLeft.Controls.Add(GroupControl5);
        pnlLeft.Dock = DockStyle.Left;
        pnlLeft.Location = new Point(0, 0);
        pnlLeft.Margin = new Padding(0);
        pnlLeft.Name = "pnlLeft";
        pnlLeft.Size = new Size(290, 743);
        pnlLeft.TabIndex = 90;
        pnlLeft.Text = "PanelControl2";
        // 
        // CustomTabControl1
        // 
        CustomTabControl1.BackColorGradient1 = SystemColors.ControlLightLight;
        CustomTabControl1.BackColorGradient2 = SystemColors.ControlLight;
        CustomTabControl1.BorderColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(132)), Conversions.ToInteger(Conversions.ToByte(130)), Conversions.ToInteger(Conversions.ToByte(132)));
        CustomTabControl1.Controls.Add(TabPage1);
        CustomTabControl1.Controls.Add(TabPage2);
        CustomTabControl1.Dock = DockStyle.Fill;
        CustomTabControl1.ItemSize = new Size(0, 28);
        CustomTabControl1.Location = new Point(0, 40);
        CustomTabControl1.Margin = new Padding(0);
        CustomTabControl1.Name = "CustomTabControl1";
        CustomTabControl1.Padding = new Point(0, 0);
        CustomTabControl1.SelectedIndex = 0;
        CustomTabControl1.Size = new Size(290, 703);
        CustomTabControl1.TabActiveBackColorGradient1 = SystemColors.ControlLightLight;
        CustomTabControl1.TabActiveBackColorGradient2 = SystemColors.ControlLightLight;
        CustomTabControl1.TabActiveBorderColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(132)), Conversions.ToInteger(Conversions.ToByte(130)), Conversions.ToInteger(Conversions.ToByte(132)));
        CustomTabControl1.TabBackColorGradient1 = SystemColors.Control;
        CustomTabControl1.TabBackColorGradient2 = SystemColors.Control;
        CustomTabControl1.TabBorderColor = SystemColors.ControlDark;
        CustomTabControl1.TabDisabledForeColor = SystemColors.ControlLight;
        CustomTabControl1.TabEnabledForeColor = SystemColors.ControlText;
        CustomTabControl1.TabHeightIncrementor = 15;
        CustomTabControl1.TabIndex = 84;
        // 
        // TabPage1
        // 
        TabPage1.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        TabPage1.Controls.Add(GroupBox1);
        TabPage1.Location = new Point(4, 32);
        TabPage1.Margin = new Padding(0);
        TabPage1.Name = "TabPage1";
        TabPage1.Size = new Size(282, 667);
        TabPage1.TabIndex = 0;
        TabPage1.Text = " Föy Bilgileri    ";
        // 
        // GroupBox1
        // 
        GroupBox1.Controls.Add(_txtEkAlan3);
        GroupBox1.Controls.Add(_txtEkAlan2);
        GroupBox1.Controls.Add(_txtEkAlan1);
        GroupBox1.Controls.Add(_txtTebligatTarihi);
        GroupBox1.Controls.Add(_txtTebligatDurumu);
        GroupBox1.Controls.Add(_txtBarkod);
        GroupBox1.Controls.Add(_ddlGroup);
        GroupBox1.Controls.Add(_txtName4);
        GroupBox1.Controls.Add(_txtFileNo);
        GroupBox1.Controls.Add(_txtTotal);
        GroupBox1.Controls.Add(_btnCall3);
        GroupBox1.Controls.Add(_txtBirthDate);
        GroupBox1.Controls.Add(_txtEsasNo);
        GroupBox1.Controls.Add(_btnSms0);
        GroupBox1.Controls.Add(_txtMotherName);
        GroupBox1.Controls.Add(_btnCall4);
        GroupBox1.Controls.Add(_btnCall2);
        GroupBox1.Controls.Add(_txtFatherName);
        GroupBox1.Controls.Add(_txtPhone1);
        GroupBox1.Controls.Add(_txtAgent);
        GroupBox1.Controls.Add(_txtIcraDairesi);
        GroupBox1.Controls.Add(_txtPhone2);
        GroupBox1.Controls.Add(_txtTcNo);
        GroupBox1.Controls.Add(_txtName0);
        GroupBox1.Controls.Add(_btnCall1);
        GroupBox1.Controls.Add(_txtCity);
        GroupBox1.Controls.Add(_btnCall0);
        GroupBox1.Controls.Add(_txtFileDate);
        GroupBox1.Controls.Add(_txtPhone0);
        GroupBox1.Controls.Add(_txtPhone3);
        GroupBox1.Controls.Add(_txtFileStatus);
        GroupBox1.Controls.Add(_txtName5);
        GroupBox1.Controls.Add(_txtFileType);
        GroupBox1.Controls.Add(_btnSms5);
        GroupBox1.Controls.Add(_txtFileAccount);
        GroupBox1.Controls.Add(_txtPhone4);
        GroupBox1.Controls.Add(_btnSms4);
        GroupBox1.Controls.Add(_txtName3);
        GroupBox1.Controls.Add(_btnSms3);
        GroupBox1.Controls.Add(_txtPhone5);
        GroupBox1.Controls.Add(_btnSms2);
        GroupBox1.Controls.Add(_btnCall5);
        GroupBox1.Controls.Add(_btnSms1);
        GroupBox1.Controls.Add(Label5);
        GroupBox1.Controls.Add(Label47);
        GroupBox1.Controls.Add(Label41);
        GroupBox1.Controls.Add(Label15);
        GroupBox1.Controls.Add(Label1);
        GroupBox1.Controls.Add(Label8);
        GroupBox1.Controls.Add(Label9);
        GroupBox1.Controls.Add(Label2);
        GroupBox1.Controls.Add(Label37);
        GroupBox1.Controls.Add(Label3);
        GroupBox1.Controls.Add(Label48);
        GroupBox1.Controls.Add(Label39);
        GroupBox1.Controls.Add(Label4);
        GroupBox1.Controls.Add(Label18);
        GroupBox1.Controls.Add(Label12);
        GroupBox1.Controls.Add(Label24);
        GroupBox1.Controls.Add(Label40);
        GroupBox1.Controls.Add(Label11);
        GroupBox1.Controls.Add(Label19);
        GroupBox1.Controls.Add(Label13);
        GroupBox1.Controls.Add(Label20);
        GroupBox1.Dock = DockStyle.Fill;
        GroupBox1.Location = new Point(0, 0);
        GroupBox1.Margin = new Padding(0);
        GroupBox1.Name = "GroupBox1";
        GroupBox1.Padding = new Padding(0);
        GroupBox1.Size = new Size(282, 667);
        GroupBox1.TabIndex = 162;
        GroupBox1.TabStop = false;
        // 
        // _txtEkAlan3
        // 
        _txtEkAlan3.Location = new Point(99, 529);
        _txtEkAlan3.Name = "_txtEkAlan3";
        _txtEkAlan3.Size = new Size(92, 20);
        _txtEkAlan3.StyleController = LookAndFeel;
        _txtEkAlan3.TabIndex = 169;
        // 
        // _txtEkAlan2
        // 
        _txtEkAlan2.Location = new Point(197, 503);
        _txtEkAlan2.Name = "_txtEkAlan2";
        _txtEkAlan2.Size = new Size(80, 20);
        _txtEkAlan2.StyleController = LookAndFeel;
        _txtEkAlan2.TabIndex = 168;
        // 
        // _txtEkAlan1
        // 
        _txtEkAlan1.Location = new Point(99, 503);
        _txtEkAlan1.Name = "_txtEkAlan1";
        _txtEkAlan1.Size = new Size(92, 20);
        _txtEkAlan1.StyleController = LookAndFeel;
        _txtEkAlan1.TabIndex = 166;
        // 
        // _txtTebligatTarihi
        // 
        _txtTebligatTarihi.EditValue = null;
        _txtTebligatTarihi.Location = new Point(197, 477);
        _txtTebligatTarihi.Name = "_txtTebligatTarihi";
        _txtTebligatTarihi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _txtTebligatTarihi.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _txtTebligatTarihi.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
        _txtTebligatTarihi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        _txtTebligatTarihi.Properties.EditFormat.FormatString = "dd.MM.yyyy";
        _txtTebligatTarihi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        _txtTebligatTarihi.Properties.Mask.EditMask = "dd.MM.yyyy";
        _txtTebligatTarihi.Properties.Mask.UseMaskAsDisplayFormat = true;
        _txtTebligatTarihi.Size = new Size(80, 20);
        _txtTebligatTarihi.StyleController = LookAndFeel;
        _txtTebligatTarihi.TabIndex = 165;
        // 
        // _txtTebligatDurumu
        // 
        _txtTebligatDurumu.Location = new Point(99, 477);
        _txtTebligatDurumu.Name = "_txtTebligatDurumu";
        _txtTebligatDurumu.Size = new Size(92, 20);
        _txtTebligatDurumu.StyleController = LookAndFeel;
        _txtTebligatDurumu.TabIndex = 162;
        // 
        // _txtBarkod
        // 
        _txtBarkod.Location = new Point(197, 452);
        _txtBarkod.Name = "_txtBarkod";
        _txtBarkod.Size = new Size(80, 20);
        _txtBarkod.StyleController = LookAndFeel;
        _txtBarkod.TabIndex = 164;
        // 
        // _ddlGroup
        // 
        _ddlGroup.Location = new Point(99, 9);
        _ddlGroup.Name = "_ddlGroup";
        _ddlGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _ddlGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        _ddlGroup.Size = new Size(92, 20);
        _ddlGroup.StyleController = LookAndFeel;
        _ddlGroup.TabIndex = 95;
        // 
        // _txtName4
        // 
        _txtName4.Location = new Point(99, 347);
        _txtName4.Name = "_txtName4";
        _txtName4.Size = new Size(178, 20);
        _txtName4.StyleController = LookAndFeel;
        _txtName4.TabIndex = 15;
        // 
        // _txtFileNo
        // 
        _txtFileNo.Location = new Point(99, 35);
        _txtFileNo.Name = "_txtFileNo";
        _txtFileNo.Size = new Size(92, 20);
        _txtFileNo.StyleController = LookAndFeel;
        _txtFileNo.TabIndex = 2;
        // 
        // _txtTotal
        // 
        _txtTotal.Location = new Point(99, 451);
        _txtTotal.Name = "_txtTotal";
        _txtTotal.Size = new Size(92, 20);
        _txtTotal.StyleController = LookAndFeel;
        _txtTotal.TabIndex = 10;
        // 
        // _btnCall3
        // 
        _btnCall3.Location = new Point(197, 321);
        _btnCall3.Name = "_btnCall3";
        _btnCall3.Size = new Size(35, 20);
        _btnCall3.TabIndex = 14;
        _btnCall3.Text = "Ara";
        // 
        // _txtBirthDate
        // 
        _txtBirthDate.EditValue = null;
        _txtBirthDate.Location = new Point(197, 165);
        _txtBirthDate.Name = "_txtBirthDate";
        _txtBirthDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _txtBirthDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _txtBirthDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
        _txtBirthDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        _txtBirthDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
        _txtBirthDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        _txtBirthDate.Properties.Mask.EditMask = "dd.MM.yyyy";
        _txtBirthDate.Properties.Mask.UseMaskAsDisplayFormat = true;
        _txtBirthDate.Size = new Size(80, 20);
        _txtBirthDate.StyleController = LookAndFeel;
        _txtBirthDate.TabIndex = 158;
        // 
        // _txtEsasNo
        // 
        _txtEsasNo.Location = new Point(99, 61);
        _txtEsasNo.Name = "_txtEsasNo";
        _txtEsasNo.Size = new Size(92, 20);
        _txtEsasNo.StyleController = LookAndFeel;
        _txtEsasNo.TabIndex = 91;
        // 
        // _btnSms0
        // 
        _btnSms0.Location = new Point(238, 217);
        _btnSms0.Name = "_btnSms0";
        _btnSms0.Size = new Size(35, 20);
        _btnSms0.TabIndex = 10;
        _btnSms0.Tag = "0";
        _btnSms0.Text = "Sms";
        // 
        // _txtMotherName
        // 
        _txtMotherName.Location = new Point(99, 191);
        _txtMotherName.Name = "_txtMotherName";
        _txtMotherName.Size = new Size(92, 20);
        _txtMotherName.StyleController = LookAndFeel;
        _txtMotherName.TabIndex = 160;
        // 
        // _btnCall4
        // 
        _btnCall4.Location = new Point(197, 373);
        _btnCall4.Name = "_btnCall4";
        _btnCall4.Size = new Size(35, 20);
        _btnCall4.TabIndex = 16;
        _btnCall4.Text = "Ara";
        // 
        // _btnCall2
        // 
        _btnCall2.Location = new Point(197, 269);
        _btnCall2.Name = "_btnCall2";
        _btnCall2.Size = new Size(35, 20);
        _btnCall2.TabIndex = 12;
        _btnCall2.Text = "Ara";
        // 
        // _txtFatherName
        // 
        _txtFatherName.Location = new Point(197, 191);
        _txtFatherName.Name = "_txtFatherName";
        _txtFatherName.Size = new Size(80, 20);
        _txtFatherName.StyleController = LookAndFeel;
        _txtFatherName.TabIndex = 159;
        // 
        // _txtPhone1
        // 
        _txtPhone1.Location = new Point(99, 243);
        _txtPhone1.Name = "_txtPhone1";
        _txtPhone1.Size = new Size(92, 20);
        _txtPhone1.StyleController = LookAndFeel;
        _txtPhone1.TabIndex = 11;
        // 
        // _txtAgent
        // 
        _txtAgent.Location = new Point(197, 113);
        _txtAgent.Name = "_txtAgent";
        _txtAgent.Size = new Size(80, 20);
        _txtAgent.StyleController = LookAndFeel;
        _txtAgent.TabIndex = 7;
        // 
        // _txtIcraDairesi
        // 
        _txtIcraDairesi.Location = new Point(197, 61);
        _txtIcraDairesi.Name = "_txtIcraDairesi";
        _txtIcraDairesi.Size = new Size(80, 20);
        _txtIcraDairesi.StyleController = LookAndFeel;
        _txtIcraDairesi.TabIndex = 93;
        // 
        // _txtPhone2
        // 
        _txtPhone2.Location = new Point(99, 269);
        _txtPhone2.Name = "_txtPhone2";
        _txtPhone2.Size = new Size(92, 20);
        _txtPhone2.StyleController = LookAndFeel;
        _txtPhone2.TabIndex = 12;
        // 
        // _txtTcNo
        // 
        _txtTcNo.Location = new Point(99, 165);
        _txtTcNo.Name = "_txtTcNo";
        _txtTcNo.Size = new Size(92, 20);
        _txtTcNo.StyleController = LookAndFeel;
        _txtTcNo.TabIndex = 157;
        // 
        // _txtName0
        // 
        _txtName0.Location = new Point(99, 139);
        _txtName0.Name = "_txtName0";
        _txtName0.Size = new Size(178, 20);
        _txtName0.StyleController = LookAndFeel;
        _txtName0.TabIndex = 8;
        // 
        // _btnCall1
        // 
        _btnCall1.Location = new Point(197, 243);
        _btnCall1.Name = "_btnCall1";
        _btnCall1.Size = new Size(35, 20);
        _btnCall1.TabIndex = 11;
        _btnCall1.Text = "Ara";
        // 
        // _txtCity
        // 
        _txtCity.Location = new Point(99, 113);
        _txtCity.Name = "_txtCity";
        _txtCity.Size = new Size(92, 20);
        _txtCity.StyleController = LookAndFeel;
        _txtCity.TabIndex = 96;
        // 
        // _btnCall0
        // 
        _btnCall0.Location = new Point(197, 217);
        _btnCall0.Name = "_btnCall0";
        _btnCall0.Size = new Size(35, 20);
        _btnCall0.TabIndex = 10;
        _btnCall0.Text = "Ara";
        // 
        // _txtFileDate
        // 
        _txtFileDate.EditValue = null;
        _txtFileDate.Location = new Point(99, 87);
        _txtFileDate.Name = "_txtFileDate";
        _txtFileDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _txtFileDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        _txtFileDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
        _txtFileDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        _txtFileDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
        _txtFileDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        _txtFileDate.Properties.Mask.EditMask = "dd.MM.yyyy";
        _txtFileDate.Properties.Mask.UseMaskAsDisplayFormat = true;
        _txtFileDate.Size = new Size(92, 20);
        _txtFileDate.StyleController = LookAndFeel;
        _txtFileDate.TabIndex = 137;
        // 
        // _txtPhone0
        // 
        _txtPhone0.Location = new Point(99, 217);
        _txtPhone0.Name = "_txtPhone0";
        _txtPhone0.Size = new Size(92, 20);
        _txtPhone0.StyleController = LookAndFeel;
        _txtPhone0.TabIndex = 10;
        // 
        // _txtPhone3
        // 
        _txtPhone3.Location = new Point(99, 321);
        _txtPhone3.Name = "_txtPhone3";
        _txtPhone3.Size = new Size(92, 20);
        _txtPhone3.StyleController = LookAndFeel;
        _txtPhone3.TabIndex = 14;
        // 
        // _txtFileStatus
        // 
        _txtFileStatus.Location = new Point(197, 9);
        _txtFileStatus.Name = "_txtFileStatus";
        _txtFileStatus.Size = new Size(80, 20);
        _txtFileStatus.StyleController = LookAndFeel;
        _txtFileStatus.TabIndex = 112;
        // 
        // _txtName5
        // 
        _txtName5.Location = new Point(99, 399);
        _txtName5.Name = "_txtName5";
        _txtName5.Size = new Size(178, 20);
        _txtName5.StyleController = LookAndFeel;
        _txtName5.TabIndex = 17;
        // 
        // _txtFileType
        // 
        _txtFileType.Location = new Point(197, 87);
        _txtFileType.Name = "_txtFileType";
        _txtFileType.Size = new Size(80, 20);
        _txtFileType.StyleController = LookAndFeel;
        _txtFileType.TabIndex = 4;
        // 
        // _btnSms5
        // 
        _btnSms5.Location = new Point(238, 425);
        _btnSms5.Name = "_btnSms5";
        _btnSms5.Size = new Size(35, 20);
        _btnSms5.TabIndex = 102;
        _btnSms5.Tag = "5";
        _btnSms5.Text = "Sms";
        // 
        // _txtFileAccount
        // 
        _txtFileAccount.Location = new Point(197, 35);
        _txtFileAccount.Name = "_txtFileAccount";
        _txtFileAccount.Size = new Size(80, 20);
        _txtFileAccount.StyleController = LookAndFeel;
        _txtFileAccount.TabIndex = 9;
        // 
        // _txtPhone4
        // 
        _txtPhone4.Location = new Point(99, 373);
        _txtPhone4.Name = "_txtPhone4";
        _txtPhone4.Size = new Size(92, 20);
        _txtPhone4.StyleController = LookAndFeel;
        _txtPhone4.TabIndex = 16;
        // 
        // _btnSms4
        // 
        _btnSms4.Location = new Point(238, 373);
        _btnSms4.Name = "_btnSms4";
        _btnSms4.Size = new Size(35, 20);
        _btnSms4.TabIndex = 101;
        _btnSms4.Tag = "4";
        _btnSms4.Text = "Sms";
        // 
        // _txtName3
        // 
        _txtName3.Location = new Point(99, 295);
        _txtName3.Name = "_txtName3";
        _txtName3.Size = new Size(178, 20);
        _txtName3.StyleController = LookAndFeel;
        _txtName3.TabIndex = 13;
        // 
        // _btnSms3
        // 
        _btnSms3.Location = new Point(238, 321);
        _btnSms3.Name = "_btnSms3";
        _btnSms3.Size = new Size(35, 20);
        _btnSms3.TabIndex = 100;
        _btnSms3.Tag = "3";
        _btnSms3.Text = "Sms";
        // 
        // _txtPhone5
        // 
        _txtPhone5.Location = new Point(99, 425);
        _txtPhone5.Name = "_txtPhone5";
        _txtPhone5.Size = new Size(92, 20);
        _txtPhone5.StyleController = LookAndFeel;
        _txtPhone5.TabIndex = 18;
        // 
        // _btnSms2
        // 
        _btnSms2.Location = new Point(238, 269);
        _btnSms2.Name = "_btnSms2";
        _btnSms2.Size = new Size(35, 20);
        _btnSms2.TabIndex = 99;
        _btnSms2.Tag = "2";
        _btnSms2.Text = "Sms";
        // 
        // _btnCall5
        // 
        _btnCall5.Location = new Point(197, 425);
        _btnCall5.Name = "_btnCall5";
        _btnCall5.Size = new Size(35, 20);
        _btnCall5.TabIndex = 18;
        _btnCall5.Text = "Ara";
        // 
        // _btnSms1
        // 
        _btnSms1.Location = new Point(238, 243);
        _btnSms1.Name = "_btnSms1";
        _btnSms1.Size = new Size(35, 20);
        _btnSms1.TabIndex = 98;
        _btnSms1.Tag = "1";
        _btnSms1.Text = "Sms";
        // 
        // Label5
        // 
        Label5.AutoSize = true;
        Label5.Location = new Point(-2, 481);
        Label5.Name = "Label5";
        Label5.Size = new Size(103, 13);
        Label5.TabIndex = 163;
        Label5.Text = "Tebliğ D./Tebliğ T. :";
        // 
        // Label47
        // 
        Label47.AutoSize = true;
        Label47.Location = new Point(31, 117);
        Label47.Name = "Label47";
        Label47.Size = new Size(70, 13);
        Label47.TabIndex = 97;
        Label47.Text = "Şehir/Agent :";
        // 
        // Label41
        // 
        Label41.AutoSize = true;
        Label41.Location = new Point(47, 403);
        Label41.Name = "Label41";
        Label41.Size = new Size(54, 13);
        Label41.TabIndex = 76;
        Label41.Text = "3. Yakını :";
        // 
        // Label15
        // 
        Label15.AutoSize = true;
        Label15.Location = new Point(8, 429);
        Label15.Name = "Label15";
        Label15.Size = new Size(93, 13);
        Label15.TabIndex = 70;
        Label15.Text = "3. Yakını Telefon :";
        // 
        // Label1
        // 
        Label1.AutoSize = true;
        Label1.Location = new Point(15, 195);
        Label1.Name = "Label1";
        Label1.Size = new Size(86, 13);
        Label1.TabIndex = 161;
        Label1.Text = "Anne/Baba Adı :";
        // 
        // Label8
        // 
        Label8.AutoSize = true;
        Label8.Location = new Point(35, 247);
        Label8.Name = "Label8";
        Label8.Size = new Size(66, 13);
        Label8.TabIndex = 89;
        Label8.Text = "İş Telefonu :";
        // 
        // Label9
        // 
        Label9.AutoSize = true;
        Label9.Location = new Point(32, 325);
        Label9.Name = "Label9";
        Label9.Size = new Size(69, 13);
        Label9.TabIndex = 70;
        Label9.Text = "1.Yakını Tel :";
        // 
        // Label2
        // 
        Label2.AutoSize = true;
        Label2.Location = new Point(6, 169);
        Label2.Name = "Label2";
        Label2.Size = new Size(95, 13);
        Label2.TabIndex = 156;
        Label2.Text = "T.C. No/D. Tarihi :";
        // 
        // Label37
        // 
        Label37.AutoSize = true;
        Label37.Location = new Point(-3, 455);
        Label37.Name = "Label37";
        Label37.Size = new Size(104, 13);
        Label37.TabIndex = 93;
        Label37.Text = "Borç Tutarı/Barkod :";
        // 
        // Label3
        // 
        Label3.AutoSize = true;
        Label3.Location = new Point(24, 221);
        Label3.Name = "Label3";
        Label3.Size = new Size(77, 13);
        Label3.TabIndex = 70;
        Label3.Text = "Cep Telefonu :";
        // 
        // Label48
        // 
        Label48.AutoSize = true;
        Label48.Location = new Point(11, 65);
        Label48.Name = "Label48";
        Label48.Size = new Size(90, 13);
        Label48.TabIndex = 92;
        Label48.Text = "Esas No/İcra D. :";
        // 
        // Label39
        // 
        Label39.AutoSize = true;
        Label39.Location = new Point(47, 299);
        Label39.Name = "Label39";
        Label39.Size = new Size(54, 13);
        Label39.TabIndex = 74;
        Label39.Text = "1. Yakını :";
        // 
        // Label4
        // 
        Label4.AutoSize = true;
        Label4.Location = new Point(36, 143);
        Label4.Name = "Label4";
        Label4.Size = new Size(65, 13);
        Label4.TabIndex = 73;
        Label4.Text = "Müşteri Adı :";
        // 
        // Label18
        // 
        Label18.AutoSize = true;
        Label18.Location = new Point(15, 39);
        Label18.Name = "Label18";
        Label18.Size = new Size(86, 13);
        Label18.TabIndex = 52;
        Label18.Text = "Föy/Müşteri No :";
        // 
        // Label12
        // 
        Label12.AutoSize = true;
        Label12.Location = new Point(30, 273);
        Label12.Name = "Label12";
        Label12.Size = new Size(71, 13);
        Label12.TabIndex = 91;
        Label12.Text = "Ev Telefonu :";
        // 
        // Label24
        // 
        Label24.AutoSize = true;
        Label24.Location = new Point(2, 91);
        Label24.Name = "Label24";
        Label24.Size = new Size(99, 13);
        Label24.TabIndex = 84;
        Label24.Text = "Dosya Tarihi/Türü :";
        // 
        // Label40
        // 
        Label40.AutoSize = true;
        Label40.Location = new Point(47, 351);
        Label40.Name = "Label40";
        Label40.Size = new Size(54, 13);
        Label40.TabIndex = 75;
        Label40.Text = "2. Yakını :";
        // 
        // Label11
        // 
        Label11.AutoSize = true;
        Label11.Location = new Point(5, 377);
        Label11.Name = "Label11";
        Label11.Size = new Size(96, 13);
        Label11.TabIndex = 70;
        Label11.Text = "2. Yakını  Telefon :";
        // 
        // Label19
        // 
        Label19.AutoSize = true;
        Label19.Location = new Point(2, 13);
        Label19.Name = "Label19";
        Label19.Size = new Size(99, 13);
        Label19.TabIndex = 54;
        Label19.Text = "Kurum/H. Durumu :";
        // 
        // Label13
        // 
        Label13.AutoSize = true;
        Label13.Location = new Point(31, 506);
        Label13.Name = "Label13";
        Label13.Size = new Size(70, 13);
        Label13.TabIndex = 167;
        Label13.Text = "Ek Alan 1/2 :";
        // 
        // Label20
        // 
        Label20.AutoSize = true;
        Label20.Location = new Point(42, 532);
        Label20.Name = "Label20";
        Label20.Size = new Size(59, 13);
        Label20.TabIndex = 170;
        Label20.Text = "Ek Alan 3 :";
        // 
        // TabPage2
        // 
        TabPage2.BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        TabPage2.Controls.Add(_txtNote);
        TabPage2.Location = new Point(4, 32);
        TabPage2.Margin = new Padding(0);
        TabPage2.Name = "TabPage2";
        TabPage2.Size = new Size(282, 667);
        TabPage2.TabIndex = 1;
        TabPage2.Text = "Not";
        // 
        // _txtNote
        // 
        _txtNote.Dock = DockStyle.Fill;
        _txtNote.Location = new Point(0, 0);
        _txtNote.Name = "_txtNote";
        _txtNote.Size = new Size(282, 667);
        _txtNote.StyleController = LookAndFeel;
        _txtNote.TabIndex = 0;
        // 
        // GroupControl5
        // 
        GroupControl5.Controls.Add(_btnSave);
        GroupControl5.Controls.Add(_btnCancel);
        GroupControl5.Dock = DockStyle.Top;
        GroupControl5.Location = new Point(0, 0);
        GroupControl5.Name = "GroupControl5";
        GroupControl5.Size = new Size(290, 40);
        GroupControl5.TabIndex = 83;
        GroupControl5.TabStop = false;
        // 
        // _btnSave
        // 
        _btnSave.Location = new Point(12, 9);
        _btnSave.Name = "_btnSave";
        _btnSave.RoundCorners = Corners.All;
        _btnSave.Size = new Size(118, 25);
        _btnSave.TabIndex = 89;
        _btnSave.Text = "Kaydet";
        // 
        // _btnCancel
        // 
        _btnCancel.DialogResult = DialogResult.Cancel;
        _btnCancel.Location = new Point(137, 9);
        _btnCancel.Name = "_btnCancel";
        _btnCancel.RoundCorners = Corners.All;
        _btnCancel.Size = new Size(118, 25);
        _btnCancel.TabIndex = 27;
        _btnCancel.Text = "Kapat";
        // 
        // _LastNumber
        // 
        _LastNumber.AutoSize = true;
        _LastNumber.Location = new Point(0, 0);
        _LastNumber.Name = "_LastNumber";
        _LastNumber.Size = new Size(0, 13);
        _LastNumber.TabIndex = 113;
        // 
        // GridColumn1
        // 
        GridColumn1.Caption = "Kayıt Tarihi";
        GridColumn1.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
        GridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        GridColumn1.FieldName = "CreatedDate";
        GridColumn1.Name = "GridColumn1";
        GridColumn1.OptionsColumn.AllowEdit = false;
        GridColumn1.OptionsColumn.ReadOnly = true;
        GridColumn1.Visible = true;
        GridColumn1.VisibleIndex = 0;
        GridColumn1.Width = 125;
        // 
        // GridColumn2
        // 
        GridColumn2.Caption = "Agent";
        GridColumn2.FieldName = "Agent";
        GridColumn2.Name = "GridColumn2";
        GridColumn2.OptionsColumn.AllowEdit = false;
        GridColumn2.OptionsColumn.ReadOnly = true;
        GridColumn2.Visible = true;
        GridColumn2.VisibleIndex = 1;
        GridColumn2.Width = 71;
        // 
        // GridColumn8
        // 
        GridColumn8.Caption = "Not";
        GridColumn8.ColumnEdit = RepositoryItemMemoEdit2;
        GridColumn8.FieldName = "Note";
        GridColumn8.Name = "GridColumn8";
        GridColumn8.OptionsColumn.ReadOnly = true;
        GridColumn8.Visible = true;
        GridColumn8.VisibleIndex = 2;
        GridColumn8.Width = 357;
        // 
        // EditCustomer1
        // 
        AutoScaleMode = AutoScaleMode.Inherit;
        AutoScroll = true;
        BackColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
        ClientSize = new Size(1018, 743);
        Controls.Add(pnlControl);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "EditCustomer1";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Müşteri Düzenle";
        ((System.ComponentModel.ISupportInitialize)RepositoryItemMemoEdit2).EndInit();
        ((System.ComponentModel.ISupportInitialize)LookAndFeel).EndInit();
        pnlControl.ResumeLayout(false);
        pnlControl.PerformLayout();
        pnlRigth.ResumeLayout(false);
        _tabMenu.ResumeLayout(false);
        TabGorusme.ResumeLayout(false);
        Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)_chkShowNotes0.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_chkShowNotes3.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dgNotes).EndInit();
        ((System.ComponentModel.ISupportInitialize)dgvNotes).EndInit();
        ((System.ComponentModel.ISupportInitialize)RepositoryItemMemoEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)_btnEditNote).EndInit();
        ((System.ComponentModel.ISupportInitialize)_btnDeleteNote).EndInit();
        ((System.ComponentModel.ISupportInitialize)_chkShowNotes2.Properties).EndInit();
        Panel3.ResumeLayout(false);
        Panel3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)_txtLastNumber.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtNextCallDate.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtNextCallDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_ddlFileStatus2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtNotes.Properties).EndInit();
        TabPromise.ResumeLayout(false);
        Panel8.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)dgPromise).EndInit();
        ((System.ComponentModel.ISupportInitialize)dgvPromise).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkIsPayed).EndInit();
        ((System.ComponentModel.ISupportInitialize)_btnEditPayment).EndInit();
        ((System.ComponentModel.ISupportInitialize)_btnDeletePayment).EndInit();
        ((System.ComponentModel.ISupportInitialize)RepositoryItemMemoEdit3).EndInit();
        Panel6.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)_txtPromiseDate.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtPromiseDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtPromiseValue.Properties).EndInit();
        Tab118.ResumeLayout(false);
        Tab118.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dg118).EndInit();
        ((System.ComponentModel.ISupportInitialize)dgv118).EndInit();
        ((System.ComponentModel.ISupportInitialize)_btnEdit118).EndInit();
        ((System.ComponentModel.ISupportInitialize)_btnDelete118).EndInit();
        Panel4.ResumeLayout(false);
        Panel4.PerformLayout();
        TabGsmByTc.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)dgGsmByTc).EndInit();
        ((System.ComponentModel.ISupportInitialize)dgvGsmByTc).EndInit();
        ((System.ComponentModel.ISupportInitialize)_btnEditGsmByTc).EndInit();
        ((System.ComponentModel.ISupportInitialize)_btnDeleteGsmByTc).EndInit();
        Panel5.ResumeLayout(false);
        Panel5.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)chkAvea.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkVodafone.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkTurkcell.Properties).EndInit();
        TabMernis.ResumeLayout(false);
        Panel9.ResumeLayout(false);
        Panel9.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)_chkMernis.Properties).EndInit();
        TabSgk.ResumeLayout(false);
        Panel10.ResumeLayout(false);
        Panel10.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)_chkSgk.Properties).EndInit();
        TabEgm.ResumeLayout(false);
        Panel11.ResumeLayout(false);
        Panel11.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)_chkEgm.Properties).EndInit();
        TabEgmMah.ResumeLayout(false);
        Panel12.ResumeLayout(false);
        Panel12.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)_chkEgmMah.Properties).EndInit();
        TabSafahat.ResumeLayout(false);
        Panel2.ResumeLayout(false);
        Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)_chkSafahat.Properties).EndInit();
        pnlLeft.ResumeLayout(false);
        CustomTabControl1.ResumeLayout(false);
        TabPage1.ResumeLayout(false);
        GroupBox1.ResumeLayout(false);
        GroupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)_txtEkAlan3.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtEkAlan2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtEkAlan1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtTebligatTarihi.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtTebligatTarihi.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtTebligatDurumu.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtBarkod.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_ddlGroup.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtName4.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileNo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtTotal.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtBirthDate.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtBirthDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtEsasNo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtMotherName.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtFatherName.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtAgent.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtIcraDairesi.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtTcNo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtName0.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtCity.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileDate.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone0.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone3.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileStatus.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtName5.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileType.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtFileAccount.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone4.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtName3.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)_txtPhone5.Properties).EndInit();
        TabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)_txtNote.Properties).EndInit();
        GroupControl5.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
}

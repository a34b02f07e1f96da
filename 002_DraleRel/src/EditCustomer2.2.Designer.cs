using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DraleRel
{
    [DesignerGenerated()]
    public partial class EditCustomer2 : Form
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try { if (disposing && components != null) components.Dispose(); }
            finally { base.Dispose(disposing); }
        }

        // Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject SerializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject SerializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject SerializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject SerializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject SerializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject SerializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            this.GroupControl3 = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.CheckEdit1 = new System.Windows.Forms.CheckBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label21 = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.LookAndFeel = new DevExpress.XtraEditors.StyleController(this.components);
            this.pnlControl = new CustomPanel();
            this.pnlRigth = new CustomPanel();
            this.tabMenu = new CustomTabControl();
            this.TabGorusme = new System.Windows.Forms.TabPage();
            this.Panel1 = new System.Windows.Forms.Panel();
            this._chkShowNotes3 = new DevExpress.XtraEditors.CheckEdit();
            this._chkShowNotes3.CheckedChanged += new System.EventHandler(this.chkUpdates_CheckedChanged);
            this.dgNotes = new DevExpress.XtraGrid.GridControl();
            this.dgvNotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colEditNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this._btnEditNote = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this._btnEditNote.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditNote_ButtonClick);
            this.colDeleteNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this._btnDeleteNote = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this._btnDeleteNote.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnDeleteNote_ButtonClick);
            this.NoteType = new DevExpress.XtraGrid.Columns.GridColumn();
            this._chkShowNotes2 = new DevExpress.XtraEditors.CheckEdit();
            this._chkShowNotes2.CheckedChanged += new System.EventHandler(this.chkUpdates_CheckedChanged);
            this._chkShowNotes1 = new DevExpress.XtraEditors.CheckEdit();
            this._chkShowNotes1.CheckedChanged += new System.EventHandler(this.chkUpdates_CheckedChanged);
            this._chkShowNotes0 = new DevExpress.XtraEditors.CheckEdit();
            this._chkShowNotes0.CheckedChanged += new System.EventHandler(this.chkUpdates_CheckedChanged);
            this.Label32 = new System.Windows.Forms.Label();
            this.Panel3 = new CustomPanel();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this._ddlNoteStatus2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this._ddlNoteStatus2.SelectedIndexChanged += new System.EventHandler(this.ddlNoteStatus2_SelectedIndexChanged);
            this._ddlNoteStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this._ddlNoteStatus.SelectedIndexChanged += new System.EventHandler(this.ddlNoteStatus_SelectedIndexChanged);
            this.Label6 = new System.Windows.Forms.Label();
            this.Label35 = new System.Windows.Forms.Label();
            this._txtPromiseValue = new DevExpress.XtraEditors.TextEdit();
            this._txtPromiseValue.EditValueChanged += new System.EventHandler(this.txtPromiseValue_EditValueChanged);
            this.Label29 = new System.Windows.Forms.Label();
            this._txtPromiseDate = new DevExpress.XtraEditors.DateEdit();
            this._txtPromiseDate.EditValueChanged += new System.EventHandler(this.txtPromiseDate_EditValueChanged);
            this._btnAddNote = new CustomButton();
            this._btnAddNote.Click += new System.EventHandler(this.btnAddNote_Click);
            this.Label33 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this._txtNotes = new DevExpress.XtraEditors.MemoEdit();
            this._txtNotes.EditValueChanged += new System.EventHandler(this.txtNotes_EditValueChanged);
            this.Label36 = new System.Windows.Forms.Label();
            this._txtLastNumber = new DevExpress.XtraEditors.TextEdit();
            this._txtLastNumber.EditValueChanged += new System.EventHandler(this.txtLastNumber_EditValueChanged);
            this.Label7 = new System.Windows.Forms.Label();
            this._chkNoteType1 = new DevExpress.XtraEditors.CheckEdit();
            this._chkNoteType1.CheckedChanged += new System.EventHandler(this.chkNoteType1_CheckedChanged);
            this._chkNoteType0 = new DevExpress.XtraEditors.CheckEdit();
            this._chkNoteType0.CheckedChanged += new System.EventHandler(this.chkNoteType0_CheckedChanged);
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this._txtNextCallDate = new DevExpress.XtraEditors.DateEdit();
            this._txtNextCallDate.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._ddlFileStatus2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this._ddlFileStatus2.SelectedIndexChanged += new System.EventHandler(this.txtSaveChanged);
            this.Label2 = new System.Windows.Forms.Label();
            this.Label43 = new System.Windows.Forms.Label();
            this.TabPromise = new System.Windows.Forms.TabPage();
            this.dgPromise = new DevExpress.XtraGrid.GridControl();
            this.dgvPromise = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkIsPayed = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.GridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEditPayment = new DevExpress.XtraGrid.Columns.GridColumn();
            this._btnEditPayment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this._btnEditPayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditPayment_ButtonClick);
            this.colDeletePayment = new DevExpress.XtraGrid.Columns.GridColumn();
            this._btnDeletePayment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this._btnDeletePayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnDeletePayment_ButtonClick);
            this.RepositoryItemMemoEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.Label42 = new System.Windows.Forms.Label();
            this.Panel8 = new System.Windows.Forms.Panel();
            this._txtPromiseValue2 = new DevExpress.XtraEditors.TextEdit();
            this._txtPromiseValue2.EditValueChanged += new System.EventHandler(this.CheckCanSavePromise_EditValueChanged);
            this._txtPromiseDate2 = new DevExpress.XtraEditors.DateEdit();
            this._txtPromiseDate2.EditValueChanged += new System.EventHandler(this.CheckCanSavePromise_EditValueChanged);
            this.Label10 = new System.Windows.Forms.Label();
            this.Label26 = new System.Windows.Forms.Label();
            this._btnAddPromise = new CustomButton();
            this._btnAddPromise.Click += new System.EventHandler(this.btnAddPromise_Click);
            this.Tab118 = new System.Windows.Forms.TabPage();
            this.lblLastQueryDate = new System.Windows.Forms.Label();
            this.dg118 = new DevExpress.XtraGrid.GridControl();
            this.dgv118 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEdit118 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._btnEdit118 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this._btnEdit118.Click += new System.EventHandler(this.btnEdit118_Click);
            this.colDelete118 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._btnDelete118 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this._btnDelete118.Click += new System.EventHandler(this.btnDelete118_Click);
            this.Label30 = new System.Windows.Forms.Label();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this._ddlType = new System.Windows.Forms.ComboBox();
            this._ddlType.SelectedIndexChanged += new System.EventHandler(this.ddlType_SelectedIndexChanged);
            this.lblResult2 = new System.Windows.Forms.Label();
            this._btnOk2 = new CustomButton();
            this._btnOk2.Click += new System.EventHandler(this.btnOk2_Click);
            this.Label34 = new System.Windows.Forms.Label();
            this.ddlSehir = new System.Windows.Forms.ComboBox();
            this.lblSurname = new System.Windows.Forms.Label();
            this.txtSurname = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.Label31 = new System.Windows.Forms.Label();
            this.TabMernis = new System.Windows.Forms.TabPage();
            this.browserMernis = new System.Windows.Forms.WebBrowser();
            this.Panel9 = new System.Windows.Forms.Panel();
            this._chkMernis = new DevExpress.XtraEditors.CheckEdit();
            this._chkMernis.CheckedChanged += new System.EventHandler(this.txtSaveChanged);
            this.txtMernisDate = new System.Windows.Forms.Label();
            this.Label54 = new System.Windows.Forms.Label();
            this.Label50 = new System.Windows.Forms.Label();
            this.TabSgk = new System.Windows.Forms.TabPage();
            this.browserSgk = new System.Windows.Forms.WebBrowser();
            this.Panel10 = new System.Windows.Forms.Panel();
            this._chkSgk = new DevExpress.XtraEditors.CheckEdit();
            this._chkSgk.CheckedChanged += new System.EventHandler(this.txtSaveChanged);
            this.txtSgkDate = new System.Windows.Forms.Label();
            this.Label55 = new System.Windows.Forms.Label();
            this.Label51 = new System.Windows.Forms.Label();
            this.TabEgm = new System.Windows.Forms.TabPage();
            this.browserEgm = new System.Windows.Forms.WebBrowser();
            this.Panel11 = new System.Windows.Forms.Panel();
            this._chkEgm = new DevExpress.XtraEditors.CheckEdit();
            this._chkEgm.CheckedChanged += new System.EventHandler(this.txtSaveChanged);
            this.txtEgmDate = new System.Windows.Forms.Label();
            this.Label56 = new System.Windows.Forms.Label();
            this.Label52 = new System.Windows.Forms.Label();
            this.TabEgmMah = new System.Windows.Forms.TabPage();
            this.browserEgmMah = new System.Windows.Forms.WebBrowser();
            this.Panel12 = new System.Windows.Forms.Panel();
            this._chkEgmMah = new DevExpress.XtraEditors.CheckEdit();
            this._chkEgmMah.CheckedChanged += new System.EventHandler(this.txtSaveChanged);
            this.txtEgmMahDate = new System.Windows.Forms.Label();
            this.Label57 = new System.Windows.Forms.Label();
            this.Label53 = new System.Windows.Forms.Label();
            this.TabSafahat = new System.Windows.Forms.TabPage();
            this.browserSafahat = new System.Windows.Forms.WebBrowser();
            this.Panel2 = new System.Windows.Forms.Panel();
            this._chkSafahat = new DevExpress.XtraEditors.CheckEdit();
            this._chkSafahat.CheckedChanged += new System.EventHandler(this.txtSaveChanged);
            this.Label22 = new System.Windows.Forms.Label();
            this.txtSafahatDate = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.pnlLeft = new CustomPanel();
            this.CustomTabControl1 = new CustomTabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this._txtEkAlan3 = new DevExpress.XtraEditors.TextEdit();
            this._txtEkAlan3.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtEkAlan2 = new DevExpress.XtraEditors.TextEdit();
            this._txtEkAlan2.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtEkAlan1 = new DevExpress.XtraEditors.TextEdit();
            this._txtEkAlan1.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtTebligatTarihi = new DevExpress.XtraEditors.DateEdit();
            this._txtTebligatTarihi.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtTebligatDurumu = new DevExpress.XtraEditors.TextEdit();
            this._txtTebligatDurumu.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtBarkod = new DevExpress.XtraEditors.TextEdit();
            this._txtBarkod.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._ddlGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this._ddlGroup.SelectedIndexChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtName4 = new DevExpress.XtraEditors.TextEdit();
            this._txtName4.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtFileNo = new DevExpress.XtraEditors.TextEdit();
            this._txtFileNo.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtTotal = new DevExpress.XtraEditors.TextEdit();
            this._txtTotal.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._btnCall3 = new CustomButton();
            this._btnCall3.Click += new System.EventHandler(this.btnCall3_Click);
            this._txtBirthDate = new DevExpress.XtraEditors.DateEdit();
            this._txtBirthDate.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtEsasNo = new DevExpress.XtraEditors.TextEdit();
            this._txtEsasNo.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._btnSms0 = new CustomButton();
            this._btnSms0.Click += new System.EventHandler(this.btnSms0_Click);
            this._txtMotherName = new DevExpress.XtraEditors.TextEdit();
            this._txtMotherName.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._btnCall4 = new CustomButton();
            this._btnCall4.Click += new System.EventHandler(this.btnCall4_Click);
            this._btnCall2 = new CustomButton();
            this._btnCall2.Click += new System.EventHandler(this.btnCall2_Click);
            this._txtFatherName = new DevExpress.XtraEditors.TextEdit();
            this._txtFatherName.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtPhone1 = new DevExpress.XtraEditors.TextEdit();
            this._txtPhone1.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtAgent = new DevExpress.XtraEditors.TextEdit();
            this._txtAgent.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtIcraDairesi = new DevExpress.XtraEditors.TextEdit();
            this._txtIcraDairesi.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtPhone2 = new DevExpress.XtraEditors.TextEdit();
            this._txtPhone2.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtTcNo = new DevExpress.XtraEditors.TextEdit();
            this._txtTcNo.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtName0 = new DevExpress.XtraEditors.TextEdit();
            this._txtName0.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._btnCall1 = new CustomButton();
            this._btnCall1.Click += new System.EventHandler(this.btnCall1_Click);
            this._txtCity = new DevExpress.XtraEditors.TextEdit();
            this._txtCity.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._btnCall0 = new CustomButton();
            this._btnCall0.Click += new System.EventHandler(this.btnCall0_Click);
            this.txtFileDate = new DevExpress.XtraEditors.DateEdit();
            this._txtPhone0 = new DevExpress.XtraEditors.TextEdit();
            this._txtPhone0.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtPhone3 = new DevExpress.XtraEditors.TextEdit();
            this._txtPhone3.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this.txtFileStatus = new DevExpress.XtraEditors.TextEdit();
            this._txtName5 = new DevExpress.XtraEditors.TextEdit();
            this._txtName5.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtFileType = new DevExpress.XtraEditors.TextEdit();
            this._txtFileType.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._btnSms5 = new CustomButton();
            this._btnSms5.Click += new System.EventHandler(this.btnSms5_Click);
            this._txtFileAccount = new DevExpress.XtraEditors.TextEdit();
            this._txtFileAccount.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtPhone4 = new DevExpress.XtraEditors.TextEdit();
            this._txtPhone4.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._btnSms4 = new CustomButton();
            this._btnSms4.Click += new System.EventHandler(this.btnSms4_Click);
            this._txtName3 = new DevExpress.XtraEditors.TextEdit();
            this._txtName3.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._btnSms3 = new CustomButton();
            this._btnSms3.Click += new System.EventHandler(this.btnSms3_Click);
            this._txtPhone5 = new DevExpress.XtraEditors.TextEdit();
            this._txtPhone5.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._btnSms2 = new CustomButton();
            this._btnSms2.Click += new System.EventHandler(this.btnSms2_Click);
            this._btnCall5 = new CustomButton();
            this._btnCall5.Click += new System.EventHandler(this.btnCall5_Click);
            this._btnSms1 = new CustomButton();
            this._btnSms1.Click += new System.EventHandler(this.btnSms1_Click);
            this.Label3 = new System.Windows.Forms.Label();
            this.Label47 = new System.Windows.Forms.Label();
            this.Label41 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label48 = new System.Windows.Forms.Label();
            this.Label39 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label23 = new System.Windows.Forms.Label();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label40 = new System.Windows.Forms.Label();
            this.Label27 = new System.Windows.Forms.Label();
            this.Label28 = new System.Windows.Forms.Label();
            this.Label38 = new System.Windows.Forms.Label();
            this.Label44 = new System.Windows.Forms.Label();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this._txtNote = new DevExpress.XtraEditors.MemoEdit();
            this._txtNote.TextChanged += new System.EventHandler(this.txtSaveChanged);
            this._txtNote.TextChanged += new System.EventHandler(this.CheckCanSaveNoteChanged);
            this.GroupControl5 = new System.Windows.Forms.GroupBox();
            this._btnSave = new CustomButton();
            this._btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this._btnCancel = new CustomButton();
            this._btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this._LastNumber = new System.Windows.Forms.Label();
            this._LastNumber.TextChanged += new System.EventHandler(this.LastNumber_TextChanged);
            this._LastStatus = new System.Windows.Forms.Label();
            this._LastStatus.TextChanged += new System.EventHandler(this.LastStatus_TextChanged);
            this.GroupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.LookAndFeel).BeginInit();
            this.pnlControl.SuspendLayout();
            this.pnlRigth.SuspendLayout();
            this.tabMenu.SuspendLayout();
            this.TabGorusme.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkShowNotes3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgNotes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvNotes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemMemoEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._btnEditNote).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._btnDeleteNote).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._chkShowNotes2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._chkShowNotes1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._chkShowNotes0.Properties).BeginInit();
            this.Panel3.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._ddlNoteStatus2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._ddlNoteStatus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtNotes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtLastNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._chkNoteType1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._chkNoteType0.Properties).BeginInit();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._txtNextCallDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtNextCallDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._ddlFileStatus2.Properties).BeginInit();
            this.TabPromise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgPromise).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvPromise).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkIsPayed).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._btnEditPayment).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._btnDeletePayment).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemMemoEdit3).BeginInit();
            this.Panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseValue2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseDate2.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseDate2.Properties).BeginInit();
            this.Tab118.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dg118).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgv118).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._btnEdit118).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._btnDelete118).BeginInit();
            this.Panel4.SuspendLayout();
            this.TabMernis.SuspendLayout();
            this.Panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkMernis.Properties).BeginInit();
            this.TabSgk.SuspendLayout();
            this.Panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkSgk.Properties).BeginInit();
            this.TabEgm.SuspendLayout();
            this.Panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkEgm.Properties).BeginInit();
            this.TabEgmMah.SuspendLayout();
            this.Panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkEgmMah.Properties).BeginInit();
            this.TabSafahat.SuspendLayout();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkSafahat.Properties).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.CustomTabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._txtEkAlan3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtEkAlan2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtEkAlan1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtTebligatTarihi.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtTebligatTarihi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtTebligatDurumu.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtBarkod.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._ddlGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtName4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtFileNo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtTotal.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtBirthDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtBirthDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtEsasNo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtMotherName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtFatherName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtAgent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtIcraDairesi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtTcNo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtName0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtCity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtFileDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtFileDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtFileStatus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtName5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtFileType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtFileAccount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtName3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone5.Properties).BeginInit();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._txtNote.Properties).BeginInit();
            this.GroupControl5.SuspendLayout();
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
            this.Label13.Location = new System.Drawing.Point(29, 234);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(543, 36);
            this.Label13.TabIndex = 47;
            this.Label13.Text = "2- Ürün Kartına ait Birim tanımları kontrol edilir, Birimler açılmamış ise açılır." +
                " Açılmış ise güncel veriler kullanılarak güncellenir.";
            // 
            // Label17
            // 
            this.Label17.Location = new System.Drawing.Point(29, 190);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(543, 36);
            this.Label17.TabIndex = 46;
            this.Label17.Text = "1- Stok Kodları Referans alınarak Yeni açılan ve Güncellenen her Ürün Kartını(Sto" +
                "k Kartını) kontrol eder. Kart açılmamış ise açılır. Açılmış ise güncel veriler k" +
                "ullanılarak güncellenir.";
            // 
            // Label20
            // 
            this.Label20.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.Label20.Location = new System.Drawing.Point(29, 174);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(400, 16);
            this.Label20.TabIndex = 45;
            this.Label20.Text = "Entegrasyon Adımları";
            // 
            // Label21
            // 
            this.Label21.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.Label21.Location = new System.Drawing.Point(10, 122);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(562, 44);
            this.Label21.TabIndex = 44;
            this.Label21.Text = "\"Ürünleri Otomatik Entegre Et\" Seçeneği seçildiğinde, Sitenize Entegre edilmemiş" +
                " ürünleri her bir \"Entegrasyon Peryodu\" aralığında çekilerek entegre edilir.";
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(5, 61);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(152, 13);
            this.Label25.TabIndex = 42;
            this.Label25.Text = "Entegrasyon Peryodu(dakika) :";
            // 
            // LookAndFeel
            // 
            this.LookAndFeel.LookAndFeel.SkinName = "Caramel";
            this.LookAndFeel.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // pnlControl
            // 
            this.pnlControl.AutoSize = true;
            this.pnlControl.Controls.Add(this.pnlRigth);
            this.pnlControl.Controls.Add(this._LastNumber);
            this.pnlControl.Controls.Add(this._LastStatus);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(0, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(1018, 743);
            this.pnlControl.TabIndex = 86;
            this.pnlControl.Text = "PanelControl1";
            // 
            // pnlRigth
            // 
            this.pnlRigth.Controls.Add(this.tabMenu);
            this.pnlRigth.Controls.Add(this.pnlLeft);
            this.pnlRigth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRigth.Location = new System.Drawing.Point(0, 0);
            this.pnlRigth.Name = "pnlRigth";
            this.pnlRigth.Size = new System.Drawing.Size(1018, 743);
            this.pnlRigth.TabIndex = 91;
            this.pnlRigth.Text = "PanelControl3";
            // 
            // tabMenu
            // 
            this.tabMenu.BackColorGradient1 = System.Drawing.SystemColors.ControlLightLight;
            this.tabMenu.BackColorGradient2 = System.Drawing.SystemColors.ControlLight;
            this.tabMenu.BorderColor = System.Drawing.Color.FromArgb((int)((byte)132), (int)((byte)130), (int)((byte)132));
            this.tabMenu.Controls.Add(this.TabGorusme);
            this.tabMenu.Controls.Add(this.TabPromise);
            this.tabMenu.Controls.Add(this.Tab118);
            this.tabMenu.Controls.Add(this.TabMernis);
            this.tabMenu.Controls.Add(this.TabSgk);
            this.tabMenu.Controls.Add(this.TabEgm);
            this.tabMenu.Controls.Add(this.TabEgmMah);
            this.tabMenu.Controls.Add(this.TabSafahat);
            this.tabMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMenu.ItemSize = new System.Drawing.Size(0, 28);
            this.tabMenu.Location = new System.Drawing.Point(290, 0);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.Padding = new System.Drawing.Point(9, 0);
            this.tabMenu.SelectedIndex = 0;
            this.tabMenu.Size = new System.Drawing.Size(728, 743);
            this.tabMenu.TabActiveBackColorGradient1 = System.Drawing.SystemColors.ControlLightLight;
            this.tabMenu.TabActiveBackColorGradient2 = System.Drawing.SystemColors.ControlLightLight;
            this.tabMenu.TabActiveBorderColor = System.Drawing.Color.FromArgb((int)((byte)132), (int)((byte)130), (int)((byte)132));
            this.tabMenu.TabBackColorGradient1 = System.Drawing.SystemColors.Control;
            this.tabMenu.TabBackColorGradient2 = System.Drawing.SystemColors.Control;
            this.tabMenu.TabBorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabMenu.TabDisabledForeColor = System.Drawing.SystemColors.ControlLight;
            this.tabMenu.TabEnabledForeColor = System.Drawing.SystemColors.ControlText;
            this.tabMenu.TabHeightIncrementor = 15;
            this.tabMenu.TabIndex = 89;
            // 
            // TabGorusme
            // 
            this.TabGorusme.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.TabGorusme.Controls.Add(this.Panel1);
            this.TabGorusme.Controls.Add(this.Panel3);
            this.TabGorusme.Location = new System.Drawing.Point(4, 32);
            this.TabGorusme.Name = "TabGorusme";
            this.TabGorusme.Size = new System.Drawing.Size(720, 707);
            this.TabGorusme.TabIndex = 0;
            this.TabGorusme.Text = "Gelişmeler  ";
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this._chkShowNotes3);
            this.Panel1.Controls.Add(this.dgNotes);
            this.Panel1.Controls.Add(this._chkShowNotes2);
            this.Panel1.Controls.Add(this._chkShowNotes1);
            this.Panel1.Controls.Add(this._chkShowNotes0);
            this.Panel1.Controls.Add(this.Label32);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 217);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(720, 490);
            this.Panel1.TabIndex = 102;
            // 
            // _chkShowNotes3
            // 
            this._chkShowNotes3.EditValue = true;
            this._chkShowNotes3.Location = new System.Drawing.Point(119, 2);
            this._chkShowNotes3.Name = "_chkShowNotes3";
            this._chkShowNotes3.Properties.Caption = "Sms\'leri Göster";
            this._chkShowNotes3.Size = new System.Drawing.Size(101, 19);
            this._chkShowNotes3.StyleController = this.LookAndFeel;
            this._chkShowNotes3.TabIndex = 149;
            // 
            // dgNotes
            // 
            this.dgNotes.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgNotes.Location = new System.Drawing.Point(0, 22);
            this.dgNotes.LookAndFeel.SkinName = "Caramel";
            this.dgNotes.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dgNotes.MainView = this.dgvNotes;
            this.dgNotes.Name = "dgNotes";
            this.dgNotes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._btnEditNote,
            this._btnDeleteNote,
            this.RepositoryItemMemoEdit1});
            this.dgNotes.Size = new System.Drawing.Size(720, 468);
            this.dgNotes.TabIndex = 148;
            this.dgNotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvNotes});
            // 
            // dgvNotes
            // 
            this.dgvNotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumn3,
            this.GridColumn4,
            this.GridColumn5,
            this.GridColumn1,
            this.GridColumn2,
            this.GridColumn7,
            this.GridColumn6,
            this.colEditNote,
            this.colDeleteNote,
            this.NoteType});
            this.dgvNotes.GridControl = this.dgNotes;
            this.dgvNotes.Name = "dgvNotes";
            this.dgvNotes.OptionsBehavior.ReadOnly = true;
            this.dgvNotes.OptionsCustomization.AllowGroup = false;
            this.dgvNotes.OptionsView.RowAutoHeight = true;
            this.dgvNotes.OptionsView.ShowFooter = true;
            this.dgvNotes.OptionsView.ShowGroupPanel = false;
            // 
            // GridColumn3
            // 
            this.GridColumn3.Caption = "RecId";
            this.GridColumn3.FieldName = "RecId";
            this.GridColumn3.Name = "GridColumn3";
            // 
            // GridColumn4
            // 
            this.GridColumn4.Caption = "Kayıt Tarihi";
            this.GridColumn4.DisplayFormat.FormatString = "dd.MM.yyy HH:mm:ss";
            this.GridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumn4.FieldName = "CreatedDate";
            this.GridColumn4.Name = "GridColumn4";
            this.GridColumn4.OptionsColumn.AllowEdit = false;
            this.GridColumn4.OptionsColumn.ReadOnly = true;
            this.GridColumn4.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
            this.GridColumn4.Visible = true;
            this.GridColumn4.VisibleIndex = 0;
            this.GridColumn4.Width = 85;
            // 
            // GridColumn5
            // 
            this.GridColumn5.Caption = "Agent";
            this.GridColumn5.FieldName = "Agent";
            this.GridColumn5.Name = "GridColumn5";
            this.GridColumn5.OptionsColumn.AllowEdit = false;
            this.GridColumn5.OptionsColumn.ReadOnly = true;
            this.GridColumn5.Visible = true;
            this.GridColumn5.VisibleIndex = 1;
            this.GridColumn5.Width = 47;
            // 
            // GridColumn1
            // 
            this.GridColumn1.Caption = "Numara";
            this.GridColumn1.FieldName = "Phone";
            this.GridColumn1.Name = "GridColumn1";
            this.GridColumn1.Visible = true;
            this.GridColumn1.VisibleIndex = 2;
            this.GridColumn1.Width = 66;
            // 
            // GridColumn2
            // 
            this.GridColumn2.Caption = "Görüşme Durumu";
            this.GridColumn2.FieldName = "Status";
            this.GridColumn2.Name = "GridColumn2";
            this.GridColumn2.Visible = true;
            this.GridColumn2.VisibleIndex = 3;
            this.GridColumn2.Width = 58;
            // 
            // GridColumn7
            // 
            this.GridColumn7.Caption = "Görüşme Sonucu";
            this.GridColumn7.FieldName = "Status2";
            this.GridColumn7.Name = "GridColumn7";
            this.GridColumn7.Visible = true;
            this.GridColumn7.VisibleIndex = 4;
            this.GridColumn7.Width = 62;
            // 
            // GridColumn6
            // 
            this.GridColumn6.Caption = "Not";
            this.GridColumn6.ColumnEdit = this.RepositoryItemMemoEdit1;
            this.GridColumn6.FieldName = "Note";
            this.GridColumn6.Name = "GridColumn6";
            this.GridColumn6.OptionsColumn.ReadOnly = true;
            this.GridColumn6.OptionsFilter.AllowFilter = false;
            this.GridColumn6.Visible = true;
            this.GridColumn6.VisibleIndex = 5;
            this.GridColumn6.Width = 125;
            // 
            // RepositoryItemMemoEdit1
            // 
            this.RepositoryItemMemoEdit1.Name = "RepositoryItemMemoEdit1";
            this.RepositoryItemMemoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // colEditNote
            // 
            this.colEditNote.Caption = "Düzenle";
            this.colEditNote.ColumnEdit = this._btnEditNote;
            this.colEditNote.FieldName = "RecId";
            this.colEditNote.Name = "colEditNote";
            this.colEditNote.OptionsColumn.ReadOnly = true;
            this.colEditNote.Visible = true;
            this.colEditNote.VisibleIndex = 6;
            this.colEditNote.Width = 46;
            // 
            // _btnEditNote
            // 
            SerializableAppearanceObject1.Options.UseTextOptions = true;
            this._btnEditNote.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Düzenle", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), SerializableAppearanceObject1, "", null, null, true)});
            this._btnEditNote.Name = "_btnEditNote";
            this._btnEditNote.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colDeleteNote
            // 
            this.colDeleteNote.Caption = "Sil";
            this.colDeleteNote.ColumnEdit = this._btnDeleteNote;
            this.colDeleteNote.FieldName = "RecId";
            this.colDeleteNote.Name = "colDeleteNote";
            this.colDeleteNote.OptionsColumn.ReadOnly = true;
            this.colDeleteNote.Visible = true;
            this.colDeleteNote.VisibleIndex = 7;
            this.colDeleteNote.Width = 34;
            // 
            // _btnDeleteNote
            // 
            this._btnDeleteNote.AutoHeight = false;
            this._btnDeleteNote.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Sil", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), SerializableAppearanceObject2, "", null, null, true)});
            this._btnDeleteNote.Name = "_btnDeleteNote";
            this._btnDeleteNote.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // NoteType
            // 
            this.NoteType.Caption = "GridColumn19";
            this.NoteType.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.NoteType.FieldName = "NoteType";
            this.NoteType.Name = "NoteType";
            this.NoteType.OptionsColumn.AllowShowHide = false;
            this.NoteType.OptionsColumn.ShowInCustomizationForm = false;
            this.NoteType.OptionsColumn.ShowInExpressionEditor = false;
            this.NoteType.OptionsColumn.TabStop = false;
            // 
            // _chkShowNotes2
            // 
            this._chkShowNotes2.Location = new System.Drawing.Point(348, 2);
            this._chkShowNotes2.Name = "_chkShowNotes2";
            this._chkShowNotes2.Properties.Caption = "Güncellemeleri Göster";
            this._chkShowNotes2.Size = new System.Drawing.Size(128, 19);
            this._chkShowNotes2.StyleController = this.LookAndFeel;
            this._chkShowNotes2.TabIndex = 147;
            // 
            // _chkShowNotes1
            // 
            this._chkShowNotes1.EditValue = true;
            this._chkShowNotes1.Location = new System.Drawing.Point(226, 2);
            this._chkShowNotes1.Name = "_chkShowNotes1";
            this._chkShowNotes1.Properties.Caption = "Araştırmaları Göster";
            this._chkShowNotes1.Size = new System.Drawing.Size(116, 19);
            this._chkShowNotes1.StyleController = this.LookAndFeel;
            this._chkShowNotes1.TabIndex = 146;
            // 
            // _chkShowNotes0
            // 
            this._chkShowNotes0.EditValue = true;
            this._chkShowNotes0.Location = new System.Drawing.Point(3, 2);
            this._chkShowNotes0.Name = "_chkShowNotes0";
            this._chkShowNotes0.Properties.Caption = "Gelişmeleri Göster";
            this._chkShowNotes0.Size = new System.Drawing.Size(110, 19);
            this._chkShowNotes0.StyleController = this.LookAndFeel;
            this._chkShowNotes0.TabIndex = 145;
            // 
            // Label32
            // 
            this.Label32.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label32.Location = new System.Drawing.Point(0, 0);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(720, 22);
            this.Label32.TabIndex = 98;
            this.Label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.GroupBox3);
            this.Panel3.Controls.Add(this.GroupBox2);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel3.Location = new System.Drawing.Point(0, 0);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(720, 217);
            this.Panel3.TabIndex = 104;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this._ddlNoteStatus2);
            this.GroupBox3.Controls.Add(this._ddlNoteStatus);
            this.GroupBox3.Controls.Add(this.Label6);
            this.GroupBox3.Controls.Add(this.Label35);
            this.GroupBox3.Controls.Add(this._txtPromiseValue);
            this.GroupBox3.Controls.Add(this.Label29);
            this.GroupBox3.Controls.Add(this._txtPromiseDate);
            this.GroupBox3.Controls.Add(this._btnAddNote);
            this.GroupBox3.Controls.Add(this.Label33);
            this.GroupBox3.Controls.Add(this.Label5);
            this.GroupBox3.Controls.Add(this._txtNotes);
            this.GroupBox3.Controls.Add(this.Label36);
            this.GroupBox3.Controls.Add(this._txtLastNumber);
            this.GroupBox3.Controls.Add(this.Label7);
            this.GroupBox3.Controls.Add(this._chkNoteType1);
            this.GroupBox3.Controls.Add(this._chkNoteType0);
            this.GroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox3.Location = new System.Drawing.Point(0, 40);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(720, 177);
            this.GroupBox3.TabIndex = 154;
            this.GroupBox3.TabStop = false;
            // 
            // _ddlNoteStatus2
            // 
            this._ddlNoteStatus2.Location = new System.Drawing.Point(103, 65);
            this._ddlNoteStatus2.Name = "_ddlNoteStatus2";
            this._ddlNoteStatus2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._ddlNoteStatus2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._ddlNoteStatus2.Size = new System.Drawing.Size(100, 20);
            this._ddlNoteStatus2.StyleController = this.LookAndFeel;
            this._ddlNoteStatus2.TabIndex = 149;
            // 
            // _ddlNoteStatus
            // 
            this._ddlNoteStatus.Location = new System.Drawing.Point(103, 39);
            this._ddlNoteStatus.Name = "_ddlNoteStatus";
            this._ddlNoteStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._ddlNoteStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._ddlNoteStatus.Size = new System.Drawing.Size(100, 20);
            this._ddlNoteStatus.StyleController = this.LookAndFeel;
            this._ddlNoteStatus.TabIndex = 148;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(17, 16);
            this.Label6.Name = "Label6";
            this.Label6.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Label6.Size = new System.Drawing.Size(83, 16);
            this.Label6.TabIndex = 104;
            this.Label6.Text = "Görüşme Türü :";
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Location = new System.Drawing.Point(2, 41);
            this.Label35.Name = "Label35";
            this.Label35.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Label35.Size = new System.Drawing.Size(98, 16);
            this.Label35.TabIndex = 101;
            this.Label35.Text = "Görüşme Durumu :";
            // 
            // _txtPromiseValue
            // 
            this._txtPromiseValue.Location = new System.Drawing.Point(332, 64);
            this._txtPromiseValue.Name = "_txtPromiseValue";
            this._txtPromiseValue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._txtPromiseValue.Size = new System.Drawing.Size(80, 20);
            this._txtPromiseValue.StyleController = this.LookAndFeel;
            this._txtPromiseValue.TabIndex = 151;
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.Location = new System.Drawing.Point(19, 97);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(81, 13);
            this.Label29.TabIndex = 73;
            this.Label29.Text = "Görüşme Notu :";
            // 
            // _txtPromiseDate
            // 
            this._txtPromiseDate.EditValue = null;
            this._txtPromiseDate.Location = new System.Drawing.Point(332, 38);
            this._txtPromiseDate.Name = "_txtPromiseDate";
            this._txtPromiseDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._txtPromiseDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._txtPromiseDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            this._txtPromiseDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._txtPromiseDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this._txtPromiseDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._txtPromiseDate.Properties.Mask.EditMask = "dd.MM.yyyy";
            this._txtPromiseDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._txtPromiseDate.Size = new System.Drawing.Size(80, 20);
            this._txtPromiseDate.StyleController = this.LookAndFeel;
            this._txtPromiseDate.TabIndex = 150;
            // 
            // _btnAddNote
            // 
            this._btnAddNote.Location = new System.Drawing.Point(418, 14);
            this._btnAddNote.Name = "_btnAddNote";
            this._btnAddNote.RoundCorners = Corners.All;
            this._btnAddNote.Size = new System.Drawing.Size(112, 66);
            this._btnAddNote.TabIndex = 24;
            this._btnAddNote.Text = "Görüşme Notu Ekle";
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.Location = new System.Drawing.Point(226, 40);
            this.Label33.Name = "Label33";
            this.Label33.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Label33.Size = new System.Drawing.Size(106, 16);
            this.Label33.TabIndex = 99;
            this.Label33.Text = "Ödeme Sözü Tarihi :";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(2, 68);
            this.Label5.Name = "Label5";
            this.Label5.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Label5.Size = new System.Drawing.Size(98, 16);
            this.Label5.TabIndex = 103;
            this.Label5.Text = "Görüşme Sonucu :";
            // 
            // _txtNotes
            // 
            this._txtNotes.Location = new System.Drawing.Point(103, 93);
            this._txtNotes.Name = "_txtNotes";
            this._txtNotes.Size = new System.Drawing.Size(423, 74);
            this._txtNotes.StyleController = this.LookAndFeel;
            this._txtNotes.TabIndex = 147;
            // 
            // Label36
            // 
            this.Label36.AutoSize = true;
            this.Label36.Location = new System.Drawing.Point(225, 66);
            this.Label36.Name = "Label36";
            this.Label36.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Label36.Size = new System.Drawing.Size(107, 16);
            this.Label36.TabIndex = 103;
            this.Label36.Text = "Ödeme Sözü Tutarı :";
            // 
            // _txtLastNumber
            // 
            this._txtLastNumber.Location = new System.Drawing.Point(332, 14);
            this._txtLastNumber.Name = "_txtLastNumber";
            this._txtLastNumber.Size = new System.Drawing.Size(80, 20);
            this._txtLastNumber.StyleController = this.LookAndFeel;
            this._txtLastNumber.TabIndex = 146;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(245, 17);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(87, 13);
            this.Label7.TabIndex = 110;
            this.Label7.Text = "Aranan Numara :";
            // 
            // _chkNoteType1
            // 
            this._chkNoteType1.Location = new System.Drawing.Point(166, 15);
            this._chkNoteType1.Name = "_chkNoteType1";
            this._chkNoteType1.Properties.Caption = "Araştırma";
            this._chkNoteType1.Size = new System.Drawing.Size(71, 19);
            this._chkNoteType1.StyleController = this.LookAndFeel;
            this._chkNoteType1.TabIndex = 145;
            // 
            // _chkNoteType0
            // 
            this._chkNoteType0.Location = new System.Drawing.Point(103, 15);
            this._chkNoteType0.Name = "_chkNoteType0";
            this._chkNoteType0.Properties.Caption = "Borçlu";
            this._chkNoteType0.Size = new System.Drawing.Size(57, 19);
            this._chkNoteType0.StyleController = this.LookAndFeel;
            this._chkNoteType0.TabIndex = 144;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this._txtNextCallDate);
            this.GroupBox2.Controls.Add(this._ddlFileStatus2);
            this.GroupBox2.Controls.Add(this.Label2);
            this.GroupBox2.Controls.Add(this.Label43);
            this.GroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox2.Location = new System.Drawing.Point(0, 0);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(720, 40);
            this.GroupBox2.TabIndex = 153;
            this.GroupBox2.TabStop = false;
            // 
            // _txtNextCallDate
            // 
            this._txtNextCallDate.EditValue = null;
            this._txtNextCallDate.Location = new System.Drawing.Point(332, 13);
            this._txtNextCallDate.Name = "_txtNextCallDate";
            this._txtNextCallDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._txtNextCallDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._txtNextCallDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            this._txtNextCallDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._txtNextCallDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this._txtNextCallDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._txtNextCallDate.Properties.Mask.EditMask = "dd.MM.yyyy";
            this._txtNextCallDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._txtNextCallDate.Size = new System.Drawing.Size(80, 20);
            this._txtNextCallDate.StyleController = this.LookAndFeel;
            this._txtNextCallDate.TabIndex = 123;
            // 
            // _ddlFileStatus2
            // 
            this._ddlFileStatus2.Location = new System.Drawing.Point(103, 13);
            this._ddlFileStatus2.Name = "_ddlFileStatus2";
            this._ddlFileStatus2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._ddlFileStatus2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._ddlFileStatus2.Size = new System.Drawing.Size(100, 20);
            this._ddlFileStatus2.StyleController = this.LookAndFeel;
            this._ddlFileStatus2.TabIndex = 122;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(10, 16);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(90, 13);
            this.Label2.TabIndex = 69;
            this.Label2.Text = "Gelişme Sonucu :";
            // 
            // Label43
            // 
            this.Label43.AutoSize = true;
            this.Label43.Location = new System.Drawing.Point(207, 16);
            this.Label43.Name = "Label43";
            this.Label43.Size = new System.Drawing.Size(123, 13);
            this.Label43.TabIndex = 152;
            this.Label43.Text = "Sonraki Görüşme Tarihi :";
            // 
            // TabPromise
            // 
            this.TabPromise.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.TabPromise.Controls.Add(this.dgPromise);
            this.TabPromise.Controls.Add(this.Label42);
            this.TabPromise.Controls.Add(this.Panel8);
            this.TabPromise.Location = new System.Drawing.Point(4, 32);
            this.TabPromise.Name = "TabPromise";
            this.TabPromise.Size = new System.Drawing.Size(720, 707);
            this.TabPromise.TabIndex = 1;
            this.TabPromise.Text = "Ödeme Sözleri";
            // 
            // dgPromise
            // 
            this.dgPromise.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgPromise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPromise.Location = new System.Drawing.Point(0, 94);
            this.dgPromise.LookAndFeel.SkinName = "Caramel";
            this.dgPromise.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dgPromise.MainView = this.dgvPromise;
            this.dgPromise.Name = "dgPromise";
            this.dgPromise.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._btnEditPayment,
            this._btnDeletePayment,
            this.RepositoryItemMemoEdit3,
            this.chkIsPayed});
            this.dgPromise.Size = new System.Drawing.Size(720, 613);
            this.dgPromise.TabIndex = 101;
            this.dgPromise.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvPromise});
            // 
            // dgvPromise
            // 
            this.dgvPromise.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumn8,
            this.GridColumn9,
            this.GridColumn10,
            this.GridColumn11,
            this.GridColumn14,
            this.GridColumn15,
            this.GridColumn16,
            this.colEditPayment,
            this.colDeletePayment});
            this.dgvPromise.GridControl = this.dgPromise;
            this.dgvPromise.Name = "dgvPromise";
            this.dgvPromise.OptionsBehavior.ReadOnly = true;
            this.dgvPromise.OptionsCustomization.AllowGroup = false;
            this.dgvPromise.OptionsView.RowAutoHeight = true;
            this.dgvPromise.OptionsView.ShowFooter = true;
            this.dgvPromise.OptionsView.ShowGroupPanel = false;
            // 
            // GridColumn8
            // 
            this.GridColumn8.Caption = "RecId";
            this.GridColumn8.FieldName = "RecId";
            this.GridColumn8.Name = "GridColumn8";
            // 
            // GridColumn9
            // 
            this.GridColumn9.Caption = "Kayıt Tarihi";
            this.GridColumn9.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.GridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumn9.FieldName = "CreatedDate";
            this.GridColumn9.Name = "GridColumn9";
            this.GridColumn9.OptionsColumn.AllowEdit = false;
            this.GridColumn9.OptionsColumn.ReadOnly = true;
            this.GridColumn9.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
            this.GridColumn9.Visible = true;
            this.GridColumn9.VisibleIndex = 0;
            this.GridColumn9.Width = 145;
            // 
            // GridColumn10
            // 
            this.GridColumn10.Caption = "Agent";
            this.GridColumn10.FieldName = "Agent";
            this.GridColumn10.Name = "GridColumn10";
            this.GridColumn10.OptionsColumn.AllowEdit = false;
            this.GridColumn10.OptionsColumn.ReadOnly = true;
            this.GridColumn10.Visible = true;
            this.GridColumn10.VisibleIndex = 1;
            this.GridColumn10.Width = 87;
            // 
            // GridColumn11
            // 
            this.GridColumn11.Caption = "Ö.S. Tarihi";
            this.GridColumn11.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.GridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumn11.FieldName = "PromiseDate";
            this.GridColumn11.Name = "GridColumn11";
            this.GridColumn11.Visible = true;
            this.GridColumn11.VisibleIndex = 5;
            this.GridColumn11.Width = 84;
            // 
            // GridColumn14
            // 
            this.GridColumn14.Caption = "Ö.S. Tutarı";
            this.GridColumn14.FieldName = "PromiseValue";
            this.GridColumn14.Name = "GridColumn14";
            this.GridColumn14.Visible = true;
            this.GridColumn14.VisibleIndex = 4;
            this.GridColumn14.Width = 84;
            // 
            // GridColumn15
            // 
            this.GridColumn15.Caption = "Ödendi";
            this.GridColumn15.ColumnEdit = this.chkIsPayed;
            this.GridColumn15.FieldName = "IsPayed";
            this.GridColumn15.Name = "GridColumn15";
            this.GridColumn15.OptionsColumn.AllowEdit = false;
            this.GridColumn15.OptionsColumn.ReadOnly = true;
            this.GridColumn15.Visible = true;
            this.GridColumn15.VisibleIndex = 3;
            this.GridColumn15.Width = 84;
            // 
            // chkIsPayed
            // 
            this.chkIsPayed.AutoHeight = false;
            this.chkIsPayed.Name = "chkIsPayed";
            this.chkIsPayed.ValueChecked = 1;
            this.chkIsPayed.ValueUnchecked = 0;
            // 
            // GridColumn16
            // 
            this.GridColumn16.Caption = "Ödenen";
            this.GridColumn16.FieldName = "PayedValue";
            this.GridColumn16.Name = "GridColumn16";
            this.GridColumn16.Visible = true;
            this.GridColumn16.VisibleIndex = 2;
            this.GridColumn16.Width = 84;
            // 
            // colEditPayment
            // 
            this.colEditPayment.Caption = "Düzenle";
            this.colEditPayment.ColumnEdit = this._btnEditPayment;
            this.colEditPayment.FieldName = "RecId";
            this.colEditPayment.Name = "colEditPayment";
            this.colEditPayment.OptionsColumn.ReadOnly = true;
            this.colEditPayment.Visible = true;
            this.colEditPayment.VisibleIndex = 6;
            this.colEditPayment.Width = 86;
            // 
            // _btnEditPayment
            // 
            SerializableAppearanceObject3.Options.UseTextOptions = true;
            this._btnEditPayment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Düzenle", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), SerializableAppearanceObject3, "", null, null, true)});
            this._btnEditPayment.Name = "_btnEditPayment";
            this._btnEditPayment.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colDeletePayment
            // 
            this.colDeletePayment.Caption = "Sil";
            this.colDeletePayment.ColumnEdit = this._btnDeletePayment;
            this.colDeletePayment.FieldName = "RecId";
            this.colDeletePayment.Name = "colDeletePayment";
            this.colDeletePayment.OptionsColumn.ReadOnly = true;
            this.colDeletePayment.Visible = true;
            this.colDeletePayment.VisibleIndex = 7;
            this.colDeletePayment.Width = 76;
            // 
            // _btnDeletePayment
            // 
            this._btnDeletePayment.AutoHeight = false;
            this._btnDeletePayment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Sil", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), SerializableAppearanceObject4, "", null, null, true)});
            this._btnDeletePayment.Name = "_btnDeletePayment";
            this._btnDeletePayment.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // RepositoryItemMemoEdit3
            // 
            this.RepositoryItemMemoEdit3.Name = "RepositoryItemMemoEdit3";
            this.RepositoryItemMemoEdit3.WordWrap = false;
            // 
            // Label42
            // 
            this.Label42.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label42.Location = new System.Drawing.Point(0, 72);
            this.Label42.Name = "Label42";
            this.Label42.Size = new System.Drawing.Size(720, 22);
            this.Label42.TabIndex = 98;
            this.Label42.Text = "Ödeme Sözleri :";
            this.Label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Panel8
            // 
            this.Panel8.Controls.Add(this._txtPromiseValue2);
            this.Panel8.Controls.Add(this._txtPromiseDate2);
            this.Panel8.Controls.Add(this.Label10);
            this.Panel8.Controls.Add(this.Label26);
            this.Panel8.Controls.Add(this._btnAddPromise);
            this.Panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel8.Location = new System.Drawing.Point(0, 0);
            this.Panel8.Name = "Panel8";
            this.Panel8.Size = new System.Drawing.Size(720, 72);
            this.Panel8.TabIndex = 9;
            // 
            // _txtPromiseValue2
            // 
            this._txtPromiseValue2.Location = new System.Drawing.Point(121, 39);
            this._txtPromiseValue2.Name = "_txtPromiseValue2";
            this._txtPromiseValue2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._txtPromiseValue2.Size = new System.Drawing.Size(80, 20);
            this._txtPromiseValue2.StyleController = this.LookAndFeel;
            this._txtPromiseValue2.TabIndex = 152;
            // 
            // _txtPromiseDate2
            // 
            this._txtPromiseDate2.EditValue = null;
            this._txtPromiseDate2.Location = new System.Drawing.Point(121, 15);
            this._txtPromiseDate2.Name = "_txtPromiseDate2";
            this._txtPromiseDate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._txtPromiseDate2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._txtPromiseDate2.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            this._txtPromiseDate2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._txtPromiseDate2.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this._txtPromiseDate2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._txtPromiseDate2.Properties.Mask.EditMask = "dd.MM.yyyy";
            this._txtPromiseDate2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._txtPromiseDate2.Size = new System.Drawing.Size(80, 20);
            this._txtPromiseDate2.StyleController = this.LookAndFeel;
            this._txtPromiseDate2.TabIndex = 151;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(12, 41);
            this.Label10.Name = "Label10";
            this.Label10.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Label10.Size = new System.Drawing.Size(107, 16);
            this.Label10.TabIndex = 112;
            this.Label10.Text = "Ödeme Sözü Tutarı :";
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(13, 15);
            this.Label26.Name = "Label26";
            this.Label26.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Label26.Size = new System.Drawing.Size(106, 16);
            this.Label26.TabIndex = 111;
            this.Label26.Text = "Ödeme Sözü Tarihi :";
            // 
            // _btnAddPromise
            // 
            this._btnAddPromise.Location = new System.Drawing.Point(207, 14);
            this._btnAddPromise.Name = "_btnAddPromise";
            this._btnAddPromise.RoundCorners = Corners.All;
            this._btnAddPromise.Size = new System.Drawing.Size(112, 43);
            this._btnAddPromise.TabIndex = 110;
            this._btnAddPromise.Text = "Ödeme Sözü Ekle";
            // 
            // Tab118
            // 
            this.Tab118.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.Tab118.Controls.Add(this.lblLastQueryDate);
            this.Tab118.Controls.Add(this.dg118);
            this.Tab118.Controls.Add(this.Label30);
            this.Tab118.Controls.Add(this.Panel4);
            this.Tab118.Location = new System.Drawing.Point(4, 32);
            this.Tab118.Name = "Tab118";
            this.Tab118.Size = new System.Drawing.Size(720, 707);
            this.Tab118.TabIndex = 7;
            this.Tab118.Text = "118";
            // 
            // lblLastQueryDate
            // 
            this.lblLastQueryDate.AutoSize = true;
            this.lblLastQueryDate.BackColor = System.Drawing.Color.Transparent;
            this.lblLastQueryDate.Location = new System.Drawing.Point(119, 90);
            this.lblLastQueryDate.Name = "lblLastQueryDate";
            this.lblLastQueryDate.Size = new System.Drawing.Size(0, 13);
            this.lblLastQueryDate.TabIndex = 115;
            this.lblLastQueryDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dg118
            // 
            this.dg118.Cursor = System.Windows.Forms.Cursors.Default;
            this.dg118.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg118.Location = new System.Drawing.Point(0, 107);
            this.dg118.LookAndFeel.SkinName = "Caramel";
            this.dg118.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dg118.MainView = this.dgv118;
            this.dg118.Name = "dg118";
            this.dg118.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._btnEdit118,
            this._btnDelete118});
            this.dg118.Size = new System.Drawing.Size(720, 600);
            this.dg118.TabIndex = 110;
            this.dg118.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv118});
            // 
            // dgv118
            // 
            this.dgv118.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumn12,
            this.GridColumn13,
            this.GridColumn17,
            this.GridColumn18,
            this.GridColumn21,
            this.GridColumn22,
            this.GridColumn23,
            this.GridColumn24,
            this.colEdit118,
            this.colDelete118});
            this.dgv118.GridControl = this.dg118;
            this.dgv118.Name = "dgv118";
            this.dgv118.OptionsBehavior.ReadOnly = true;
            this.dgv118.OptionsCustomization.AllowGroup = false;
            this.dgv118.OptionsView.RowAutoHeight = true;
            this.dgv118.OptionsView.ShowFooter = true;
            this.dgv118.OptionsView.ShowGroupPanel = false;
            // 
            // GridColumn12
            // 
            this.GridColumn12.Caption = "RecId";
            this.GridColumn12.FieldName = "RecId";
            this.GridColumn12.Name = "GridColumn12";
            // 
            // GridColumn13
            // 
            this.GridColumn13.Caption = "Kayıt Tarihi";
            this.GridColumn13.DisplayFormat.FormatString = "dd.MM.yyy HH:mm:ss";
            this.GridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumn13.FieldName = "CreatedDate";
            this.GridColumn13.Name = "GridColumn13";
            this.GridColumn13.OptionsColumn.AllowEdit = false;
            this.GridColumn13.OptionsColumn.ReadOnly = true;
            this.GridColumn13.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
            this.GridColumn13.Visible = true;
            this.GridColumn13.VisibleIndex = 0;
            this.GridColumn13.Width = 96;
            // 
            // GridColumn17
            // 
            this.GridColumn17.Caption = "Adı Soyadı";
            this.GridColumn17.FieldName = "Name";
            this.GridColumn17.Name = "GridColumn17";
            this.GridColumn17.OptionsColumn.AllowEdit = false;
            this.GridColumn17.OptionsColumn.ReadOnly = true;
            this.GridColumn17.Visible = true;
            this.GridColumn17.VisibleIndex = 1;
            this.GridColumn17.Width = 79;
            // 
            // GridColumn18
            // 
            this.GridColumn18.Caption = "Telefon";
            this.GridColumn18.FieldName = "Phone";
            this.GridColumn18.Name = "GridColumn18";
            this.GridColumn18.Visible = true;
            this.GridColumn18.VisibleIndex = 2;
            this.GridColumn18.Width = 76;
            // 
            // GridColumn21
            // 
            this.GridColumn21.Caption = "Operator";
            this.GridColumn21.FieldName = "Operator";
            this.GridColumn21.Name = "GridColumn21";
            this.GridColumn21.Visible = true;
            this.GridColumn21.VisibleIndex = 3;
            this.GridColumn21.Width = 76;
            // 
            // GridColumn22
            // 
            this.GridColumn22.Caption = "Şehir";
            this.GridColumn22.FieldName = "City";
            this.GridColumn22.Name = "GridColumn22";
            this.GridColumn22.Visible = true;
            this.GridColumn22.VisibleIndex = 4;
            this.GridColumn22.Width = 76;
            // 
            // GridColumn23
            // 
            this.GridColumn23.Caption = "İlçe";
            this.GridColumn23.FieldName = "State";
            this.GridColumn23.Name = "GridColumn23";
            this.GridColumn23.Visible = true;
            this.GridColumn23.VisibleIndex = 5;
            this.GridColumn23.Width = 76;
            // 
            // GridColumn24
            // 
            this.GridColumn24.Caption = "Durumu";
            this.GridColumn24.FieldName = "Status2";
            this.GridColumn24.Name = "GridColumn24";
            this.GridColumn24.Visible = true;
            this.GridColumn24.VisibleIndex = 6;
            this.GridColumn24.Width = 76;
            // 
            // colEdit118
            // 
            this.colEdit118.Caption = "Düzenle";
            this.colEdit118.ColumnEdit = this._btnEdit118;
            this.colEdit118.FieldName = "RecId";
            this.colEdit118.Name = "colEdit118";
            this.colEdit118.OptionsColumn.ReadOnly = true;
            this.colEdit118.Visible = true;
            this.colEdit118.VisibleIndex = 7;
            this.colEdit118.Width = 78;
            // 
            // _btnEdit118
            // 
            SerializableAppearanceObject5.Options.UseTextOptions = true;
            this._btnEdit118.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Düzenle", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), SerializableAppearanceObject5, "", null, null, true)});
            this._btnEdit118.Name = "_btnEdit118";
            this._btnEdit118.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colDelete118
            // 
            this.colDelete118.Caption = "Sil";
            this.colDelete118.ColumnEdit = this._btnDelete118;
            this.colDelete118.FieldName = "RecId";
            this.colDelete118.Name = "colDelete118";
            this.colDelete118.OptionsColumn.ReadOnly = true;
            this.colDelete118.Visible = true;
            this.colDelete118.VisibleIndex = 8;
            // 
            // _btnDelete118
            // 
            this._btnDelete118.AutoHeight = false;
            this._btnDelete118.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Sil", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), SerializableAppearanceObject6, "", null, null, true)});
            this._btnDelete118.Name = "_btnDelete118";
            this._btnDelete118.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // Label30
            // 
            this.Label30.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.Label30.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label30.Location = new System.Drawing.Point(0, 85);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(720, 22);
            this.Label30.TabIndex = 109;
            this.Label30.Text = "Sorgulama Sonucu";
            this.Label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Panel4
            // 
            this.Panel4.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.Panel4.Controls.Add(this.lblName);
            this.Panel4.Controls.Add(this._ddlType);
            this.Panel4.Controls.Add(this.lblResult2);
            this.Panel4.Controls.Add(this._btnOk2);
            this.Panel4.Controls.Add(this.Label34);
            this.Panel4.Controls.Add(this.ddlSehir);
            this.Panel4.Controls.Add(this.lblSurname);
            this.Panel4.Controls.Add(this.txtSurname);
            this.Panel4.Controls.Add(this.txtName);
            this.Panel4.Controls.Add(this.Label31);
            this.Panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel4.Location = new System.Drawing.Point(0, 0);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(720, 85);
            this.Panel4.TabIndex = 108;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(-1, 15);
            this.lblName.MaximumSize = new System.Drawing.Size(100, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(62, 13);
            this.lblName.TabIndex = 119;
            this.lblName.Text = "Adı :";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _ddlType
            // 
            this._ddlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ddlType.Enabled = false;
            this._ddlType.Location = new System.Drawing.Point(264, 12);
            this._ddlType.Name = "_ddlType";
            this._ddlType.Size = new System.Drawing.Size(105, 21);
            this._ddlType.TabIndex = 117;
            // 
            // lblResult2
            // 
            this.lblResult2.AutoSize = true;
            this.lblResult2.Location = new System.Drawing.Point(391, 41);
            this.lblResult2.Name = "lblResult2";
            this.lblResult2.Size = new System.Drawing.Size(0, 13);
            this.lblResult2.TabIndex = 114;
            // 
            // _btnOk2
            // 
            this._btnOk2.Location = new System.Drawing.Point(385, 12);
            this._btnOk2.Name = "_btnOk2";
            this._btnOk2.RoundCorners = Corners.All;
            this._btnOk2.Size = new System.Drawing.Size(75, 23);
            this._btnOk2.TabIndex = 113;
            this._btnOk2.Text = "Sorgula";
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.BackColor = System.Drawing.Color.Transparent;
            this.Label34.Location = new System.Drawing.Point(221, 40);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(37, 13);
            this.Label34.TabIndex = 110;
            this.Label34.Text = "Şehir :";
            this.Label34.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ddlSehir
            // 
            this.ddlSehir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlSehir.Enabled = false;
            this.ddlSehir.Location = new System.Drawing.Point(264, 37);
            this.ddlSehir.Name = "ddlSehir";
            this.ddlSehir.Size = new System.Drawing.Size(105, 21);
            this.ddlSehir.TabIndex = 109;
            // 
            // lblSurname
            // 
            this.lblSurname.AutoSize = true;
            this.lblSurname.BackColor = System.Drawing.Color.Transparent;
            this.lblSurname.Location = new System.Drawing.Point(16, 41);
            this.lblSurname.Name = "lblSurname";
            this.lblSurname.Size = new System.Drawing.Size(45, 13);
            this.lblSurname.TabIndex = 107;
            this.lblSurname.Text = "Soyadı :";
            // 
            // txtSurname
            // 
            this.txtSurname.Enabled = false;
            this.txtSurname.Location = new System.Drawing.Point(67, 38);
            this.txtSurname.Name = "txtSurname";
            this.txtSurname.Size = new System.Drawing.Size(127, 20);
            this.txtSurname.TabIndex = 108;
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(67, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(127, 20);
            this.txtName.TabIndex = 106;
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.BackColor = System.Drawing.Color.Transparent;
            this.Label31.Location = new System.Drawing.Point(194, 16);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(64, 13);
            this.Label31.TabIndex = 118;
            this.Label31.Text = "Kişi/Kurum :";
            this.Label31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TabMernis
            // 
            this.TabMernis.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.TabMernis.Controls.Add(this.browserMernis);
            this.TabMernis.Controls.Add(this.Panel9);
            this.TabMernis.Location = new System.Drawing.Point(4, 32);
            this.TabMernis.Name = "TabMernis";
            this.TabMernis.Size = new System.Drawing.Size(720, 707);
            this.TabMernis.TabIndex = 2;
            this.TabMernis.Text = "Mernis      ";
            // 
            // browserMernis
            // 
            this.browserMernis.AllowNavigation = false;
            this.browserMernis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserMernis.Location = new System.Drawing.Point(0, 31);
            this.browserMernis.MinimumSize = new System.Drawing.Size(20, 20);
            this.browserMernis.Name = "browserMernis";
            this.browserMernis.ScriptErrorsSuppressed = true;
            this.browserMernis.Size = new System.Drawing.Size(720, 676);
            this.browserMernis.TabIndex = 1;
            // 
            // Panel9
            // 
            this.Panel9.Controls.Add(this._chkMernis);
            this.Panel9.Controls.Add(this.txtMernisDate);
            this.Panel9.Controls.Add(this.Label54);
            this.Panel9.Controls.Add(this.Label50);
            this.Panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel9.Location = new System.Drawing.Point(0, 0);
            this.Panel9.Name = "Panel9";
            this.Panel9.Size = new System.Drawing.Size(720, 31);
            this.Panel9.TabIndex = 0;
            // 
            // _chkMernis
            // 
            this._chkMernis.Location = new System.Drawing.Point(312, 6);
            this._chkMernis.Name = "_chkMernis";
            this._chkMernis.Properties.Caption = "";
            this._chkMernis.Size = new System.Drawing.Size(31, 19);
            this._chkMernis.StyleController = this.LookAndFeel;
            this._chkMernis.TabIndex = 99;
            // 
            // txtMernisDate
            // 
            this.txtMernisDate.AutoSize = true;
            this.txtMernisDate.Location = new System.Drawing.Point(102, 9);
            this.txtMernisDate.Name = "txtMernisDate";
            this.txtMernisDate.Size = new System.Drawing.Size(0, 13);
            this.txtMernisDate.TabIndex = 98;
            // 
            // Label54
            // 
            this.Label54.AutoSize = true;
            this.Label54.Location = new System.Drawing.Point(223, 9);
            this.Label54.Name = "Label54";
            this.Label54.Size = new System.Drawing.Size(83, 13);
            this.Label54.TabIndex = 97;
            this.Label54.Text = "Tekrar Sorgula :";
            // 
            // Label50
            // 
            this.Label50.AutoSize = true;
            this.Label50.Location = new System.Drawing.Point(3, 9);
            this.Label50.Name = "Label50";
            this.Label50.Size = new System.Drawing.Size(92, 13);
            this.Label50.TabIndex = 80;
            this.Label50.Text = "Sorgulama Tarihi :";
            // 
            // TabSgk
            // 
            this.TabSgk.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.TabSgk.Controls.Add(this.browserSgk);
            this.TabSgk.Controls.Add(this.Panel10);
            this.TabSgk.Location = new System.Drawing.Point(4, 32);
            this.TabSgk.Name = "TabSgk";
            this.TabSgk.Size = new System.Drawing.Size(720, 707);
            this.TabSgk.TabIndex = 3;
            this.TabSgk.Text = "Sgk         ";
            // 
            // browserSgk
            // 
            this.browserSgk.AllowNavigation = false;
            this.browserSgk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserSgk.Location = new System.Drawing.Point(0, 31);
            this.browserSgk.MinimumSize = new System.Drawing.Size(20, 20);
            this.browserSgk.Name = "browserSgk";
            this.browserSgk.ScriptErrorsSuppressed = true;
            this.browserSgk.Size = new System.Drawing.Size(720, 676);
            this.browserSgk.TabIndex = 2;
            // 
            // Panel10
            // 
            this.Panel10.Controls.Add(this._chkSgk);
            this.Panel10.Controls.Add(this.txtSgkDate);
            this.Panel10.Controls.Add(this.Label55);
            this.Panel10.Controls.Add(this.Label51);
            this.Panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel10.Location = new System.Drawing.Point(0, 0);
            this.Panel10.Name = "Panel10";
            this.Panel10.Size = new System.Drawing.Size(720, 31);
            this.Panel10.TabIndex = 1;
            // 
            // _chkSgk
            // 
            this._chkSgk.Location = new System.Drawing.Point(312, 6);
            this._chkSgk.Name = "_chkSgk";
            this._chkSgk.Properties.Caption = "";
            this._chkSgk.Size = new System.Drawing.Size(31, 19);
            this._chkSgk.StyleController = this.LookAndFeel;
            this._chkSgk.TabIndex = 101;
            // 
            // txtSgkDate
            // 
            this.txtSgkDate.AutoSize = true;
            this.txtSgkDate.Location = new System.Drawing.Point(102, 9);
            this.txtSgkDate.Name = "txtSgkDate";
            this.txtSgkDate.Size = new System.Drawing.Size(0, 13);
            this.txtSgkDate.TabIndex = 100;
            // 
            // Label55
            // 
            this.Label55.AutoSize = true;
            this.Label55.Location = new System.Drawing.Point(223, 9);
            this.Label55.Name = "Label55";
            this.Label55.Size = new System.Drawing.Size(83, 13);
            this.Label55.TabIndex = 99;
            this.Label55.Text = "Tekrar Sorgula :";
            // 
            // Label51
            // 
            this.Label51.AutoSize = true;
            this.Label51.Location = new System.Drawing.Point(3, 9);
            this.Label51.Name = "Label51";
            this.Label51.Size = new System.Drawing.Size(92, 13);
            this.Label51.TabIndex = 80;
            this.Label51.Text = "Sorgulama Tarihi :";
            // 
            // TabEgm
            // 
            this.TabEgm.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.TabEgm.Controls.Add(this.browserEgm);
            this.TabEgm.Controls.Add(this.Panel11);
            this.TabEgm.Location = new System.Drawing.Point(4, 32);
            this.TabEgm.Name = "TabEgm";
            this.TabEgm.Size = new System.Drawing.Size(720, 707);
            this.TabEgm.TabIndex = 4;
            this.TabEgm.Text = "Egm         ";
            // 
            // browserEgm
            // 
            this.browserEgm.AllowNavigation = false;
            this.browserEgm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserEgm.Location = new System.Drawing.Point(0, 31);
            this.browserEgm.MinimumSize = new System.Drawing.Size(20, 20);
            this.browserEgm.Name = "browserEgm";
            this.browserEgm.ScriptErrorsSuppressed = true;
            this.browserEgm.Size = new System.Drawing.Size(720, 676);
            this.browserEgm.TabIndex = 2;
            // 
            // Panel11
            // 
            this.Panel11.Controls.Add(this._chkEgm);
            this.Panel11.Controls.Add(this.txtEgmDate);
            this.Panel11.Controls.Add(this.Label56);
            this.Panel11.Controls.Add(this.Label52);
            this.Panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel11.Location = new System.Drawing.Point(0, 0);
            this.Panel11.Name = "Panel11";
            this.Panel11.Size = new System.Drawing.Size(720, 31);
            this.Panel11.TabIndex = 1;
            // 
            // _chkEgm
            // 
            this._chkEgm.Location = new System.Drawing.Point(312, 6);
            this._chkEgm.Name = "_chkEgm";
            this._chkEgm.Properties.Caption = "";
            this._chkEgm.Size = new System.Drawing.Size(31, 19);
            this._chkEgm.StyleController = this.LookAndFeel;
            this._chkEgm.TabIndex = 101;
            // 
            // txtEgmDate
            // 
            this.txtEgmDate.AutoSize = true;
            this.txtEgmDate.Location = new System.Drawing.Point(102, 9);
            this.txtEgmDate.Name = "txtEgmDate";
            this.txtEgmDate.Size = new System.Drawing.Size(0, 13);
            this.txtEgmDate.TabIndex = 100;
            // 
            // Label56
            // 
            this.Label56.AutoSize = true;
            this.Label56.Location = new System.Drawing.Point(223, 9);
            this.Label56.Name = "Label56";
            this.Label56.Size = new System.Drawing.Size(83, 13);
            this.Label56.TabIndex = 99;
            this.Label56.Text = "Tekrar Sorgula :";
            // 
            // Label52
            // 
            this.Label52.AutoSize = true;
            this.Label52.Location = new System.Drawing.Point(3, 9);
            this.Label52.Name = "Label52";
            this.Label52.Size = new System.Drawing.Size(92, 13);
            this.Label52.TabIndex = 80;
            this.Label52.Text = "Sorgulama Tarihi :";
            // 
            // TabEgmMah
            // 
            this.TabEgmMah.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.TabEgmMah.Controls.Add(this.browserEgmMah);
            this.TabEgmMah.Controls.Add(this.Panel12);
            this.TabEgmMah.Location = new System.Drawing.Point(4, 32);
            this.TabEgmMah.Name = "TabEgmMah";
            this.TabEgmMah.Size = new System.Drawing.Size(720, 707);
            this.TabEgmMah.TabIndex = 5;
            this.TabEgmMah.Text = "Egm Mahrumiyet ";
            // 
            // browserEgmMah
            // 
            this.browserEgmMah.AllowNavigation = false;
            this.browserEgmMah.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserEgmMah.Location = new System.Drawing.Point(0, 31);
            this.browserEgmMah.MinimumSize = new System.Drawing.Size(20, 20);
            this.browserEgmMah.Name = "browserEgmMah";
            this.browserEgmMah.ScriptErrorsSuppressed = true;
            this.browserEgmMah.Size = new System.Drawing.Size(720, 676);
            this.browserEgmMah.TabIndex = 2;
            // 
            // Panel12
            // 
            this.Panel12.Controls.Add(this._chkEgmMah);
            this.Panel12.Controls.Add(this.txtEgmMahDate);
            this.Panel12.Controls.Add(this.Label57);
            this.Panel12.Controls.Add(this.Label53);
            this.Panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel12.Location = new System.Drawing.Point(0, 0);
            this.Panel12.Name = "Panel12";
            this.Panel12.Size = new System.Drawing.Size(720, 31);
            this.Panel12.TabIndex = 1;
            // 
            // _chkEgmMah
            // 
            this._chkEgmMah.Location = new System.Drawing.Point(312, 5);
            this._chkEgmMah.Name = "_chkEgmMah";
            this._chkEgmMah.Properties.Caption = "";
            this._chkEgmMah.Size = new System.Drawing.Size(31, 19);
            this._chkEgmMah.StyleController = this.LookAndFeel;
            this._chkEgmMah.TabIndex = 101;
            // 
            // txtEgmMahDate
            // 
            this.txtEgmMahDate.AutoSize = true;
            this.txtEgmMahDate.Location = new System.Drawing.Point(102, 8);
            this.txtEgmMahDate.Name = "txtEgmMahDate";
            this.txtEgmMahDate.Size = new System.Drawing.Size(0, 13);
            this.txtEgmMahDate.TabIndex = 100;
            // 
            // Label57
            // 
            this.Label57.AutoSize = true;
            this.Label57.Location = new System.Drawing.Point(223, 9);
            this.Label57.Name = "Label57";
            this.Label57.Size = new System.Drawing.Size(83, 13);
            this.Label57.TabIndex = 99;
            this.Label57.Text = "Tekrar Sorgula :";
            // 
            // Label53
            // 
            this.Label53.AutoSize = true;
            this.Label53.Location = new System.Drawing.Point(3, 9);
            this.Label53.Name = "Label53";
            this.Label53.Size = new System.Drawing.Size(92, 13);
            this.Label53.TabIndex = 80;
            this.Label53.Text = "Sorgulama Tarihi :";
            // 
            // TabSafahat
            // 
            this.TabSafahat.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.TabSafahat.Controls.Add(this.browserSafahat);
            this.TabSafahat.Controls.Add(this.Panel2);
            this.TabSafahat.Location = new System.Drawing.Point(4, 32);
            this.TabSafahat.Name = "TabSafahat";
            this.TabSafahat.Size = new System.Drawing.Size(720, 707);
            this.TabSafahat.TabIndex = 6;
            this.TabSafahat.Text = "Safahat     ";
            // 
            // browserSafahat
            // 
            this.browserSafahat.AllowNavigation = false;
            this.browserSafahat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserSafahat.Location = new System.Drawing.Point(0, 31);
            this.browserSafahat.MinimumSize = new System.Drawing.Size(20, 20);
            this.browserSafahat.Name = "browserSafahat";
            this.browserSafahat.ScriptErrorsSuppressed = true;
            this.browserSafahat.Size = new System.Drawing.Size(720, 676);
            this.browserSafahat.TabIndex = 4;
            // 
            // Panel2
            // 
            this.Panel2.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.Panel2.Controls.Add(this._chkSafahat);
            this.Panel2.Controls.Add(this.Label22);
            this.Panel2.Controls.Add(this.txtSafahatDate);
            this.Panel2.Controls.Add(this.Label14);
            this.Panel2.Controls.Add(this.Label16);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel2.Location = new System.Drawing.Point(0, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(720, 31);
            this.Panel2.TabIndex = 3;
            // 
            // _chkSafahat
            // 
            this._chkSafahat.Location = new System.Drawing.Point(312, 6);
            this._chkSafahat.Name = "_chkSafahat";
            this._chkSafahat.Properties.Caption = "";
            this._chkSafahat.Size = new System.Drawing.Size(31, 19);
            this._chkSafahat.StyleController = this.LookAndFeel;
            this._chkSafahat.TabIndex = 102;
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(96, 9);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(0, 13);
            this.Label22.TabIndex = 101;
            // 
            // txtSafahatDate
            // 
            this.txtSafahatDate.AutoSize = true;
            this.txtSafahatDate.Location = new System.Drawing.Point(102, 8);
            this.txtSafahatDate.Name = "txtSafahatDate";
            this.txtSafahatDate.Size = new System.Drawing.Size(0, 13);
            this.txtSafahatDate.TabIndex = 100;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(223, 9);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(83, 13);
            this.Label14.TabIndex = 99;
            this.Label14.Text = "Tekrar Sorgula :";
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(3, 9);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(92, 13);
            this.Label16.TabIndex = 80;
            this.Label16.Text = "Sorgulama Tarihi :";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.CustomTabControl1);
            this.pnlLeft.Controls.Add(this.GroupControl5);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(290, 743);
            this.pnlLeft.TabIndex = 91;
            this.pnlLeft.Text = "PanelControl2";
            // 
            // CustomTabControl1
            // 
            this.CustomTabControl1.BackColorGradient1 = System.Drawing.SystemColors.ControlLightLight;
            this.CustomTabControl1.BackColorGradient2 = System.Drawing.SystemColors.ControlLight;
            this.CustomTabControl1.BorderColor = System.Drawing.Color.FromArgb((int)((byte)132), (int)((byte)130), (int)((byte)132));
            this.CustomTabControl1.Controls.Add(this.TabPage1);
            this.CustomTabControl1.Controls.Add(this.TabPage2);
            this.CustomTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CustomTabControl1.ItemSize = new System.Drawing.Size(0, 28);
            this.CustomTabControl1.Location = new System.Drawing.Point(0, 40);
            this.CustomTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.CustomTabControl1.Name = "CustomTabControl1";
            this.CustomTabControl1.Padding = new System.Drawing.Point(0, 0);
            this.CustomTabControl1.SelectedIndex = 0;
            this.CustomTabControl1.Size = new System.Drawing.Size(290, 703);
            this.CustomTabControl1.TabActiveBackColorGradient1 = System.Drawing.SystemColors.ControlLightLight;
            this.CustomTabControl1.TabActiveBackColorGradient2 = System.Drawing.SystemColors.ControlLightLight;
            this.CustomTabControl1.TabActiveBorderColor = System.Drawing.Color.FromArgb((int)((byte)132), (int)((byte)130), (int)((byte)132));
            this.CustomTabControl1.TabBackColorGradient1 = System.Drawing.SystemColors.Control;
            this.CustomTabControl1.TabBackColorGradient2 = System.Drawing.SystemColors.Control;
            this.CustomTabControl1.TabBorderColor = System.Drawing.SystemColors.ControlDark;
            this.CustomTabControl1.TabDisabledForeColor = System.Drawing.SystemColors.ControlLight;
            this.CustomTabControl1.TabEnabledForeColor = System.Drawing.SystemColors.ControlText;
            this.CustomTabControl1.TabHeightIncrementor = 15;
            this.CustomTabControl1.TabIndex = 84;
            // 
            // TabPage1
            // 
            this.TabPage1.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.TabPage1.Controls.Add(this.GroupBox1);
            this.TabPage1.Location = new System.Drawing.Point(4, 32);
            this.TabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Size = new System.Drawing.Size(282, 667);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = " Föy Bilgileri    ";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this._txtEkAlan3);
            this.GroupBox1.Controls.Add(this._txtEkAlan2);
            this.GroupBox1.Controls.Add(this._txtEkAlan1);
            this.GroupBox1.Controls.Add(this._txtTebligatTarihi);
            this.GroupBox1.Controls.Add(this._txtTebligatDurumu);
            this.GroupBox1.Controls.Add(this._txtBarkod);
            this.GroupBox1.Controls.Add(this._ddlGroup);
            this.GroupBox1.Controls.Add(this._txtName4);
            this.GroupBox1.Controls.Add(this._txtFileNo);
            this.GroupBox1.Controls.Add(this._txtTotal);
            this.GroupBox1.Controls.Add(this._btnCall3);
            this.GroupBox1.Controls.Add(this._txtBirthDate);
            this.GroupBox1.Controls.Add(this._txtEsasNo);
            this.GroupBox1.Controls.Add(this._btnSms0);
            this.GroupBox1.Controls.Add(this._txtMotherName);
            this.GroupBox1.Controls.Add(this._btnCall4);
            this.GroupBox1.Controls.Add(this._btnCall2);
            this.GroupBox1.Controls.Add(this._txtFatherName);
            this.GroupBox1.Controls.Add(this._txtPhone1);
            this.GroupBox1.Controls.Add(this._txtAgent);
            this.GroupBox1.Controls.Add(this._txtIcraDairesi);
            this.GroupBox1.Controls.Add(this._txtPhone2);
            this.GroupBox1.Controls.Add(this._txtTcNo);
            this.GroupBox1.Controls.Add(this._txtName0);
            this.GroupBox1.Controls.Add(this._btnCall1);
            this.GroupBox1.Controls.Add(this._txtCity);
            this.GroupBox1.Controls.Add(this._btnCall0);
            this.GroupBox1.Controls.Add(this.txtFileDate);
            this.GroupBox1.Controls.Add(this._txtPhone0);
            this.GroupBox1.Controls.Add(this._txtPhone3);
            this.GroupBox1.Controls.Add(this.txtFileStatus);
            this.GroupBox1.Controls.Add(this._txtName5);
            this.GroupBox1.Controls.Add(this._txtFileType);
            this.GroupBox1.Controls.Add(this._btnSms5);
            this.GroupBox1.Controls.Add(this._txtFileAccount);
            this.GroupBox1.Controls.Add(this._txtPhone4);
            this.GroupBox1.Controls.Add(this._btnSms4);
            this.GroupBox1.Controls.Add(this._txtName3);
            this.GroupBox1.Controls.Add(this._btnSms3);
            this.GroupBox1.Controls.Add(this._txtPhone5);
            this.GroupBox1.Controls.Add(this._btnSms2);
            this.GroupBox1.Controls.Add(this._btnCall5);
            this.GroupBox1.Controls.Add(this._btnSms1);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.Label47);
            this.GroupBox1.Controls.Add(this.Label41);
            this.GroupBox1.Controls.Add(this.Label15);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.Label9);
            this.GroupBox1.Controls.Add(this.Label11);
            this.GroupBox1.Controls.Add(this.Label37);
            this.GroupBox1.Controls.Add(this.Label12);
            this.GroupBox1.Controls.Add(this.Label48);
            this.GroupBox1.Controls.Add(this.Label39);
            this.GroupBox1.Controls.Add(this.Label18);
            this.GroupBox1.Controls.Add(this.Label19);
            this.GroupBox1.Controls.Add(this.Label23);
            this.GroupBox1.Controls.Add(this.Label24);
            this.GroupBox1.Controls.Add(this.Label40);
            this.GroupBox1.Controls.Add(this.Label27);
            this.GroupBox1.Controls.Add(this.Label28);
            this.GroupBox1.Controls.Add(this.Label38);
            this.GroupBox1.Controls.Add(this.Label44);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox1.Location = new System.Drawing.Point(0, 0);
            this.GroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.GroupBox1.Size = new System.Drawing.Size(282, 667);
            this.GroupBox1.TabIndex = 162;
            this.GroupBox1.TabStop = false;
            // 
            // _txtEkAlan3
            // 
            this._txtEkAlan3.Location = new System.Drawing.Point(99, 529);
            this._txtEkAlan3.Name = "_txtEkAlan3";
            this._txtEkAlan3.Size = new System.Drawing.Size(92, 20);
            this._txtEkAlan3.StyleController = this.LookAndFeel;
            this._txtEkAlan3.TabIndex = 169;
            // 
            // _txtEkAlan2
            // 
            this._txtEkAlan2.Location = new System.Drawing.Point(197, 503);
            this._txtEkAlan2.Name = "_txtEkAlan2";
            this._txtEkAlan2.Size = new System.Drawing.Size(80, 20);
            this._txtEkAlan2.StyleController = this.LookAndFeel;
            this._txtEkAlan2.TabIndex = 168;
            // 
            // _txtEkAlan1
            // 
            this._txtEkAlan1.Location = new System.Drawing.Point(99, 503);
            this._txtEkAlan1.Name = "_txtEkAlan1";
            this._txtEkAlan1.Size = new System.Drawing.Size(92, 20);
            this._txtEkAlan1.StyleController = this.LookAndFeel;
            this._txtEkAlan1.TabIndex = 166;
            // 
            // _txtTebligatTarihi
            // 
            this._txtTebligatTarihi.EditValue = null;
            this._txtTebligatTarihi.Location = new System.Drawing.Point(197, 477);
            this._txtTebligatTarihi.Name = "_txtTebligatTarihi";
            this._txtTebligatTarihi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._txtTebligatTarihi.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._txtTebligatTarihi.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            this._txtTebligatTarihi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._txtTebligatTarihi.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this._txtTebligatTarihi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._txtTebligatTarihi.Properties.Mask.EditMask = "dd.MM.yyyy";
            this._txtTebligatTarihi.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._txtTebligatTarihi.Size = new System.Drawing.Size(80, 20);
            this._txtTebligatTarihi.StyleController = this.LookAndFeel;
            this._txtTebligatTarihi.TabIndex = 165;
            // 
            // _txtTebligatDurumu
            // 
            this._txtTebligatDurumu.Location = new System.Drawing.Point(99, 477);
            this._txtTebligatDurumu.Name = "_txtTebligatDurumu";
            this._txtTebligatDurumu.Size = new System.Drawing.Size(92, 20);
            this._txtTebligatDurumu.StyleController = this.LookAndFeel;
            this._txtTebligatDurumu.TabIndex = 162;
            // 
            // _txtBarkod
            // 
            this._txtBarkod.Location = new System.Drawing.Point(197, 452);
            this._txtBarkod.Name = "_txtBarkod";
            this._txtBarkod.Size = new System.Drawing.Size(80, 20);
            this._txtBarkod.StyleController = this.LookAndFeel;
            this._txtBarkod.TabIndex = 164;
            // 
            // _ddlGroup
            // 
            this._ddlGroup.Location = new System.Drawing.Point(99, 9);
            this._ddlGroup.Name = "_ddlGroup";
            this._ddlGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._ddlGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._ddlGroup.Size = new System.Drawing.Size(92, 20);
            this._ddlGroup.StyleController = this.LookAndFeel;
            this._ddlGroup.TabIndex = 95;
            // 
            // _txtName4
            // 
            this._txtName4.Location = new System.Drawing.Point(99, 347);
            this._txtName4.Name = "_txtName4";
            this._txtName4.Size = new System.Drawing.Size(178, 20);
            this._txtName4.StyleController = this.LookAndFeel;
            this._txtName4.TabIndex = 15;
            // 
            // _txtFileNo
            // 
            this._txtFileNo.Location = new System.Drawing.Point(99, 35);
            this._txtFileNo.Name = "_txtFileNo";
            this._txtFileNo.Size = new System.Drawing.Size(92, 20);
            this._txtFileNo.StyleController = this.LookAndFeel;
            this._txtFileNo.TabIndex = 2;
            // 
            // _txtTotal
            // 
            this._txtTotal.Location = new System.Drawing.Point(99, 451);
            this._txtTotal.Name = "_txtTotal";
            this._txtTotal.Size = new System.Drawing.Size(92, 20);
            this._txtTotal.StyleController = this.LookAndFeel;
            this._txtTotal.TabIndex = 10;
            // 
            // _btnCall3
            // 
            this._btnCall3.Location = new System.Drawing.Point(197, 321);
            this._btnCall3.Name = "_btnCall3";
            this._btnCall3.Size = new System.Drawing.Size(35, 20);
            this._btnCall3.TabIndex = 14;
            this._btnCall3.Text = "Ara";
            // 
            // _txtBirthDate
            // 
            this._txtBirthDate.EditValue = null;
            this._txtBirthDate.Location = new System.Drawing.Point(197, 165);
            this._txtBirthDate.Name = "_txtBirthDate";
            this._txtBirthDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._txtBirthDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this._txtBirthDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            this._txtBirthDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._txtBirthDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this._txtBirthDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._txtBirthDate.Properties.Mask.EditMask = "dd.MM.yyyy";
            this._txtBirthDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._txtBirthDate.Size = new System.Drawing.Size(80, 20);
            this._txtBirthDate.StyleController = this.LookAndFeel;
            this._txtBirthDate.TabIndex = 158;
            // 
            // _txtEsasNo
            // 
            this._txtEsasNo.Location = new System.Drawing.Point(99, 61);
            this._txtEsasNo.Name = "_txtEsasNo";
            this._txtEsasNo.Size = new System.Drawing.Size(92, 20);
            this._txtEsasNo.StyleController = this.LookAndFeel;
            this._txtEsasNo.TabIndex = 91;
            // 
            // _btnSms0
            // 
            this._btnSms0.Location = new System.Drawing.Point(238, 217);
            this._btnSms0.Name = "_btnSms0";
            this._btnSms0.Size = new System.Drawing.Size(35, 20);
            this._btnSms0.TabIndex = 10;
            this._btnSms0.Tag = "0";
            this._btnSms0.Text = "Sms";
            // 
            // _txtMotherName
            // 
            this._txtMotherName.Location = new System.Drawing.Point(99, 191);
            this._txtMotherName.Name = "_txtMotherName";
            this._txtMotherName.Size = new System.Drawing.Size(92, 20);
            this._txtMotherName.StyleController = this.LookAndFeel;
            this._txtMotherName.TabIndex = 160;
            // 
            // _btnCall4
            // 
            this._btnCall4.Location = new System.Drawing.Point(197, 373);
            this._btnCall4.Name = "_btnCall4";
            this._btnCall4.Size = new System.Drawing.Size(35, 20);
            this._btnCall4.TabIndex = 16;
            this._btnCall4.Text = "Ara";
            // 
            // _btnCall2
            // 
            this._btnCall2.Location = new System.Drawing.Point(197, 269);
            this._btnCall2.Name = "_btnCall2";
            this._btnCall2.Size = new System.Drawing.Size(35, 20);
            this._btnCall2.TabIndex = 12;
            this._btnCall2.Text = "Ara";
            // 
            // _txtFatherName
            // 
            this._txtFatherName.Location = new System.Drawing.Point(197, 191);
            this._txtFatherName.Name = "_txtFatherName";
            this._txtFatherName.Size = new System.Drawing.Size(80, 20);
            this._txtFatherName.StyleController = this.LookAndFeel;
            this._txtFatherName.TabIndex = 159;
            // 
            // _txtPhone1
            // 
            this._txtPhone1.Location = new System.Drawing.Point(99, 243);
            this._txtPhone1.Name = "_txtPhone1";
            this._txtPhone1.Size = new System.Drawing.Size(92, 20);
            this._txtPhone1.StyleController = this.LookAndFeel;
            this._txtPhone1.TabIndex = 11;
            // 
            // _txtAgent
            // 
            this._txtAgent.Location = new System.Drawing.Point(197, 113);
            this._txtAgent.Name = "_txtAgent";
            this._txtAgent.Size = new System.Drawing.Size(80, 20);
            this._txtAgent.StyleController = this.LookAndFeel;
            this._txtAgent.TabIndex = 7;
            // 
            // _txtIcraDairesi
            // 
            this._txtIcraDairesi.Location = new System.Drawing.Point(197, 61);
            this._txtIcraDairesi.Name = "_txtIcraDairesi";
            this._txtIcraDairesi.Size = new System.Drawing.Size(80, 20);
            this._txtIcraDairesi.StyleController = this.LookAndFeel;
            this._txtIcraDairesi.TabIndex = 93;
            // 
            // _txtPhone2
            // 
            this._txtPhone2.Location = new System.Drawing.Point(99, 269);
            this._txtPhone2.Name = "_txtPhone2";
            this._txtPhone2.Size = new System.Drawing.Size(92, 20);
            this._txtPhone2.StyleController = this.LookAndFeel;
            this._txtPhone2.TabIndex = 12;
            // 
            // _txtTcNo
            // 
            this._txtTcNo.Location = new System.Drawing.Point(99, 165);
            this._txtTcNo.Name = "_txtTcNo";
            this._txtTcNo.Size = new System.Drawing.Size(92, 20);
            this._txtTcNo.StyleController = this.LookAndFeel;
            this._txtTcNo.TabIndex = 157;
            // 
            // _txtName0
            // 
            this._txtName0.Location = new System.Drawing.Point(99, 139);
            this._txtName0.Name = "_txtName0";
            this._txtName0.Size = new System.Drawing.Size(178, 20);
            this._txtName0.StyleController = this.LookAndFeel;
            this._txtName0.TabIndex = 8;
            // 
            // _btnCall1
            // 
            this._btnCall1.Location = new System.Drawing.Point(197, 243);
            this._btnCall1.Name = "_btnCall1";
            this._btnCall1.Size = new System.Drawing.Size(35, 20);
            this._btnCall1.TabIndex = 11;
            this._btnCall1.Text = "Ara";
            // 
            // _txtCity
            // 
            this._txtCity.Location = new System.Drawing.Point(99, 113);
            this._txtCity.Name = "_txtCity";
            this._txtCity.Size = new System.Drawing.Size(92, 20);
            this._txtCity.StyleController = this.LookAndFeel;
            this._txtCity.TabIndex = 96;
            // 
            // _btnCall0
            // 
            this._btnCall0.Location = new System.Drawing.Point(197, 217);
            this._btnCall0.Name = "_btnCall0";
            this._btnCall0.Size = new System.Drawing.Size(35, 20);
            this._btnCall0.TabIndex = 10;
            this._btnCall0.Text = "Ara";
            // 
            // txtFileDate
            // 
            this.txtFileDate.EditValue = null;
            this.txtFileDate.Location = new System.Drawing.Point(99, 87);
            this.txtFileDate.Name = "txtFileDate";
            this.txtFileDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.txtFileDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.txtFileDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.txtFileDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtFileDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this.txtFileDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtFileDate.Properties.Mask.EditMask = "dd.MM.yyyy";
            this.txtFileDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFileDate.Size = new System.Drawing.Size(92, 20);
            this.txtFileDate.StyleController = this.LookAndFeel;
            this.txtFileDate.TabIndex = 137;
            // 
            // _txtPhone0
            // 
            this._txtPhone0.Location = new System.Drawing.Point(99, 217);
            this._txtPhone0.Name = "_txtPhone0";
            this._txtPhone0.Size = new System.Drawing.Size(92, 20);
            this._txtPhone0.StyleController = this.LookAndFeel;
            this._txtPhone0.TabIndex = 10;
            // 
            // _txtPhone3
            // 
            this._txtPhone3.Location = new System.Drawing.Point(99, 321);
            this._txtPhone3.Name = "_txtPhone3";
            this._txtPhone3.Size = new System.Drawing.Size(92, 20);
            this._txtPhone3.StyleController = this.LookAndFeel;
            this._txtPhone3.TabIndex = 14;
            // 
            // txtFileStatus
            // 
            this.txtFileStatus.Location = new System.Drawing.Point(197, 9);
            this.txtFileStatus.Name = "txtFileStatus";
            this.txtFileStatus.Size = new System.Drawing.Size(80, 20);
            this.txtFileStatus.StyleController = this.LookAndFeel;
            this.txtFileStatus.TabIndex = 112;
            // 
            // _txtName5
            // 
            this._txtName5.Location = new System.Drawing.Point(99, 399);
            this._txtName5.Name = "_txtName5";
            this._txtName5.Size = new System.Drawing.Size(178, 20);
            this._txtName5.StyleController = this.LookAndFeel;
            this._txtName5.TabIndex = 17;
            // 
            // _txtFileType
            // 
            this._txtFileType.Location = new System.Drawing.Point(197, 87);
            this._txtFileType.Name = "_txtFileType";
            this._txtFileType.Size = new System.Drawing.Size(80, 20);
            this._txtFileType.StyleController = this.LookAndFeel;
            this._txtFileType.TabIndex = 4;
            // 
            // _btnSms5
            // 
            this._btnSms5.Location = new System.Drawing.Point(238, 425);
            this._btnSms5.Name = "_btnSms5";
            this._btnSms5.Size = new System.Drawing.Size(35, 20);
            this._btnSms5.TabIndex = 102;
            this._btnSms5.Tag = "5";
            this._btnSms5.Text = "Sms";
            // 
            // _txtFileAccount
            // 
            this._txtFileAccount.Location = new System.Drawing.Point(197, 35);
            this._txtFileAccount.Name = "_txtFileAccount";
            this._txtFileAccount.Size = new System.Drawing.Size(80, 20);
            this._txtFileAccount.StyleController = this.LookAndFeel;
            this._txtFileAccount.TabIndex = 9;
            // 
            // _txtPhone4
            // 
            this._txtPhone4.Location = new System.Drawing.Point(99, 373);
            this._txtPhone4.Name = "_txtPhone4";
            this._txtPhone4.Size = new System.Drawing.Size(92, 20);
            this._txtPhone4.StyleController = this.LookAndFeel;
            this._txtPhone4.TabIndex = 16;
            // 
            // _btnSms4
            // 
            this._btnSms4.Location = new System.Drawing.Point(238, 373);
            this._btnSms4.Name = "_btnSms4";
            this._btnSms4.Size = new System.Drawing.Size(35, 20);
            this._btnSms4.TabIndex = 101;
            this._btnSms4.Tag = "4";
            this._btnSms4.Text = "Sms";
            // 
            // _txtName3
            // 
            this._txtName3.Location = new System.Drawing.Point(99, 295);
            this._txtName3.Name = "_txtName3";
            this._txtName3.Size = new System.Drawing.Size(178, 20);
            this._txtName3.StyleController = this.LookAndFeel;
            this._txtName3.TabIndex = 13;
            // 
            // _btnSms3
            // 
            this._btnSms3.Location = new System.Drawing.Point(238, 321);
            this._btnSms3.Name = "_btnSms3";
            this._btnSms3.Size = new System.Drawing.Size(35, 20);
            this._btnSms3.TabIndex = 100;
            this._btnSms3.Tag = "3";
            this._btnSms3.Text = "Sms";
            // 
            // _txtPhone5
            // 
            this._txtPhone5.Location = new System.Drawing.Point(99, 425);
            this._txtPhone5.Name = "_txtPhone5";
            this._txtPhone5.Size = new System.Drawing.Size(92, 20);
            this._txtPhone5.StyleController = this.LookAndFeel;
            this._txtPhone5.TabIndex = 18;
            // 
            // _btnSms2
            // 
            this._btnSms2.Location = new System.Drawing.Point(238, 269);
            this._btnSms2.Name = "_btnSms2";
            this._btnSms2.Size = new System.Drawing.Size(35, 20);
            this._btnSms2.TabIndex = 99;
            this._btnSms2.Tag = "2";
            this._btnSms2.Text = "Sms";
            // 
            // _btnCall5
            // 
            this._btnCall5.Location = new System.Drawing.Point(197, 425);
            this._btnCall5.Name = "_btnCall5";
            this._btnCall5.Size = new System.Drawing.Size(35, 20);
            this._btnCall5.TabIndex = 18;
            this._btnCall5.Text = "Ara";
            // 
            // _btnSms1
            // 
            this._btnSms1.Location = new System.Drawing.Point(238, 243);
            this._btnSms1.Name = "_btnSms1";
            this._btnSms1.Size = new System.Drawing.Size(35, 20);
            this._btnSms1.TabIndex = 98;
            this._btnSms1.Tag = "1";
            this._btnSms1.Text = "Sms";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(-2, 481);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(103, 13);
            this.Label3.TabIndex = 163;
            this.Label3.Text = "Tebliğ D./Tebliğ T. :";
            // 
            // Label47
            // 
            this.Label47.AutoSize = true;
            this.Label47.Location = new System.Drawing.Point(31, 117);
            this.Label47.Name = "Label47";
            this.Label47.Size = new System.Drawing.Size(70, 13);
            this.Label47.TabIndex = 97;
            this.Label47.Text = "Şehir/Agent :";
            // 
            // Label41
            // 
            this.Label41.AutoSize = true;
            this.Label41.Location = new System.Drawing.Point(47, 403);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(54, 13);
            this.Label41.TabIndex = 76;
            this.Label41.Text = "3. Yakını :";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(8, 429);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(93, 13);
            this.Label15.TabIndex = 70;
            this.Label15.Text = "3. Yakını Telefon :";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(15, 195);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(86, 13);
            this.Label4.TabIndex = 161;
            this.Label4.Text = "Anne/Baba Adı :";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(35, 247);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(66, 13);
            this.Label8.TabIndex = 89;
            this.Label8.Text = "İş Telefonu :";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(32, 325);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(69, 13);
            this.Label9.TabIndex = 70;
            this.Label9.Text = "1.Yakını Tel :";
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(6, 169);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(95, 13);
            this.Label11.TabIndex = 156;
            this.Label11.Text = "T.C. No/D. Tarihi :";
            // 
            // Label37
            // 
            this.Label37.AutoSize = true;
            this.Label37.Location = new System.Drawing.Point(-3, 455);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(104, 13);
            this.Label37.TabIndex = 93;
            this.Label37.Text = "Borç Tutarı/Barkod :";
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(24, 221);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(77, 13);
            this.Label12.TabIndex = 70;
            this.Label12.Text = "Cep Telefonu :";
            // 
            // Label48
            // 
            this.Label48.AutoSize = true;
            this.Label48.Location = new System.Drawing.Point(11, 65);
            this.Label48.Name = "Label48";
            this.Label48.Size = new System.Drawing.Size(90, 13);
            this.Label48.TabIndex = 92;
            this.Label48.Text = "Esas No/İcra D. :";
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Location = new System.Drawing.Point(47, 299);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(54, 13);
            this.Label39.TabIndex = 74;
            this.Label39.Text = "1. Yakını :";
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(36, 143);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(65, 13);
            this.Label18.TabIndex = 73;
            this.Label18.Text = "Müşteri Adı :";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(15, 39);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(86, 13);
            this.Label19.TabIndex = 52;
            this.Label19.Text = "Föy/Müşteri No :";
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.Location = new System.Drawing.Point(30, 273);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(71, 13);
            this.Label23.TabIndex = 91;
            this.Label23.Text = "Ev Telefonu :";
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Location = new System.Drawing.Point(2, 91);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(99, 13);
            this.Label24.TabIndex = 84;
            this.Label24.Text = "Dosya Tarihi/Türü :";
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Location = new System.Drawing.Point(47, 351);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(54, 13);
            this.Label40.TabIndex = 75;
            this.Label40.Text = "2. Yakını :";
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Location = new System.Drawing.Point(5, 377);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(96, 13);
            this.Label27.TabIndex = 70;
            this.Label27.Text = "2. Yakını  Telefon :";
            // 
            // Label28
            // 
            this.Label28.AutoSize = true;
            this.Label28.Location = new System.Drawing.Point(2, 13);
            this.Label28.Name = "Label28";
            this.Label28.Size = new System.Drawing.Size(99, 13);
            this.Label28.TabIndex = 54;
            this.Label28.Text = "Kurum/H. Durumu :";
            // 
            // Label38
            // 
            this.Label38.AutoSize = true;
            this.Label38.Location = new System.Drawing.Point(31, 506);
            this.Label38.Name = "Label38";
            this.Label38.Size = new System.Drawing.Size(70, 13);
            this.Label38.TabIndex = 167;
            this.Label38.Text = "Ek Alan 1/2 :";
            // 
            // Label44
            // 
            this.Label44.AutoSize = true;
            this.Label44.Location = new System.Drawing.Point(42, 532);
            this.Label44.Name = "Label44";
            this.Label44.Size = new System.Drawing.Size(59, 13);
            this.Label44.TabIndex = 170;
            this.Label44.Text = "Ek Alan 3 :";
            // 
            // TabPage2
            // 
            this.TabPage2.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.TabPage2.Controls.Add(this._txtNote);
            this.TabPage2.Location = new System.Drawing.Point(4, 32);
            this.TabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Size = new System.Drawing.Size(282, 667);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Not";
            // 
            // _txtNote
            // 
            this._txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtNote.Location = new System.Drawing.Point(0, 0);
            this._txtNote.Name = "_txtNote";
            this._txtNote.Size = new System.Drawing.Size(282, 667);
            this._txtNote.StyleController = this.LookAndFeel;
            this._txtNote.TabIndex = 0;
            // 
            // GroupControl5
            // 
            this.GroupControl5.Controls.Add(this._btnSave);
            this.GroupControl5.Controls.Add(this._btnCancel);
            this.GroupControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupControl5.Location = new System.Drawing.Point(0, 0);
            this.GroupControl5.Name = "GroupControl5";
            this.GroupControl5.Size = new System.Drawing.Size(290, 40);
            this.GroupControl5.TabIndex = 83;
            this.GroupControl5.TabStop = false;
            // 
            // _btnSave
            // 
            this._btnSave.Location = new System.Drawing.Point(12, 9);
            this._btnSave.Name = "_btnSave";
            this._btnSave.RoundCorners = Corners.All;
            this._btnSave.Size = new System.Drawing.Size(118, 25);
            this._btnSave.TabIndex = 89;
            this._btnSave.Text = "Kaydet";
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(137, 9);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.RoundCorners = Corners.All;
            this._btnCancel.Size = new System.Drawing.Size(118, 25);
            this._btnCancel.TabIndex = 27;
            this._btnCancel.Text = "Kapat";
            // 
            // _LastNumber
            // 
            this._LastNumber.AutoSize = true;
            this._LastNumber.Location = new System.Drawing.Point(0, 0);
            this._LastNumber.Name = "_LastNumber";
            this._LastNumber.Size = new System.Drawing.Size(0, 13);
            this._LastNumber.TabIndex = 112;
            // 
            // _LastStatus
            // 
            this._LastStatus.AutoSize = true;
            this._LastStatus.Location = new System.Drawing.Point(0, 0);
            this._LastStatus.Name = "_LastStatus";
            this._LastStatus.Size = new System.Drawing.Size(0, 13);
            this._LastStatus.TabIndex = 112;
            // 
            // EditCustomer2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb((int)((byte)247), (int)((byte)243), (int)((byte)235));
            this.ClientSize = new System.Drawing.Size(1018, 743);
            this.Controls.Add(this.pnlControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCustomer2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Müşteri Düzenle";
            this.GroupControl3.ResumeLayout(false);
            this.GroupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.LookAndFeel).EndInit();
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            this.pnlRigth.ResumeLayout(false);
            this.tabMenu.ResumeLayout(false);
            this.TabGorusme.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this._chkShowNotes3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dgNotes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvNotes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemMemoEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._btnEditNote).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._btnDeleteNote).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._chkShowNotes2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._chkShowNotes1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._chkShowNotes0.Properties).EndInit();
            this.Panel3.ResumeLayout(false);
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._ddlNoteStatus2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._ddlNoteStatus.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseValue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtNotes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtLastNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._chkNoteType1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._chkNoteType0.Properties).EndInit();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._txtNextCallDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtNextCallDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._ddlFileStatus2.Properties).EndInit();
            this.TabPromise.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dgPromise).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvPromise).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkIsPayed).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._btnEditPayment).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._btnDeletePayment).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemMemoEdit3).EndInit();
            this.Panel8.ResumeLayout(false);
            this.Panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseValue2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseDate2.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPromiseDate2.Properties).EndInit();
            this.Tab118.ResumeLayout(false);
            this.Tab118.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dg118).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dgv118).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._btnEdit118).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._btnDelete118).EndInit();
            this.Panel4.ResumeLayout(false);
            this.Panel4.PerformLayout();
            this.TabMernis.ResumeLayout(false);
            this.Panel9.ResumeLayout(false);
            this.Panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkMernis.Properties).EndInit();
            this.TabSgk.ResumeLayout(false);
            this.Panel10.ResumeLayout(false);
            this.Panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkSgk.Properties).EndInit();
            this.TabEgm.ResumeLayout(false);
            this.Panel11.ResumeLayout(false);
            this.Panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkEgm.Properties).EndInit();
            this.TabEgmMah.ResumeLayout(false);
            this.Panel12.ResumeLayout(false);
            this.Panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkEgmMah.Properties).EndInit();
            this.TabSafahat.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._chkSafahat.Properties).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.CustomTabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._txtEkAlan3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtEkAlan2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtEkAlan1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtTebligatTarihi.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtTebligatTarihi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtTebligatDurumu.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtBarkod.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._ddlGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtName4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtFileNo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtTotal.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtBirthDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtBirthDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtEsasNo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtMotherName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtFatherName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtAgent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtIcraDairesi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtTcNo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtName0.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtCity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtFileDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtFileDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone0.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtFileStatus.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtName5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtFileType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtFileAccount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtName3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._txtPhone5.Properties).EndInit();
            this.TabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this._txtNote.Properties).EndInit();
            this.GroupControl5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

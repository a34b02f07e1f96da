using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.Diagnostics;

namespace DraleRel
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class EditCustomer2 : global::System.Windows.Forms.Form
    {

        public int GroupId;
        public string FileNo;
        public string FileType;
        public string FileAccount;
        public string FileDate;
        public string FileStatus;
        public string Phone0;
        public string Phone1;
        public string Phone2;
        public string Name0;
        public string Phone3;
        public string Name3;
        public string Phone4;
        public string Name4;
        public string Phone5;
        public string Name5;
        public string Note;
        public string Agent;
        public string Total;
        public string FileStatus2;
        public string NextCallDate;
        public string City;
        public string EsasNo;
        public string IcraDairesi;
        public string TcNo;
        public string BirthDate;
        public string FatherName;
        public string MotherName;

        public string TebligatDurumu;
        public string TebligatTarihi;

        public string Barkod;

        public string EkAlan1;
        public string EkAlan2;
        public string EkAlan3;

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

        internal global::System.Windows.Forms.GroupBox GroupControl3;
        internal global::System.Windows.Forms.Label Label1;
        internal global::System.Windows.Forms.CheckBox CheckEdit1;
        internal global::System.Windows.Forms.Label Label13;
        internal global::System.Windows.Forms.Label Label17;
        internal global::System.Windows.Forms.Label Label20;
        internal global::System.Windows.Forms.Label Label21;
        internal global::System.Windows.Forms.Label Label25;
        internal global::System.Windows.Forms.Label Label2;
        internal CustomPanel pnlControl;
        private CustomButton _btnAddNote;

        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.Label Label33;
        internal CustomPanel pnlRigth;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Label Label35;
        internal System.Windows.Forms.Label Label42;
        internal CustomTabControl tabMenu;
        internal global::System.Windows.Forms.TabPage TabGorusme;
        internal global::System.Windows.Forms.TabPage TabPromise;
        internal global::System.Windows.Forms.Panel Panel1;
        internal CustomPanel Panel3;
        internal global::System.Windows.Forms.Panel Panel8;
        internal global::System.Windows.Forms.TabPage TabMernis;
        internal global::System.Windows.Forms.TabPage TabSgk;
        internal global::System.Windows.Forms.TabPage TabEgm;
        internal global::System.Windows.Forms.TabPage TabEgmMah;
        internal global::System.Windows.Forms.Panel Panel9;
        internal System.Windows.Forms.Label Label50;
        internal global::System.Windows.Forms.Panel Panel10;
        internal System.Windows.Forms.Label Label51;
        internal global::System.Windows.Forms.Panel Panel11;
        internal System.Windows.Forms.Label Label52;
        internal global::System.Windows.Forms.Panel Panel12;
        internal System.Windows.Forms.Label Label53;
        internal System.Windows.Forms.Label Label54;
        internal System.Windows.Forms.Label Label55;
        internal System.Windows.Forms.Label Label56;
        internal System.Windows.Forms.Label Label57;
        internal global::System.Windows.Forms.WebBrowser browserMernis;
        internal global::System.Windows.Forms.WebBrowser browserSgk;
        internal global::System.Windows.Forms.WebBrowser browserEgm;
        internal System.Windows.Forms.WebBrowser browserEgmMah;
        internal System.Windows.Forms.Label txtMernisDate;
        internal System.Windows.Forms.Label txtSgkDate;
        internal System.Windows.Forms.Label txtEgmDate;
        internal System.Windows.Forms.Label txtEgmMahDate;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.Label Label7;
        private System.Windows.Forms.Label _LastNumber;
        private System.Windows.Forms.Label _LastStatus;
        internal global::System.Windows.Forms.TabPage TabSafahat;
        internal global::System.Windows.Forms.WebBrowser browserSafahat;
        internal global::System.Windows.Forms.Panel Panel2;
        internal System.Windows.Forms.Label txtSafahatDate;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label Label26;
        private CustomButton _btnAddPromise;
        internal DevExpress.XtraEditors.StyleController LookAndFeel;
        private DevExpress.XtraEditors.ComboBoxEdit _ddlFileStatus2;
        private DevExpress.XtraEditors.DateEdit _txtNextCallDate;
        private DevExpress.XtraEditors.CheckEdit _chkNoteType0;
        private DevExpress.XtraEditors.CheckEdit _chkNoteType1;
        private DevExpress.XtraEditors.TextEdit _txtLastNumber;
        private DevExpress.XtraEditors.MemoEdit _txtNotes;
        private DevExpress.XtraEditors.ComboBoxEdit _ddlNoteStatus;
        private DevExpress.XtraEditors.ComboBoxEdit _ddlNoteStatus2;
        private DevExpress.XtraEditors.DateEdit _txtPromiseDate;
        private DevExpress.XtraEditors.TextEdit _txtPromiseValue;
        private DevExpress.XtraEditors.DateEdit _txtPromiseDate2;
        private DevExpress.XtraEditors.TextEdit _txtPromiseValue2;
        private DevExpress.XtraEditors.CheckEdit _chkShowNotes0;
        private DevExpress.XtraEditors.CheckEdit _chkShowNotes1;
        private DevExpress.XtraEditors.CheckEdit _chkShowNotes2;
        private DevExpress.XtraEditors.CheckEdit _chkMernis;
        private DevExpress.XtraEditors.CheckEdit _chkSgk;
        private DevExpress.XtraEditors.CheckEdit _chkEgm;
        private DevExpress.XtraEditors.CheckEdit _chkEgmMah;
        private DevExpress.XtraEditors.CheckEdit _chkSafahat;
        internal DevExpress.XtraGrid.GridControl dgNotes;
        internal DevExpress.XtraGrid.Views.Grid.GridView dgvNotes;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn3;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn4;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn5;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn6;
        internal DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryItemMemoEdit1;
        internal DevExpress.XtraGrid.Columns.GridColumn colEditNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnEditNote;
        internal DevExpress.XtraGrid.Columns.GridColumn colDeleteNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnDeleteNote;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn1;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn2;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn7;
        internal DevExpress.XtraGrid.GridControl dgPromise;
        internal DevExpress.XtraGrid.Views.Grid.GridView dgvPromise;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn8;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn9;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn10;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn11;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn14;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn15;
        internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkIsPayed;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn16;
        internal DevExpress.XtraGrid.Columns.GridColumn colEditPayment;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnEditPayment;
        internal DevExpress.XtraGrid.Columns.GridColumn colDeletePayment;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnDeletePayment;
        internal DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryItemMemoEdit3;
        internal global::System.Windows.Forms.TabPage Tab118;
        internal DevExpress.XtraGrid.GridControl dg118;
        internal DevExpress.XtraGrid.Views.Grid.GridView dgv118;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn12;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn13;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn17;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn18;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn21;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn22;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn23;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn24;
        internal DevExpress.XtraGrid.Columns.GridColumn colEdit118;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnEdit118;
        internal DevExpress.XtraGrid.Columns.GridColumn colDelete118;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnDelete118;

        internal System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.Panel Panel4;
        internal System.Windows.Forms.Label lblResult2;
        private CustomButton _btnOk2;
        private System.Windows.Forms.Label Label34;
        internal System.Windows.Forms.ComboBox ddlSehir;
        internal System.Windows.Forms.Label lblSurname;
        internal System.Windows.Forms.TextBox txtSurname;
        internal System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblLastQueryDate;
        internal System.Windows.Forms.Label Label43;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.GroupBox GroupBox2;
        private System.Windows.Forms.Label Label31;
        private System.Windows.Forms.ComboBox _ddlType;
        internal System.Windows.Forms.Label lblName;
        private DevExpress.XtraEditors.CheckEdit _chkShowNotes3;
        internal DevExpress.XtraGrid.Columns.GridColumn NoteType;
        internal CustomPanel pnlLeft;
        internal CustomTabControl CustomTabControl1;
        internal System.Windows.Forms.TabPage TabPage1;
        internal global::System.Windows.Forms.GroupBox GroupBox1;
        private DevExpress.XtraEditors.TextEdit _txtEkAlan3;
        private DevExpress.XtraEditors.TextEdit _txtEkAlan2;
        private DevExpress.XtraEditors.TextEdit _txtEkAlan1;
        private DevExpress.XtraEditors.DateEdit _txtTebligatTarihi;
        private DevExpress.XtraEditors.TextEdit _txtTebligatDurumu;
        private DevExpress.XtraEditors.TextEdit _txtBarkod;
        private DevExpress.XtraEditors.ComboBoxEdit _ddlGroup;
        private DevExpress.XtraEditors.TextEdit _txtName4;
        private DevExpress.XtraEditors.TextEdit _txtFileNo;
        private DevExpress.XtraEditors.TextEdit _txtTotal;
        private CustomButton _btnCall3;
        private DevExpress.XtraEditors.DateEdit _txtBirthDate;
        private DevExpress.XtraEditors.TextEdit _txtEsasNo;
        private CustomButton _btnSms0;
        private DevExpress.XtraEditors.TextEdit _txtMotherName;
        private CustomButton _btnCall4;
        private CustomButton _btnCall2;
        private DevExpress.XtraEditors.TextEdit _txtFatherName;
        private DevExpress.XtraEditors.TextEdit _txtPhone1;
        private DevExpress.XtraEditors.TextEdit _txtAgent;
        private DevExpress.XtraEditors.TextEdit _txtIcraDairesi;
        private DevExpress.XtraEditors.TextEdit _txtPhone2;
        private DevExpress.XtraEditors.TextEdit _txtTcNo;
        private DevExpress.XtraEditors.TextEdit _txtName0;
        private CustomButton _btnCall1;
        private DevExpress.XtraEditors.TextEdit _txtCity;
        private CustomButton _btnCall0;
        internal DevExpress.XtraEditors.DateEdit txtFileDate;
        private DevExpress.XtraEditors.TextEdit _txtPhone0;
        private DevExpress.XtraEditors.TextEdit _txtPhone3;
        internal DevExpress.XtraEditors.TextEdit txtFileStatus;
        private DevExpress.XtraEditors.TextEdit _txtName5;
        private DevExpress.XtraEditors.TextEdit _txtFileType;
        private CustomButton _btnSms5;
        private DevExpress.XtraEditors.TextEdit _txtFileAccount;
        private DevExpress.XtraEditors.TextEdit _txtPhone4;
        private CustomButton _btnSms4;
        private DevExpress.XtraEditors.TextEdit _txtName3;
        private CustomButton _btnSms3;
        private DevExpress.XtraEditors.TextEdit _txtPhone5;
        private CustomButton _btnSms2;
        private CustomButton _btnCall5;
        private CustomButton _btnSms1;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label47;
        internal System.Windows.Forms.Label Label41;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label Label4;

        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Label Label37;

        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label Label48;
        internal System.Windows.Forms.Label Label39;
        internal System.Windows.Forms.Label Label18;

        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.Label Label24;

        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.Label Label27;

        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.Label Label38;
        internal System.Windows.Forms.Label Label44;

        internal global::System.Windows.Forms.TabPage TabPage2;
        private DevExpress.XtraEditors.MemoEdit _txtNote;
        internal global::System.Windows.Forms.GroupBox GroupControl5;

        private CustomButton _btnSave;

        private CustomButton _btnCancel;

    }
}

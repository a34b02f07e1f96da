/*
 * Declares the controls and data fields of a Windows Forms customer-editing form. Most inputs are
 * DevExpress editors (text, memo, date, combo and check edits), and the lists are DevExpress grids
 * whose columns and in-cell button editors are declared beside them. Tab pages group the inputs,
 * some of them around WebBrowser controls. Public string fields and an int group id carry values
 * in and out without conversion, and three private flags start false. Dispose releases the
 * component container before the base Form cleanup, which disposes the child controls.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows;

namespace DraleRel
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class EditCustomer1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container for non-visual components that need disposal along with the form; it stays
        /// null unless something assigns it, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Marks Dispose as non-user code, so a debugger set to "Just My Code" steps over it
        /// instead of stopping inside.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true for an explicit Dispose call and false on the finalizer
            // path, where managed objects may already be collected and must not be touched; the
            // null check covers a form that never created its container.
            if (disposing && this.components != null)
            {
                // Releases every component the container tracks, which must happen while they are
                // still reachable through the form.
                this.components.Dispose();
            }

            // Always runs, even when disposing is false, so the Form releases its window handle;
            // with disposing true, Control disposes each child in its Controls collection,
            // including the WebBrowser and grid controls declared below.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Internal label fields can be reached by any code in the same assembly, unlike the
        /// private underscore-prefixed editors, which only this class can touch.
        /// </summary>
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.Label Label18;
        /// <summary>
        /// A DevExpress drop-down editor; its selected item is an object, so any mapping to the
        /// integer GroupId field has to be done explicitly.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit _ddlGroup;
        private DevExpress.XtraEditors.TextEdit _txtFileNo;
        private DevExpress.XtraEditors.TextEdit _txtPhone0;
        internal System.Windows.Forms.Label Label3;
        private DevExpress.XtraEditors.TextEdit _txtName0;
        internal System.Windows.Forms.Label Label4;
        private DevExpress.XtraEditors.TextEdit _txtPhone3;
        private DevExpress.XtraEditors.TextEdit _txtName3;
        internal System.Windows.Forms.Label Label9;
        private DevExpress.XtraEditors.TextEdit _txtPhone5;
        private DevExpress.XtraEditors.TextEdit _txtName5;
        internal System.Windows.Forms.Label Label15;
        private DevExpress.XtraEditors.TextEdit _txtPhone4;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Label Label23;
        private DevExpress.XtraEditors.TextEdit _txtName4;
        internal System.Windows.Forms.Label Label24;
        private DevExpress.XtraEditors.TextEdit _txtFileType;
        private DevExpress.XtraEditors.TextEdit _txtFileAccount;
        /// <summary>
        /// A memo editor holds multi-line text, unlike the single-line TextEdit fields around it.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit _txtNote;
        private DevExpress.XtraEditors.TextEdit _txtPhone2;
        internal System.Windows.Forms.Label Label12;
        private DevExpress.XtraEditors.TextEdit _txtPhone1;
        internal System.Windows.Forms.Label Label8;
        /// <summary>
        /// A CustomPanel is a project type; only its declaration appears here, so its behavior is
        /// not defined in this class.
        /// </summary>
        internal CustomPanel pnlControl;
        private CustomButton _btnCancel;
        private CustomButton _btnSms0;
        private CustomButton _btnCall0;
        private CustomButton _btnCall2;
        private CustomButton _btnCall1;
        private CustomButton _btnCall3;
        private CustomButton _btnCall5;
        private CustomButton _btnCall4;
        private CustomButton _btnAddNote;
        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.Label Label33;
        internal CustomPanel pnlLeft;
        internal CustomPanel pnlRigth;
        private DevExpress.XtraEditors.TextEdit _txtAgent;
        private DevExpress.XtraEditors.TextEdit _txtPromiseValue;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Label Label35;
        internal System.Windows.Forms.Label Label37;
        private DevExpress.XtraEditors.TextEdit _txtTotal;
        internal System.Windows.Forms.Label Label42;
        internal System.Windows.Forms.Label Label41;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.Label Label39;
        private CustomButton _btnSave;
        private CustomButton _btnAddPromise;
        internal System.Windows.Forms.GroupBox GroupControl5;
        /// <summary>
        /// A CustomTabControl holding the tab pages declared after it; a field only declares the
        /// page, and a page shows only once it is added to a tab control's TabPages collection.
        /// </summary>
        private CustomTabControl _tabMenu;
        internal System.Windows.Forms.TabPage TabGorusme;
        internal System.Windows.Forms.TabPage TabPromise;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Panel Panel3;
        internal System.Windows.Forms.Panel Panel8;
        internal System.Windows.Forms.Panel Panel6;
        private DevExpress.XtraEditors.CheckEdit _chkShowNotes2;
        private DevExpress.XtraEditors.TextEdit _txtIcraDairesi;
        internal System.Windows.Forms.Label Label48;
        private DevExpress.XtraEditors.TextEdit _txtEsasNo;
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
        private DevExpress.XtraEditors.CheckEdit _chkMernis;
        internal System.Windows.Forms.Label Label55;
        private DevExpress.XtraEditors.CheckEdit _chkSgk;
        internal System.Windows.Forms.Label Label56;
        private DevExpress.XtraEditors.CheckEdit _chkEgm;
        internal System.Windows.Forms.Label Label57;
        /// <summary>
        /// Each WebBrowser wraps a native browser instance, so its unmanaged resources are freed
        /// through the Control disposal in Dispose rather than by garbage collection alone.
        /// </summary>
        internal System.Windows.Forms.WebBrowser browserMernis;
        internal System.Windows.Forms.WebBrowser browserSgk;
        internal System.Windows.Forms.WebBrowser browserEgm;
        internal System.Windows.Forms.WebBrowser browserEgmMah;
        /// <summary>
        /// Despite the txt prefix these are plain Labels, so their Text is display-only and the
        /// user cannot edit it.
        /// </summary>
        internal System.Windows.Forms.Label txtMernisDate;
        internal System.Windows.Forms.Label txtSgkDate;
        internal System.Windows.Forms.Label txtEgmDate;
        internal System.Windows.Forms.Label txtEgmMahDate;
        internal System.Windows.Forms.Label Label47;
        private DevExpress.XtraEditors.TextEdit _txtCity;
        private CustomButton _btnSms5;
        private CustomButton _btnSms4;
        private CustomButton _btnSms3;
        private CustomButton _btnSms2;
        private CustomButton _btnSms1;
        private DevExpress.XtraEditors.MemoEdit _txtNotes;
        internal System.Windows.Forms.TabPage TabSafahat;
        internal System.Windows.Forms.WebBrowser browserSafahat;
        internal System.Windows.Forms.Panel Panel2;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.Label txtSafahatDate;
        internal System.Windows.Forms.Label Label14;
        private DevExpress.XtraEditors.CheckEdit _chkSafahat;
        internal System.Windows.Forms.Label Label16;
        private DevExpress.XtraEditors.TextEdit _txtFileStatus;
        /// <summary>
        /// A DevExpress StyleController keeps shared appearance settings; editors that reference it
        /// take its look, so one change here restyles all of them.
        /// </summary>
        internal DevExpress.XtraEditors.StyleController LookAndFeel;
        private DevExpress.XtraEditors.ComboBoxEdit _ddlFileStatus2;
        private DevExpress.XtraEditors.DateEdit _txtNextCallDate;
        /// <summary>
        /// Grid columns belong to a GridView rather than to a GridControl, and a column shows data
        /// only once its field name matches a member of the bound source.
        /// </summary>
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn1;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn2;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn8;
        /// <summary>
        /// The GridControl is the hosting control, and dgvNotes is the view that lays out its rows;
        /// both are needed for the grid to show anything.
        /// </summary>
        internal DevExpress.XtraGrid.GridControl dgNotes;
        internal DevExpress.XtraGrid.Views.Grid.GridView dgvNotes;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn3;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn4;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn5;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn6;
        internal DevExpress.XtraGrid.Columns.GridColumn colEditNote;
        /// <summary>
        /// A repository item is editor settings that a grid column uses for its cells, not a
        /// standalone control; one item draws a button editor in every row of the column it serves.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnEditNote;
        internal DevExpress.XtraGrid.Columns.GridColumn colDeleteNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnDeleteNote;
        /// <summary>
        /// Repository memo editors let grid cells show and edit multi-line text in place of a
        /// single-line cell.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryItemMemoEdit2;
        internal DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryItemMemoEdit1;
        internal DevExpress.XtraGrid.GridControl dgPromise;
        internal DevExpress.XtraGrid.Views.Grid.GridView dgvPromise;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn7;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn9;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn10;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn11;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn14;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn15;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn16;
        internal DevExpress.XtraGrid.Columns.GridColumn colEditPayment;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnEditPayment;
        internal DevExpress.XtraGrid.Columns.GridColumn colDeletePayment;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnDeletePayment;
        internal DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryItemMemoEdit3;
        /// <summary>
        /// A repository check editor renders a column's value as a checkbox in each grid row; it is
        /// internal, unlike the private button repository items around it.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkIsPayed;
        private DevExpress.XtraEditors.DateEdit _txtFileDate;
        private DevExpress.XtraEditors.DateEdit _txtPromiseDate;
        private DevExpress.XtraEditors.CheckEdit _chkEgmMah;
        private DevExpress.XtraEditors.DateEdit _txtBirthDate;
        private DevExpress.XtraEditors.TextEdit _txtMotherName;
        private DevExpress.XtraEditors.TextEdit _txtFatherName;
        internal System.Windows.Forms.Label Label1;
        private DevExpress.XtraEditors.TextEdit _txtTcNo;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TabPage Tab118;
        internal DevExpress.XtraGrid.GridControl dg118;
        internal DevExpress.XtraGrid.Views.Grid.GridView dgv118;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn12;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn13;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn17;
        internal DevExpress.XtraGrid.Columns.GridColumn colEdit118;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnEdit118;
        internal DevExpress.XtraGrid.Columns.GridColumn colDelete118;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnDelete118;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Panel Panel4;
        internal System.Windows.Forms.Label lblResult2;
        private CustomButton _btnOk2;
        private System.Windows.Forms.Label Label6;
        /// <summary>
        /// A standard WinForms ComboBox rather than a DevExpress editor, so it does not pick up the
        /// StyleController appearance.
        /// </summary>
        internal System.Windows.Forms.ComboBox ddlSehir;
        internal System.Windows.Forms.Label lblSurname;
        internal System.Windows.Forms.TextBox txtSurname;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtName;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn18;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn21;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn22;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn23;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn24;
        private System.Windows.Forms.Label lblLastQueryDate;
        private DevExpress.XtraEditors.TextEdit _txtLastNumber;
        internal System.Windows.Forms.Label Label17;
        /// <summary>
        /// A private Label whose underscore name matches the editor fields, yet it is display-only
        /// like the other labels.
        /// </summary>
        private System.Windows.Forms.Label _LastNumber;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn19;
        private System.Windows.Forms.Label Label7;
        /// <summary>
        /// A standard WinForms ComboBox kept private, so only this class can read its selection or
        /// attach handlers to it.
        /// </summary>
        private System.Windows.Forms.ComboBox _ddlType;
        private DevExpress.XtraEditors.CheckEdit _chkShowNotes3;
        private DevExpress.XtraEditors.CheckEdit _chkShowNotes0;
        internal DevExpress.XtraGrid.Columns.GridColumn NoteType;
        internal CustomTabControl CustomTabControl1;
        internal System.Windows.Forms.TabPage TabPage1;
        internal System.Windows.Forms.TabPage TabPage2;
        internal System.Windows.Forms.GroupBox GroupBox1;
        private DevExpress.XtraEditors.TextEdit _txtTebligatDurumu;
        private DevExpress.XtraEditors.TextEdit _txtBarkod;
        internal System.Windows.Forms.Label Label5;
        private DevExpress.XtraEditors.DateEdit _txtTebligatTarihi;
        private DevExpress.XtraEditors.TextEdit _txtEkAlan3;
        private DevExpress.XtraEditors.TextEdit _txtEkAlan2;
        private DevExpress.XtraEditors.TextEdit _txtEkAlan1;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.TabPage TabGsmByTc;
        internal DevExpress.XtraGrid.GridControl dgGsmByTc;
        internal DevExpress.XtraGrid.Views.Grid.GridView dgvGsmByTc;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn20;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn25;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn27;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn28;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn31;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn32;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnEditGsmByTc;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn33;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _btnDeleteGsmByTc;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.Panel Panel5;
        internal System.Windows.Forms.Label lblResult3;
        private CustomButton _btnOk3;
        internal System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.TextBox txtGsmByTc;
        internal System.Windows.Forms.Label Label28;
        /// <summary>
        /// Internal check editors, unlike the private _chk fields, so other code in the assembly
        /// can read or set them directly.
        /// </summary>
        internal DevExpress.XtraEditors.CheckEdit chkAvea;
        internal System.Windows.Forms.Label Label27;
        internal DevExpress.XtraEditors.CheckEdit chkVodafone;
        internal System.Windows.Forms.Label Label25;
        internal DevExpress.XtraEditors.CheckEdit chkTurkcell;
        internal DevExpress.XtraGrid.Columns.GridColumn GridColumn26;

        /// <summary>
        /// Plain public field defaulting to 0, so a caller that never assigns it leaves the group
        /// id at 0 with no signal that it was unset.
        /// </summary>
        public int GroupId;
        /// <summary>
        /// Public string fields with no property logic or validation: each is null until assigned
        /// and accepts any text, including empty strings.
        /// </summary>
        public string FileNo;
        public string FileType;
        public string FileAccount;
        /// <summary>
        /// Stored as a string, not a DateTime, so no format is enforced; any text or null can be
        /// placed here, and turning it into a DateEdit value needs an explicit parse.
        /// </summary>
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
        /// <summary>
        /// Kept as a string, so any arithmetic with it needs parsing first; a value such as
        /// "1.250,00" or "1,250.00" parses differently depending on the culture used.
        /// </summary>
        public string Total;
        public string FileStatus2;
        /// <summary>
        /// Also a date held as text, with the same lack of format checks as FileDate and BirthDate.
        /// </summary>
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
        /// <summary>
        /// Last of the public value fields; like the others it is a bare field, so assigning it
        /// does not update any editor on the form.
        /// </summary>
        public string EkAlan3;

        /// <summary>
        /// Private flags that start false; as private fields only this class can set them, so any
        /// code that checks one before loading depends on this class setting it once the load is
        /// done.
        /// </summary>
        private bool PromiseLoaded = false;
        private bool A118Loaded = false;
        private bool GsmByTcLoaded = false;
    }
}

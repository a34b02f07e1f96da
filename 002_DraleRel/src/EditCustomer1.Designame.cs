/*
 * Wraps the editor controls of the EditCustomer1 form in properties so that each control is tied
 * to its event handler, and names those controls when the form is built. Each property setter
 * unhooks the handler from the control it is replacing, stores the new control in its backing
 * field, and hooks the same handler onto it. Changes to customer fields are routed to
 * txtSaveChanged. Changes to the note, call-date and status inputs are routed to txtNoteChanged.
 * The grid buttons and OK buttons each have their own click handler. The constructor must run
 * InitializeComponent first, because it then writes the Name of every backing field and expects
 * all of them to exist.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Microsoft.VisualBasic.CompilerServices;
using Serilog;
using System.Xml.Serialization;
using MySqlConnector;
using System.IO.Ports;

namespace DraleRel
{
    public partial class EditCustomer1 : Form
    {

        /// <summary>
        /// Wraps _txtFileStatus so that swapping the control moves its TextChanged subscription
        /// with it. Every property below follows this same get/set pattern, differing only in the
        /// event and handler it uses.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtFileStatus
        {
            // Synchronized on an instance accessor takes a lock on the form object itself. Every
            // getter and setter in this file therefore serializes against all the others on the
            // same form.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtFileStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is removed from the outgoing control before the field is
                // overwritten. Otherwise the old control would keep calling txtSaveChanged after
                // it is replaced, and it would stay reachable through that delegate.
                if (_txtFileStatus != null)
                {
                    _txtFileStatus.TextChanged -= this.txtSaveChanged;
                }

                // Assigning null is allowed. The old control is unhooked, the field becomes null,
                // and the getter then returns null.
                _txtFileStatus = value;
                // Removing and then adding means that assigning the same TextEdit twice still
                // leaves exactly one subscription. Two assignments give -=, +=, -=, +=, which nets
                // out to one handler, so each text change runs txtSaveChanged once.
                if (_txtFileStatus != null)
                {
                    _txtFileStatus.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// Public and writable by callers; it starts at 0 until something assigns it.
        /// </summary>
        public int Id = 0;

        /// <summary>
        /// Builds the controls through InitializeComponent and then stamps a Name on each wrapped
        /// backing field.
        /// </summary>
        public EditCustomer1()
        {
            // Must come before the Name assignments below, which dereference every backing field.
            // Any field that InitializeComponent leaves null would throw a NullReferenceException
            // at its Name line.
            this.InitializeComponent();
            // Each Name equals the wrapping property's name without the leading underscore. A
            // lookup by name, such as Controls.Find("txtNotes", true), therefore finds the control
            // under that name. Setting Name does not touch the event wiring, which the properties
            // handle.
            this._tabMenu.Name = "tabMenu";
            this._chkShowNotes0.Name = "chkShowNotes0";
            this._chkShowNotes3.Name = "chkShowNotes3";
            this._btnEditNote.Name = "btnEditNote";
            this._btnDeleteNote.Name = "btnDeleteNote";
            this._chkShowNotes2.Name = "chkShowNotes2";
            this._txtLastNumber.Name = "txtLastNumber";
            this._txtNextCallDate.Name = "txtNextCallDate";
            this._ddlFileStatus2.Name = "ddlFileStatus2";
            this._txtNotes.Name = "txtNotes";
            this._btnAddNote.Name = "btnAddNote";
            this._btnEditPayment.Name = "btnEditPayment";
            this._btnDeletePayment.Name = "btnDeletePayment";
            this._txtPromiseDate.Name = "txtPromiseDate";
            this._btnAddPromise.Name = "btnAddPromise";
            this._txtPromiseValue.Name = "txtPromiseValue";
            this._btnEdit118.Name = "btnEdit118";
            this._btnDelete118.Name = "btnDelete118";
            this._ddlType.Name = "ddlType";
            this._btnOk2.Name = "btnOk2";
            this._btnEditGsmByTc.Name = "btnEditGsmByTc";
            this._btnDeleteGsmByTc.Name = "btnDeleteGsmByTc";
            this._btnOk3.Name = "btnOk3";
            this._chkMernis.Name = "chkMernis";
            this._chkSgk.Name = "chkSgk";
            this._chkEgm.Name = "chkEgm";
            this._chkEgmMah.Name = "chkEgmMah";
            this._chkSafahat.Name = "chkSafahat";
            this._txtEkAlan3.Name = "txtEkAlan3";
            this._txtEkAlan2.Name = "txtEkAlan2";
            this._txtEkAlan1.Name = "txtEkAlan1";
            this._txtTebligatTarihi.Name = "txtTebligatTarihi";
            this._txtTebligatDurumu.Name = "txtTebligatDurumu";
            this._txtBarkod.Name = "txtBarkod";
            this._ddlGroup.Name = "ddlGroup";
            this._txtName4.Name = "txtName4";
            this._txtFileNo.Name = "txtFileNo";
            this._txtTotal.Name = "txtTotal";
            this._btnCall3.Name = "btnCall3";
            this._txtBirthDate.Name = "txtBirthDate";
            this._txtEsasNo.Name = "txtEsasNo";
            this._btnSms0.Name = "btnSms0";
            this._txtMotherName.Name = "txtMotherName";
            this._btnCall4.Name = "btnCall4";
            this._btnCall2.Name = "btnCall2";
            this._txtFatherName.Name = "txtFatherName";
            this._txtPhone1.Name = "txtPhone1";
            this._txtAgent.Name = "txtAgent";
            this._txtIcraDairesi.Name = "txtIcraDairesi";
            this._txtPhone2.Name = "txtPhone2";
            this._txtTcNo.Name = "txtTcNo";
            this._txtName0.Name = "txtName0";
            this._btnCall1.Name = "btnCall1";
            this._txtCity.Name = "txtCity";
            this._btnCall0.Name = "btnCall0";
            this._txtFileDate.Name = "txtFileDate";
            this._txtPhone0.Name = "txtPhone0";
            this._txtPhone3.Name = "txtPhone3";
            this._txtFileStatus.Name = "txtFileStatus";
            this._txtName5.Name = "txtName5";
            this._txtFileType.Name = "txtFileType";
            this._btnSms5.Name = "btnSms5";
            this._txtFileAccount.Name = "txtFileAccount";
            this._txtPhone4.Name = "txtPhone4";
            this._btnSms4.Name = "btnSms4";
            this._txtName3.Name = "txtName3";
            this._btnSms3.Name = "btnSms3";
            this._txtPhone5.Name = "txtPhone5";
            this._btnSms2.Name = "btnSms2";
            this._btnCall5.Name = "btnCall5";
            this._btnSms1.Name = "btnSms1";
            this._txtNote.Name = "txtNote";
            this._btnSave.Name = "btnSave";
            this._btnCancel.Name = "btnCancel";
            // The label behind the LastNumber property is named last; its TextChanged handler is
            // attached through that property, not here.
            this._LastNumber.Name = "LastNumber";
        }

        /// <summary>
        /// Its selection changes go to txtNoteChanged, the same handler used by txtNextCallDate and
        /// txtLastNumber, not to txtSaveChanged. Changing this status box is treated with the note
        /// inputs, apart from the customer fields.
        /// </summary>
        internal DevExpress.XtraEditors.ComboBoxEdit ddlFileStatus2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _ddlFileStatus2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ddlFileStatus2 != null)
                {
                    // Unsubscribing SelectedIndexChanged from the old combo stops a discarded
                    // editor from still driving txtNoteChanged.
                    _ddlFileStatus2.SelectedIndexChanged -= this.txtNoteChanged;
                }

                _ddlFileStatus2 = value;
                if (_ddlFileStatus2 != null)
                {
                    _ddlFileStatus2.SelectedIndexChanged += this.txtNoteChanged;
                }
            }
        }

        /// <summary>
        /// Listens to TextChanged and not EditValueChanged. Each change to the displayed date text,
        /// not only a committed value, reaches txtNoteChanged.
        /// </summary>
        internal DevExpress.XtraEditors.DateEdit txtNextCallDate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtNextCallDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtNextCallDate != null)
                {
                    _txtNextCallDate.TextChanged -= this.txtNoteChanged;
                }

                _txtNextCallDate = value;
                if (_txtNextCallDate != null)
                {
                    _txtNextCallDate.TextChanged += this.txtNoteChanged;
                }
            }
        }

        /// <summary>
        /// Hooks ButtonClick, which a RepositoryItemButtonEdit raises for its embedded buttons.
        /// btnEdit118 and btnEditGsmByTc below hook the repository item's Click instead, so the two
        /// groups react to different user actions.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditNote
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnEditNote;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnEditNote != null)
                {
                    // Unhooking first matters here because repository items can be shared by grid
                    // cells. A stale subscription would run btnEditNote_ButtonClick from an item
                    // no longer assigned to this property.
                    _btnEditNote.ButtonClick -= this.btnEditNote_ButtonClick;
                }

                _btnEditNote = value;
                if (_btnEditNote != null)
                {
                    _btnEditNote.ButtonClick += this.btnEditNote_ButtonClick;
                }
            }
        }

        /// <summary>
        /// Same ButtonClick wiring as btnEditNote, routed to btnDeleteNote_ButtonClick.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDeleteNote
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnDeleteNote;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnDeleteNote != null)
                {
                    _btnDeleteNote.ButtonClick -= this.btnDeleteNote_ButtonClick;
                }

                _btnDeleteNote = value;
                if (_btnDeleteNote != null)
                {
                    _btnDeleteNote.ButtonClick += this.btnDeleteNote_ButtonClick;
                }
            }
        }

        /// <summary>
        /// Payment rows use ButtonClick handlers in the same way as the note rows, routed to
        /// btnEditPayment_ButtonClick.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditPayment
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnEditPayment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnEditPayment != null)
                {
                    _btnEditPayment.ButtonClick -= this.btnEditPayment_ButtonClick;
                }

                _btnEditPayment = value;
                if (_btnEditPayment != null)
                {
                    _btnEditPayment.ButtonClick += this.btnEditPayment_ButtonClick;
                }
            }
        }

        /// <summary>
        /// Routed to btnDeletePayment_ButtonClick through ButtonClick, like the other delete button
        /// in the note grid.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDeletePayment
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnDeletePayment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnDeletePayment != null)
                {
                    _btnDeletePayment.ButtonClick -= this.btnDeletePayment_ButtonClick;
                }

                _btnDeletePayment = value;
                if (_btnDeletePayment != null)
                {
                    _btnDeletePayment.ButtonClick += this.btnDeletePayment_ButtonClick;
                }
            }
        }

        /// <summary>
        /// Unlike txtBirthDate and txtTebligatTarihi, which listen to TextChanged, this date editor
        /// reports through EditValueChanged. Keep that choice when replacing the control, or
        /// txtSaveChanged will fire at different moments.
        /// </summary>
        internal DevExpress.XtraEditors.DateEdit txtFileDate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtFileDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtFileDate != null)
                {
                    _txtFileDate.EditValueChanged -= this.txtSaveChanged;
                }

                _txtFileDate = value;
                if (_txtFileDate != null)
                {
                    _txtFileDate.EditValueChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// The promise date's TextChanged is sent to txtPromiseValue_EditValueChanged, a handler
        /// whose name points at the value box. Editing either the date or the value therefore runs
        /// the same promise handler.
        /// </summary>
        internal DevExpress.XtraEditors.DateEdit txtPromiseDate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtPromiseDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPromiseDate != null)
                {
                    _txtPromiseDate.TextChanged -= this.txtPromiseValue_EditValueChanged;
                }

                _txtPromiseDate = value;
                if (_txtPromiseDate != null)
                {
                    _txtPromiseDate.TextChanged += this.txtPromiseValue_EditValueChanged;
                }
            }
        }

        /// <summary>
        /// A CheckEdit whose CheckedChanged goes to txtSaveChanged, so toggling this box counts as
        /// a customer-field change in the same way as editing a text field.
        /// </summary>
        internal DevExpress.XtraEditors.CheckEdit chkEgmMah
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
                    _chkEgmMah.CheckedChanged -= this.txtSaveChanged;
                }

                _chkEgmMah = value;
                if (_chkEgmMah != null)
                {
                    _chkEgmMah.CheckedChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// Uses TextChanged on a DateEdit, so txtSaveChanged can run while the date is being typed,
        /// not only when it is committed.
        /// </summary>
        internal DevExpress.XtraEditors.DateEdit txtBirthDate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtBirthDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtBirthDate != null)
                {
                    _txtBirthDate.TextChanged -= this.txtSaveChanged;
                }

                _txtBirthDate = value;
                if (_txtBirthDate != null)
                {
                    _txtBirthDate.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// One of the customer text fields, together with txtFatherName and txtTcNo, that feed
        /// txtSaveChanged from TextChanged.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtMotherName
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtMotherName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtMotherName != null)
                {
                    // Detaching by the same method group removes the delegate added earlier,
                    // because delegates made from the same instance method on the same object
                    // compare equal.
                    _txtMotherName.TextChanged -= this.txtSaveChanged;
                }

                _txtMotherName = value;
                if (_txtMotherName != null)
                {
                    _txtMotherName.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// Same TextChanged to txtSaveChanged wiring as txtMotherName.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtFatherName
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtFatherName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtFatherName != null)
                {
                    _txtFatherName.TextChanged -= this.txtSaveChanged;
                }

                _txtFatherName = value;
                if (_txtFatherName != null)
                {
                    _txtFatherName.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// Also reports to txtSaveChanged on every text change. With TextChanged, each keystroke in
        /// this box raises the event once.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtTcNo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtTcNo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtTcNo != null)
                {
                    _txtTcNo.TextChanged -= this.txtSaveChanged;
                }

                _txtTcNo = value;
                if (_txtTcNo != null)
                {
                    _txtTcNo.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// Hooks the repository item's Click, not ButtonClick, so btnEdit118_Click runs on a click
        /// on the editor rather than specifically on an embedded button.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEdit118
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnEdit118;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnEdit118 != null)
                {
                    _btnEdit118.Click -= this.btnEdit118_Click;
                }

                _btnEdit118 = value;
                if (_btnEdit118 != null)
                {
                    _btnEdit118.Click += this.btnEdit118_Click;
                }
            }
        }

        /// <summary>
        /// Click wiring paired with btnEdit118, routed to btnDelete118_Click.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDelete118
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnDelete118;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnDelete118 != null)
                {
                    _btnDelete118.Click -= this.btnDelete118_Click;
                }

                _btnDelete118 = value;
                if (_btnDelete118 != null)
                {
                    _btnDelete118.Click += this.btnDelete118_Click;
                }
            }
        }

        /// <summary>
        /// A CustomButton, not a DevExpress editor; its Click is routed to btnOk2_Click.
        /// </summary>
        internal CustomButton btnOk2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnOk2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnOk2 != null)
                {
                    // Removing the handler from the previous button keeps two OK buttons from both
                    // triggering btnOk2_Click after a swap.
                    _btnOk2.Click -= this.btnOk2_Click;
                }

                _btnOk2 = value;
                if (_btnOk2 != null)
                {
                    _btnOk2.Click += this.btnOk2_Click;
                }
            }
        }

        /// <summary>
        /// EditValueChanged here, not TextChanged, sends changes to txtNoteChanged. It joins
        /// ddlFileStatus2 and txtNextCallDate as the three inputs sharing that handler.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtLastNumber
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtLastNumber;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtLastNumber != null)
                {
                    _txtLastNumber.EditValueChanged -= this.txtNoteChanged;
                }

                _txtLastNumber = value;
                if (_txtLastNumber != null)
                {
                    _txtLastNumber.EditValueChanged += this.txtNoteChanged;
                }
            }
        }

        /// <summary>
        /// A plain WinForms Label. Its TextChanged is raised when code sets Text, so
        /// LastNumber_TextChanged runs on programmatic updates as well.
        /// </summary>
        internal Label LastNumber
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _LastNumber;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_LastNumber != null)
                {
                    _LastNumber.TextChanged -= this.LastNumber_TextChanged;
                }

                _LastNumber = value;
                if (_LastNumber != null)
                {
                    _LastNumber.TextChanged += this.LastNumber_TextChanged;
                }
            }
        }

        /// <summary>
        /// A standard WinForms ComboBox rather than a DevExpress ComboBoxEdit, although both expose
        /// SelectedIndexChanged. Swapping the type would need that event to remain.
        /// </summary>
        internal ComboBox ddlType
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _ddlType;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ddlType != null)
                {
                    // SelectedIndexChanged can also be raised by code that sets SelectedIndex, so
                    // assigning a new combo whose index is later set in code still reaches
                    // ddlType_SelectedIndexChanged.
                    _ddlType.SelectedIndexChanged -= this.ddlType_SelectedIndexChanged;
                }

                _ddlType = value;
                if (_ddlType != null)
                {
                    _ddlType.SelectedIndexChanged += this.ddlType_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// chkShowNotes3 and chkShowNotes0 share chkUpdates_CheckedChanged. That handler is the
        /// single place that reacts to either box, and each toggle of either box calls it once.
        /// </summary>
        internal DevExpress.XtraEditors.CheckEdit chkShowNotes3
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _chkShowNotes3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_chkShowNotes3 != null)
                {
                    _chkShowNotes3.CheckedChanged -= this.chkUpdates_CheckedChanged;
                }

                _chkShowNotes3 = value;
                if (_chkShowNotes3 != null)
                {
                    _chkShowNotes3.CheckedChanged += this.chkUpdates_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// The second check box attached to chkUpdates_CheckedChanged. Replacing one box detaches
        /// only that box and leaves the other's subscription alone.
        /// </summary>
        internal DevExpress.XtraEditors.CheckEdit chkShowNotes0
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _chkShowNotes0;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_chkShowNotes0 != null)
                {
                    _chkShowNotes0.CheckedChanged -= this.chkUpdates_CheckedChanged;
                }

                _chkShowNotes0 = value;
                if (_chkShowNotes0 != null)
                {
                    _chkShowNotes0.CheckedChanged += this.chkUpdates_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// A text field that reports to txtSaveChanged, like txtBarkod below.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtTebligatDurumu
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtTebligatDurumu;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtTebligatDurumu != null)
                {
                    _txtTebligatDurumu.TextChanged -= this.txtSaveChanged;
                }

                _txtTebligatDurumu = value;
                if (_txtTebligatDurumu != null)
                {
                    _txtTebligatDurumu.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// TextChanged to txtSaveChanged. Text arriving in bursts, for example from a scanner,
        /// raises the event once per change.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtBarkod
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtBarkod;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtBarkod != null)
                {
                    _txtBarkod.TextChanged -= this.txtSaveChanged;
                }

                _txtBarkod = value;
                if (_txtBarkod != null)
                {
                    _txtBarkod.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// A second DateEdit that uses TextChanged, like txtBirthDate, and not EditValueChanged as
        /// txtFileDate does.
        /// </summary>
        internal DevExpress.XtraEditors.DateEdit txtTebligatTarihi
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtTebligatTarihi;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtTebligatTarihi != null)
                {
                    _txtTebligatTarihi.TextChanged -= this.txtSaveChanged;
                }

                _txtTebligatTarihi = value;
                if (_txtTebligatTarihi != null)
                {
                    _txtTebligatTarihi.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// The three txtEkAlan boxes all feed txtSaveChanged the same way, so a change in any of
        /// them looks identical to that handler except through the sender argument.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtEkAlan3
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtEkAlan3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtEkAlan3 != null)
                {
                    _txtEkAlan3.TextChanged -= this.txtSaveChanged;
                }

                _txtEkAlan3 = value;
                if (_txtEkAlan3 != null)
                {
                    _txtEkAlan3.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// Same TextChanged to txtSaveChanged wiring as txtEkAlan3.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtEkAlan2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtEkAlan2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtEkAlan2 != null)
                {
                    _txtEkAlan2.TextChanged -= this.txtSaveChanged;
                }

                _txtEkAlan2 = value;
                if (_txtEkAlan2 != null)
                {
                    _txtEkAlan2.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// Last of the three txtEkAlan boxes, wired the same as the other two.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtEkAlan1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtEkAlan1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtEkAlan1 != null)
                {
                    _txtEkAlan1.TextChanged -= this.txtSaveChanged;
                }

                _txtEkAlan1 = value;
                if (_txtEkAlan1 != null)
                {
                    _txtEkAlan1.TextChanged += this.txtSaveChanged;
                }
            }
        }

        /// <summary>
        /// Uses Click, matching btnEdit118 and not the ButtonClick used in the note and payment
        /// grids, routed to btnEditGsmByTc_Click.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditGsmByTc
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnEditGsmByTc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnEditGsmByTc != null)
                {
                    _btnEditGsmByTc.Click -= this.btnEditGsmByTc_Click;
                }

                _btnEditGsmByTc = value;
                if (_btnEditGsmByTc != null)
                {
                    _btnEditGsmByTc.Click += this.btnEditGsmByTc_Click;
                }
            }
        }

        /// <summary>
        /// Delete counterpart wired through Click to btnDeleteGsmByTc_Click.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDeleteGsmByTc
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnDeleteGsmByTc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnDeleteGsmByTc != null)
                {
                    _btnDeleteGsmByTc.Click -= this.btnDeleteGsmByTc_Click;
                }

                _btnDeleteGsmByTc = value;
                if (_btnDeleteGsmByTc != null)
                {
                    _btnDeleteGsmByTc.Click += this.btnDeleteGsmByTc_Click;
                }
            }
        }

        /// <summary>
        /// A second CustomButton, routed to btnOk3_Click and separate from btnOk2_Click.
        /// </summary>
        internal CustomButton btnOk3
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnOk3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnOk3 != null)
                {
                    _btnOk3.Click -= this.btnOk3_Click;
                }

                _btnOk3 = value;
                if (_btnOk3 != null)
                {
                    // Subscribed only after the field holds the new button, so Click events from
                    // the button that was just replaced no longer reach btnOk3_Click.
                    _btnOk3.Click += this.btnOk3_Click;
                }
            }
        }
    }
}

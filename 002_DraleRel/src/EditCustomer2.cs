/*
 * Wraps each control field of the EditCustomer2 form in an internal property whose setter moves an
 * event subscription from the old control to the new one, so the control instance currently stored
 * is the one wired to the form's handlers. Each getter and setter carries
 * MethodImplOptions.Synchronized, which for instance members locks on the form object itself, so
 * reads and swaps of these properties on one form run one at a time. Several handlers are shared:
 * many editors and check boxes feed txtSaveChanged, the chkShowNotes boxes feed
 * chkUpdates_CheckedChanged, and the second promise date and value feed
 * CheckCanSavePromise_EditValueChanged.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DraleRel
{
	public partial class EditCustomer2 : System.Windows.Forms.Form
	{
		#region Controls

		/// <summary>
		/// Edit button kept as a DevExpress repository item, which is shared by the in-place
		/// editors it is assigned to, so this one Click subscription serves each row that uses it.
		/// It listens to Click, while the payment and note buttons below listen to ButtonClick,
		/// which carries ButtonPressedEventArgs naming the pressed button.
		/// </summary>
		internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEdit118
		{
			// Synchronized locks on this form instance, so a getter cannot read the field while
			// another thread is partway through the setter on the same form.
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._btnEdit118;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Detaching from the previous item first stops a replaced item from still calling
				// btnEdit118_Click; without it the old and the new item would both trigger the
				// handler.
				if (this._btnEdit118 != null)
				{
					this._btnEdit118.Click -= this.btnEdit118_Click;
				}

				this._btnEdit118 = value;
				// The null check lets null be stored to unwire the button completely. Setting the
				// same item twice removes the handler and then adds it back, leaving one
				// subscription rather than two.
				if (this._btnEdit118 != null)
				{
					this._btnEdit118.Click += this.btnEdit118_Click;
				}
			}
		}

		/// <summary>
		/// Same Click wiring as btnEdit118 but routed to btnDelete118_Click, so editing and
		/// deleting from the same grid reach separate handlers.
		/// </summary>
		internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDelete118
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._btnDelete118;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._btnDelete118 != null)
				{
					this._btnDelete118.Click -= this.btnDelete118_Click;
				}

				this._btnDelete118 = value;
				if (this._btnDelete118 != null)
				{
					this._btnDelete118.Click += this.btnDelete118_Click;
				}
			}
		}

		/// <summary>
		/// Replacing this CustomButton moves the btnOk2_Click subscription with it, so only the
		/// stored instance can trigger that handler.
		/// </summary>
		internal CustomButton btnOk2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._btnOk2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._btnOk2 != null)
				{
					this._btnOk2.Click -= this.btnOk2_Click;
				}

				this._btnOk2 = value;
				if (this._btnOk2 != null)
				{
					this._btnOk2.Click += this.btnOk2_Click;
				}
			}
		}

		/// <summary>
		/// A standard WinForms ComboBox, not a DevExpress editor; its SelectedIndexChanged is
		/// raised for index changes made from code as well as by the user, so setting SelectedIndex
		/// programmatically also runs ddlType_SelectedIndexChanged.
		/// </summary>
		internal System.Windows.Forms.ComboBox ddlType
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._ddlType;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._ddlType != null)
				{
					this._ddlType.SelectedIndexChanged -= this.ddlType_SelectedIndexChanged;
				}

				this._ddlType = value;
				if (this._ddlType != null)
				{
					this._ddlType.SelectedIndexChanged += this.ddlType_SelectedIndexChanged;
				}
			}
		}

		/// <summary>
		/// One of the chkShowNotes boxes that all share chkUpdates_CheckedChanged; any behavior
		/// specific to one box has to be told apart in that handler through its sender argument.
		/// </summary>
		internal CheckEdit chkShowNotes3
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkShowNotes3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkShowNotes3 != null)
				{
					this._chkShowNotes3.CheckedChanged -= this.chkUpdates_CheckedChanged;
				}

				this._chkShowNotes3 = value;
				if (this._chkShowNotes3 != null)
				{
					this._chkShowNotes3.CheckedChanged += this.chkUpdates_CheckedChanged;
				}
			}
		}

		/// <summary>
		/// TextChanged is raised for each keystroke and for text assigned from code, so loading a
		/// value into this box also runs txtSaveChanged.
		/// </summary>
		internal DevExpress.XtraEditors.TextEdit txtEkAlan3
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtEkAlan3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtEkAlan3 != null)
				{
					this._txtEkAlan3.TextChanged -= this.txtSaveChanged;
				}

				this._txtEkAlan3 = value;
				if (this._txtEkAlan3 != null)
				{
					this._txtEkAlan3.TextChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// Shares txtSaveChanged with the other txtEkAlan boxes, so a change in any of them reaches
		/// the same handler.
		/// </summary>
		internal DevExpress.XtraEditors.TextEdit txtEkAlan2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtEkAlan2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtEkAlan2 != null)
				{
					this._txtEkAlan2.TextChanged -= this.txtSaveChanged;
				}

				this._txtEkAlan2 = value;
				if (this._txtEkAlan2 != null)
				{
					this._txtEkAlan2.TextChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// Subscribing in the setter rather than once means a replacement TextEdit assigned later
		/// still reports to txtSaveChanged and the discarded one no longer does.
		/// </summary>
		internal DevExpress.XtraEditors.TextEdit txtEkAlan1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtEkAlan1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtEkAlan1 != null)
				{
					this._txtEkAlan1.TextChanged -= this.txtSaveChanged;
				}

				this._txtEkAlan1 = value;
				if (this._txtEkAlan1 != null)
				{
					this._txtEkAlan1.TextChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// This DateEdit is hooked through TextChanged, which follows the displayed text, whereas
		/// txtPromiseDate uses EditValueChanged; text typed before the date value is committed
		/// already reaches txtSaveChanged.
		/// </summary>
		internal DevExpress.XtraEditors.DateEdit txtTebligatTarihi
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtTebligatTarihi;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtTebligatTarihi != null)
				{
					this._txtTebligatTarihi.TextChanged -= this.txtSaveChanged;
				}

				this._txtTebligatTarihi = value;
				if (this._txtTebligatTarihi != null)
				{
					this._txtTebligatTarihi.TextChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// Plain TextEdit on the shared txtSaveChanged path, wired through TextChanged like the
		/// txtEkAlan boxes.
		/// </summary>
		internal DevExpress.XtraEditors.TextEdit txtTebligatDurumu
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtTebligatDurumu;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtTebligatDurumu != null)
				{
					this._txtTebligatDurumu.TextChanged -= this.txtSaveChanged;
				}

				this._txtTebligatDurumu = value;
				if (this._txtTebligatDurumu != null)
				{
					this._txtTebligatDurumu.TextChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// Also reaches txtSaveChanged through TextChanged; typing a five-character entry runs the
		/// handler five times, once per character, while a paste that replaces the text in one step
		/// runs it once.
		/// </summary>
		internal DevExpress.XtraEditors.TextEdit txtBarkod
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtBarkod;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtBarkod != null)
				{
					this._txtBarkod.TextChanged -= this.txtSaveChanged;
				}

				this._txtBarkod = value;
				if (this._txtBarkod != null)
				{
					this._txtBarkod.TextChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// Routes SelectedIndexChanged, not TextChanged, to txtSaveChanged, so only a change of the
		/// selected item reaches it from this combo; the handler therefore receives events from
		/// combo boxes, text boxes and check boxes alike.
		/// </summary>
		internal DevExpress.XtraEditors.ComboBoxEdit ddlGroup
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._ddlGroup;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._ddlGroup != null)
				{
					this._ddlGroup.SelectedIndexChanged -= this.txtSaveChanged;
				}

				this._ddlGroup = value;
				if (this._ddlGroup != null)
				{
					this._ddlGroup.SelectedIndexChanged += this.txtSaveChanged;
				}
			}
		}

        /// <summary>
        /// Subscribes to ButtonClick, which DevExpress raises with ButtonPressedEventArgs for the
        /// pressed editor button; as a repository item, this single subscription covers each cell
        /// the item is assigned to.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDeletePayment
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return this._btnDeletePayment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._btnDeletePayment != null)
                {
                    this._btnDeletePayment.ButtonClick -= this.btnDeletePayment_ButtonClick;
                }

                this._btnDeletePayment = value;
                if (this._btnDeletePayment != null)
                {
                    this._btnDeletePayment.ButtonClick += this.btnDeletePayment_ButtonClick;
                }
            }
        }

        /// <summary>
        /// Paired with btnDeletePayment but on its own handler; setting either property changes
        /// only its own subscription.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditPayment
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return this._btnEditPayment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._btnEditPayment != null)
                {
                    this._btnEditPayment.ButtonClick -= this.btnEditPayment_ButtonClick;
                }

                this._btnEditPayment = value;
                if (this._btnEditPayment != null)
                {
                    this._btnEditPayment.ButtonClick += this.btnEditPayment_ButtonClick;
                }
            }
        }

        /// <summary>
        /// Note-grid counterpart of btnDeletePayment, wired the same way through ButtonClick to
        /// btnDeleteNote_ButtonClick.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDeleteNote
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return this._btnDeleteNote;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._btnDeleteNote != null)
                {
                    this._btnDeleteNote.ButtonClick -= this.btnDeleteNote_ButtonClick;
                }

                this._btnDeleteNote = value;
                if (this._btnDeleteNote != null)
                {
                    this._btnDeleteNote.ButtonClick += this.btnDeleteNote_ButtonClick;
                }
            }
        }

        /// <summary>
        /// Edit button for note rows, kept separate from btnDeleteNote so each action has its own
        /// ButtonClick handler.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditNote
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return this._btnEditNote;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._btnEditNote != null)
                {
                    this._btnEditNote.ButtonClick -= this.btnEditNote_ButtonClick;
                }

                this._btnEditNote = value;
                if (this._btnEditNote != null)
                {
                    this._btnEditNote.ButtonClick += this.btnEditNote_ButtonClick;
                }
            }
        }

		/// <summary>
		/// CheckedChanged is raised on both checking and unchecking, so toggling this box on and
		/// back off runs txtSaveChanged twice.
		/// </summary>
		internal CheckEdit chkSafahat
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkSafahat;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkSafahat != null)
				{
					this._chkSafahat.CheckedChanged -= this.txtSaveChanged;
				}

				this._chkSafahat = value;
				if (this._chkSafahat != null)
				{
					this._chkSafahat.CheckedChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// Another flag box feeding txtSaveChanged; the handler receives only the sender, not which
		/// flag changed, unless it inspects that sender.
		/// </summary>
		internal CheckEdit chkEgmMah
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkEgmMah;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkEgmMah != null)
				{
					this._chkEgmMah.CheckedChanged -= this.txtSaveChanged;
				}

				this._chkEgmMah = value;
				if (this._chkEgmMah != null)
				{
					this._chkEgmMah.CheckedChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// Wired like chkEgmMah; setting the property to null detaches it from txtSaveChanged
		/// without touching the other flag boxes.
		/// </summary>
		internal CheckEdit chkEgm
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkEgm;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkEgm != null)
				{
					this._chkEgm.CheckedChanged -= this.txtSaveChanged;
				}

				this._chkEgm = value;
				if (this._chkEgm != null)
				{
					this._chkEgm.CheckedChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// Same CheckedChanged to txtSaveChanged wiring as the other flag boxes.
		/// </summary>
		internal CheckEdit chkSgk
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkSgk;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkSgk != null)
				{
					this._chkSgk.CheckedChanged -= this.txtSaveChanged;
				}

				this._chkSgk = value;
				if (this._chkSgk != null)
				{
					this._chkSgk.CheckedChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// Last of the flag boxes on the shared txtSaveChanged path; a state change set from code
		/// raises CheckedChanged just as a click does.
		/// </summary>
		internal CheckEdit chkMernis
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkMernis;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkMernis != null)
				{
					this._chkMernis.CheckedChanged -= this.txtSaveChanged;
				}

				this._chkMernis = value;
				if (this._chkMernis != null)
				{
					this._chkMernis.CheckedChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// Shares chkUpdates_CheckedChanged with the other chkShowNotes boxes.
		/// </summary>
		internal CheckEdit chkShowNotes2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkShowNotes2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkShowNotes2 != null)
				{
					this._chkShowNotes2.CheckedChanged -= this.chkUpdates_CheckedChanged;
				}

				this._chkShowNotes2 = value;
				if (this._chkShowNotes2 != null)
				{
					this._chkShowNotes2.CheckedChanged += this.chkUpdates_CheckedChanged;
				}
			}
		}

		/// <summary>
		/// Same shared chkUpdates_CheckedChanged wiring; replacing this box moves only its own
		/// subscription.
		/// </summary>
		internal CheckEdit chkShowNotes1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkShowNotes1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkShowNotes1 != null)
				{
					this._chkShowNotes1.CheckedChanged -= this.chkUpdates_CheckedChanged;
				}

				this._chkShowNotes1 = value;
				if (this._chkShowNotes1 != null)
				{
					this._chkShowNotes1.CheckedChanged += this.chkUpdates_CheckedChanged;
				}
			}
		}

		/// <summary>
		/// Joins the chkShowNotes group on chkUpdates_CheckedChanged; each box in the group is
		/// subscribed independently.
		/// </summary>
		internal CheckEdit chkShowNotes0
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkShowNotes0;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkShowNotes0 != null)
				{
					this._chkShowNotes0.CheckedChanged -= this.chkUpdates_CheckedChanged;
				}

				this._chkShowNotes0 = value;
				if (this._chkShowNotes0 != null)
				{
					this._chkShowNotes0.CheckedChanged += this.chkUpdates_CheckedChanged;
				}
			}
		}

		/// <summary>
		/// EditValueChanged is raised when the edit value itself changes; this date and
		/// txtPromiseValue2 both run CheckCanSavePromise_EditValueChanged, so a change to either
		/// field re-runs the same check over the pair.
		/// </summary>
		internal DevExpress.XtraEditors.DateEdit txtPromiseDate2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtPromiseDate2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtPromiseDate2 != null)
				{
					this._txtPromiseDate2.EditValueChanged -= this.CheckCanSavePromise_EditValueChanged;
				}

				this._txtPromiseDate2 = value;
				if (this._txtPromiseDate2 != null)
				{
					this._txtPromiseDate2.EditValueChanged += this.CheckCanSavePromise_EditValueChanged;
				}
			}
		}

		/// <summary>
		/// Second half of the pair checked by CheckCanSavePromise_EditValueChanged, wired through
		/// EditValueChanged like txtPromiseDate2.
		/// </summary>
		internal DevExpress.XtraEditors.TextEdit txtPromiseValue2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtPromiseValue2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtPromiseValue2 != null)
				{
					this._txtPromiseValue2.EditValueChanged -= this.CheckCanSavePromise_EditValueChanged;
				}

				this._txtPromiseValue2 = value;
				if (this._txtPromiseValue2 != null)
				{
					this._txtPromiseValue2.EditValueChanged += this.CheckCanSavePromise_EditValueChanged;
				}
			}
		}

		/// <summary>
		/// Each note-type box has its own CheckedChanged handler, unlike the chkShowNotes boxes,
		/// which share one.
		/// </summary>
		internal DevExpress.XtraEditors.CheckEdit chkNoteType0
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkNoteType0;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkNoteType0 != null)
				{
					this._chkNoteType0.CheckedChanged -= this.chkNoteType0_CheckedChanged;
				}

				this._chkNoteType0 = value;
				if (this._chkNoteType0 != null)
				{
					this._chkNoteType0.CheckedChanged += this.chkNoteType0_CheckedChanged;
				}
			}
		}

		/// <summary>
		/// Separate handler from chkNoteType0, so each box's toggle reaches its own method.
		/// </summary>
		internal DevExpress.XtraEditors.CheckEdit chkNoteType1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._chkNoteType1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkNoteType1 != null)
				{
					this._chkNoteType1.CheckedChanged -= this.chkNoteType1_CheckedChanged;
				}

				this._chkNoteType1 = value;
				if (this._chkNoteType1 != null)
				{
					this._chkNoteType1.CheckedChanged += this.chkNoteType1_CheckedChanged;
				}
			}
		}

		/// <summary>
		/// Has its own SelectedIndexChanged handler rather than txtSaveChanged, unlike ddlGroup and
		/// ddlFileStatus2.
		/// </summary>
		internal DevExpress.XtraEditors.ComboBoxEdit ddlNoteStatus2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._ddlNoteStatus2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._ddlNoteStatus2 != null)
				{
					this._ddlNoteStatus2.SelectedIndexChanged -= this.ddlNoteStatus2_SelectedIndexChanged;
				}

				this._ddlNoteStatus2 = value;
				if (this._ddlNoteStatus2 != null)
				{
					this._ddlNoteStatus2.SelectedIndexChanged += this.ddlNoteStatus2_SelectedIndexChanged;
				}
			}
		}

		/// <summary>
		/// Wired apart from ddlNoteStatus2, so the two status combos reach separate handlers.
		/// </summary>
		internal DevExpress.XtraEditors.ComboBoxEdit ddlNoteStatus
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._ddlNoteStatus;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._ddlNoteStatus != null)
				{
					this._ddlNoteStatus.SelectedIndexChanged -= this.ddlNoteStatus_SelectedIndexChanged;
				}

				this._ddlNoteStatus = value;
				if (this._ddlNoteStatus != null)
				{
					this._ddlNoteStatus.SelectedIndexChanged += this.ddlNoteStatus_SelectedIndexChanged;
				}
			}
		}

		/// <summary>
		/// MemoEdit hooked through EditValueChanged, so txtNotes_EditValueChanged follows changes
		/// to the value rather than each change of the displayed text.
		/// </summary>
		internal DevExpress.XtraEditors.MemoEdit txtNotes
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtNotes;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtNotes != null)
				{
					this._txtNotes.EditValueChanged -= this.txtNotes_EditValueChanged;
				}

				this._txtNotes = value;
				if (this._txtNotes != null)
				{
					this._txtNotes.EditValueChanged += this.txtNotes_EditValueChanged;
				}
			}
		}

		/// <summary>
		/// EditValueChanged routed to txtLastNumber_EditValueChanged, separate from the LastNumber
		/// label's TextChanged handler.
		/// </summary>
		internal DevExpress.XtraEditors.TextEdit txtLastNumber
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtLastNumber;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtLastNumber != null)
				{
					this._txtLastNumber.EditValueChanged -= this.txtLastNumber_EditValueChanged;
				}

				this._txtLastNumber = value;
				if (this._txtLastNumber != null)
				{
					this._txtLastNumber.EditValueChanged += this.txtLastNumber_EditValueChanged;
				}
			}
		}

		/// <summary>
		/// A Label offers no user editing, so its TextChanged is raised only when code assigns
		/// Text; LastStatus_TextChanged therefore runs as a side effect of whatever code updates
		/// this label.
		/// </summary>
		internal System.Windows.Forms.Label LastStatus
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._LastStatus;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._LastStatus != null)
				{
					this._LastStatus.TextChanged -= this.LastStatus_TextChanged;
				}

				this._LastStatus = value;
				if (this._LastStatus != null)
				{
					this._LastStatus.TextChanged += this.LastStatus_TextChanged;
				}
			}
		}

		/// <summary>
		/// Like LastStatus, LastNumber_TextChanged runs only when code changes the label's Text.
		/// </summary>
		internal System.Windows.Forms.Label LastNumber
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._LastNumber;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._LastNumber != null)
				{
					this._LastNumber.TextChanged -= this.LastNumber_TextChanged;
				}

				this._LastNumber = value;
				if (this._LastNumber != null)
				{
					this._LastNumber.TextChanged += this.LastNumber_TextChanged;
				}
			}
		}

		/// <summary>
		/// Separate from txtPromiseDate2, whose changes go to CheckCanSavePromise_EditValueChanged;
		/// this date runs txtPromiseDate_EditValueChanged instead.
		/// </summary>
		internal DevExpress.XtraEditors.DateEdit txtPromiseDate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtPromiseDate;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtPromiseDate != null)
				{
					this._txtPromiseDate.EditValueChanged -= this.txtPromiseDate_EditValueChanged;
				}

				this._txtPromiseDate = value;
				if (this._txtPromiseDate != null)
				{
					this._txtPromiseDate.EditValueChanged += this.txtPromiseDate_EditValueChanged;
				}
			}
		}

		/// <summary>
		/// EditValueChanged routed to its own handler, not to the shared
		/// CheckCanSavePromise_EditValueChanged used by txtPromiseValue2.
		/// </summary>
		internal DevExpress.XtraEditors.TextEdit txtPromiseValue
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtPromiseValue;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtPromiseValue != null)
				{
					this._txtPromiseValue.EditValueChanged -= this.txtPromiseValue_EditValueChanged;
				}

				this._txtPromiseValue = value;
				if (this._txtPromiseValue != null)
				{
					this._txtPromiseValue.EditValueChanged += this.txtPromiseValue_EditValueChanged;
				}
			}
		}

		/// <summary>
		/// CustomButton whose Click runs btnAddPromise_Click; reassigning it detaches the old
		/// button before wiring the new one.
		/// </summary>
		internal CustomButton btnAddPromise
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._btnAddPromise;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._btnAddPromise != null)
				{
					this._btnAddPromise.Click -= this.btnAddPromise_Click;
				}

				this._btnAddPromise = value;
				if (this._btnAddPromise != null)
				{
					this._btnAddPromise.Click += this.btnAddPromise_Click;
				}
			}
		}

		/// <summary>
		/// Like ddlGroup, routes SelectedIndexChanged to txtSaveChanged, so only a change of the
		/// selected item reaches that handler from this combo.
		/// </summary>
		internal DevExpress.XtraEditors.ComboBoxEdit ddlFileStatus2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._ddlFileStatus2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._ddlFileStatus2 != null)
				{
					this._ddlFileStatus2.SelectedIndexChanged -= this.txtSaveChanged;
				}

				this._ddlFileStatus2 = value;
				if (this._ddlFileStatus2 != null)
				{
					this._ddlFileStatus2.SelectedIndexChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// DateEdit hooked through TextChanged like txtTebligatTarihi, so text typed before the
		/// date is committed already runs txtSaveChanged.
		/// </summary>
		internal DevExpress.XtraEditors.DateEdit txtNextCallDate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._txtNextCallDate;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtNextCallDate != null)
				{
					this._txtNextCallDate.TextChanged -= this.txtSaveChanged;
				}

				this._txtNextCallDate = value;
				if (this._txtNextCallDate != null)
				{
					this._txtNextCallDate.TextChanged += this.txtSaveChanged;
				}
			}
		}

		/// <summary>
		/// CustomButton whose Click runs btnAddNote_Click; assigning null leaves no button wired to
		/// that handler.
		/// </summary>
		internal CustomButton btnAddNote
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return this._btnAddNote;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._btnAddNote != null)
				{
					this._btnAddNote.Click -= this.btnAddNote_Click;
				}

				this._btnAddNote = value;
				if (this._btnAddNote != null)
				{
					this._btnAddNote.Click += this.btnAddNote_Click;
				}
			}
		}

        #endregion Controls
    }
}

/*
 * Wraps each control, timer and menu item of PhoneForm in a property whose setter detaches the
 * form's event handlers from the instance currently held and attaches them to the one being
 * assigned. As a result, the event wiring always follows whatever object sits in the backing
 * field. Every setter runs the same three steps: unhook the old object, store the new value, hook
 * the new object. Many controls share handlers. The twelve keypad buttons all route Click, MouseUp
 * and MouseDown to the same three methods. The five DevExpress text edits all route KeyDown to
 * txtFilterFileNo_KeyDown. Those shared handlers can tell the controls apart only through their
 * sender argument.
 */
using System.Runtime.CompilerServices;

namespace DraleRel
{
    public partial class PhoneForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each control field is wrapped in a property whose setter moves the event handlers from
        /// the old instance to the new one. Assign through the property, not the underscored field;
        /// writing the field directly leaves the new control with no handlers and the old one still
        /// wired to this form.
        /// </summary>
        /// <summary>
        /// This property is internal while the keypad buttons are private. Code elsewhere in the
        /// assembly can replace the dialing box through this setter, and its three handlers move to
        /// the new control.
        /// </summary>
        internal NumericTextbox labelDialingNumber
        {
            // Both accessors carry MethodImplOptions.Synchronized. For an instance member this
            // takes a lock on the form object itself. Gets and sets from any thread are therefore
            // serialized against each other and against every other synchronized instance member
            // of this form.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _labelDialingNumber; }

            // Assigning the same instance twice first removes each handler and then adds it back.
            // It ends with exactly one subscription per event, not two.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The null test covers the first assignment, when the backing field has not been
                // set yet and there is nothing to detach.
                if (_labelDialingNumber != null)
                {
                    // Removal must come before the field is overwritten. Once the field holds the
                    // new value, the previous control can no longer be reached from here, and its
                    // subscriptions to this form could not be undone.
                    _labelDialingNumber.KeyPress -= labelDialingNumber_KeyPress;
                    _labelDialingNumber.TextChanged -= labelDialingNumber_TextChanged;
                    _labelDialingNumber.Click -= labelDialingNumber_Click;
                }

                // Assigning null is allowed. The old control is unhooked, the field becomes null
                // and the attach block is skipped, so no control is left wired to these three
                // handlers.
                _labelDialingNumber = value;
                if (_labelDialingNumber != null)
                {
                    // KeyPress sees each typed character before it is inserted. TextChanged fires
                    // after any change to Text, including changes made in code. Click fires on a
                    // mouse click. All three are moved together, so a replacement box behaves like
                    // the original.
                    _labelDialingNumber.KeyPress += labelDialingNumber_KeyPress;
                    _labelDialingNumber.TextChanged += labelDialingNumber_TextChanged;
                    _labelDialingNumber.Click += labelDialingNumber_Click;
                }
            }
        }


        /// <summary>
        /// The dial button's Click is routed to buttonPickUp_Click, so dialing and picking up run
        /// the same method. Look there, not for a handler named after this property.
        /// </summary>
        internal CustomButton buttonDial
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _buttonDial; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_buttonDial != null)
                {
                    _buttonDial.Click -= buttonPickUp_Click;
                }

                // The store sits between the two null-guarded blocks. A null value unhooks the old
                // button and leaves the dial action with no control to trigger it.
                _buttonDial = value;
                if (_buttonDial != null)
                {
                    _buttonDial.Click += buttonPickUp_Click;
                }
            }
        }


        /// <summary>
        /// The keypad buttons button1 through button12 are private, and each attaches the same
        /// three handlers. Because those handlers are shared, the sender argument is the only thing
        /// that distinguishes which key raised the event.
        /// </summary>
        private CustomButton button10
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button10; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button10 != null)
                {
                    // MouseUp and MouseDown move together with Click, so a replaced key keeps its
                    // press and release callbacks as well as its click callback.
                    _button10.Click -= buttonKeyPadButton_Click;
                    _button10.MouseUp -= buttonKeyPad_MouseUp;
                    _button10.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button10 = value;
                if (_button10 != null)
                {
                    _button10.Click += buttonKeyPadButton_Click;
                    _button10.MouseUp += buttonKeyPad_MouseUp;
                    _button10.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        /// <summary>
        /// Same three-handler wiring as button10. Only the backing field differs, so a change to
        /// one key's events has to be copied into all twelve setters.
        /// </summary>
        private CustomButton button11
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button11; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button11 != null)
                {
                    _button11.Click -= buttonKeyPadButton_Click;
                    _button11.MouseUp -= buttonKeyPad_MouseUp;
                    _button11.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button11 = value;
                if (_button11 != null)
                {
                    _button11.Click += buttonKeyPadButton_Click;
                    _button11.MouseUp += buttonKeyPad_MouseUp;
                    _button11.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        private CustomButton button12
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button12; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button12 != null)
                {
                    _button12.Click -= buttonKeyPadButton_Click;
                    _button12.MouseUp -= buttonKeyPad_MouseUp;
                    _button12.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button12 = value;
                if (_button12 != null)
                {
                    _button12.Click += buttonKeyPadButton_Click;
                    _button12.MouseUp += buttonKeyPad_MouseUp;
                    _button12.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        /// <summary>
        /// The declaration order (10, 11, 12, then 7, 8, 9, then 4, 5, 6, then 3, 2, 1) has no
        /// effect on behaviour. Each property touches only its own backing field.
        /// </summary>
        private CustomButton button7
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button7; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button7 != null)
                {
                    _button7.Click -= buttonKeyPadButton_Click;
                    _button7.MouseUp -= buttonKeyPad_MouseUp;
                    _button7.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button7 = value;
                if (_button7 != null)
                {
                    _button7.Click += buttonKeyPadButton_Click;
                    _button7.MouseUp += buttonKeyPad_MouseUp;
                    _button7.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        private CustomButton button8
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button8; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button8 != null)
                {
                    _button8.Click -= buttonKeyPadButton_Click;
                    _button8.MouseUp -= buttonKeyPad_MouseUp;
                    _button8.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button8 = value;
                if (_button8 != null)
                {
                    _button8.Click += buttonKeyPadButton_Click;
                    _button8.MouseUp += buttonKeyPad_MouseUp;
                    _button8.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        private CustomButton button9
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button9; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button9 != null)
                {
                    _button9.Click -= buttonKeyPadButton_Click;
                    _button9.MouseUp -= buttonKeyPad_MouseUp;
                    _button9.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button9 = value;
                if (_button9 != null)
                {
                    _button9.Click += buttonKeyPadButton_Click;
                    _button9.MouseUp += buttonKeyPad_MouseUp;
                    _button9.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        /// <summary>
        /// As with every keypad button, removal happens even when the same button is reassigned, so
        /// the shared handlers never receive a doubled event from one key.
        /// </summary>
        private CustomButton button4
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button4; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button4 != null)
                {
                    _button4.Click -= buttonKeyPadButton_Click;
                    _button4.MouseUp -= buttonKeyPad_MouseUp;
                    _button4.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button4 = value;
                if (_button4 != null)
                {
                    _button4.Click += buttonKeyPadButton_Click;
                    _button4.MouseUp += buttonKeyPad_MouseUp;
                    _button4.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        private CustomButton button5
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button5; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button5 != null)
                {
                    _button5.Click -= buttonKeyPadButton_Click;
                    _button5.MouseUp -= buttonKeyPad_MouseUp;
                    _button5.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button5 = value;
                if (_button5 != null)
                {
                    _button5.Click += buttonKeyPadButton_Click;
                    _button5.MouseUp += buttonKeyPad_MouseUp;
                    _button5.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        private CustomButton button6
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button6; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button6 != null)
                {
                    _button6.Click -= buttonKeyPadButton_Click;
                    _button6.MouseUp -= buttonKeyPad_MouseUp;
                    _button6.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button6 = value;
                if (_button6 != null)
                {
                    _button6.Click += buttonKeyPadButton_Click;
                    _button6.MouseUp += buttonKeyPad_MouseUp;
                    _button6.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        private CustomButton button3
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button3; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button3 != null)
                {
                    _button3.Click -= buttonKeyPadButton_Click;
                    _button3.MouseUp -= buttonKeyPad_MouseUp;
                    _button3.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button3 = value;
                if (_button3 != null)
                {
                    _button3.Click += buttonKeyPadButton_Click;
                    _button3.MouseUp += buttonKeyPad_MouseUp;
                    _button3.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        private CustomButton button2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button2; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button2 != null)
                {
                    _button2.Click -= buttonKeyPadButton_Click;
                    _button2.MouseUp -= buttonKeyPad_MouseUp;
                    _button2.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button2 = value;
                if (_button2 != null)
                {
                    _button2.Click += buttonKeyPadButton_Click;
                    _button2.MouseUp += buttonKeyPad_MouseUp;
                    _button2.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        /// <summary>
        /// button1 is the last keypad property. A new key needs this whole block copied, with both
        /// the removal and the attach of all three events, or it will never reach the shared
        /// handlers.
        /// </summary>
        private CustomButton button1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _button1; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_button1 != null)
                {
                    _button1.Click -= buttonKeyPadButton_Click;
                    _button1.MouseUp -= buttonKeyPad_MouseUp;
                    _button1.MouseDown -= buttonKeyPad_MouseDown;
                }

                _button1 = value;
                if (_button1 != null)
                {
                    _button1.Click += buttonKeyPadButton_Click;
                    _button1.MouseUp += buttonKeyPad_MouseUp;
                    _button1.MouseDown += buttonKeyPad_MouseDown;
                }
            }
        }


        /// <summary>
        /// buttonHold moves a single Click handler, buttonHold_Click. Like the keypad buttons it is
        /// private, so only code inside PhoneForm can swap it.
        /// </summary>
        private CustomButton buttonHold
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _buttonHold; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_buttonHold != null)
                {
                    _buttonHold.Click -= buttonHold_Click;
                }

                _buttonHold = value;
                if (_buttonHold != null)
                {
                    _buttonHold.Click += buttonHold_Click;
                }
            }
        }


        /// <summary>
        /// A LinkLabel is wired through LinkClicked rather than Click. The handler runs when a link
        /// area of the label is activated, not on any click on the label surface.
        /// </summary>
        internal System.Windows.Forms.LinkLabel labelUserStatus
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _labelUserStatus; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_labelUserStatus != null)
                {
                    _labelUserStatus.LinkClicked -= labelUserStatus_LinkClicked;
                }

                _labelUserStatus = value;
                if (_labelUserStatus != null)
                {
                    _labelUserStatus.LinkClicked += labelUserStatus_LinkClicked;
                }
            }
        }


        /// <summary>
        /// buttonTransfer is private. The related controls btnTransferDial, btnTransferCancel and
        /// txtTransferNumber are internal and can be replaced from elsewhere in the assembly.
        /// </summary>
        private CustomButton buttonTransfer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _buttonTransfer; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_buttonTransfer != null)
                {
                    _buttonTransfer.Click -= buttonTransfer_Click;
                }

                _buttonTransfer = value;
                if (_buttonTransfer != null)
                {
                    _buttonTransfer.Click += buttonTransfer_Click;
                }
            }
        }


        /// <summary>
        /// Only the Tick subscription moves with the timer. Interval and Enabled are not copied and
        /// the old timer is not stopped, so a running timer that is replaced keeps ticking without
        /// reaching tmr_Tick. Because this is a System.Windows.Forms.Timer, tmr_Tick runs on the
        /// thread that pumps the form's messages.
        /// </summary>
        internal System.Windows.Forms.Timer tmr
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _tmr; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_tmr != null)
                {
                    _tmr.Tick -= tmr_Tick;
                }

                _tmr = value;
                if (_tmr != null)
                {
                    _tmr.Tick += tmr_Tick;
                }
            }
        }


        /// <summary>
        /// labelCalls follows the LinkClicked pattern of labelUserStatus, with its own handler,
        /// labelCalls_LinkClicked.
        /// </summary>
        internal System.Windows.Forms.LinkLabel labelCalls
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _labelCalls; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_labelCalls != null)
                {
                    _labelCalls.LinkClicked -= labelCalls_LinkClicked;
                }

                _labelCalls = value;
                if (_labelCalls != null)
                {
                    _labelCalls.LinkClicked += labelCalls_LinkClicked;
                }
            }
        }


        /// <summary>
        /// tmrBuddies has its own Tick handler, separate from tmr. Replacing one timer never
        /// changes the other's subscription.
        /// </summary>
        internal System.Windows.Forms.Timer tmrBuddies
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _tmrBuddies; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_tmrBuddies != null)
                {
                    _tmrBuddies.Tick -= tmrBuddies_Tick;
                }

                _tmrBuddies = value;
                if (_tmrBuddies != null)
                {
                    _tmrBuddies.Tick += tmrBuddies_Tick;
                }
            }
        }


        /// <summary>
        /// btnTransferCancel and btnTransferDial each move one Click handler. Replacing only one of
        /// them leaves the other wired as before.
        /// </summary>
        internal CustomButton btnTransferCancel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _btnTransferCancel; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnTransferCancel != null)
                {
                    _btnTransferCancel.Click -= btnTransferCancel_Click;
                }

                _btnTransferCancel = value;
                if (_btnTransferCancel != null)
                {
                    _btnTransferCancel.Click += btnTransferCancel_Click;
                }
            }
        }


        internal CustomButton btnTransferDial
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _btnTransferDial; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnTransferDial != null)
                {
                    _btnTransferDial.Click -= btnTransferDial_Click;
                }

                _btnTransferDial = value;
                if (_btnTransferDial != null)
                {
                    _btnTransferDial.Click += btnTransferDial_Click;
                }
            }
        }


        /// <summary>
        /// txtTransferNumber is a plain WinForms TextBox, unlike the DevExpress TextEdit fields
        /// further down. Only TextChanged is moved; it has no KeyPress or Click wiring of the kind
        /// labelDialingNumber gets.
        /// </summary>
        internal System.Windows.Forms.TextBox txtTransferNumber
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _txtTransferNumber; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtTransferNumber != null)
                {
                    _txtTransferNumber.TextChanged -= txtTransferNumber_TextChanged;
                }

                _txtTransferNumber = value;
                if (_txtTransferNumber != null)
                {
                    _txtTransferNumber.TextChanged += txtTransferNumber_TextChanged;
                }
            }
        }


        /// <summary>
        /// btnCancel and btnAccept are separate from btnTransferCancel and btnTransferDial. Each
        /// routes Click to its own method.
        /// </summary>
        internal CustomButton btnCancel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _btnCancel; }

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


        internal CustomButton btnAccept
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _btnAccept; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnAccept != null)
                {
                    _btnAccept.Click -= btnAccept_Click;
                }

                _btnAccept = value;
                if (_btnAccept != null)
                {
                    _btnAccept.Click += btnAccept_Click;
                }
            }
        }


        /// <summary>
        /// lnkIdentifier uses the LinkClicked event, like the other LinkLabel properties.
        /// </summary>
        internal System.Windows.Forms.LinkLabel lnkIdentifier
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _lnkIdentifier; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_lnkIdentifier != null)
                {
                    _lnkIdentifier.LinkClicked -= lnkIdentifier_LinkClicked;
                }

                _lnkIdentifier = value;
                if (_lnkIdentifier != null)
                {
                    _lnkIdentifier.LinkClicked += lnkIdentifier_LinkClicked;
                }
            }
        }


        /// <summary>
        /// tmrregister follows the same rule as tmr: only Tick moves, and the old timer's running
        /// state is left as it was.
        /// </summary>
        internal System.Windows.Forms.Timer tmrregister
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _tmrregister; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_tmrregister != null)
                {
                    _tmrregister.Tick -= tmrregister_Tick;
                }

                _tmrregister = value;
                if (_tmrregister != null)
                {
                    _tmrregister.Tick += tmrregister_Tick;
                }
            }
        }


        /// <summary>
        /// Menu items such as CanSpy are ToolStripMenuItem components rather than Controls. The
        /// same unhook, store and hook setter still applies to their Click event.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem CanSpy
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _CanSpy; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CanSpy != null)
                {
                    _CanSpy.Click -= CanSpy_Click;
                }

                _CanSpy = value;
                if (_CanSpy != null)
                {
                    _CanSpy.Click += CanSpy_Click;
                }
            }
        }


        /// <summary>
        /// CanSpyPlus has its own handler, distinct from CanSpy_Click.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem CanSpyPlus
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _CanSpyPlus; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CanSpyPlus != null)
                {
                    _CanSpyPlus.Click -= CanSpyPlus_Click;
                }

                _CanSpyPlus = value;
                if (_CanSpyPlus != null)
                {
                    _CanSpyPlus.Click += CanSpyPlus_Click;
                }
            }
        }


        /// <summary>
        /// lstBuddies moves three handlers: SelectedIndexChanged, DoubleClick, and ColumnClick,
        /// which a ListView raises when a column header is clicked.
        /// </summary>
        internal System.Windows.Forms.ListView lstBuddies
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _lstBuddies; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_lstBuddies != null)
                {
                    // A ListView can raise SelectedIndexChanged while its selection is briefly
                    // empty during a change from one item to another. The handler may therefore
                    // see zero selected items.
                    _lstBuddies.SelectedIndexChanged -= lstBuddies_SelectedIndexChanged;
                    _lstBuddies.DoubleClick -= lstBuddies_DoubleClick;
                    _lstBuddies.ColumnClick -= lstBuddies_ColumnClick;
                }

                _lstBuddies = value;
                if (_lstBuddies != null)
                {
                    _lstBuddies.SelectedIndexChanged += lstBuddies_SelectedIndexChanged;
                    _lstBuddies.DoubleClick += lstBuddies_DoubleClick;
                    _lstBuddies.ColumnClick += lstBuddies_ColumnClick;
                }
            }
        }


        /// <summary>
        /// ToolStripMenuItem1 moves one Click handler, ToolStripMenuItem1_Click.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _ToolStripMenuItem1; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ToolStripMenuItem1 != null)
                {
                    _ToolStripMenuItem1.Click -= ToolStripMenuItem1_Click;
                }

                _ToolStripMenuItem1 = value;
                if (_ToolStripMenuItem1 != null)
                {
                    _ToolStripMenuItem1.Click += ToolStripMenuItem1_Click;
                }
            }
        }


        /// <summary>
        /// lnkSms is wired through LinkClicked to lnkSms_LinkClicked.
        /// </summary>
        internal System.Windows.Forms.LinkLabel lnkSms
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _lnkSms; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_lnkSms != null)
                {
                    _lnkSms.LinkClicked -= lnkSms_LinkClicked;
                }

                _lnkSms = value;
                if (_lnkSms != null)
                {
                    _lnkSms.LinkClicked += lnkSms_LinkClicked;
                }
            }
        }


        /// <summary>
        /// The handler is named lnkhelp_LinkClicked, with a lowercase h. C# identifiers are
        /// case-sensitive, so it must be spelled exactly that way in both the removal and the
        /// attach.
        /// </summary>
        internal System.Windows.Forms.LinkLabel lnkHelp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _lnkHelp; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_lnkHelp != null)
                {
                    _lnkHelp.LinkClicked -= lnkhelp_LinkClicked;
                }

                _lnkHelp = value;
                if (_lnkHelp != null)
                {
                    _lnkHelp.LinkClicked += lnkhelp_LinkClicked;
                }
            }
        }


        /// <summary>
        /// tmrStatus is the fourth timer with its own Tick handler. As with the others, replacing
        /// it does not stop the previous instance.
        /// </summary>
        internal System.Windows.Forms.Timer tmrStatus
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _tmrStatus; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_tmrStatus != null)
                {
                    _tmrStatus.Tick -= tmrStatus_Tick;
                }

                _tmrStatus = value;
                if (_tmrStatus != null)
                {
                    _tmrStatus.Tick += tmrStatus_Tick;
                }
            }
        }


        /// <summary>
        /// btnSearch and txtAgent test with `is object` instead of `!= null`. For these reference
        /// types both mean "not null", but `is object` never calls an overloaded inequality
        /// operator.
        /// </summary>
        internal DevExpress.XtraEditors.SimpleButton btnSearch
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _btnSearch; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnSearch is object)
                {
                    _btnSearch.Click -= btnSearch_Click;
                }

                _btnSearch = value;
                if (_btnSearch is object)
                {
                    _btnSearch.Click += btnSearch_Click;
                }
            }
        }


        /// <summary>
        /// txtAgent sends KeyDown to txtFilterFileNo_KeyDown, the handler shared by all five
        /// DevExpress text edits. Unlike the other four, it moves no Enter handler.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtAgent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _txtAgent; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtAgent is object)
                {
                    _txtAgent.KeyDown -= txtFilterFileNo_KeyDown;
                }

                _txtAgent = value;
                if (_txtAgent is object)
                {
                    _txtAgent.KeyDown += txtFilterFileNo_KeyDown;
                }
            }
        }

        /// <summary>
        /// txtPhone moves two handlers: the shared KeyDown and its own txtPhone_Enter.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtPhone
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _txtPhone; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPhone != null)
                {
                    _txtPhone.KeyDown -= txtFilterFileNo_KeyDown;
                    _txtPhone.Enter -= txtPhone_Enter;
                }

                _txtPhone = value;
                if (_txtPhone != null)
                {
                    _txtPhone.KeyDown += txtFilterFileNo_KeyDown;
                    _txtPhone.Enter += txtPhone_Enter;
                }
            }
        }

        /// <summary>
        /// txtFilterName pairs the shared KeyDown with its own txtFilterName_Enter, in the same way
        /// as txtPhone.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtFilterName
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _txtFilterName; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtFilterName != null)
                {
                    _txtFilterName.KeyDown -= txtFilterFileNo_KeyDown;
                    _txtFilterName.Enter -= txtFilterName_Enter;
                }

                _txtFilterName = value;
                if (_txtFilterName != null)
                {
                    _txtFilterName.KeyDown += txtFilterFileNo_KeyDown;
                    _txtFilterName.Enter += txtFilterName_Enter;
                }
            }
        }

        /// <summary>
        /// The shared KeyDown handler carries this control's name, but the control gets no special
        /// treatment. The handler is attached here exactly as on the other four edits.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtFilterFileNo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _txtFilterFileNo; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtFilterFileNo != null)
                {
                    _txtFilterFileNo.KeyDown -= txtFilterFileNo_KeyDown;
                    _txtFilterFileNo.Enter -= txtFilterFileNo_Enter;
                }

                _txtFilterFileNo = value;
                if (_txtFilterFileNo != null)
                {
                    _txtFilterFileNo.KeyDown += txtFilterFileNo_KeyDown;
                    _txtFilterFileNo.Enter += txtFilterFileNo_Enter;
                }
            }
        }

        /// <summary>
        /// txtFilterSurname is the only edit that moves a GotFocus handler as well as an Enter
        /// handler, so both can run on a single focus change.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit txtFilterSurname
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _txtFilterSurname; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtFilterSurname != null)
                {
                    _txtFilterSurname.GotFocus -= txtFilterSurname_GotFocus;
                    _txtFilterSurname.KeyDown -= txtFilterFileNo_KeyDown;
                    _txtFilterSurname.Enter -= txtFilterSurname_Enter;
                }

                _txtFilterSurname = value;
                if (_txtFilterSurname != null)
                {
                    _txtFilterSurname.GotFocus += txtFilterSurname_GotFocus;
                    _txtFilterSurname.KeyDown += txtFilterFileNo_KeyDown;
                    _txtFilterSurname.Enter += txtFilterSurname_Enter;
                }
            }
        }

        /// <summary>
        /// dgvCustomers is a DevExpress GridView, a view rather than a WinForms control.
        /// CustomColumnDisplayText lets its handler replace the text shown in a cell while leaving
        /// the bound value unchanged.
        /// </summary>
        internal DevExpress.XtraGrid.Views.Grid.GridView dgvCustomers
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _dgvCustomers; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_dgvCustomers != null)
                {
                    _dgvCustomers.CustomColumnDisplayText -= dgvCustomers_CustomColumnDisplayText;
                    _dgvCustomers.DoubleClick -= dgvCustomers_DoubleClick;
                }

                _dgvCustomers = value;
                if (_dgvCustomers != null)
                {
                    _dgvCustomers.CustomColumnDisplayText += dgvCustomers_CustomColumnDisplayText;
                    _dgvCustomers.DoubleClick += dgvCustomers_DoubleClick;
                }
            }
        }

        /// <summary>
        /// lnkHelp2 is wired to lnkHelp2_LinkClicked, separate from lnkHelp's lnkhelp_LinkClicked,
        /// so the two help links run different methods.
        /// </summary>
        internal System.Windows.Forms.LinkLabel lnkHelp2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _lnkHelp2; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_lnkHelp2 != null)
                {
                    _lnkHelp2.LinkClicked -= lnkHelp2_LinkClicked;
                }

                _lnkHelp2 = value;
                if (_lnkHelp2 != null)
                {
                    _lnkHelp2.LinkClicked += lnkHelp2_LinkClicked;
                }
            }
        }

        /// <summary>
        /// HangupTheCall, OpenTheCustomer and StealTheCall are menu items that each move a single
        /// Click handler named after the item.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem HangupTheCall
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _HangupTheCall; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_HangupTheCall != null)
                {
                    _HangupTheCall.Click -= HangupTheCall_Click;
                }

                _HangupTheCall = value;
                if (_HangupTheCall != null)
                {
                    _HangupTheCall.Click += HangupTheCall_Click;
                }
            }
        }

        internal System.Windows.Forms.ToolStripMenuItem OpenTheCustomer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _OpenTheCustomer; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_OpenTheCustomer != null)
                {
                    _OpenTheCustomer.Click -= OpenTheCustomer_Click;
                }

                _OpenTheCustomer = value;
                if (_OpenTheCustomer != null)
                {
                    _OpenTheCustomer.Click += OpenTheCustomer_Click;
                }
            }
        }

        internal System.Windows.Forms.ToolStripMenuItem StealTheCall
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _StealTheCall; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_StealTheCall != null)
                {
                    _StealTheCall.Click -= StealTheCall_Click;
                }

                _StealTheCall = value;
                if (_StealTheCall != null)
                {
                    _StealTheCall.Click += StealTheCall_Click;
                }
            }
        }

        /// <summary>
        /// ToolStripMenuItem2 is the last wrapped item and follows the same pattern, routing Click
        /// to ToolStripMenuItem2_Click.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _ToolStripMenuItem2; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ToolStripMenuItem2 != null)
                {
                    _ToolStripMenuItem2.Click -= ToolStripMenuItem2_Click;
                }

                _ToolStripMenuItem2 = value;
                if (_ToolStripMenuItem2 != null)
                {
                    _ToolStripMenuItem2.Click += ToolStripMenuItem2_Click;
                }
            }
        }
    }
}

/*
 * Drives the phone panel of a form that acts as a SIP softphone for an agent. It sets up the
 * softphone and its phone line, places, answers, holds, transfers and ends calls, and sends DTMF
 * tones while a call is answered. The shared fields phoneCall, inComingCall, phoneLineInformation
 * and lastDiledNumber decide which action the single dial button takes. Call events are wired onto
 * phoneCall before the call starts, and HangUp clears the field again. Timers report the agent's
 * status to a web service, show how long the line has been connected and reload the buddy list on
 * a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Ozeki.Common;
using Ozeki.Media;
using Ozeki.VoIP;

namespace DraleRel
{
    public partial class PhoneForm : Form
    {
        /// <summary>
        /// Records which party ended a call, in KimKapatti. Values start at 1, so the default 0
        /// matches no member. This file only ever sets Agent.
        /// </summary>
        public enum Kapatan
        {
            Agent = 1,
            Aksiyon = 2,
            Crm = 3,
            Customer = 4
        }

        /// <summary>
        /// The single dial button does several jobs, picked by the first branch whose test passes:
        /// end the current call, answer a ringing call, start a new call, or, when the number is
        /// empty, bring back the last number. Each early return re-enables the button itself,
        /// because the closing re-enable is skipped.
        /// </summary>
        private void buttonPickUp_Click(object sender, EventArgs e)
        {
            try
            {
                buttonDial.Enabled = false;
                // The non-short-circuit '&' runs the text comparison even when phoneCall is null.
                // The result is still false, so this branch needs both a call and the exact,
                // case-sensitive text "Kapat".
                if (phoneCall is object & Operators.CompareString(buttonDial.Text, "Kapat", false) == 0)
                {
                    log.WriteCrmLog("Kapatılıyor", "Agent Çağrıyı Sonlandırıldı", labelDialingNumber.Text);
                    KimKapatti = Kapatan.Agent;
                    HangUp();
                }
                else if (phoneCall is object && inComingCall)
                {
                    // An incoming call is answered here and the caller ID is kept in SmsNumber. If
                    // answering throws, the error is logged and the call is hung up, so phoneCall
                    // does not stay set for a call that cannot be used.
                    try
                    {
                        ((IOzPhoneCall)phoneCall).Answer();
                        HideIncomingCall();
                        SmsNumber = ((IBaseCall)phoneCall).DialInfo.CallerID;
                    }
                    catch (Exception ex)
                    {
                        log.WriteErrorLog("Kapatılıyor", "phoneCall is nothing", ex.ToString());
                        HangUp();
                    }
                }
                else if (phoneCall == null & !string.IsNullOrEmpty(labelDialingNumber.Text))
                {
                    // Clearing inComingCall means a new outgoing call is never taken for a ringing
                    // one by the answer branch or by the Enter key.
                    inComingCall = false;
                    // our phone line is registered we can make a call.
                    if (phoneLineInformation != RegState.RegistrationSucceeded)
                    {
                        // Nothing is dialled until the line reports RegistrationSucceeded. The
                        // button is then re-enabled by the closing statement.
                        MessageBox.Show("Phone line state is not valid!");
                    }
                    // phone number validation, e.g number of digits
                    else if (labelDialingNumber.Text.Length < 10)
                    {
                        // A number shorter than 10 characters is dialled at once and is not linked
                        // to any debtor card, so FoyNo is cleared. For example, a 4-digit internal
                        // extension takes this path even when ForceNotes is "True".
                        FoyNo = "";
                        // we get the microphone
                        microphone = Microphone.GetDefaultDevice();

                        // we get speaker as well
                        speaker = Speaker.GetDefaultDevice();

                        // there is no valid microphone
                        if (microphone == null)
                        {
                            // Only the microphone is checked. A missing speaker does not stop the
                            // call.
                            MessageBox.Show("" + "Lütfen kulaklığınızın bilgisayara takılı ve çalışır durumda olduğunu kontrol ediniz.\r\n" + "Kulaklığınızı taktıktan sonra programı kapatıp açmanız gerekebilir.", "Kulaklık Algılanamadı");
                            buttonDial.Enabled = true;
                            return;
                        }

                        lastDiledNumber = labelDialingNumber.Text;
                        {
                            // The call object is created, the button turns into the hang-up
                            // button, and the event handlers are attached, all before Start. That
                            // way no state change raised by starting the call is missed.
                            phoneCall = softPhone.CreateCallObject(phoneLine, labelDialingNumber.Text);
                            buttonDial.Text = "Kapat";
                            WireUpCallEvents();
                            ((IOzPhoneCall)phoneCall).Start();
                        }
                    }
                    else if (publicitems.ForceNotes == "True" && (publicitems.FormVersion == "2" || publicitems.FormVersion == "1"))
                    {
                        // the call has to be matched with an open debtor card
                        if (tabMenu.TabPages.Count == 1 || tabMenu.SelectedTab.TabIndex == 0)
                        {
                            // The first tab (index 0), or a menu that has only one tab, means no
                            // debtor card is open, so the agent must pick a card before calling.
                            MessageBox.Show("Lütfen önce arayacağınız borçlu kartını açınız.", "Kart Seçiniz");
                            buttonDial.Enabled = true;
                            return;
                        }

                        // Cancelling the confirmation leaves the call unplaced. The else branch
                        // below re-enables the button and returns.
                        if (MessageBox.Show("Aramanız " + tabMenu.SelectedTab.Text + " Borçlusu ile eşleştirilecek.", "Onay", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            // we get the microphone
                            microphone = Microphone.GetDefaultDevice();

                            // we get speaker as well
                            speaker = Speaker.GetDefaultDevice();

                            // there is no valid microphone
                            if (microphone == null)
                            {
                                MessageBox.Show("" + "Lütfen kulaklığınızın bilgisayara takılı ve çalışır durumda olduğunu kontrol ediniz.\r\n" + "Kulaklığınızı taktıktan sonra programı kapatıp açmanız gerekebilir.", "Kulaklık Algılanamadı");
                                buttonDial.Enabled = true;
                                return;
                            }

                            lastDiledNumber = labelDialingNumber.Text;
                            {
                                phoneCall = softPhone.CreateCallObject(phoneLine, labelDialingNumber.Text);
                                buttonDial.Text = "Kapat";
                                WireUpCallEvents();
                                ((IOzPhoneCall)phoneCall).Start();
                            }
                            SmsNumber = lastDiledNumber;

                            // the card keeps the last 11 digits of the dialled number
                            string lastNumber = lastDiledNumber;
                            // Only the trailing 11 characters are kept. For example,
                            // "123456789012" (12 characters) becomes Substring(1), which gives
                            // "23456789012". Numbers of 11 characters or fewer are kept whole.
                            if (lastNumber.Length > 11)
                                lastNumber = lastNumber.Substring(lastNumber.Length - 11);

                            // The selected tab's Name is used as the customer id. The same name is
                            // then used to look the tab up again in TabPages.
                            CustomerId = tabMenu.SelectedTab.Name;
                            if (Operators.CompareString(publicitems.FormVersion, "2", true) == 0 || Operators.CompareString(publicitems.FormVersion, "1", true) == 0)
                            {
                                // The card's "LastNumber" control is found by name inside the
                                // tab's first child control. Its Tag is set to "Out" to mark the
                                // number as one that was dialled out.
                                tabMenu.TabPages[CustomerId].Controls[0].Controls["LastNumber"].Tag = "Out";
                                tabMenu.TabPages[CustomerId].Controls[0].Controls["LastNumber"].Text = lastNumber;
                            }

                            // FoyNo is read from the first "txtFileNo" control found anywhere
                            // under the card's tab. If no such control exists, indexing the empty
                            // result throws, and the outer catch shows that error.
                            FoyNo = tabMenu.TabPages[CustomerId].Controls.Find("txtFileNo", true)[0].Text;
                        }
                        else
                        {
                            buttonDial.Enabled = true;
                            return;
                        }
                    }
                    else
                    {
                        // This is the default outgoing path: the number is long enough but card
                        // matching is not forced. The call is placed with no file number.
                        FoyNo = "";
                        // we get the microphone
                        microphone = Microphone.GetDefaultDevice();

                        // we get speaker as well
                        speaker = Speaker.GetDefaultDevice();

                        // there is no valid microphone
                        if (microphone == null)
                        {
                            MessageBox.Show("" + "Lütfen kulaklığınızın bilgisayara takılı ve çalışır durumda olduğunu kontrol ediniz.\r\n" + "Kulaklığınızı taktıktan sonra programı kapatıp açmanız gerekebilir.", "Kulaklık Algılanamadı");
                            buttonDial.Enabled = true;
                            return;
                        }

                        lastDiledNumber = labelDialingNumber.Text;
                        {
                            phoneCall = softPhone.CreateCallObject(phoneLine, labelDialingNumber.Text);
                            buttonDial.Text = "Kapat";
                            WireUpCallEvents();
                            ((IOzPhoneCall)phoneCall).Start();
                        }
                        SmsNumber = lastDiledNumber;
                    }
                }
                else if (phoneCall is object && Operators.CompareString(buttonDial.Text, "Kapat", true) == 0)
                {
                    // This is reached when a call exists and the button text equals "Kapat" only
                    // when case is ignored. Unlike the first branch, it does not set KimKapatti.
                    HangUp();
                }
                else if (string.IsNullOrEmpty(labelDialingNumber.Text))
                {
                    // Pressing the button with an empty number puts lastDiledNumber back in the
                    // display, so a second press redials it.
                    inComingCall = false;
                    labelDialingNumber.Text = lastDiledNumber;
                    buttonDial.Text = "Ara";
                }

                // Runs after every branch that did not return early, including one that has just
                // started a call.
                buttonDial.Enabled = true;
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        private void ShowIncomingCall(string callinfo)
        {
            // The caller text is shown and the call panel is raised above the transfer and phone
            // panels by changing their z-order.
            labelDialingNumber2.Text = callinfo;
            pnlTransfer.SendToBack();
            pnlPhone.SendToBack();
            pnlCall.BringToFront();
        }

        private void HideIncomingCall()
        {
            // This is the reverse of ShowIncomingCall: it clears the caller text and brings the
            // normal phone panel back to the front.
            labelDialingNumber2.Text = "";
            pnlTransfer.SendToBack();
            pnlCall.SendToBack();
            pnlPhone.BringToFront();
        }

        /// <summary>
        /// Both Reject and HangUp are called on the call object. Afterwards phoneCall and
        /// inComingCall are reset, so the dial button's next press takes the "new call" path. The
        /// number display is cleared even when there was no call.
        /// </summary>
        private void HangUp()
        {
            if (phoneCall is object)
            {
                ((IOzPhoneCall)phoneCall).Reject();
                ((IOzPhoneCall)phoneCall).HangUp();
                inComingCall = false;
                phoneCall = null;
            }

            labelDialingNumber.Text = string.Empty;
        }

        private void buttonKeyPadButton_Click(object sender, EventArgs e)
        {
            // Buttons that are not a CustomButton are ignored.
            var callButton = sender as CustomButton;
            if (callButton is object)
            {
                // do not allow to mess with the dial numbers during calls.
                if (phoneCall is object)
                {
                }
                // we can set the dialing number when there is no call only.
                else
                {
                    // Digits are appended only while no call exists. During a call, tones are sent
                    // by the MouseDown and MouseUp handlers instead.
                    labelDialingNumber.Text += callButton.Text.Trim();
                    // PlayDigit receives "hash" and "star" for the two symbol keys and the digit
                    // text itself for the others.
                    switch (callButton.Text.Trim() ?? "")
                    {
                        case "#":
                            {
                                PlayDigit("hash");
                                break;
                            }

                        case "*":
                            {
                                PlayDigit("star");
                                break;
                            }

                        default:
                            {
                                PlayDigit(callButton.Text.Trim());
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Ends the DTMF tone that MouseDown started. It runs only while the call is in the
        /// Answered state, so a button released after the call changed state sends no stop signal.
        /// </summary>
        private void buttonKeyPad_MouseUp(object sender, MouseEventArgs e)
        {
            // check if the phone call object is not empty
            // and if there is a call in progress
            if (phoneCall is object && ((IOzBaseCall)phoneCall).CallState == CallState.Answered)
            {
                { 
                    // try get the parameter from the senders' |Tag| property
                    var callButton = sender as CustomButton;
                    // The button's Tag must parse as an integer or nothing is sent. The tone
                    // itself is chosen from the button's Text, not from the Tag.
                    if (callButton is object && callButton.Tag is object && int.TryParse(callButton.Tag.ToString(), out int digit))
                    {
                        switch (callButton.Text.Trim() ?? "")
                        {
                            case "#":
                                {
                                    ((ICall)phoneCall).StopDTMFSignal(DtmfNamedEvents.Hash);
                                    break;
                                }

                            case "*":
                                {
                                    ((ICall)phoneCall).StopDTMFSignal(DtmfNamedEvents.Star);
                                    break;
                                }

                            default:
                                {
                                    ((ICall)phoneCall).StopDTMFSignal((DtmfNamedEvents)Conversions.ToInteger(callButton.Text.Trim()));
                                    break;
                                }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Starts a DTMF tone for as long as the key is held, and also plays the local key sound.
        /// This pairs with buttonKeyPad_MouseUp, which stops the same tone.
        /// </summary>
        private void buttonKeyPad_MouseDown(object sender, MouseEventArgs e)
        {
            // check if the phone call object is not empty
            // and if there is a call in progress
            if (phoneCall is object && ((IOzBaseCall)phoneCall).CallState == CallState.Answered)
            {
                {
                    // try get the parameter from the senders' |Tag| property
                    var callButton = sender as CustomButton;
                    // This uses the same Tag check as MouseUp, so a button either starts and stops
                    // its tone or does neither.
                    if (callButton is object && callButton.Tag is object && int.TryParse(callButton.Tag.ToString(), out int digit))
                    {
                        switch (callButton.Text.Trim() ?? "")
                        {
                            case "#":
                                {
                                    ((ICall)phoneCall).StartDTMFSignal(DtmfNamedEvents.Hash);
                                    PlayDigit("hash");
                                    break;
                                }

                            case "*":
                                {
                                    ((ICall)phoneCall).StartDTMFSignal(DtmfNamedEvents.Star);
                                    PlayDigit("star");
                                    break;
                                }

                            default:
                                {
                                    ((ICall)phoneCall).StartDTMFSignal((DtmfNamedEvents)Conversions.ToInteger(callButton.Text.Trim()));
                                    PlayDigit(callButton.Text.Trim());
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new softphone bound to a chosen local address, limits its codecs, and registers
        /// a fresh phone line for the agent's account. Any exception is logged, and nothing is
        /// rethrown.
        /// </summary>
        internal void InitializeSoftPhone()
        {
            try
            {
                // Setup needs a server IP, an agent number and a password. If any of them is
                // empty, only an error log is written.
                if ((string.IsNullOrEmpty(DraleRel.Properties.Settings.Default.ServerIp) == false) & (string.IsNullOrEmpty(publicitems.AgentNumber) == false) & (string.IsNullOrEmpty(publicitems.AgentPassword) == false))
                {
                    if (Operators.CompareString(Properties.Settings.Default.LogSipActive, "True", true) == 0)
                    {
                        // Enable the log file
                        // file logger
                        Ozeki.Common.Logger.Attach(new DefaultFileLogger(Application.StartupPath + @"\Log\Siplog.txt"), new LogConfig(LogLevel.debug));
                        // Start to log
                        Ozeki.Common.Logger.Open();
                    }

                    if (LicenseManager.Instance.LicenseType != LicenseType.free)
                    {
                        LicenseManager.Instance.SetLicense("YOUR-OZEKI-LICENSE-ID", "YOUR-OZEKI-LICENSE-KEY");
                    }
                    IPAddress SoftPhoneIP = Ozeki.VoIP.SoftPhoneFactory.GetLocalIP();
                    List<IPAddress> lista = SoftPhoneFactory.GetAddressList();

                    if (Operators.CompareString(VpnActive, "False", true) == 0)
                    {
                        try
                        {
                            foreach (IPAddress list in lista)
                            {
                                if (list.ToString().StartsWith(DraleRel.Properties.Settings.Default.ServerIp.Substring(0, DraleRel.Properties.Settings.Default.ServerIp.LastIndexOf(".") + 1)))
                                {
                                    SoftPhoneIP = list;
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            log.WriteErrorLog("IpList", "", ex.ToString());
                        }
                    }
                    else
                    {
                        try
                        {
                            // With a VPN, ReInitSP picks the address by index. An index out of
                            // range falls back to GetLocalIP. A non-empty activeIp then overrides
                            // both choices.
                            SoftPhoneIP = lista[ReInitSP];
                        }
                        catch
                        {
                            SoftPhoneIP = SoftPhoneFactory.GetLocalIP();
                        }

                        if (!string.IsNullOrEmpty(activeIp))
                            SoftPhoneIP = IPAddress.Parse(activeIp);
                    }

                    // The softphone is created on the chosen address, with 10000 and 20000 passed
                    // as its port range.
                    softPhone = SoftPhoneFactory.CreateSoftPhone(SoftPhoneIP, 10000, 20000);

                    // ReInitSP moves forward one step on each initialisation, so a
                    // re-initialisation tries another address. With 3 addresses and a start of 0,
                    // the indexes used are 0, 1, 2, then 1, 2, 1… because the reset to 0 is
                    // followed straight away by the increment.
                    if (lista.Count > (ReInitSP + 1))
                    {
                    }
                    else
                    {
                        ReInitSP = 0;
                    }

                    ReInitSP += 1;

                    sipHeaderManipulator = new SIP_CustomMessageManipulator();
                    softPhone.SetSIPMessageManipulator(sipHeaderManipulator);
                    // Every codec is switched off, first all at once and then one by one. Only the
                    // ones the SipCodec setting asks for are switched back on below.
                    softPhone.DisableCodec(CodecPayloadType.All);
                    softPhone.DisableCodec(CodecPayloadType.G722);
                    softPhone.DisableCodec(CodecPayloadType.iLBC);
                    softPhone.DisableCodec(CodecPayloadType.Speex_16);
                    softPhone.DisableCodec(CodecPayloadType.Speex_24);
                    softPhone.DisableCodec(CodecPayloadType.Speex_32);
                    softPhone.DisableCodec(CodecPayloadType.Speex_8);
                    softPhone.DisableCodec(CodecPayloadType.G729A);
                    softPhone.DisableCodec(CodecPayloadType.G729);
                    softPhone.DisableCodec(CodecPayloadType.GSM);
                    softPhone.DisableCodec(CodecPayloadType.RED);
                    softPhone.DisableCodec(CodecPayloadType.G726_24);
                    softPhone.DisableCodec(CodecPayloadType.G726_32);
                    softPhone.DisableCodec(CodecPayloadType.G726_40);
                    softPhone.DisableCodec(CodecPayloadType.G726_16);
                    softPhone.DisableCodec(CodecPayloadType.G726A_24);
                    softPhone.DisableCodec(CodecPayloadType.G726A_32);
                    softPhone.DisableCodec(CodecPayloadType.PCMA);
                    softPhone.DisableCodec(CodecPayloadType.PCMU);
                    softPhone.DisableCodec(CodecPayloadType.Reserved_97);
                    softPhone.DisableCodec(CodecPayloadType.SILK);
                    softPhone.DisableCodec(CodecPayloadType.T_140);
                    softPhone.DisableCodec(CodecPayloadType.Telephone_event);
                    // An empty setting turns on G729. The "g729" test ignores case, but the
                    // "alaw", "ulaw" and "gsm" tests do not.
                    if (string.IsNullOrEmpty(DraleRel.Properties.Settings.Default.SipCodec))
                    {
                        softPhone.EnableCodec(CodecPayloadType.G729);
                    }

                    if (DraleRel.Properties.Settings.Default.SipCodec.ToLower().Contains("g729"))
                    {
                        softPhone.EnableCodec(CodecPayloadType.G729);
                    }

                    if (DraleRel.Properties.Settings.Default.SipCodec.Contains("alaw"))
                    {
                        softPhone.EnableCodec(CodecPayloadType.PCMA);
                    }

                    if (DraleRel.Properties.Settings.Default.SipCodec.Contains("ulaw"))
                    {
                        softPhone.EnableCodec(CodecPayloadType.PCMU);
                    }

                    if (DraleRel.Properties.Settings.Default.SipCodec.Contains("gsm"))
                    {
                        softPhone.EnableCodec(CodecPayloadType.GSM);
                    }

                    // If nothing was enabled, G729 is the fallback. For example, SipCodec "ALAW"
                    // matches no case-sensitive test, so G729 is used.
                    if (softPhone.Codecs.Count() == 0)
                    {
                        softPhone.EnableCodec(CodecPayloadType.G729);
                    }

                    softPhone.IncomingCall += softPhone_IncommingCall;

                    // Any earlier line is unregistered before being replaced. Failures there are
                    // ignored, so a stale line cannot stop the new registration.
                    if (phoneLine is object)
                    {
                        try
                        {
                            softPhone.UnregisterPhoneLine(phoneLine);
                        }
                        catch
                        {
                        }
                    }

                    phoneLine = null;

                    // The agent number is passed in three of the account's fields, with the
                    // password, and the registrar is given as "ServerIp:SipServerPort".
                    phoneLine = softPhone.CreatePhoneLine(new SIPAccount(true, publicitems.AgentNumber, publicitems.AgentNumber, publicitems.AgentNumber, publicitems.AgentPassword, DraleRel.Properties.Settings.Default.ServerIp + ":" + DraleRel.Properties.Settings.Default.SipServerPort));
                    // The state handler is attached before RegisterPhoneLine, so the first
                    // registration result is not missed.
                    phoneLine.RegistrationStateChanged += phoneLine_PhoneLineInformation;
                    phoneLine.Config.KeepAliveMode = KeepAliveMode.OPTIONS;
                    phoneLine.Config.KeepAliveInterval = 60;
                    softPhone.RegisterPhoneLine(phoneLine);
                }
                else
                {
                    log.WriteErrorLog("Geçersiz Bilgiler", "", "ServerIp, Agent veya Parola");
                }
            }
            catch (Exception ex)
            {
                log.WriteErrorLog("Register Error", "", ex.ToString());
                // Only an "Invalid local address" failure is shown to the user, together with
                // GetLocalIP's address. Other failures are only logged.
                if (ex.ToString().Contains("Invalid local address"))
                {
                    MessageBox.Show("Geçersiz Ip Adresi " + SoftPhoneFactory.GetLocalIP().ToString(),"Bağlantı Hatası");
                }
            }
        }

        /// <summary>
        /// Attaches the state and DTMF handlers to the current phoneCall. It must run before the
        /// call starts.
        /// </summary>
        private void WireUpCallEvents()
        {
            {
                if (phoneCall is object)
                {
                    ((IOzBaseCall)phoneCall).CallStateChanged += new EventHandler<CallStateChangedArgs>(phoneCall_CallStateChanged);
                    ((IOzPhoneCall)phoneCall).DtmfReceived += new EventHandler<VoIPEventArgs<DtmfInfo>>(phoneCall_DtmfReceived);
                }
            }
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal when they share
        /// the same target and method.
        /// </summary>
        private void WireDownCallEvents()
        {
            {
                if (phoneCall is object)
                {
                    ((IOzBaseCall)phoneCall).CallStateChanged -= new EventHandler<CallStateChangedArgs>(phoneCall_CallStateChanged);
                    ((IOzPhoneCall)phoneCall).DtmfReceived -= new EventHandler<VoIPEventArgs<DtmfInfo>>(phoneCall_DtmfReceived);
                }
            }
        }

        /// <summary>
        /// Control.Invoke runs the action on the form's UI thread and waits for it to finish. Any
        /// exception is logged under the given location instead of reaching the caller.
        /// </summary>
        private void InvokeGUIThread(Action action, string location)
        {
            try
            {
                Invoke(action);
            }
            catch (Exception e)
            {
                log.WriteErrorLog("InvokeGUIThread", location, e.ToString());
            }
        }

        private void MicrophoneVolumeTrack_ValueChanged(object sender, EventArgs e)
        {
        }

        private void SpeakerVolumeTrack_ValueChanged(object sender, EventArgs e)
        {
        }

        private void buttonHold_Click(object sender, EventArgs e)
        {
            // hold the call
            if (phoneCall is object)
            {
                // The hold button toggles: it shows "Beklet" while the call is active and "Konuş"
                // while it is on hold.
                if (((IOzBaseCall)phoneCall).CallState == CallState.Hold)
                {
                    ((IOzPhoneCall)phoneCall).Unhold();
                    buttonHold.Text = "Beklet";
                }
                else
                {
                    ((IOzPhoneCall)phoneCall).Hold();
                    buttonHold.Text = "Konuş";
                }
            }
        }
        /// <summary>
        /// The status link switches the agent between "Aktif" and "Meşgul(DND)". Any other Status
        /// value only refreshes the label.
        /// </summary>
        private void labelUserStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (phoneLineInformation != RegState.RegistrationSucceeded)
            {
                MessageBox.Show("Phone line state is not valid!");
            }
            else
            {
                switch (Status ?? "")
                {

                    case "Aktif":
                        {
                            SetDnd sadsad = new SetDnd();
                            // The old status is reported first. If a call is up it is reported as
                            // "OnPhone". Only then are the timer reset and the new status set, so
                            // the time is booked to the status the agent was in.
                            if (sadsad.ShowDialog() == DialogResult.OK)
                            {
                                WebService Srv = new WebService();

                                if (phoneCall == null)
                                    Srv.SetUserStatus(Status, StatusId, DateAndTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);
                                else
                                    Srv.SetUserStatus("OnPhone", StatusId, DateAndTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);

                                tmrStatusReset();
                                Status = "Meşgul(DND)";
                                StatusId = sadsad.StatusId;

                                // Do-not-disturb is set both on the SIP line and through WebDndOn,
                                // and auto-answer is turned off.
                                phoneLine.AutoAnswer = false;
                                phoneLine.DoNotDisturb = true;
                                Srv.WebDndOn();
                            }
                            break;
                        }

                    case "Meşgul(DND)":
                        {
                            WebService Srv = new WebService();
                            if (phoneCall == null)
                                Srv.SetUserStatus(Status, StatusId, DateAndTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);
                            else
                                Srv.SetUserStatus("OnPhone", StatusId, DateAndTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);

                            tmrStatusReset();
                            phoneLine.DoNotDisturb = false;
                            phoneLine.AutoAnswer = false;
                            Status = "Aktif";
                            // Leaving DND resets StatusId to 0. The id chosen in the SetDnd dialog
                            // applies only while the agent is busy.
                            StatusId = 0;
                            Srv.WebDndOff();
                            break;
                        }
                }

                labelUserStatus.Text = Status;
            }

            // Focus moves to the search button after the link is clicked.
            btnSearch.Focus();

        }
        /// <summary>
        /// Reports the current status with a fixed 60 for the time. StatusFirstTick is cleared
        /// after the first report that is sent.
        /// </summary>
        private void tmrStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                StatusLastTick = DateAndTime.Now;

                WebService ws;
                ws = new WebService();
                // While the line is not registered, a report is sent only when IsPhoneActive is
                // "False" (ignoring case). The label is not refreshed on that path.
                if (phoneLineInformation != RegState.RegistrationSucceeded)
                {
                    if(Operators.CompareString(publicitems.IsPhoneActive,"False",true) == 0)
                    {
                        ws.SetUserStatus(Status, StatusId, 60, StatusFirstTick);
                        StatusFirstTick = false;
                    }
                }
                else
                {
                    // While a call exists, "OnPhone" is reported instead of Status, but Status
                    // itself is left as it is.
                    if (phoneCall == null)
                        ws.SetUserStatus(Status, StatusId, 60, StatusFirstTick);
                    else
                        ws.SetUserStatus("OnPhone", StatusId, 60, StatusFirstTick);
                    StatusFirstTick = false;
                    labelUserStatus.Text = Status;
                }
            }
            catch (Exception ex)
            {
                log.WriteErrorLog("tmrStatus_Tick", "", ex.ToString());
            }
        }

        /// <summary>
        /// Stopping and starting the timer restarts its interval, so the next periodic report comes
        /// a full interval after a manual one. Going through InvokeGUIThread makes the reset happen
        /// on the UI thread.
        /// </summary>
        private void tmrStatusReset()
        {
            try
            {
                InvokeGUIThread(() =>
                {
                    tmrStatus.Stop();
                    tmrStatus.Start();
                    StatusLastTick = DateAndTime.Now;
                }, "tmrStatusReset");
            }
            catch (Exception ex)
            {
                log.WriteErrorLog("tmrStatusReset", "", ex.ToString());
            }
        }

        /// <summary>
        /// Puts the call on hold and opens the transfer panel with an empty number and the transfer
        /// dial button disabled. The buddy list is loaded at once by calling the tick directly, and
        /// the timer is then enabled for later refreshes.
        /// </summary>
        private void buttonTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                // hold the call && transfer
                if (phoneCall is object)
                {
                    ((IOzPhoneCall)phoneCall).Hold();
                    buttonHold.Text = "Konuş";
                    btnTransferDial.Text = "Ara";
                    btnTransferDial.Enabled = false;
                    txtTransferNumber.Text = "";
                    TransferStatus = "Waiting";
                    tmrBuddies_Tick(null,null);
                    tmrBuddies.Enabled = true;
                    pnlCall.SendToBack();
                    pnlPhone.SendToBack();
                    pnlTransfer.BringToFront();
                }
            }
            catch(Exception ex)
            {
                log.WriteErrorLog("buttonTransfer_Click", "", ex.ToString());
            }
        }

        private void labelDialingNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each digit key plays its tone, and so does a letter from 'a' to 'i' (standing for 1
            // to 9) or '`' (for 0). These keys, plus backspace and '.', are not handled here, so
            // the text box still accepts them. Every other key is blocked by setting Handled.
            switch (e.KeyChar)
            {
                case '0':
                    {
                        PlayDigit("0");
                        break;
                    }

                case '`':
                    {
                        PlayDigit("0");
                        break;
                    }

                case '1':
                    {
                        PlayDigit("1");
                        break;
                    }

                case 'a':
                    {
                        PlayDigit("1");
                        break;
                    }

                case '2':
                    {
                        PlayDigit("2");
                        break;
                    }

                case 'b':
                    {
                        PlayDigit("2");
                        break;
                    }

                case '3':
                    {
                        PlayDigit("3");
                        break;
                    }

                case 'c':
                    {
                        PlayDigit("3");
                        break;
                    }

                case '4':
                    {
                        PlayDigit("4");
                        break;
                    }

                case 'd':
                    {
                        PlayDigit("4");
                        break;
                    }

                case '5':
                    {
                        PlayDigit("5");
                        break;
                    }

                case 'e':
                    {
                        PlayDigit("5");
                        break;
                    }

                case '6':
                    {
                        PlayDigit("6");
                        break;
                    }

                case 'f':
                    {
                        PlayDigit("6");
                        break;
                    }

                case '7':
                    {
                        PlayDigit("7");
                        break;
                    }

                case 'g':
                    {
                        PlayDigit("7");
                        break;
                    }

                case '8':
                    {
                        PlayDigit("8");
                        break;
                    }

                case 'h':
                    {
                        PlayDigit("8");
                        break;
                    }

                case '9':
                    {
                        PlayDigit("9");
                        break;
                    }

                case 'i':
                    {
                        PlayDigit("9");
                        break;
                    }

                case '\b':
                    {
                        break;
                    }

                case '.':
                    {
                        break;
                    }

                case '\r':
                    {
                        // Enter answers a ringing call, hangs up an active one, recalls the last
                        // number into an empty display with the caret at the end, and otherwise
                        // dials. The checks run in that order.
                        if (inComingCall)
                        {
                            buttonDial.PerformClick();
                        }
                        else if (phoneCall is object)
                        {
                            KimKapatti = Kapatan.Agent;
                            HangUp();
                        }
                        else if (string.IsNullOrEmpty(labelDialingNumber.Text))
                        {
                            labelDialingNumber.Text = lastDiledNumber;
                            labelDialingNumber.SelectionStart = labelDialingNumber.TextLength;
                        }
                        else
                        {
                            buttonDial.PerformClick();
                        }

                        e.Handled = true;
                        break;
                    }

                default:
                    {
                        e.Handled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Typing a number while no call exists returns the dial button's text to "Ara".
        /// </summary>
        private void labelDialingNumber_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(labelDialingNumber.Text) == false)
            {
                if (phoneCall is object == false)
                {
                    buttonDial.Text = "Ara";
                }
            }
        }

        private void tmr_Tick(object sender, EventArgs e)
        {
            try
            {
                // The "hh" format is the hours part only, so a connection of 25 hours shows "01".
                labelRegStatus.Text = "Bağlandı " + DateAndTime.Now.Subtract(ConnectionTime).ToString(@"hh\:mm\:ss");
            }
            catch (Exception ex)
            {
                log.WriteErrorLog("tmr_Tick", "", ex.ToString());
            }
        }

        /// <summary>
        /// A number picked from the call log is dialled at once through the dial button. The
        /// missed-call counter is reset whether or not a number was picked.
        /// </summary>
        private void labelCalls_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CallLog cl = new CallLog();
            if (cl.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(cl.SelectedNumber) == false)
                {
                    labelDialingNumber.Text = cl.SelectedNumber;
                    buttonDial.PerformClick();
                }
            }
            MissedCalls = 0;
            labelCalls.Text = "Çağrılar(" + MissedCalls.ToString() + ")";
        }

        private void tmrBuddies_Tick(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                // Below 5, the buddy list is loaded on a thread-pool thread so the UI is not
                // blocked. At 5 or more, the count is reset to 0 and that tick loads nothing.
                if (RetryBuddyListCount < 5)
                {
                    ThreadPool.QueueUserWorkItem(delegate { DoBuddyList(); });
                }
                else
                {
                    RetryBuddyListCount = 0;
                }
            }
            catch (Exception ex)
            {
                log.WriteErrorLog("tmrBuddies_Tick", "", ex.ToString());
            }
        }
    }
}

/*
 * Handles the softphone's SIP events for this form: incoming calls, line registration changes,
 * call state changes and call errors, each updating labels and buttons through InvokeGUIThread.
 * The shared fields phoneCall, inComingCall, firstInCallState, KimKapatti and MissedCalls carry
 * one call's state. softPhone_IncommingCall stores the call, and phoneCall_CallStateChanged then
 * connects audio on Answered or Connected and takes it down on the ending states. Most ending
 * states write a call log entry, can trigger OpenCard and OpenCrm when the matching publicitems
 * flag is "True", and report status through WebService before calling tmrStatusReset. After
 * Completed, a background task finds the call's row in the cdr table and records which side hung
 * up. Helper methods play wav files from the Sounds folder, and a timer retries registration up to
 * ten times.
 */
using System;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;
using Serilog;
using Label = System.Windows.Forms.Label;
using S = System.String;

namespace DraleRel
{
    public partial class PhoneForm : Form
    {
        /// <summary>
        /// Chooses by the form's Status, compared with the current culture while ignoring case,
        /// kana type and width. "Aktif" shows the call and holds it as phoneCall until it is
        /// answered. "Meşgul(DND)" does not take the call and counts and logs it as missed. Any
        /// other Status does nothing with the call. Exceptions thrown directly in this handler are
        /// written to the error log and do not reach the phone library.
        /// </summary>
        private void softPhone_IncommingCall(object sender, Ozeki.Media.VoIPEventArgs<Ozeki.VoIP.IPhoneCall> e)
        {
            try
            {
                // A null Status becomes "", so each guard compares a real string; "" matches
                // neither case and the call is ignored.
                switch ((Status ?? ""))
                {
                    case var @case when CultureInfo.CurrentCulture.CompareInfo.Compare(@case, "Aktif", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0:
                        {
                            // The event arrives on a phone library thread, so all control access
                            // goes through InvokeGUIThread, with a distinct tag string for each
                            // call site.
                            InvokeGUIThread(() =>
                            {
                                // A minimized window is restored to MyFormWindowState and brought
                                // forward, so the agent sees the incoming call.
                                if (WindowState == FormWindowState.Minimized)
                                {
                                    WindowState = MyFormWindowState;
                                }

                                Activate();
                                this.SetTopLevel(true);
                                labelRegStatus.Text = "Gelen Arama";
                                // A display containing '|' is split into fields. Fields 0 and 3
                                // are shown with the CallerID, so the split must yield at least
                                // four fields. A field 1 starting with "M" selects the "Otomatik
                                // Mesaj" heading; any other value selects "Otomatik Arama".
                                // Example: "A|M2|x|B" shows "Otomatik Mesaj", A, B and the
                                // CallerID on four lines.
                                if (e.Item.DialInfo.CallerDisplay.Contains("|") == true)
                                {
                                    string[] CallInfo = e.Item.DialInfo.CallerDisplay.Split('|');
                                    if (CallInfo[1].StartsWith("M"))
                                    {
                                        // S.Format with "{0}" returns the concatenated text
                                        // unchanged; it only passes the string through.
                                        ShowIncomingCall(S.Format("{0}", "Otomatik Mesaj\r\n" + CallInfo[0] + "\r\n" + CallInfo[3] + "\r\n" + e.Item.DialInfo.CallerID));
                                    }

                                    else
                                    {
                                        ShowIncomingCall(S.Format("{0}", "Otomatik Arama\r\n" + CallInfo[0] + "\r\n" + CallInfo[3] + "\r\n" + e.Item.DialInfo.CallerID));
                                    }

                                    // The dialing label gets the same fields as the popup, without
                                    // the heading line.
                                    labelDialingNumber.Text = S.Format("{0}", CallInfo[0] + "\r\n" + CallInfo[3] + "\r\n" + e.Item.DialInfo.CallerID);
                                }

                                else
                                {
                                    // Without '|', each dash and each space in the display name
                                    // becomes a line break. For example, "A-B C" shows three lines
                                    // before the CallerID.
                                    ShowIncomingCall(S.Format("{0}", (e.Item.DialInfo.CallerDisplay.Replace("-", "\r\n")).Replace(" ", "\r\n")) + "\r\n" + e.Item.DialInfo.CallerID);
                                    // The label replaces only dashes, so spaces stay on one line
                                    // here, unlike the popup text above.
                                    labelDialingNumber.Text = S.Format("{0}", (e.Item.DialInfo.CallerDisplay.Replace("-", "\r\n")) + "\r\n" + e.Item.DialInfo.CallerID);
                                }

                                // Storing the call and wiring its events lets
                                // phoneCall_CallStateChanged and the dial button act on it.
                                // inComingCall makes later handlers read CallerID instead of
                                // Dialed and log the call as incoming.
                                phoneCall = e.Item;
                                WireUpCallEvents();
                                inComingCall = true;
                                // The dial button now reads "Cevap Ver" until a state handler sets
                                // it back to "Ara" or "Kapat".
                                buttonDial.Text = "Cevap Ver";
                            }
                  , "softPhone_IncommingCall1");

                            break;
                        }

                    // In this status the call is never stored in phoneCall and its events are
                    // never wired, so no state change for it reaches phoneCall_CallStateChanged.
                    case var case1 when CultureInfo.CurrentCulture.CompareInfo.Compare(case1, "Meşgul(DND)", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0:
                        {
                            InvokeGUIThread(() =>
                            {
                                // DoEvents repaints pending UI before Thread.Sleep blocks the UI
                                // thread for three seconds. The labels then reset and the missed
                                // count grows; for example, MissedCalls 2 becomes 3 and the label
                                // reads "Çağrılar(3)".
                                Application.DoEvents();
                                Thread.Sleep(3000);
                                labelDialingNumber.Text = "";
                                labelRegStatus.Text = "Online";
                                MissedCalls = MissedCalls + 1;
                                labelCalls.Text = "Çağrılar(" + MissedCalls.ToString() + ")";
                                // The call log entry is written from phoneCall as an incoming
                                // call, so the refused call stands there while it is written.
                                Ozeki.VoIP.IPhoneCall activeCall = phoneCall;
                                phoneCall = e.Item;
                                inComingCall = true;
                                WriteCallLog("Cevapsız", "Busy");
                                // Only phoneCall is restored. inComingCall is set to false rather
                                // than to its earlier value.
                                phoneCall = activeCall;
                                inComingCall = false;
                            }
                  , "softPhone_IncommingCall2");
                            break;
                        }
                }
            }

            catch (Exception ex)
            {
                // Failures are logged under "IncommingCall" with the full exception text and are
                // not rethrown.
                log.WriteErrorLog("IncommingCall", "", ex.ToString());
            }
        }

        /// <summary>
        /// Stores e.State in phoneLineInformation, shows the account's DisplayName and maps the
        /// state to the status label. Success also resets ReregisterTryCount to 0, which lets
        /// tmrregister_Tick retry again after a later failure. tmrregister_Tick compares its own
        /// literal against the "Register Failed" text set here, so the two must stay in step.
        /// </summary>
        private void phoneLine_PhoneLineInformation(object sender, Ozeki.VoIP.RegistrationStateChangedArgs e)
        {
            try
            {
                // The state is saved on the calling thread before the UI update is queued.
                phoneLineInformation = e.State;
                InvokeGUIThread(() =>
                {
                    // sender is cast with 'as'. A sender that is not an IPhoneLine yields null
                    // here and throws inside the UI delegate.
                    lnkIdentifier.Text = (sender as Ozeki.VoIP.IPhoneLine).SIPAccount.DisplayName;
                    switch (e.State)
                    {
                        case Ozeki.VoIP.RegState.RegistrationSucceeded:
                            {
                                labelRegStatus.Text = "Online";
                                ReregisterTryCount = 0;
                                break;
                            }

                        case Ozeki.VoIP.RegState.RegistrationInProgress:
                            {
                                labelRegStatus.Text = "Registering";
                                break;
                            }

                        case Ozeki.VoIP.RegState.RegistrationFailed:
                            {
                                labelRegStatus.Text = "Register Failed";
                                break;
                            }

                        default:
                            {
                                // Any other state shows its enum name, as produced by ToString.
                                labelRegStatus.Text = e.State.ToString();
                                break;
                            }
                    }
                }
        , "phoneLine_PhoneLineInformation");
            }
            catch (Exception ex)
            {
                log.WriteErrorLog("PhoneLineInformation", "", ex.ToString());
            }
        }


        /// <summary>
        /// Drives one call through its life cycle. The number is read first: CallerID for incoming
        /// calls, Dialed for outgoing calls, or "" when no call is stored. Ringing and Answered
        /// start the ring or the media, and Connected attaches the audio. Completed, Busy,
        /// Rejected, Cancelled and Error stop the audio, update the UI, optionally notify the CRM
        /// and report the user status. Failures in most branches are swallowed by their own empty
        /// catch, while the outer catch logs the rest.
        /// </summary>
        private void phoneCall_CallStateChanged(object sender, Ozeki.VoIP.CallStateChangedArgs e)
        {
            // The number is captured once, before any branch clears phoneCall, so the teardown
            // code, the CRM calls and the background task all use the number of the call that is
            // ending.
            string _PhoneNumber = "";
            try
            {
                if (phoneCall != null)
                {
                    if (inComingCall == true)
                    {
                        _PhoneNumber = phoneCall.DialInfo.CallerID;
                    }
                    else
                    {
                        _PhoneNumber = phoneCall.DialInfo.Dialed;
                    }
                }
            }

            catch (Exception ex)
            {
                log.WriteErrorLog("CallStateChanged1", "", ex.ToString());
            }

            try
            {
                switch (e.State)
                {
                    // Connected fires again when a call returns from hold. firstInCallState limits
                    // the connector and attach steps to the first Connected of each call.
                    // Completed, Busy and a call error set the flag back to true.
                    case Ozeki.VoIP.CallState.Connected:
                        {
                            try
                            {
                                StopRing();
                                try
                                {
                                    // Failures to start a device are ignored, so the media links
                                    // below are still made.
                                    speaker.Start();
                                    microphone.Start();
                                }
                                catch
                                {
                                }

                                if (firstInCallState == true)
                                {
                                    firstInCallState = false;
                                    connector.Connect(microphone, mediaSender);
                                    connector.Connect(mediaReceiver, speaker);
                                    if (phoneCall != null)
                                    {
                                        mediaSender.AttachToCall(phoneCall);
                                        mediaReceiver.AttachToCall(phoneCall);
                                    }
                                }

                                InvokeGUIThread(() =>
                                {
                                    // Returning from OnHold keeps the ConnectionTime of the first
                                    // connect; every other previous state restarts it at the
                                    // current time.
                                    if (e.PrevState != Ozeki.VoIP.CallState.OnHold)
                                    {
                                        ConnectionTime = DateAndTime.Now;
                                    }

                                    tmr.Enabled = true;
                                    labelRegStatus.Text = "Bağlandı 00:00:00";
                                    buttonDial.Text = "Kapat";
                                }
                      , "phoneCall_CallStateChanged1");

                                // Either flag being "True" triggers the CRM, whatever the call's
                                // direction. The non-short-circuit '|' evaluates both compares.
                                // The inner check skips the CRM call on a return from hold, so a
                                // held call does not open the card again.
                                if ((CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmIncomingStartEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0) | (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmOutgoingStartEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                                {
                                    {
                                        if (e.PrevState != Ozeki.VoIP.CallState.OnHold)
                                        {
                                            OpenCard(_PhoneNumber);
                                            OpenCrm("Start");
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }

                            break;
                        }

                    // KimKapatti is recorded here and read by Completed when it sets hangupside; a
                    // call that ends without passing through Completing keeps the value from the
                    // reset after the previous call.
                    case Ozeki.VoIP.CallState.Completing:
                        {
                            KimKapatti = Kapatan.Customer;
                            break;
                        }

                    // Resets firstInCallState so the next call's Connected wires the audio again.
                    // The devices are stopped before the connector links are removed and media is
                    // detached, and call events are unwired last.
                    case Ozeki.VoIP.CallState.Completed:
                        {
                            try
                            {
                                firstInCallState = true;
                                try
                                {
                                    microphone.Stop();
                                    speaker.Stop();
                                }
                                catch
                                {
                                }

                                connector.Disconnect(microphone, mediaSender);
                                connector.Disconnect(mediaReceiver, speaker);
                                mediaSender.Detach();
                                mediaReceiver.Detach();
                                WireDownCallEvents();
                                InvokeGUIThread(() =>
                                {
                                    tmr.Enabled = false;
                                    labelRegStatus.Text = "Bitti";
                                    // DoEvents followed by a one-second sleep on the UI thread
                                    // keeps "Bitti" visible before the labels return to "Online"
                                    // and the buttons to "Ara" and "Beklet".
                                    Application.DoEvents();
                                    Thread.Sleep(1000);
                                    labelDialingNumber.Text = "";
                                    labelRegStatus.Text = "Online";
                                    buttonDial.Text = "Ara";
                                    buttonHold.Text = "Beklet";
                                }
                      , "phoneCall_CallStateChanged2");
                                // As at the start event, either direction's end flag triggers the
                                // card and the "End" CRM action.
                                if ((CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmIncomingEndEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0) | (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmOutgoingEndEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                                {
                                    OpenCard(_PhoneNumber);
                                    OpenCrm("End");
                                }

                                // The call's direction chooses the log type; both entries carry
                                // the result "Completed".
                                if (inComingCall == true)
                                {
                                    WriteCallLog("Gelen Arama", "Completed");
                                }
                                else
                                {
                                    WriteCallLog("Giden Arama", "Completed");
                                }

                                // The lookup runs off the callback thread so the sleeps and
                                // database work do not delay it. The task is discarded, so any
                                // exception inside it goes unobserved. The call's direction and
                                // who hung up are taken now: both are reset below before the task
                                // reads them.
                                bool _inComing = inComingCall;
                                Kapatan _kimKapatti = KimKapatti;
                                _ = Task.Run(() =>
                                    {
                                        // The do-while runs its body before each check of _Times--
                                        // > 0. Starting at 3, the checks see 3, 2, 1 and 0, so the
                                        // query runs at most four times, each after a one-second
                                        // sleep, which is about four seconds before giving up.
                                        int _Times = 3;
                                        string _uniqueid = "";

                                        do
                                        {
                                            Thread.Sleep(1000);
                                            string _QUERY;
                                            MySqlConnection _connection;
                                            MySqlCommand command;
                                            MySqlDataReader _DataReader;
                                            // Picks today's newest cdr row whose src and dst match
                                            // the call. An outgoing call uses the agent as src,
                                            // and an incoming call uses the caller as src.
                                            _QUERY = "Select uniqueid From asteriskcdrdb.cdr Where src=@src and dst=@dst and calldate>=CURDATE() order by calldate desc limit 1";
                                            // A new connection is opened and closed on every
                                            // attempt. An exception here ends the task without
                                            // further attempts.
                                            _connection = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                                            command = new MySqlCommand(_QUERY, _connection);
                                            _connection.Open();
                                            if (_inComing == false)
                                            {
                                                command.Parameters.AddWithValue("@src", publicitems.AgentNumber);
                                                command.Parameters.AddWithValue("@dst", _PhoneNumber);
                                            }
                                            else
                                            {
                                                command.Parameters.AddWithValue("@src", _PhoneNumber);
                                                command.Parameters.AddWithValue("@dst", publicitems.AgentNumber);
                                            }

                                            _DataReader = command.ExecuteReader();
                                            // With "limit 1" the reader returns at most one row,
                                            // so _uniqueid holds that row's value or stays "".
                                            while (_DataReader.Read())
                                            {
                                                _uniqueid = _DataReader["uniqueid"].ToString();
                                            }

                                            _connection.Close();
                                            // The retry loop stops as soon as a row is found.
                                            if (_uniqueid != "")
                                            {
                                                break;
                                            }
                                        }
                                        while (_Times-- > 0);
                                        if (_uniqueid != "")
                                        {
                                            string _QUERY2;
                                            MySqlConnection _connection2;
                                            MySqlCommand command2;
                                            _QUERY2 = "update asteriskcdrdb.cdr set hangupside = @kapatan Where uniqueid = @uniqueid";
                                            _connection2 = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                                            command2 = new MySqlCommand(_QUERY2, _connection2);
                                            // hangupside is written as 1 when KimKapatti was
                                            // Kapatan.Customer and as 2 for any other value,
                                            // including the default it is reset to after each
                                            // call.
                                            command2.Parameters.AddWithValue("@kapatan", _kimKapatti == Kapatan.Customer ? 1 : 2);
                                            command2.Parameters.AddWithValue("@uniqueid", _uniqueid);
                                            _connection2.Open();
                                            command2.ExecuteNonQuery();
                                            _connection2.Close();
                                        }
                                    }
                                );
                            }

                            catch
                            {
                            }

                            // These resets sit after the try, so they run even when the teardown
                            // threw.
                            phoneCall = null;
                            inComingCall = false;
                            KimKapatti = default;
                            var _WebService = new WebService();
                            // Reports "OnPhone" with StatusId, StatusFirstTick and
                            // TimeSpan.Seconds of the time since StatusLastTick, which is the 0 to
                            // 59 seconds component. tmrStatusReset follows every status report in
                            // this handler.
                            _WebService.SetUserStatus("OnPhone", StatusId, DateTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);
                            tmrStatusReset();
                            break;
                        }



                    // Local hold only changes the label. Media stays attached, and Connected
                    // restores the connected display afterwards.
                    case Ozeki.VoIP.CallState.OnHold:
                        {
                            InvokeGUIThread(() => labelRegStatus.Text = "Beklemede", "phoneCall_CallStateChanged3");
                            break;
                        }

                    // A hold from the remote side shows the same "Beklemede" text.
                    case Ozeki.VoIP.CallState.HoldReceived:
                        {
                            InvokeGUIThread(() => labelRegStatus.Text = "Beklemede", "phoneCall_CallStateChanged4");
                            break;
                        }

                    // Busy plays busy.wav once with no loop, after stopping any ring. It then
                    // tears down the audio as Completed does.
                    case Ozeki.VoIP.CallState.Busy:
                        {
                            try
                            {
                                StopRing();
                                PlayOutgoingBusy();
                                firstInCallState = true;
                                try
                                {
                                    microphone.Stop();
                                    speaker.Stop();
                                }
                                catch
                                {
                                }

                                connector.Disconnect(microphone, mediaSender);
                                connector.Disconnect(mediaReceiver, speaker);
                                mediaSender.Detach();
                                mediaReceiver.Detach();
                                WireDownCallEvents();
                                InvokeGUIThread(() =>
                                {
                                    tmr.Enabled = false;
                                    // The calls label is refreshed only when the count is above
                                    // zero, so a zero count leaves the label as it was.
                                    if (MissedCalls > 0)
                                    {
                                        labelCalls.Text = "Çağrılar(" + MissedCalls.ToString() + ")";
                                    }

                                    labelRegStatus.Text = "Meşgul";
                                    Application.DoEvents();
                                    Thread.Sleep(1000);
                                    labelDialingNumber.Text = "";
                                    labelRegStatus.Text = "Online";
                                    buttonDial.Text = "Ara";
                                }
                      , "phoneCall_CallStateChanged5");
                                // Busy uses the Busy flags of either direction.
                                if ((CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmIncomingBusyEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0) | (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmOutgoingBusyEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                                {
                                    OpenCard(_PhoneNumber);
                                    OpenCrm("Busy");
                                }

                                // An incoming call that ends busy counts as missed and is logged
                                // as "Cevapsız"; an outgoing call is logged as "Giden Arama".
                                if (inComingCall == true)
                                {
                                    MissedCalls = MissedCalls + 1;
                                    WriteCallLog("Cevapsız", "Busy");
                                }
                                else
                                {
                                    WriteCallLog("Giden Arama", "Busy");
                                }
                            }

                            catch
                            {
                            }

                            phoneCall = null;
                            inComingCall = false;
                            var _WebService = new WebService();
                            _WebService.SetUserStatus("OnPhone", StatusId, DateTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);
                            tmrStatusReset();
                            break;
                        }

                    // Rejected stops the audio, detaches media and unwires events without removing
                    // the connector links.
                    case Ozeki.VoIP.CallState.Rejected:
                        {
                            try
                            {
                                StopRing();
                                try
                                {
                                    microphone.Stop();
                                    speaker.Stop();
                                }
                                catch
                                {
                                }

                                mediaSender.Detach();
                                mediaReceiver.Detach();
                                WireDownCallEvents();
                                // The count is raised before the UI update is queued. For example,
                                // a first rejected incoming call makes the label read
                                // "Çağrılar(1)".
                                if (inComingCall == true)
                                {
                                    MissedCalls = MissedCalls + 1;
                                }

                                InvokeGUIThread(() =>
                                {
                                    tmr.Enabled = false;
                                    if (MissedCalls > 0)
                                    {
                                        labelCalls.Text = "Çağrılar(" + MissedCalls.ToString() + ")";
                                    }

                                    labelRegStatus.Text = "Rededildi";
                                    Application.DoEvents();
                                    Thread.Sleep(1000);
                                    labelDialingNumber.Text = "";
                                    labelRegStatus.Text = "Online";
                                    buttonDial.Text = "Ara";
                                }
                      , "phoneCall_CallStateChanged6");
                                // Rejected reuses the Busy flags and sends the "Busy" action to
                                // the CRM.
                                if ((CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmIncomingBusyEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0) | (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmOutgoingBusyEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                                {
                                    OpenCard(_PhoneNumber);
                                    OpenCrm("Busy");
                                }

                                if (inComingCall == true)
                                {
                                    WriteCallLog("Cevapsız", "Rejected");
                                }
                                else
                                {
                                    WriteCallLog("Giden Arama", "Rejected");
                                }
                            }

                            catch
                            {
                            }

                            inComingCall = false;
                            var _WebService = new WebService();
                            // The user status reported here is "Rejected" rather than "OnPhone".
                            _WebService.SetUserStatus("Rejected", StatusId, DateTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);
                            tmrStatusReset();
                            break;
                        }

                    // An incoming call cancelled before it is answered first hides the
                    // incoming-call popup. The teardown then follows the Rejected pattern.
                    case Ozeki.VoIP.CallState.Cancelled:
                        {
                            if (inComingCall == true)
                            {
                                InvokeGUIThread(() => HideIncomingCall(), "phoneCall_CallStateChanged7");
                            }

                            try
                            {
                                StopRing();
                                try
                                {
                                    microphone.Stop();
                                    speaker.Stop();
                                }
                                catch
                                {
                                }

                                mediaSender.Detach();
                                mediaReceiver.Detach();
                                WireDownCallEvents();
                                if (inComingCall == true)
                                {
                                    MissedCalls = MissedCalls + 1;
                                }

                                InvokeGUIThread(() =>
                                {
                                    tmr.Enabled = false;
                                    if (MissedCalls > 0)
                                    {
                                        labelCalls.Text = "Çağrılar(" + MissedCalls.ToString() + ")";
                                    }

                                    labelRegStatus.Text = "İptal Edildi";
                                    Application.DoEvents();
                                    Thread.Sleep(1000);
                                    labelDialingNumber.Text = "";
                                    labelRegStatus.Text = "Online";
                                    buttonDial.Text = "Ara";
                                }
                      , "phoneCall_CallStateChanged8");
                                if ((CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmIncomingCanceledEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0) | (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmOutgoingCanceledEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                                {
                                    OpenCard(_PhoneNumber);
                                    OpenCrm("Cancelled");
                                }

                                if (inComingCall == true)
                                {
                                    WriteCallLog("Cevapsız", "Cancelled");
                                }
                                else
                                {
                                    WriteCallLog("Giden Arama", "Cancelled");
                                }
                            }

                            catch
                            {
                            }

                            phoneCall = null;
                            var _WebService = new WebService();
                            // inComingCall is still set here, so an incoming cancel reports
                            // "Missed" and an outgoing cancel reports "OnPhone". The flag is
                            // cleared only after this choice.
                            if (inComingCall == true)
                            {
                                _WebService.SetUserStatus("Missed", StatusId, DateTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);
                            }
                            else
                            {
                                _WebService.SetUserStatus("OnPhone", StatusId, DateTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);
                            }

                            tmrStatusReset();
                            inComingCall = false;
                            break;
                        }

                    // Both directions show "Hazırlanıyor". The reported status is the current
                    // Status, not a fixed string.
                    case Ozeki.VoIP.CallState.Initiating:
                        {
                            if (inComingCall == true)
                            {
                                InvokeGUIThread(() => labelRegStatus.Text = "Hazırlanıyor", "phoneCall_CallStateChanged9");
                            }
                            else
                            {
                                InvokeGUIThread(() => labelRegStatus.Text = "Hazırlanıyor", "phoneCall_CallStateChanged10");
                            }

                            var _WebService = new WebService();
                            _WebService.SetUserStatus(Status, StatusId, DateTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);
                            tmrStatusReset();
                            break;
                        }

                    // An incoming call loops ringing.wav. An outgoing call plays alerting.wav only
                    // when the number is shorter than seven characters; for example, "1234" hears
                    // it and "12345678" does not.
                    case Ozeki.VoIP.CallState.Ringing:
                        {
                            if (inComingCall == true)
                            {
                                PlayIncomingRing();
                                InvokeGUIThread(() => labelRegStatus.Text = "Çalıyor", "phoneCall_CallStateChanged11");
                            }
                            else
                            {
                                if (_PhoneNumber.Length < 7)
                                {
                                    PlayOutgoingRing();
                                }

                                InvokeGUIThread(() => labelRegStatus.Text = "Arıyor", "phoneCall_CallStateChanged12");
                            }

                            // Ringing uses the Ringing flags and passes the number captured at
                            // entry.
                            if ((CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmIncomingRingingEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0) | (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmOutgoingRingingEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                            {
                                OpenCard(_PhoneNumber);
                                OpenCrm("Ringing");
                            }

                            break;
                        }

                    // For an outgoing call, Answered starts the devices and connects and attaches
                    // media directly, without checking firstInCallState. An incoming call only
                    // shows "Çalıyor".
                    case Ozeki.VoIP.CallState.Answered:
                        {
                            try
                            {
                                StopRing();
                                if (inComingCall == true)
                                {
                                    InvokeGUIThread(() => labelRegStatus.Text = "Çalıyor", "phoneCall_CallStateChanged13");
                                }
                                else
                                {
                                    try
                                    {
                                        microphone.Start();
                                        speaker.Start();
                                    }
                                    catch
                                    {
                                    }

                                    connector.Connect(microphone, mediaSender);
                                    connector.Connect(mediaReceiver, speaker);
                                    if (phoneCall != null)
                                    {
                                        mediaSender.AttachToCall(phoneCall);
                                        mediaReceiver.AttachToCall(phoneCall);
                                    }

                                    InvokeGUIThread(() => labelRegStatus.Text = "Arıyor", "phoneCall_CallStateChanged14");
                                }

                                // Answered sends the same "Ringing" CRM action as the Ringing
                                // state.
                                if ((CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmIncomingRingingEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0) | (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmOutgoingRingingEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                                {
                                    OpenCard(_PhoneNumber);
                                    OpenCrm("Ringing");
                                }
                            }

                            catch
                            {
                            }

                            break;
                        }

                    // Error resets the UI first, then stops the ring and the audio and unwires
                    // events, and finally reports "OnPhone".
                    case Ozeki.VoIP.CallState.Error:
                        {
                            InvokeGUIThread(() =>
                            {
                                tmr.Enabled = false;
                                labelRegStatus.Text = "Hata";
                                Application.DoEvents();
                                Thread.Sleep(1000);
                                labelDialingNumber.Text = "";
                                labelRegStatus.Text = "Online";
                                buttonDial.Text = "Ara";
                            }
                  , "phoneCall_CallStateChanged15");
                            try
                            {
                                StopRing();
                                try
                                {
                                    microphone.Stop();
                                    speaker.Stop();
                                }
                                catch
                                {
                                }

                                mediaSender.Detach();
                                mediaReceiver.Detach();
                                WireDownCallEvents();
                                if ((CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmIncomingErrorEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0) | (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmOutgoingErrorEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                                {
                                    OpenCard(_PhoneNumber);
                                    OpenCrm("Error");
                                }
                            }

                            catch
                            {
                            }

                            phoneCall = null;
                            inComingCall = false;
                            var _WebService = new WebService();
                            _WebService.SetUserStatus("OnPhone", StatusId, DateTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick);
                            tmrStatusReset();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                log.WriteErrorLog("CallState", "", ex.ToString());
            }
        }

        /// <summary>
        /// Tears the call down like Busy does: busy tone, reset of firstInCallState, removal of the
        /// connector links, detached media and unwired events. The End flags trigger the "Busy" CRM
        /// action and the Error flags the "Error" action. The UI is then reset, and the call is
        /// ended: a ringing incoming call is rejected and any other call is hung up. The three
        /// stages sit in separate try blocks, so a failure in one does not skip the next.
        /// </summary>
        private void phoneCall_CallErrorOccured(object sender, Ozeki.Media.VoIPEventArgs<Ozeki.VoIP.CallError> e)
        {
            try
            {
                StopRing();
                PlayOutgoingBusy();
                firstInCallState = true;
                try
                {
                    microphone.Stop();
                    speaker.Stop();
                }
                catch
                {
                }

                connector.Disconnect(microphone, mediaSender);
                connector.Disconnect(mediaReceiver, speaker);
                mediaSender.Detach();
                mediaReceiver.Detach();
                WireDownCallEvents();
                if ((CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmIncomingEndEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0) | (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmOutgoingEndEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                {
                    OpenCrm("Busy");
                }

                if ((CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmIncomingErrorEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0) | (CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.CrmOutgoingErrorEvent, "True", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                {
                    OpenCrm("Error");
                }
            }

            catch
            {
                // These catch blocks log the event arguments, not the caught exception, each under
                // its own tag.
                log.WriteErrorLog("CallError01", "", e.ToString());
            }

            try
            {
                InvokeGUIThread(() =>
                {
                    tmr.Enabled = false;
                    labelRegStatus.Text = "Hata";
                    Application.DoEvents();
                    Thread.Sleep(1000);
                    labelDialingNumber.Text = "";
                    labelRegStatus.Text = "Online";
                    buttonDial.Text = "Ara";
                }
            , "phoneCall_CallErrorOccured");
            }

            catch
            {
                log.WriteErrorLog("CallError02", "", e.ToString());
            }

            try
            {
                if (phoneCall != null)
                {
                    // The non-short-circuit '&' evaluates both conditions. Only a call that is
                    // still ringing and incoming is rejected; every other call goes to HangUp.
                    if (phoneCall.CallState == Ozeki.VoIP.CallState.Ringing & inComingCall == true)
                    {
                        phoneCall.Reject();
                    }
                    else
                    {
                        phoneCall.HangUp();
                    }

                    phoneCall = null;
                }

                inComingCall = false;
                // Every call error is logged under "CallError", even when the cleanup succeeded.
                log.WriteErrorLog("CallError", "", e.ToString());
            }

            catch
            {
                log.WriteErrorLog("CallError03", "", e.ToString());
            }
        }

        /// <summary>
        /// BackgroundLoop repeats ringing.wav until StopRing is called. Playback failures, such as
        /// a missing file, are ignored.
        /// </summary>
        public void PlayIncomingRing()
        {
            try
            {
                My.MyProject.Computer.Audio.Play(Application.StartupPath + @"\Sounds\ringing.wav", AudioPlayMode.BackgroundLoop);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loops alerting.wav; phoneCall_CallStateChanged plays it for short outgoing numbers.
        /// </summary>
        public void PlayOutgoingRing()
        {
            try
            {
                My.MyProject.Computer.Audio.Play(Application.StartupPath + @"\Sounds\alerting.wav", AudioPlayMode.BackgroundLoop);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loops ringback.wav from the same Sounds folder.
        /// </summary>
        public void PlayOutgoingRingBack()
        {
            try
            {
                My.MyProject.Computer.Audio.Play(Application.StartupPath + @"\Sounds\ringback.wav", AudioPlayMode.BackgroundLoop);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Background mode plays busy.wav once with no loop.
        /// </summary>
        public void PlayOutgoingBusy()
        {
            try
            {
                My.MyProject.Computer.Audio.Play(Application.StartupPath + @"\Sounds\busy.wav", AudioPlayMode.Background);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The file name is the argument plus ".wav", so PlayDigit("5") plays Sounds\5.wav once.
        /// </summary>
        public void PlayDigit(string i)
        {
            try
            {
                My.MyProject.Computer.Audio.Play(Application.StartupPath + @"\Sounds\" + i + ".wav", AudioPlayMode.Background);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops any sound Computer.Audio is playing, whether looped or not; failures are ignored.
        /// </summary>
        public void StopRing()
        {
            try
            {
                My.MyProject.Computer.Audio.Stop();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Retries registration only while the status label reads "Register Failed" or "Register
        /// Timeout". ReregisterTryCount must be below 10, and it is compared as an object with a
        /// text comparison. After ten failed retries the count stays at 10 until a successful
        /// registration resets it to 0.
        /// </summary>
        private void tmrregister_Tick(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(labelRegStatus.Text, "Register Failed", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 | CultureInfo.CurrentCulture.CompareInfo.Compare(labelRegStatus.Text, "Register Timeout", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    if (Conversions.ToBoolean(Operators.ConditionalCompareObjectLess(ReregisterTryCount, 10, true)))
                    {
                        ReregisterTryCount += 1;
                        InitializeSoftPhone();
                    }
                }
            }
            catch
            {
                log.WriteErrorLog("tmrregister_Tick", "", e.ToString());
            }
        }

        /// <summary>
        /// The UI delegate is empty, so a received DTMF tone causes no visible change.
        /// </summary>
        private void phoneCall_DtmfReceived(object sender, Ozeki.Media.VoIPEventArgs<Ozeki.VoIP.DtmfInfo> e)
        {
            InvokeGUIThread(() =>
            {
            }
            , "phoneCall_DtmfReceived");
        }

        /// <summary>
        /// Keeps only the characters that the .NET regex \d class matches, which includes Unicode
        /// decimal digits. For example, "+1 (23) 45-6" becomes "123456". A null input makes
        /// Regex.Replace throw, and that case returns an empty string.
        /// </summary>
        public string CleanInput(string strIn)
        {
            try
            {
                // Replace invalid characters with empty strings.
                return Regex.Replace(strIn, @"[^\d]", "").Trim();
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}

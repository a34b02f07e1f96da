/*
 * Builds and maintains the agents list from presence data fetched through WebService, and drives
 * call transfers, supervisor actions and small UI helpers on the phone form. DoBuddyList caches
 * the agent table once in Agents, splits the presence reply into user, DND and channel sections,
 * and adds, updates or removes lstBuddies rows inside a delegate passed to InvokeGUIThread.
 * Transfers share TransferStatus, phoneCall (the current call) and phoneCall2 (the consultation
 * leg): btnTransferDial_Click starts the second leg, phoneCall_CallStateChanged2 moves
 * TransferStatus to "Dialed" once it answers, and a second click joins the legs. The microphone,
 * speaker, connector and media handlers are reattached to whichever leg is live, and
 * btnTransferCancel_Click hands them back to phoneCall. The remaining handlers act on the selected
 * row's extension, tooltip or Tag, and save or restore the customer grid layout in the registry.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraGrid.Views.Grid;
using HidSharp;
using Microsoft.VisualBasic.CompilerServices;
using MySqlConnector;
using Ozeki.Media;
using Ozeki.VoIP;
using File = System.IO.File;
namespace DraleRel
{
    public partial class PhoneForm : Form
    {
        /// <summary>
        /// Refreshes lstBuddies from one presence snapshot. Each row has the status text in column
        /// 0, the extension in column 1 and the agent name in column 2, and the row's Name is the
        /// extension, which later refreshes use as the lookup key. Exceptions are caught at three
        /// levels: the whole call, each user line, and each DND or channel line. A malformed piece
        /// is therefore skipped rather than stopping the refresh. If the reply has fewer than three
        /// '*' sections, indexing throws and the outer catch leaves the list as it was.
        /// </summary>
        private void DoBuddyList()
        {
            try
            {
                var ws = new WebService();
                // The agent table is fetched only while Agents is still null. An empty reply
                // leaves it null, so the fetch is tried again on the next refresh. A non-empty
                // reply is kept for every later refresh.
                if (Agents is null)
                {
                    string responseText = ws.GetAgentsData();
                    if (!string.IsNullOrEmpty(responseText))
                    {
                        var reader = new StringReader(responseText);
                        Agents = new DataSet();
                        Agents.ReadXml(reader);
                    }
                }
                // The presence reply holds three '*'-separated sections, each split on newlines:
                // section 0 has one line per extension, section 1 has the DND entries and section
                // 2 has the active channel lines.
                string[] presencedata = ws.GetPresenceData().Split('*');
                string[] Users = presencedata[0].Split(Conversions.ToChar("\n"));
                string[] DndData = presencedata[1].Split(Conversions.ToChar("\n"));
                string[] ChannelData = presencedata[2].Split(Conversions.ToChar("\n"));
                // A users section without any newline splits into one element and counts as a
                // failed read. RetryBuddyListCount then grows instead of any row being touched.
                if (Users.Length > 1)
                {
                    InvokeGUIThread(() =>
                    {
                        Application.DoEvents();
                        foreach (string mstr in Users)
                        {
                            try
                            {
                                // ! ==== Extension ====
                                string @string = " ";
                                string string2 = "@ext-local";
                                string oldvalue = "";
                                string pcaddress = "";
                                // Takes the text between the first space and "@ext-local", using a
                                // lazy match that stops at the lookahead. For the line "Extension:
                                // 101@ext-local State:Idle Watchers 2" the group is "101" after
                                // trimming.
                                var regex = new Regex(@string + "(?<MYDATA>.*?(?=" + string2 + "))", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                var match = regex.Match(mstr);
                                oldvalue = match.Groups["MYDATA"].Value.Trim();

                                // ! ==== State Info ====
                                @string = "State:";
                                string2 = "Watchers";
                                string slblstatus = "";
                                // Takes the text between "State:" and "Watchers". For the same
                                // example line the group is "Idle". A line with no match yields an
                                // empty state, which matches none of the four known states.
                                var regex2 = new Regex(@string + "(?<MYDATA>.*?(?=" + string2 + "))", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                var match2 = regex2.Match(mstr);
                                slblstatus = match2.Groups["MYDATA"].Value.Trim();
                                if (!string.IsNullOrEmpty(oldvalue))
                                {
                                    // Extensions of one or two characters are ignored, so they are
                                    // never added, updated or removed.
                                    if (oldvalue.Length > 2)
                                    {
                                        if (Agents is object)
                                        {
                                            if (Agents.Tables.Count > 0)
                                            {
                                                // When an agent table is loaded, an extension with
                                                // no matching "extension" row gets the state
                                                // "hidden". Because "hidden" matches no known state,
                                                // such an extension is not added, and an existing
                                                // row for it is removed further down. Single quotes
                                                // are doubled so the value stays inside the
                                                // RowFilter string literal.
                                                Agents.Tables[0].DefaultView.RowFilter = "extension='" + oldvalue.Replace("'", "''") + "'";
                                                if (Agents.Tables[0].DefaultView.Count == 0)
                                                {
                                                    slblstatus = "hidden";
                                                }
                                            }
                                        }

                                        // Looks the row up by its Name key, which is the
                                        // extension. No hit means a new row is created; otherwise
                                        // the existing first hit is updated in place.
                                        ListViewItem[] liststatus = lstBuddies.Items.Find(oldvalue, true);
                                        if (liststatus.Length == 0)
                                        {
                                            // The name column falls back to the bare extension
                                            // when the agent table is missing, empty or has no row
                                            // for it.
                                            pcaddress = oldvalue;
                                            if (Agents is object)
                                            {
                                                if (Agents.Tables.Count > 0)
                                                {
                                                    Agents.Tables[0].DefaultView.RowFilter = "extension='" + oldvalue.Replace("'", "''") + "'";
                                                    if (Agents.Tables[0].DefaultView.Count > 0)
                                                    {
                                                        pcaddress = Conversions.ToString(Agents.Tables[0].DefaultView[0]["name"]);
                                                    }
                                                }
                                            }

                                            // ! ===== Eleman Ekliyor =====
                                            var item = new string[5];
                                            // The array has five slots but only the first three
                                            // are filled, giving the status text, extension and
                                            // name columns.
                                            ListViewItem itm;
                                            // ! === Idle
                                            switch (CultureInfo.CurrentCulture.CompareInfo.Compare((slblstatus ?? ""), "Idle", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth))
                                            {
                                                // Each of the four switches compares the same state
                                                // against a different word, ignoring case, kana type
                                                // and width, so at most one adds a row. New rows get
                                                // state image 0 only for Idle and image 1 for InUse,
                                                // Ringing and Hold. Any other state adds nothing.
                                                case 0
                               :
                                                    {
                                                        item[0] = "Aktif";
                                                        item[1] = oldvalue;
                                                        item[2] = pcaddress;
                                                        itm = new ListViewItem(item) { Name = oldvalue, StateImageIndex = 0 };
                                                        lstBuddies.Items.Add(itm);
                                                        break;
                                                    }
                                            }

                                            // ! === InUse
                                            switch (CultureInfo.CurrentCulture.CompareInfo.Compare((slblstatus ?? ""), "InUse", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth))
                                            {
                                                case 0
                               :
                                                    {
                                                        item[0] = "Meşgul";
                                                        item[1] = oldvalue;
                                                        item[2] = pcaddress;
                                                        itm = new ListViewItem(item) { Name = oldvalue, StateImageIndex = 1 };
                                                        lstBuddies.Items.Add(itm);
                                                        break;
                                                    }
                                            }

                                            // ! === Ringing
                                            switch (CultureInfo.CurrentCulture.CompareInfo.Compare((slblstatus ?? ""), "Ringing", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth))
                                            {
                                                case 0
                               :
                                                    {
                                                        item[0] = "Çalıyor";
                                                        item[1] = oldvalue;
                                                        item[2] = pcaddress;
                                                        itm = new ListViewItem(item) { Name = oldvalue, StateImageIndex = 1 };
                                                        lstBuddies.Items.Add(itm);
                                                        break;
                                                    }
                                            }

                                            // ! === Hold
                                            switch (CultureInfo.CurrentCulture.CompareInfo.Compare((slblstatus ?? ""), "Hold", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth))
                                            {
                                                case 0
                               :
                                                    {
                                                        item[0] = "Beklemede";
                                                        item[1] = oldvalue;
                                                        item[2] = pcaddress;
                                                        itm = new ListViewItem(item) { Name = oldvalue, StateImageIndex = 1 };
                                                        lstBuddies.Items.Add(itm);
                                                        break;
                                                    }
                                            }
                                        }
                                        else
                                        {
                                            // The tooltip is cleared on every refresh, so call
                                            // details only remain while the InUse branch keeps
                                            // finding a matching channel line. knownState records
                                            // whether any of the four states matched.
                                            liststatus[0].ToolTipText = "";
                                            bool knownState = false;
                                            switch (CultureInfo.CurrentCulture.CompareInfo.Compare((slblstatus ?? ""), "Idle", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth))
                                            {
                                                case 0
                               :
                                                    {
                                                        knownState = true;
                                                        liststatus[0].StateImageIndex = 0;
                                                        liststatus[0].SubItems[0].Text = "Aktif";
                                                        // An idle agent is checked against the DND section.
                                                        // The first line whose extension matches decides the
                                                        // outcome: "YES" anywhere in that line switches the
                                                        // row to "DND" with the busy image, and the loop
                                                        // stops either way.
                                                        foreach (string dndstr in DndData)
                                                        {
                                                            try
                                                            {
                                                                @string = "/DND/";
                                                                string2 = ":";
                                                                string dndexten = "";
                                                                // Takes the text between "/DND/" and the next ":". A
                                                                // line such as "/DND/101 : YES" yields "101".
                                                                var dndregex = new Regex(@string + "(?<MYDATA>.*?(?=" + string2 + "))", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                                var dndmatch = dndregex.Match(dndstr);
                                                                dndexten = dndmatch.Groups["MYDATA"].Value.Trim();
                                                                if (CultureInfo.CurrentCulture.CompareInfo.Compare((oldvalue ?? ""), (dndexten ?? ""), CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                                                                {
                                                                    if (dndstr.Contains("YES"))
                                                                    {
                                                                        liststatus[0].StateImageIndex = 1;
                                                                        liststatus[0].SubItems[0].Text = "DND";
                                                                    }

                                                                    break;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }

                                                        break;
                                                    }
                                            }

                                            // ! === InUse
                                            switch (CultureInfo.CurrentCulture.CompareInfo.Compare((slblstatus ?? ""), "InUse", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth))
                                            {
                                                case 0
                               :
                                                    {
                                                        knownState = true;
                                                        liststatus[0].StateImageIndex = 1;
                                                        liststatus[0].SubItems[0].Text = "Meşgul";
                                                        // For a busy agent, every channel line is scanned
                                                        // and the loop does not stop at a hit. When several
                                                        // lines match, the last one sets the tooltip and
                                                        // Tag.
                                                        foreach (string dndstr in ChannelData)
                                                        {
                                                            try
                                                            {
                                                                if (dndstr.Contains("!"))
                                                                {
                                                                    // Channel lines are '!'-separated. Fields 0, 6, 7,
                                                                    // 11 and 12 are read below, so a line with fewer
                                                                    // than 13 fields throws and is skipped by the inner
                                                                    // catch.
                                                                    var endata = dndstr.Split('!');
                                                                    // This branch applies to an "Up" "Dial" line whose
                                                                    // first field is this extension's SIP channel, for
                                                                    // example a line starting with "SIP/101-" for
                                                                    // extension 101. Both inner branches set the same
                                                                    // tooltip and Tag.
                                                                    if (dndstr.Contains("!Up!") && dndstr.Contains("!Dial!") && dndstr.StartsWith("SIP/" + oldvalue + "-"))
                                                                    {
                                                                        if (CultureInfo.CurrentCulture.CompareInfo.Compare((endata[7] ?? ""), (oldvalue ?? ""), CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                                                                        {
                                                                            // Field 11 is taken as a number of seconds, with
                                                                            // ChkNullToNumber supplying 0 for an empty value.
                                                                            // Only Minutes and Seconds are shown, so 65 seconds
                                                                            // gives "01:05", while 3725 seconds (1 h 2 min 5 s)
                                                                            // gives "02:05".
                                                                            var tspan = new TimeSpan(0, 0, Conversions.ToInteger(publicitems.ChkNullToNumber(endata[11], 0)));
                                                                            string time = string.Format("{0}:{1}", tspan.Minutes.ToString("00"), tspan.Seconds.ToString("00"));
                                                                            // The text in brackets comes from field 6: the third
                                                                            // '/'-separated part, cut at the first comma. A
                                                                            // field "a/b/c,d" yields "c". OpenTheCustomer_Click
                                                                            // later reads this bracketed text back out of the
                                                                            // tooltip.
                                                                            liststatus[0].ToolTipText = "Süre: " + time + " (" + endata[6].Split('/')[2].Split(',')[0] + ")";
                                                                            // Field 12 is stored in the row's Tag.
                                                                            // StealTheCall_Click passes the Tag to
                                                                            // WebAdminSteal.
                                                                            liststatus[0].Tag = endata[12];
                                                                        }
                                                                        else
                                                                        {
                                                                            var tspan = new TimeSpan(0, 0, Conversions.ToInteger(publicitems.ChkNullToNumber(endata[11], 0)));
                                                                            string time = string.Format("{0}:{1}", tspan.Minutes.ToString("00"), tspan.Seconds.ToString("00"));
                                                                            liststatus[0].ToolTipText = "Süre: " + time + " (" + endata[6].Split('/')[2].Split(',')[0] + ")";
                                                                            liststatus[0].Tag = endata[12];
                                                                        }
                                                                    }
                                                                    else if (dndstr.Contains("!Up!") && dndstr.Contains("!Dial!") && dndstr.StartsWith("Local/" + oldvalue + "@"))
                                                                    {
                                                                        // This branch applies when the first field is this
                                                                        // extension's local channel (a "Local/101@..."
                                                                        // prefix). The bracketed text is field 7 and the Tag
                                                                        // is field 0.
                                                                        var tspan = new TimeSpan(0, 0, Conversions.ToInteger(publicitems.ChkNullToNumber(endata[11], 0)));
                                                                        string time = string.Format("{0}:{1}", tspan.Minutes.ToString("00"), tspan.Seconds.ToString("00"));
                                                                        liststatus[0].ToolTipText = "Süre: " + time + " (" + endata[7] + ")";
                                                                        liststatus[0].Tag = endata[0];
                                                                    }
                                                                    else if (dndstr.Contains("!Up!") && dndstr.Contains("!Dial!") && endata[12].StartsWith("SIP/" + oldvalue + "-"))
                                                                    {
                                                                        // This branch applies when the line starts on
                                                                        // another channel but field 12 is this extension's
                                                                        // SIP channel. Field 7 and field 0 are used as in
                                                                        // the local-channel case.
                                                                        var tspan = new TimeSpan(0, 0, Conversions.ToInteger(publicitems.ChkNullToNumber(endata[11], 0)));
                                                                        string time = string.Format("{0}:{1}", tspan.Minutes.ToString("00"), tspan.Seconds.ToString("00"));
                                                                        liststatus[0].ToolTipText = "Süre: " + time + " (" + endata[7] + ")";
                                                                        liststatus[0].Tag = endata[0];
                                                                    }
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }

                                                        break;
                                                    }
                                            }

                                            // ! === Ringing
                                            switch (CultureInfo.CurrentCulture.CompareInfo.Compare((slblstatus ?? ""), "Ringing", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth))
                                            {
                                                case 0
                               :
                                                    {
                                                        knownState = true;
                                                        liststatus[0].StateImageIndex = 1;
                                                        liststatus[0].SubItems[0].Text = "Çalıyor";
                                                        break;
                                                    }
                                            }

                                            // ! === Hold
                                            switch (CultureInfo.CurrentCulture.CompareInfo.Compare((slblstatus ?? ""), "Hold", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth))
                                            {
                                                case 0
                               :
                                                    {
                                                        knownState = true;
                                                        liststatus[0].StateImageIndex = 1;
                                                        liststatus[0].SubItems[0].Text = "Beklemede";
                                                        break;
                                                    }
                                            }

                                            // ! === Geçersiz
                                            if (!knownState)
                                            {
                                                // An existing row whose state is none of Idle,
                                                // InUse, Ringing or Hold is removed. This includes
                                                // the "hidden" case and an empty state. A later
                                                // refresh with a known state adds the row again.
                                                liststatus[0].Remove();
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }, nameof(DoBuddyList));
                    // A snapshot that was handed to the UI resets the retry counter.
                    RetryBuddyListCount = 0;
                }
                else
                {
                    // This counts consecutive snapshots whose users section had no newline.
                    RetryBuddyListCount += 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The transfer dial button is usable only while the number box has text.
        /// </summary>
        private void txtTransferNumber_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTransferNumber.Text))
            {
                btnTransferDial.Enabled = true;
            }
            else
            {
                btnTransferDial.Enabled = false;
            }
        }

        private void btnTransferDial_Click(object sender, EventArgs e)
        {
            // First click: while TransferStatus is "Waiting" (compared case-insensitively through
            // the Visual Basic runtime) and a number is entered, a second call is created on the
            // same phone line. Its state handler is attached before Start, so no state change is
            // missed.
            if (Conversions.ToBoolean(Operators.AndObject(Operators.ConditionalCompareObjectEqual(TransferStatus, "Waiting", TextCompare: true), !string.IsNullOrEmpty(txtTransferNumber.Text))))
            {
                phoneCall2 = softPhone.CreateCallObject(phoneLine, txtTransferNumber.Text);
                btnTransferDial.Text = "Transfer Et";
                WireUpCallEvents2();
                phoneCall2.Start();
            }
            else if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(TransferStatus, "Dialed", TextCompare: true)))
            {
                // Second click: once phoneCall_CallStateChanged2 has set "Dialed", the timer is
                // stopped, the dial panel labels are reset and the two legs are joined or ended.
                tmr.Enabled = false;
                Application.DoEvents();
                labelRegStatus.Text = "Online";
                buttonDial.Text = "Ara";
                buttonHold.Text = "Beklet";
                labelDialingNumber.Text = string.Empty;
                if (phoneCall is not null && phoneCall2 is not null)
                {
                    // With both legs present, the original call is transferred to the party
                    // reached on phoneCall2.
                    phoneCall.AttendedTransfer(phoneCall2);
                }
                else
                {
                    if (phoneCall is not null)
                    {
                        // If a leg is gone, any leg still present is ended. An incoming primary
                        // call that is still ringing is rejected; otherwise the call is hung up.
                        if (phoneCall.CallState is CallState.Ringing && inComingCall)
                        {
                            phoneCall.Reject();
                        }
                        else
                        {
                            phoneCall.HangUp();
                        }

                        inComingCall = false;
                        phoneCall = null;
                    }

                    if (phoneCall2 is not null)
                    {
                        if (phoneCall2.CallState is CallState.Ringing)
                        {
                            phoneCall2.Reject();
                        }
                        else
                        {
                            phoneCall2.HangUp();
                        }

                        phoneCall2 = null;
                    }
                }

                pnlTransfer.SendToBack();
                pnlPhone.BringToFront();
                // Both call references are cleared and the status is back to "Waiting" on every
                // path, so the next call starts without a leftover leg.
                TransferStatus = "Waiting";
                inComingCall = false;
                phoneCall = null;
                phoneCall2 = null;
            }
        }

        /// <summary>
        /// Attaches phoneCall_CallStateChanged2 to the consultation leg only. WireDownCallEvents2
        /// is the matching removal, and both do nothing while phoneCall2 is null.
        /// </summary>
        private void WireUpCallEvents2()
        {
            if (phoneCall2 is not null)
            {
                phoneCall2.CallStateChanged += phoneCall_CallStateChanged2;
            }
        }

        private void WireDownCallEvents2()
        {
            if (phoneCall2 is not null)
            {
                phoneCall2.CallStateChanged -= phoneCall_CallStateChanged2;
            }
        }

        /// <summary>
        /// Tracks the consultation leg. Control changes go through InvokeGUIThread, while media
        /// wiring and phoneCall2 are changed directly in the handler. States without a case, such
        /// as Setup or InCall, change nothing.
        /// </summary>
        private void phoneCall_CallStateChanged2(object sender, CallStateChangedArgs e)
        {
            switch (e.State)
            {
                case CallState.Answered
               :
                    {
                        // Answering stops the ring tone and sets TransferStatus to "Dialed", so
                        // the next btnTransferDial click performs the transfer branch.
                        StopRing();
                        InvokeGUIThread(() =>
                        {
                            TransferStatus = "Dialed";
                            btnTransferDial.Text = "Transfer Et";
                            btnTransferDial.Enabled = true;
                        }, "phoneCall_CallStateChanged2.1");

                        try
                        {
                            // A failure to start either device is ignored, and the media is still
                            // connected and attached to phoneCall2.
                            microphone.Start();
                            speaker.Start();
                        }
                        catch
                        {
                        }

                        connector.Connect(microphone, mediaSender);
                        connector.Connect(mediaReceiver, speaker);
                        if (phoneCall2 is not null)
                        {
                            mediaSender.AttachToCall(phoneCall2);
                            mediaReceiver.AttachToCall(phoneCall2);
                        }

                        break;
                    }

                // When the consultation leg ends, the audio is released and phoneCall2 is cleared.
                // Only the cancel button stays usable, and btnTransferCancel_Click then moves the
                // audio back to phoneCall.
                case CallState.Completed
               :
                    {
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
                            btnTransferDial.Text = "Bitti";
                            btnTransferDial.Enabled = false;
                            btnTransferCancel.Enabled = true;
                        }, "phoneCall_CallStateChanged2.2");
                        phoneCall2 = null;
                        break;
                    }

                // Outgoing ringing plays the local ring tone and disables dialing, leaving cancel
                // as the only action.
                case CallState.Ringing
               :
                    {
                        PlayOutgoingRing();
                        InvokeGUIThread(() =>
                        {
                            btnTransferDial.Text = "Arıyor";
                            btnTransferDial.Enabled = false;
                            btnTransferCancel.Enabled = true;
                        }, "phoneCall_CallStateChanged2.6");
                        break;
                    }

                // Early media connects the audio before the answer, so tones or announcements sent
                // by the far end are heard. The status label shows "Arıyor" meanwhile.
                case CallState.RingingWithEarlyMedia
               :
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
                        if (phoneCall2 is not null)
                        {
                            mediaSender.AttachToCall(phoneCall2);
                            mediaReceiver.AttachToCall(phoneCall2);
                        }

                        InvokeGUIThread(() =>
                        {
                            labelRegStatus.Text = "Arıyor";
                            btnTransferDial.Enabled = false;
                            btnTransferCancel.Enabled = true;
                        }, "phoneCall_CallStateChanged2.7");
                        break;
                    }

                // An error ends the ring tone and clears phoneCall2 without detaching media,
                // leaving only cancel enabled.
                case CallState.Error
               :
                    {
                        InvokeGUIThread(() =>
                        {
                            labelRegStatus.Text = "Hata";
                            btnTransferDial.Enabled = false;
                            btnTransferCancel.Enabled = true;
                        }, "phoneCall_CallStateChanged2.8");
                        StopRing();
                        phoneCall2 = null;
                        break;
                    }

                // Busy plays the busy tone after stopping the ring, detaches the media handlers
                // and clears phoneCall2.
                case CallState.Busy
               :
                    {
                        StopRing();
                        PlayOutgoingBusy();
                        mediaSender.Detach();
                        mediaReceiver.Detach();
                        WireDownCallEvents();
                        InvokeGUIThread(() =>
                        {
                            btnTransferDial.Text = "Meşgul";
                            btnTransferDial.Enabled = false;
                            btnTransferCancel.Enabled = true;
                        }, "phoneCall_CallStateChanged2.3");
                        phoneCall2 = null;
                        break;
                    }

                // Rejected and Cancelled detach media and clear phoneCall2 like Busy, but play no
                // tone and differ only in the button text.
                case CallState.Rejected
               :
                    {
                        StopRing();
                        mediaSender.Detach();
                        mediaReceiver.Detach();
                        WireDownCallEvents();
                        InvokeGUIThread(() =>
                        {
                            btnTransferDial.Text = "Meşgul";
                            btnTransferDial.Enabled = false;
                            btnTransferCancel.Enabled = true;
                        }, "phoneCall_CallStateChanged2.4");
                        phoneCall2 = null;
                        break;
                    }

                case CallState.Cancelled
               :
                    {
                        StopRing();
                        mediaSender.Detach();
                        mediaReceiver.Detach();
                        WireDownCallEvents();
                        InvokeGUIThread(() =>
                        {
                            btnTransferDial.Text = "İptal Edildi";
                            btnTransferDial.Enabled = false;
                            btnTransferCancel.Enabled = true;
                        }, "phoneCall_CallStateChanged2.5");
                        phoneCall2 = null;
                        break;
                    }
            }
        }

        /// <summary>
        /// Abandons the transfer: the consultation leg, if any, is hung up. Then the original call
        /// is resumed, or the whole call is ended when there is no original call.
        /// </summary>
        private void btnTransferCancel_Click(object sender, EventArgs e)
        {
            if (phoneCall2 is not null)
            {
                phoneCall2.HangUp();
            }

            // The devices, connector and media handlers are re-pointed from the consultation leg
            // back to phoneCall.
            if (phoneCall is not null)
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
                // Without a consultation call nothing wired the call's events down, so they are
                // taken off first: wired twice, each state change would be handled twice.
                WireDownCallEvents();
                WireUpCallEvents();
                if (phoneCall is not null)
                {
                    mediaSender.AttachToCall(phoneCall);
                    mediaReceiver.AttachToCall(phoneCall);
                }

                pnlTransfer.SendToBack();
                pnlPhone.BringToFront();
                // The original call is taken off hold and the hold button text is reset, so the
                // phone panel matches the resumed call.
                phoneCall.Unhold();
                buttonHold.Text = "Beklet";
                TransferStatus = "Waiting";
            }
            else
            {
                pnlTransfer.SendToBack();
                pnlPhone.BringToFront();
                TransferStatus = "Waiting";
                // With no original call left, the whole call is ended through HangUp after the
                // panel and status are reset.
                HangUp();
            }
        }

        /// <summary>
        /// During a call, selecting a row copies its extension (column 1) into the transfer number
        /// box. That fires txtTransferNumber_TextChanged and enables dialing.
        /// </summary>
        private void lstBuddies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (phoneCall is not null)
            {
                if (lstBuddies.SelectedItems.Count > 0)
                {
                    txtTransferNumber.Text = lstBuddies.SelectedItems[0].SubItems[1].Text;
                }
            }
        }

        /// <summary>
        /// Double-clicking a row during a call blind-transfers it to that extension. This happens
        /// only while no attended transfer is in progress.
        /// </summary>
        private void lstBuddies_DoubleClick(object sender, EventArgs e)
        {
            if (phoneCall is not null)
            {
                if (lstBuddies.SelectedItems.Count > 0)
                {
                    if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(TransferStatus, "Waiting", TextCompare: true)))
                    {
                        try
                        {
                            txtTransferNumber.Text = lstBuddies.SelectedItems[0].SubItems[1].Text;
                            // The blind transfer is handed to the call itself, and the local leg
                            // is then ended with HangUp. TransferStatus passes through "Dialed"
                            // and ends at "Waiting", ready for the next call.
                            phoneCall.BlindTransfer(txtTransferNumber.Text);
                            TransferStatus = "Dialed";
                            btnTransferDial.Text = "Kapat";
                            txtTransferNumber.Text = "";
                            HangUp();
                            pnlTransfer.SendToBack();
                            pnlPhone.BringToFront();
                            TransferStatus = "Waiting";
                        }
                        catch (Exception ex)
                        {
                            // A failed transfer is logged under "Transfer". The local call is
                            // still hung up and the panels restored, and a second failure there is
                            // ignored.
                            log.WriteErrorLog("Transfer", "", ex.ToString());
                            try
                            {
                                HangUp();
                                pnlTransfer.SendToBack();
                                pnlPhone.BringToFront();
                                TransferStatus = "Waiting";
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        private void labelDialingNumber_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The button is disabled while the call ends so repeated clicks do not run HangUp twice.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnCancel.Enabled = false;
            HideIncomingCall();
            // KimKapatti is set to Kapatan.Agent before HangUp runs.
            KimKapatti = Kapatan.Agent;
            HangUp();
            btnCancel.Enabled = true;
            btnCancel.Text = btnCancel.Text;
        }

        /// <summary>
        /// Accepting an incoming call reuses buttonDial's click handler and then hides the
        /// incoming-call display.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            btnAccept.Enabled = false;
            buttonDial.PerformClick();
            HideIncomingCall();
            btnAccept.Enabled = true;
        }

        private void lnkIdentifier_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowSettings();
        }

        /// <summary>
        /// The phone line is re-created only when the settings dialog returns OK; Cancel leaves the
        /// current registration untouched.
        /// </summary>
        private void ShowSettings()
        {
            var f = new SettingsForm();
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Yeni bilgilerle softphone objesi baştan oluşturuluyor. Aksi takdirde yeni girilen bilgi ile login yapmıyor.
                if (softPhone is not null)
                {
                    // The line is unregistered before the softphone is closed and dropped, and
                    // InitializeSoftPhone then builds a new one from the saved settings.
                    softPhone.UnregisterPhoneLine(phoneLine);
                    softPhone.Close();
                    softPhone = null;
                }

                InitializeSoftPhone();
                // The AlwaysTop setting is applied on each OK, so turning it off also clears
                // TopMost.
                if (Properties.Settings.Default.AlwaysTop)
                {
                    TopMost = true;
                }
                else
                {
                    TopMost = false;
                }
            }
        }

        /// <summary>
        /// This starts a new outgoing call only when no call exists, the line registered
        /// successfully, a row is selected and no transfer is in progress. The number is "*777"
        /// followed by the selected extension.
        /// </summary>
        private void CanSpy_Click(object sender, EventArgs e)
        {
            if (phoneCall is null)
            {
                inComingCall = false;
                if (phoneLineInformation != RegState.RegistrationSucceeded)
                {
                    MessageBox.Show("Phone line state is not valid!");
                }
                else if (lstBuddies.SelectedItems.Count > 0)
                {
                    if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(TransferStatus, "Waiting", TextCompare: true)))
                    {
                        // The composed number goes into the dialing label and lastDiledNumber. It
                        // is placed as the primary phoneCall, so the regular call handlers and
                        // hang-up button apply.
                        labelDialingNumber.Text = "*777" + lstBuddies.SelectedItems[0].SubItems[1].Text;
                        lastDiledNumber = labelDialingNumber.Text;
                        phoneCall = softPhone.CreateCallObject(phoneLine, labelDialingNumber.Text);
                        buttonDial.Text = "Kapat";
                        WireUpCallEvents();
                        phoneCall.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Same as CanSpy_Click except that the number is "*770" followed by the selected
        /// extension.
        /// </summary>
        private void CanSpyPlus_Click(object sender, EventArgs e)
        {
            if (phoneCall is null)
            {
                inComingCall = false;
                if (phoneLineInformation != RegState.RegistrationSucceeded)
                {
                    MessageBox.Show("Phone line state is not valid!");
                }
                else if (lstBuddies.SelectedItems.Count > 0)
                {
                    if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(TransferStatus, "Waiting", TextCompare: true)))
                    {
                        labelDialingNumber.Text = "*770" + lstBuddies.SelectedItems[0].SubItems[1].Text;
                        lastDiledNumber = labelDialingNumber.Text;
                        phoneCall = softPhone.CreateCallObject(phoneLine, labelDialingNumber.Text);
                        buttonDial.Text = "Kapat";
                        WireUpCallEvents();
                        phoneCall.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the web service to hang up the selected row's extension. It does nothing when no
        /// row is selected.
        /// </summary>
        private void HangupTheCall_Click(object sender, EventArgs e)
        {
            if (lstBuddies.SelectedItems.Count == 0)
            {
                return;
            }

            var ws = new WebService();
            ws.WebAdminHangup(lstBuddies.SelectedItems[0].SubItems[1].Text);
        }

        /// <summary>
        /// Uses the Tag filled in by DoBuddyList from the selected agent's channel line.
        /// </summary>
        private void StealTheCall_Click(object sender, EventArgs e)
        {
            if (lstBuddies.SelectedItems.Count == 0)
            {
                return;
            }

            // The action runs only when the Tag holds a non-empty value.
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(lstBuddies.SelectedItems[0].Tag, "", TextCompare: true)))
            {
                HideIncomingCall();
                HangUp();
                var ws = new WebService();
                // The local call is ended first, then the web service is asked to move that
                // channel to publicitems.AgentNumber.
                ws.WebAdminSteal(lstBuddies.SelectedItems[0].Tag, publicitems.AgentNumber);
            }
        }

        /// <summary>
        /// Reads the number that DoBuddyList placed in brackets in the row's tooltip and loads the
        /// matching customers.
        /// </summary>
        private void OpenTheCustomer_Click(object sender, EventArgs e)
        {
            if (lstBuddies.SelectedItems.Count == 0)
            {
                return;
            }

            if (!string.IsNullOrEmpty(lstBuddies.SelectedItems[0].ToolTipText))
            {
                try
                {
                    txtPhone.Focus();
                    // Takes the text after the first "(" and drops ")". The tooltip "Süre: 01:05
                    // (5551234)" yields "5551234".
                    txtPhone.Text = lstBuddies.SelectedItems[0].ToolTipText.Split('(')[1].Replace(")", "");
                    FillCustomers();
                }
                catch (Exception ex)
                {
                    // A tooltip without "(" makes the index throw, and the full exception text is
                    // shown in a message box.
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// After a yes/no confirmation, this starts a support program from the application folder.
        /// A failed start is ignored.
        /// </summary>
        private void lnkhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var dres = MessageBox.Show("Online destek yardım programını başlatmak istediğinizden emin misiniz?", "Online Destek", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dres == DialogResult.Yes)
            {
                try
                {
                    // The last argument is one quoted value: the company name and the agent number
                    // joined by a space.
                    Process.Start(Path.Combine(Application.StartupPath, "AlpemixCMX4.9.exe"), "ALPEMIX_ACCOUNT ALPEMIX_GROUP ALPEMIX_PASSWORD \"" + publicitems.CrmCompanyName + " " + publicitems.AgentNumber + "\"");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens the fixed web address through the shell's default handler.
        /// </summary>
        private void lnkGotoWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://www.vendor.example/?utm_source=client&utm_medium=desktopclient&utm_campaign=callcenter";
            Process.Start(url);
        }

        /// <summary>
        /// Opens a non-modal SendSms window with SmsNumber prefilled in both number boxes.
        /// </summary>
        private void lnkSms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var fm = new SendSms();
            fm.txtNumber.Text = SmsNumber;
            fm.txtNumber3.Text = SmsNumber;
            fm.Show();
        }

        /// <summary>
        /// Pastes clipboard text into the dialing label after passing it through CleanInput.
        /// </summary>
        private void ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            labelDialingNumber.Text = CleanInput(Clipboard.GetText());
        }

        /// <summary>
        /// Copies the dialing number to the clipboard.
        /// </summary>
        private void ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The empty check matters because Clipboard.SetText throws on an empty string.
            if (!string.IsNullOrEmpty(labelDialingNumber.Text))
            {
                Clipboard.SetText(labelDialingNumber.Text);
            }
        }

        /// <summary>
        /// The layout is saved under a per-version key in the current user's registry hive, so
        /// different versions keep separate layouts.
        /// </summary>
        private void SaveLayout()
        {
            try
            {
                // Failures are ignored, so a registry write error only loses the saved layout.
                dgvCustomers.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\Software\DraleRelv" + publicitems._Version + @"\Layout\Musteri");
            }
            catch
            {
            }
        }

        /// <summary>
        /// This restores from the same key that SaveLayout writes. When nothing is stored yet, as
        /// on a first run, the exception is swallowed and the designer layout stays.
        /// </summary>
        private void LoadLayout()
        {
            try
            {
                dgvCustomers.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\Software\DraleRelv" + publicitems._Version + @"\Layout\Musteri");
            }
            catch
            {
            }
        }
    }
}

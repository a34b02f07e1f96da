/*
 * Opens customer cards as tabs in tabMenu, reports call events to a CRM sender, appends entries to
 * an XML call log, and handles the customer grid and filter boxes. OpenCard looks a phone number
 * up in the Customers table and opens or reselects one tab per matching customer, or one blank
 * card for an unknown number; dgvCustomers_DoubleClick builds the same kinds of tab from a grid
 * row. Every card tab is named after the customer id, and btnCloseCustomer_Click matches that name
 * against the close button's Tag to remove the tab. btnCallCustomer_Click stores the card's file
 * number in FoyNo before dialing, and OpenCrm's outgoing branch sends that value. OpenCrm and
 * WriteCallLog both depend on phoneCall, inComingCall and ConnectionTime being set for the current
 * call.
 */
namespace DraleRel
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using MySql.Data.MySqlClient;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Main phone form class
    /// </summary>
    public partial class PhoneForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Open the Phone card
        /// </summary>
        /// <param name="PhoneNumber">Phone Number</param>
        public void OpenCard(string PhoneNumber)
        {
            // The work is started on a new thread, but the whole lookup and all tab building run
            // inside the delegate passed to InvokeGUIThread under the name "OpenCard", because
            // that body creates controls and changes tabMenu.
            Thread oThreadPopUp = new Thread(() =>
            {
                // A FormVersion of "-1" turns card opening off: the thread ends without querying
                // anything. The comparison ignores case, kana type and width.
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(publicitems.FormVersion, "-1", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0)
                {
                    // This handler only sees exceptions raised by InvokeGUIThread itself;
                    // exceptions thrown inside the delegate are caught by the inner handler and
                    // shown there.
                    try
                    {
                        InvokeGUIThread(() =>
                        {
                            try
                            {
                                // PhoneNumberS keeps the full value returned by ChkOnlyNumbers,
                                // while PhoneNumber may be cut down below. Both are bound as
                                // parameters, so a stored number can match either the full or the
                                // shortened form.
                                string PhoneNumberS = publicitems.ChkOnlyNumbers(PhoneNumber);
                                PhoneNumber = publicitems.ChkOnlyNumbers(PhoneNumber);
                                // A cleaned number shorter than 10 characters opens nothing and
                                // sends no query.
                                if (!(PhoneNumber.Length < 10))
                                {
                                    string SQL = "";
                                    // Numbers longer than 11 characters keep only their last 11
                                    // and the query tries both forms. Example: a 12-character
                                    // "905321234567" becomes "05321234567" for @PhoneNumber, while
                                    // @PhoneNumber2 keeps "905321234567", and each is compared
                                    // with Phone0 through Phone5.
                                    if (PhoneNumber.Length > 11)
                                    {
                                        PhoneNumber = PhoneNumber.Substring(PhoneNumber.Length - 11);
                                        SQL = "Select RecId, Name0  FROM Customers Where (Phone0 = @PhoneNumber or Phone1 = @PhoneNumber or Phone2 = @PhoneNumber or Phone3 = @PhoneNumber or Phone4 = @PhoneNumber or Phone5 = @PhoneNumber or Phone0 = @PhoneNumber2 or Phone1 = @PhoneNumber2 or Phone2 = @PhoneNumber2 or Phone3 = @PhoneNumber2 or Phone4 = @PhoneNumber2 or Phone5 = @PhoneNumber2) Limit 5";
                                    }
                                    else
                                    {
                                        // With 10 or 11 characters only the number as cleaned is
                                        // compared; @PhoneNumber2 is still added to the command
                                        // but this SQL does not use it.
                                        SQL = "Select RecId, Name0  FROM Customers Where (Phone0 = @PhoneNumber or Phone1 = @PhoneNumber or Phone2 = @PhoneNumber or Phone3 = @PhoneNumber or Phone4 = @PhoneNumber or Phone5 = @PhoneNumber) Limit 5";
                                    }

                                    MySqlConnection db = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                                    MySqlCommand dbCmd = new MySqlCommand(SQL, db);
                                    // Parameters are bound by name, so the same value is used in
                                    // each of the six column comparisons.
                                    dbCmd.Parameters.AddWithValue("@PhoneNumber", PhoneNumber);
                                    dbCmd.Parameters.AddWithValue("@PhoneNumber2", PhoneNumberS);
                                    db.Open();

                                    // The SQL's Limit 5 caps the result at five rows, which keeps
                                    // the number of tabs a single call can open small.
                                    MySqlDataReader dtrPhone = dbCmd.ExecuteReader();
                                    // i counts rows processed. Trace with five rows: after the
                                    // fifth row i goes from 4 to 5, the next Read returns false
                                    // and the loop ends, so the i >= 5 check is only reached on a
                                    // sixth row.
                                    int i = 0;
                                    // No customer has the number: one new card (Id 0, tab "0")
                                    // opens with it as the mobile number. Card 0 has no new card.
                                    bool unknown = !dtrPhone.HasRows && publicitems.FormVersion != "0";
                                    // For an unknown number the flag short-circuits the condition,
                                    // so Read is never called; the body runs exactly once and the
                                    // break at the bottom ends the loop.
                                    while (unknown || dtrPhone.Read())
                                    {
                                        // Values pass through ChkNullToNumber before conversion; a
                                        // row whose RecId converts to 0 or less is skipped unless
                                        // this is the unknown-number pass.
                                        int CustomerId = unknown ? 0 : Conversions.ToInteger(publicitems.ChkNullToNumber(dtrPhone["RecId"]));
                                        string CustName = unknown ? "" : Conversions.ToString(publicitems.ChkNullToNumber(dtrPhone["Name0"]));
                                        if (CustomerId > 0 || unknown)
                                        {
                                            bool AlreadyOpen = false;
                                            // Tab names hold customer ids, so an id that already
                                            // has a tab just reselects it. For unknown numbers the
                                            // key is "0", so a second unknown call brings back the
                                            // card already open for the first one rather than
                                            // opening a new card.
                                            foreach (TabPage oTab in tabMenu.TabPages)
                                            {
                                                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oTab.Name ?? "", CustomerId.ToString() ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                                                {
                                                    tabMenu.SelectedTab = oTab;
                                                    AlreadyOpen = true;
                                                    break;
                                                }
                                            }

                                            if (!AlreadyOpen)
                                            {
                                                // The card class depends on FormVersion: "0" uses
                                                // EditCustomer0, "1" uses EditCustomer1, and any
                                                // other value, including null (mapped to ""), uses
                                                // EditCustomer2. The unknown-number pass never
                                                // reaches case "0", since unknown requires a
                                                // FormVersion other than "0".
                                                switch (publicitems.FormVersion ?? "")
                                                {
                                                    case "0":
                                                        {
                                                            var oEditCustomer = new EditCustomer0();
                                                            // The id is also put in btnCancel.Tag;
                                                            // btnCloseCustomer_Click compares that Tag with tab
                                                            // names to find the tab to remove.
                                                            oEditCustomer.Id = CustomerId;
                                                            oEditCustomer.btnCancel.Text = "Kapat";
                                                            oEditCustomer.btnCancel.Tag = CustomerId;
                                                            oEditCustomer.LoadCustomer();
                                                            // Version 0 cards wire only the close button; they
                                                            // have no call buttons hooked to
                                                            // btnCallCustomer_Click.
                                                            oEditCustomer.btnCancel.Click += new System.EventHandler(btnCloseCustomer_Click);

                                                            var _TabPage = new TabPage();
                                                            // The same RGB colour 247, 243, 235 is used for
                                                            // every card tab in this file; the Conversions calls
                                                            // just yield those three integers.
                                                            _TabPage.BackColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
                                                            _TabPage.Name = CustomerId.ToString();
                                                            // Version 0 takes its tab caption from the card's
                                                            // Title, unlike the other versions, which build it
                                                            // from the file number and name fields.
                                                            _TabPage.Text = oEditCustomer.Title;
                                                            // Only the card's pnlControl is moved into the tab
                                                            // and docked to fill it; the card object itself is
                                                            // not added to tabMenu.
                                                            oEditCustomer.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
                                                            _TabPage.Controls.Add(oEditCustomer.pnlControl);
                                                            tabMenu.TabPages.Add(_TabPage);
                                                            tabMenu.SelectedTab = _TabPage;
                                                        }
                                                        break;

                                                    case "1":
                                                        {
                                                            var oEditCustomer = new EditCustomer1();
                                                            // On an incoming call the form's CustomerId field
                                                            // records the card's id (0 for an unknown number)
                                                            // and LastNumber.Tag is marked "In"; outgoing calls
                                                            // mark it "Out" and leave CustomerId unchanged.
                                                            if (inComingCall)
                                                            {
                                                                this.CustomerId = CustomerId.ToString();
                                                                oEditCustomer.LastNumber.Tag = "In";
                                                            }
                                                            else
                                                            {
                                                                oEditCustomer.LastNumber.Tag = "Out";
                                                            }

                                                            oEditCustomer.Id = CustomerId;
                                                            oEditCustomer.btnCancel.Text = "Kapat";
                                                            oEditCustomer.btnCancel.Tag = CustomerId;
                                                            // LoadCustomer runs before the file number and name
                                                            // fields are read for the tab caption, and txtPhone0
                                                            // is filled with the caller's number only after it,
                                                            // for the unknown-number card.
                                                            oEditCustomer.LoadCustomer();
                                                            if (unknown) oEditCustomer.txtPhone0.Text = PhoneNumber;
                                                            oEditCustomer.btnCancel.Click += new System.EventHandler(btnCloseCustomer_Click);
                                                            // All six call buttons share btnCallCustomer_Click,
                                                            // which dials whatever number is stored in the
                                                            // clicked button's Tag.
                                                            oEditCustomer.btnCall0.Click += new System.EventHandler(btnCallCustomer_Click);
                                                            oEditCustomer.btnCall1.Click += new System.EventHandler(btnCallCustomer_Click);
                                                            oEditCustomer.btnCall2.Click += new System.EventHandler(btnCallCustomer_Click);
                                                            oEditCustomer.btnCall3.Click += new System.EventHandler(btnCallCustomer_Click);
                                                            oEditCustomer.btnCall4.Click += new System.EventHandler(btnCallCustomer_Click);
                                                            oEditCustomer.btnCall5.Click += new System.EventHandler(btnCallCustomer_Click);

                                                            var _TabPage = new TabPage();
                                                            _TabPage.BackColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
                                                            _TabPage.Name = CustomerId.ToString();
                                                            // The caption joins the loaded file number and name
                                                            // with " - ", for example "1234 - Name"; for an
                                                            // unknown card both parts are whatever LoadCustomer
                                                            // leaves for Id 0.
                                                            _TabPage.Text = oEditCustomer.txtFileNo.Text + " - " + oEditCustomer.txtName0.Text;
                                                            oEditCustomer.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
                                                            _TabPage.Controls.Add(oEditCustomer.pnlControl);
                                                            tabMenu.TabPages.Add(_TabPage);
                                                            tabMenu.SelectedTab = _TabPage;
                                                        }
                                                        break;

                                                    default:
                                                        {
                                                            var oEditCustomer = new EditCustomer2();
                                                            if (inComingCall)
                                                            {
                                                                this.CustomerId = CustomerId.ToString();
                                                                oEditCustomer.LastNumber.Tag = "In";
                                                            }
                                                            else
                                                            {
                                                                oEditCustomer.LastNumber.Tag = "Out";
                                                            }

                                                            oEditCustomer.Id = CustomerId;
                                                            oEditCustomer.btnCancel.Text = "Kapat";
                                                            oEditCustomer.btnCancel.Tag = CustomerId;

                                                            // When CallerDisplay contains '|', the second field
                                                            // with every "O" and "I" removed becomes the card's
                                                            // campaign id, for example "77|O12|..." gives "12"
                                                            // and then 12. Any failure here, such as a null
                                                            // call, a missing field or text that is not a
                                                            // number, is swallowed, so the card still opens
                                                            // without a campaign id. The value is set before
                                                            // LoadCustomer runs.
                                                            try
                                                            {
                                                                if (phoneCall.DialInfo.CallerDisplay.Contains("|"))
                                                                {
                                                                    string[] CustomerInfoM = phoneCall.DialInfo.CallerDisplay.Split('|');
                                                                    oEditCustomer.CampaingId = Conversions.ToInteger(CustomerInfoM[1].ToString().Replace("O", "").Replace("I", ""));
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }

                                                            oEditCustomer.LoadCustomer();
                                                            if (unknown) oEditCustomer.txtPhone0.Text = PhoneNumber;
                                                            oEditCustomer.btnCancel.Click += new System.EventHandler(btnCloseCustomer_Click);
                                                            oEditCustomer.btnCall0.Click += new System.EventHandler(btnCallCustomer_Click);
                                                            oEditCustomer.btnCall1.Click += new System.EventHandler(btnCallCustomer_Click);
                                                            oEditCustomer.btnCall2.Click += new System.EventHandler(btnCallCustomer_Click);
                                                            oEditCustomer.btnCall3.Click += new System.EventHandler(btnCallCustomer_Click);
                                                            oEditCustomer.btnCall4.Click += new System.EventHandler(btnCallCustomer_Click);
                                                            oEditCustomer.btnCall5.Click += new System.EventHandler(btnCallCustomer_Click);

                                                            var _TabPage = new TabPage();
                                                            _TabPage.BackColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
                                                            _TabPage.Name = CustomerId.ToString();
                                                            _TabPage.Text = oEditCustomer.txtFileNo.Text + " - " + oEditCustomer.txtName0.Text;
                                                            oEditCustomer.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
                                                            _TabPage.Controls.Add(oEditCustomer.pnlControl);
                                                            tabMenu.TabPages.Add(_TabPage);
                                                            tabMenu.SelectedTab = _TabPage;
                                                        }

                                                        break;
                                                }
                                            }
                                        }

                                        // Stops after the single unknown-number pass, or once i
                                        // has reached 5.
                                        if (i >= 5 || unknown)
                                        {
                                            break;
                                        }

                                        i = i + 1;
                                    }

                                    // The connection is closed only after every row has been
                                    // handled and its tab opened or selected.
                                    db.Close();
                                }
                            }
                            catch (Exception e)
                            {
                                // Any failure while querying or building tabs is shown to the user
                                // as the full exception text.
                                System.Windows.Forms.MessageBox.Show(e.ToString());
                            }
                        }, "OpenCard");
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.ToString());
                    }
                }
            });

            oThreadPopUp.Start();
        }

        /// <summary>
        /// Open Crm
        /// </summary>
        /// <param name="evnt">Event Name</param>
        public void OpenCrm(string evnt)
        {
            // The call and its direction are taken now: the Completed handler clears both right
            // after this returns, before the thread below may have read them.
            var phoneCall = this.phoneCall;
            bool inComingCall = this.inComingCall;
            // Runs on its own thread, so OpenCrm returns at once. Apart from the captured call and
            // direction, the thread reads ConnectionTime, FoyNo and the shared settings from the
            // form at the moment it runs.
            Thread oCrmThread = new Thread(() =>
            {
                // Without a current call nothing is sent; the miss is written to the error log
                // along with the event name.
                if ((object)phoneCall == null)
                {
                    log.WriteErrorLog("OpenCrm", "Arg:" + evnt, "phoneCall is nothing");
                }
                else
                {
                    // JustInTryMode marks the last step reached; it is appended to "OpenCrm" in
                    // the error log so a failure can be traced to its step, for example
                    // "OpenCrm1.4".
                    string JustInTryMode = "0";
                    try
                    {
                        // A CRM record is sent only when CrmApplicationPath is set and either the
                        // dialed number or the caller id has at least 10 characters; otherwise the
                        // thread ends silently.
                        if (!string.IsNullOrEmpty(publicitems.CrmApplicationPath) && (phoneCall.DialInfo.Dialed.Length >= 10 || phoneCall.DialInfo.CallerID.Length >= 10))
                        {
                            JustInTryMode = "1.1";
                            if (inComingCall)
                            {
                                // An incoming call with no CallerDisplay is logged and sends
                                // nothing, since the fields below are parsed from it.
                                if ((object)phoneCall.DialInfo.CallerDisplay == null)
                                {
                                    log.WriteErrorLog("OpenCrm", "Arg:" + evnt, "phoneCall.DialInfo.CallerDisplay is nothing");
                                    return;
                                }

                                JustInTryMode = "1.2";
                                Crm _Crm = new Crm();

                                _Crm.Type = "Incoming";
                                _Crm.Status = evnt;
                                _Crm.Source = phoneCall.DialInfo.CallerID;
                                _Crm.Target = publicitems.AgentNumber;
                                // For an "End" event the time is the elapsed span since
                                // ConnectionTime, built from its Hours, Minutes and Seconds parts
                                // padded to two digits; for example 1 hour 2 minutes 5 seconds
                                // gives "01:02:05". Whole days are not included, and the clock is
                                // read three times. Any other event sends "00:00:00".
                                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(evnt, "End", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                                {
                                    _Crm.Time = DateAndTime.Now.Subtract(ConnectionTime).Hours.ToString().PadLeft(2, '0') + ":" + DateAndTime.Now.Subtract(ConnectionTime).Minutes.ToString().PadLeft(2, '0') + ":" + DateAndTime.Now.Subtract(ConnectionTime).Seconds.ToString().PadLeft(2, '0');
                                }
                                else
                                {
                                    _Crm.Time = "00:00:00";
                                }

                                // The three fields default to empty strings so the record is
                                // complete when CallerDisplay carries no details.
                                _Crm.CampaingId = "";
                                _Crm.List = "";
                                _Crm.FileNo = "";
                                JustInTryMode = "1.3";
                                // A '|' display must have at least three fields: "F100|C7|L3"
                                // gives file number "F100", campaign "C7" and list "L3". Fewer
                                // fields throw, and the error is logged with checkpoint "1.4". A
                                // display without '|' but with a space gives only its first word
                                // as file number.
                                if (phoneCall.DialInfo.CallerDisplay.Contains("|"))
                                {
                                    JustInTryMode = "1.4";
                                    string[] CustomerInfoM = phoneCall.DialInfo.CallerDisplay.Split('|');
                                    _Crm.FileNo = CustomerInfoM[0];
                                    _Crm.CampaingId = CustomerInfoM[1];
                                    _Crm.List = CustomerInfoM[2];
                                }
                                else if (phoneCall.DialInfo.CallerDisplay.Contains(" "))
                                {
                                    JustInTryMode = "1.5";
                                    string[] CustomerInfoM = phoneCall.DialInfo.CallerDisplay.Split(' ');
                                    _Crm.FileNo = CustomerInfoM[0];
                                }

                                JustInTryMode = "1.6";
                                // The start time is formatted as day.month.year-hour:minute:second
                                // with two-digit parts and a 24-hour clock.
                                _Crm.StartDate = ConnectionTime.ToString("dd.MM.yyyy-HH:mm:ss");

                                // SendCrmInfo runs on a further thread of its own; this thread
                                // only starts it and does not wait.
                                Thread oThreadCrm = new Thread(new ThreadStart(_Crm.SendCrmInfo));
                                JustInTryMode = "1.7";
                                oThreadCrm.Start();
                                JustInTryMode = "1.8";
                            }
                            else
                            {
                                JustInTryMode = "2.1";
                                Crm _Crm = new Crm();
                                _Crm.Type = "Outgoing";
                                _Crm.Status = evnt;
                                _Crm.Source = publicitems.AgentNumber;
                                // For outgoing calls the agent is the source and the dialed number
                                // is the target, the reverse of the incoming branch.
                                _Crm.Target = phoneCall.DialInfo.Dialed;
                                JustInTryMode = "2.2";
                                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(evnt, "End", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                                {
                                    _Crm.Time = DateAndTime.Now.Subtract(ConnectionTime).Hours.ToString().PadLeft(2, '0') + ":" + DateAndTime.Now.Subtract(ConnectionTime).Minutes.ToString().PadLeft(2, '0') + ":" + DateAndTime.Now.Subtract(ConnectionTime).Seconds.ToString().PadLeft(2, '0');
                                }
                                else
                                {
                                    _Crm.Time = "00:00:00";
                                }

                                JustInTryMode = "2.3";
                                // FoyNo is read when this thread runs; btnCallCustomer_Click fills
                                // it from the card's file number field just before dialing.
                                _Crm.FileNo = FoyNo;
                                _Crm.CampaingId = "";
                                _Crm.List = "";
                                _Crm.StartDate = ConnectionTime.ToString("dd.MM.yyyy-HH:mm:ss");
                                JustInTryMode = "2.4";
                                Thread oThreadCrm = new Thread(new ThreadStart(_Crm.SendCrmInfo));
                                JustInTryMode = "2.5";
                                oThreadCrm.Start();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log.WriteErrorLog("OpenCrm" + JustInTryMode, "Arg:" + evnt, ex.ToString());
                    }
                }
            });

            oCrmThread.Start();
        }

        /// <summary>
        /// Write Call Log
        /// </summary>
        /// <param name="evnt">Event</param>
        /// <param name="Status">Status</param>
        public void WriteCallLog(string evnt, string Status)
        {
            // Unlike OpenCrm, this runs on the caller's thread and reads phoneCall, inComingCall
            // and ConnectionTime directly from the form.
            if ((object)phoneCall == null)
            {
                log.WriteErrorLog("WriteCallLog", "Arg:" + evnt, "phoneCall is nothing");
            }
            else
            {
                try
                {
                    string Type, CallerId, CallerName, Duration;

                    if (inComingCall)
                    {
                        // An incoming call uses the given event text as its type, or "Gelen Arama"
                        // when the text is null or empty; outgoing calls always use "Giden Arama".
                        if (!string.IsNullOrEmpty(evnt))
                        {
                            Type = evnt;
                        }
                        else
                        {
                            Type = "Gelen Arama";
                        }

                        CallerId = phoneCall.DialInfo.CallerID;
                        // Only a "Completed" status records a real duration, the span since
                        // ConnectionTime formatted as hh:mm:ss, for example 95 seconds gives
                        // "00:01:35". The hours part holds 0 to 23, so whole days are dropped. Any
                        // other status records "00:00:00".
                        if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(Status, "Completed", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                        {
                            Duration = DateAndTime.Now.Subtract(ConnectionTime).ToString(@"hh\:mm\:ss");
                        }
                        else
                        {
                            Duration = "00:00:00";
                        }

                        // A '|' display needs at least four fields: if the second starts with "M"
                        // the name is marked as an automatic message, otherwise as an automatic
                        // call, followed by the first and fourth fields; "F1|M2|L|X" gives
                        // "Otomatik Mesaj|F1|X". A null display throws here and the entry is not
                        // written.
                        if (phoneCall.DialInfo.CallerDisplay.Contains("|"))
                        {
                            string[] CustomerInfo = phoneCall.DialInfo.CallerDisplay.Split('|');
                            if (CustomerInfo[1].StartsWith("M"))
                            {
                                CallerName = "Otomatik Mesaj|" + CustomerInfo[0] + "|" + CustomerInfo[3];
                            }
                            else
                            {
                                CallerName = "Otomatik Arama|" + CustomerInfo[0] + "|" + CustomerInfo[3];
                            }
                        }
                        else
                        {
                            CallerName = phoneCall.DialInfo.CallerDisplay;
                        }
                    }
                    else
                    {
                        Type = "Giden Arama";
                        CallerId = phoneCall.DialInfo.Dialed;
                        if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(Status, "Completed", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                        {
                            Duration = DateAndTime.Now.Subtract(ConnectionTime).ToString(@"hh\:mm\:ss");
                        }
                        else
                        {
                            Duration = "00:00:00";
                        }

                        CallerName = phoneCall.DialInfo.CallerDisplay;
                    }

                    // The whole log file is loaded, one CallInfo element is appended under the
                    // "root" element, and the file is saved again on every call. A missing file or
                    // missing root throws, is logged, and nothing is written.
                    XmlDocument oDoc = new XmlDocument();
                    oDoc.Load(System.Windows.Forms.Application.StartupPath + @"\Log\" + "calllog.xml");
                    var oElement = oDoc.CreateElement("CallInfo");

                    oElement.SetAttribute("Type", Type);
                    oElement.SetAttribute("CallerId", CallerId);
                    oElement.SetAttribute("CallerName", CallerName);
                    oElement.SetAttribute("Duration", Duration);
                    // The date is written in the current culture's default date and time format.
                    oElement.SetAttribute("Date", DateTime.Now.ToString());

                    oDoc.SelectSingleNode("root").AppendChild(oElement);
                    oDoc.Save(System.Windows.Forms.Application.StartupPath + @"\Log\" + "calllog.xml");
                }
                catch (Exception ex)
                {
                    log.WriteErrorLog("Call Log", "", ex.ToString());
                }
            }
        }

        /// <summary>
        /// Customer close event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void btnCloseCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender must be a CustomButton; any other sender throws, and the exception
                // text is shown.
                var oButton = (CustomButton)sender;
                // A DialogResult of Cancel on the close button is what allows the tab to close;
                // any other value leaves the tab open and shows a warning that the card has
                // unsaved progress.
                if (oButton.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    // i follows the position of oTab so the tab just before the closing one can be
                    // selected.
                    int i = 0;
                    foreach (TabPage oTab in tabMenu.TabPages)
                    {
                        // The button's Tag holds the customer id set when the card was built, and
                        // tab names hold the same id, so this finds the tab that owns the button.
                        if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oButton.Tag.ToString() ?? "", oTab.Name ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                        {
                            // The previous tab is selected before removal; for the first tab this
                            // sets the index to -1.
                            tabMenu.SelectedIndex = i - 1;
                            tabMenu.TabPages.Remove(oTab);
                            oTab.Dispose();
                            System.GC.Collect();
                            // The loop has to stop here because the collection it is iterating was
                            // just changed.
                            break;
                        }

                        i = i + 1;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Müşteri kartında kaydedilmemiş bir gelişme var. Lütfen gelişmeyi kaydedin.", "Uyarı", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Call customer
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void btnCallCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                var oButton = (CustomButton)sender;
                // The file number is found by a recursive search for a control named "txtFileNo"
                // in the selected tab, which is looked up by its name. If no such control exists,
                // indexing the empty result throws, the message is shown and no call is placed.
                FoyNo = tabMenu.TabPages[tabMenu.SelectedTab.Name].Controls.Find("txtFileNo", true)[0].Text;
                // The number dialed is the clicked button's Tag converted to a string.
                CallNumber(Conversions.ToString(oButton.Tag));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Display custom colum text
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void dgvCustomers_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // UyapChecked shows "Evet" for true and "Hayır" for false. Each column is checked in
            // turn, and field names differ, so at most one block changes the text.
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(e.Column.FieldName, "UyapChecked", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                if (System.Convert.ToBoolean(e.Value))
                {
                    e.DisplayText = "Evet";
                }
                else
                {
                    e.DisplayText = "Hayır";
                }
            }

            // The remaining flag columns show a word only for true, "Var" here and "Aktif" for the
            // others, and an empty cell for false.
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(e.Column.FieldName, "AracAktif", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                if (System.Convert.ToBoolean(e.Value))
                {
                    e.DisplayText = "Var";
                }
                else
                {
                    e.DisplayText = "";
                }
            }

            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(e.Column.FieldName, "SgkAktif", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                if (System.Convert.ToBoolean(e.Value))
                {
                    e.DisplayText = "Aktif";
                }
                else
                {
                    e.DisplayText = "";
                }
            }

            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(e.Column.FieldName, "BagKurAktif", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                if (System.Convert.ToBoolean(e.Value))
                {
                    e.DisplayText = "Aktif";
                }
                else
                {
                    e.DisplayText = "";
                }
            }

            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(e.Column.FieldName, "EmekliAktif", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                if (System.Convert.ToBoolean(e.Value))
                {
                    e.DisplayText = "Aktif";
                }
                else
                {
                    e.DisplayText = "";
                }
            }

            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(e.Column.FieldName, "KamuSgkAktif", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                if (System.Convert.ToBoolean(e.Value))
                {
                    e.DisplayText = "Aktif";
                }
                else
                {
                    e.DisplayText = "";
                }
            }
        }

        /// <summary>
        /// Open customer card on double click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void dgvCustomers_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                var oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                // The id is read from the focused row before the hit test, so it comes from
                // whichever row holds focus when the double click happens.
                int FocusedRowHandle = oGridView.FocusedRowHandle;
                int CustomerId = Conversions.ToInteger(oGridView.GetRowCellValue(FocusedRowHandle, "RecId"));
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo oHitInfo = oGridView.CalcHitInfo(oGridView.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition));
                // Only a double click over a row or a row cell opens a card; clicks on headers or
                // empty grid space do nothing. The non-short-circuit | evaluates both flags.
                if (oHitInfo.InRow | oHitInfo.InRowCell)
                {
                    // A customer whose id already names a tab has that tab selected and no new
                    // card is built.
                    foreach (TabPage oTab in tabMenu.TabPages)
                    {
                        if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oTab.Name ?? "", CustomerId.ToString() ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                        {
                            tabMenu.SelectedTab = oTab;
                            return;
                        }
                    }

                    // The versions match OpenCard, with three differences: no LastNumber.Tag or
                    // campaign id is set, this.CustomerId is set in versions "1" and other values
                    // whatever the call direction, and those two versions hide the panel's scroll
                    // bars.
                    switch (publicitems.FormVersion ?? "")
                    {
                        case "0":
                            {
                                var oEditCustomer = new EditCustomer0();
                                oEditCustomer.Id = CustomerId;
                                oEditCustomer.btnCancel.Text = "Kapat";
                                oEditCustomer.btnCancel.Tag = CustomerId;
                                oEditCustomer.LoadCustomer();
                                oEditCustomer.btnCancel.Click += new System.EventHandler(btnCloseCustomer_Click);

                                var _TabPage = new TabPage();
                                _TabPage.BackColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
                                _TabPage.Name = CustomerId.ToString();
                                _TabPage.Text = oEditCustomer.Title;
                                oEditCustomer.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
                                _TabPage.Controls.Add(oEditCustomer.pnlControl);
                                tabMenu.TabPages.Add(_TabPage);
                                tabMenu.SelectedTab = _TabPage;
                            }

                            break;

                        case "1":
                            {
                                var oEditCustomer = new EditCustomer1();
                                this.CustomerId = CustomerId.ToString();
                                oEditCustomer.Id = CustomerId;
                                oEditCustomer.btnCancel.Text = "Kapat";
                                oEditCustomer.btnCancel.Tag = CustomerId;
                                oEditCustomer.LoadCustomer();
                                oEditCustomer.btnCancel.Click += new System.EventHandler(btnCloseCustomer_Click);
                                oEditCustomer.btnCall0.Click += new System.EventHandler(btnCallCustomer_Click);
                                oEditCustomer.btnCall1.Click += new System.EventHandler(btnCallCustomer_Click);
                                oEditCustomer.btnCall2.Click += new System.EventHandler(btnCallCustomer_Click);
                                oEditCustomer.btnCall3.Click += new System.EventHandler(btnCallCustomer_Click);
                                oEditCustomer.btnCall4.Click += new System.EventHandler(btnCallCustomer_Click);
                                oEditCustomer.btnCall5.Click += new System.EventHandler(btnCallCustomer_Click);

                                var _TabPage = new TabPage();
                                _TabPage.BackColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
                                _TabPage.Name = CustomerId.ToString();
                                _TabPage.Text = oEditCustomer.txtFileNo.Text + " - " + oEditCustomer.txtName0.Text;
                                oEditCustomer.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
                                // Both scroll bars of the card panel are hidden only on cards
                                // opened from the grid.
                                oEditCustomer.pnlControl.HorizontalScroll.Visible = false;
                                oEditCustomer.pnlControl.VerticalScroll.Visible = false;
                                _TabPage.Controls.Add(oEditCustomer.pnlControl);
                                tabMenu.TabPages.Add(_TabPage);
                                tabMenu.SelectedTab = _TabPage;
                            }

                            break;

                        default:
                            {
                                var oEditCustomer = new EditCustomer2();
                                this.CustomerId = CustomerId.ToString();
                                oEditCustomer.Id = CustomerId;
                                oEditCustomer.btnCancel.Text = "Kapat";
                                oEditCustomer.btnCancel.Tag = CustomerId;
                                oEditCustomer.LoadCustomer();
                                oEditCustomer.btnCancel.Click += new System.EventHandler(btnCloseCustomer_Click);
                                oEditCustomer.btnCall0.Click += new System.EventHandler(btnCallCustomer_Click);
                                oEditCustomer.btnCall1.Click += new System.EventHandler(btnCallCustomer_Click);
                                oEditCustomer.btnCall2.Click += new System.EventHandler(btnCallCustomer_Click);
                                oEditCustomer.btnCall3.Click += new System.EventHandler(btnCallCustomer_Click);
                                oEditCustomer.btnCall4.Click += new System.EventHandler(btnCallCustomer_Click);
                                oEditCustomer.btnCall5.Click += new System.EventHandler(btnCallCustomer_Click);

                                var _TabPage = new TabPage();
                                _TabPage.BackColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(247)), Conversions.ToInteger(Conversions.ToByte(243)), Conversions.ToInteger(Conversions.ToByte(235)));
                                _TabPage.Name = CustomerId.ToString();
                                _TabPage.Text = oEditCustomer.txtFileNo.Text + " - " + oEditCustomer.txtName0.Text;
                                oEditCustomer.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
                                oEditCustomer.pnlControl.HorizontalScroll.Visible = false;
                                oEditCustomer.pnlControl.VerticalScroll.Visible = false;
                                _TabPage.Controls.Add(oEditCustomer.pnlControl);
                                tabMenu.TabPages.Add(_TabPage);
                                tabMenu.SelectedTab = _TabPage;
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Select the surname filter text on focus
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void txtFilterSurname_GotFocus(object sender, EventArgs e)
        {
            // Focus on the surname filter selects its whole text, so typing replaces it.
            txtFilterSurname.SelectAll();
        }

        /// <summary>
        /// Key down on Case
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void txtFilterFileNo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal Return exactly, so Enter with a modifier such as Shift does not
            // start a search.
            if (e.KeyData == Keys.Return)
            {
                btnSearch.PerformClick();
            }
        }

        /// <summary>
        /// Case number enter
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void txtFilterFileNo_Enter(object sender, EventArgs e)
        {
            // Entering an empty file number box clears the name, surname and phone filter boxes; a
            // box that already has text leaves them unchanged.
            if (string.IsNullOrEmpty(txtFilterFileNo.Text))
            {
                txtFilterName.Text = "";
                txtFilterSurname.Text = "";
                txtPhone.Text = "";
            }
        }
    }
}

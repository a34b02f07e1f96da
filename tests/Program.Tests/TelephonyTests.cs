/*
 * Drives phone windows logged in as extensions 101 and 102 through real calls on the local
 * telephone server: hold, attended transfer, do-not-disturb, a SIP port change, the CRM program
 * hand-off and the update check. Phones logs the windows in and waits for each line to register.
 * It also restores the Sounds folder and call log beside the test host when disposed. Until pumps
 * the message loop while it polls, so the forms' events and timers run on the test thread. Private
 * members are read and handlers called through reflection. Server state is checked through the
 * server's web requests and its cdr table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DraleRel;
using Ozeki.VoIP;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// DraleRel's phone window against the stand-in telephone server on this machine (stubs/Services,
    /// started by scripts/setup.sh): extensions 101 and 102, and the server's outside line, which
    /// the tests ring and hang up through its /test requests.
    /// </summary>
    public class TelephonyTests
    {
        /// <summary>
        /// Base of the server's web requests; test/ring, test/hangup, presence.php and the
        /// recording download links are all built on it.
        /// </summary>
        const string Server = "https://127.0.0.1/";

        [Fact]
        public void CallBetweenTwoLinesWithHoldIsSeenOnBothSidesInTheBuddyListCallLogAndCdr()
        {
            // Moved back one second so that this call's calldate, stored to the second, is not
            // earlier than @start.
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (var phones = new Phones("101", "102"))
            {
                PhoneForm a = phones[0], b = phones[1];
                // Number of rows already in the call log; only rows after this index belong to
                // this call.
                int logged = CallLog().Count;
                a.labelDialingNumber.Text = "102";
                a.buttonDial.PerformClick();
                Assert.True(Until(() => b.buttonDial.Text == "Cevap Ver" && RegStatus(b) == "Çalıyor" && RegStatus(a) == "Arıyor"), "102 rings");
                Assert.Contains("101", b.labelDialingNumber2.Text);
                b.btnAccept.PerformClick();
                Assert.True(Until(() => RegStatus(a).StartsWith("Bağlandı") && RegStatus(b).StartsWith("Bağlandı")), "both talk");

                // buttonHold is private, hence Member. The same button holds and resumes: its text
                // reads Konuş while held and Beklet otherwise.
                var hold = Member<CustomButton>(a, "buttonHold");
                hold.PerformClick();
                // The held side reports HoldReceived while the holding side reports Hold.
                Assert.True(Until(() => State(b) == CallState.HoldReceived), "102 is held");
                Assert.Equal(CallState.Hold, State(a));
                Assert.Equal("Konuş", hold.Text);
                Assert.True(Until(() => Buddy(b, "101") == "Beklemede"), "the buddy list shows 101 holding");
                hold.PerformClick();
                Assert.True(Until(() => State(b) == CallState.Answered && State(a) == CallState.Answered), "the call resumes");
                Assert.Equal("Beklet", hold.Text);
                Assert.True(Until(() => Buddy(a, "101") == "Meşgul" && Buddy(a, "102") == "Meşgul"), "the buddy list shows both busy");
                // The tooltip of 101's entry in a's buddy list ends with the number 101 is talking
                // to.
                Assert.EndsWith("(102)", Member<ListView>(a, "lstBuddies").Items["101"].ToolTipText);

                // While a call is up, the dial button hangs it up.
                a.buttonDial.PerformClick();
                Assert.True(Until(() => RegStatus(a) == "Online" && RegStatus(b) == "Online"), "both are free again");
                Assert.True(Until(() => Buddy(a, "101") == "Aktif" && Buddy(a, "102") == "Aktif"), "the buddy list shows both free");
                // Both windows write to the same calllog.xml, so the caller's outgoing row and the
                // callee's incoming row both appear. Sorting them removes any dependence on which
                // window wrote first.
                var rows = CallLog().Skip(logged).Select(r => r["Type"] + " " + r["CallerId"]).OrderBy(r => r);
                Assert.Equal(new[] { "Gelen Arama 101", "Giden Arama 102" }, rows);

                // The callee's side writes who hung up: the other side (1).
                const string cdr = "SELECT {0} FROM asteriskcdrdb.cdr WHERE src='101' AND dst='102' AND calldate>=@start ORDER BY calldate DESC LIMIT 1";
                Assert.Equal("ANSWERED", TestSetup.Scalar(string.Format(cdr, "disposition"), ("@start", start)));
                // hangupside can be written after the call has ended, so it is polled for up to 10
                // seconds.
                Assert.True(Until(() => Convert.ToString(TestSetup.Scalar(string.Format(cdr, "hangupside"), ("@start", start))) == "1", 10), "hangupside");

                var list = Member<ListView>(a, "lstBuddies");
                // After two clicks on column 2, 102 must come before 101; other extensions are
                // filtered out before the comparison.
                Invoke(a, "lstBuddies_ColumnClick", list, new ColumnClickEventArgs(2));
                Invoke(a, "lstBuddies_ColumnClick", list, new ColumnClickEventArgs(2));
                Assert.Equal(new[] { "102", "101" }, list.Items.Cast<ListViewItem>().Select(i => i.Name).Where(n => n == "101" || n == "102"));
            }
        }

        [Fact]
        public void AnOutsideCallIsTransferredAttendedFromOneLineToTheOther()
        {
            using (var phones = new Phones("101", "102"))
            {
                PhoneForm a = phones[0], b = phones[1];
                // The server rings 101 from an outside number; Ring asserts that a trunk channel
                // came back.
                Ring("101", "05320000001", "Dis Hat");
                Assert.True(Until(() => a.buttonDial.Text == "Cevap Ver"), "101 rings");
                a.btnAccept.PerformClick();
                Assert.True(Until(() => State(a) == CallState.Answered), "101 answers");

                // Starting the transfer holds the outside caller at once, so State is checked
                // without waiting.
                Member<CustomButton>(a, "buttonTransfer").PerformClick();
                Assert.Equal(CallState.Hold, State(a));
                a.txtTransferNumber.Text = "102";
                a.btnTransferDial.PerformClick();
                Assert.True(Until(() => b.buttonDial.Text == "Cevap Ver"), "102 rings");
                b.btnAccept.PerformClick();
                // btnTransferDial shows Transfer Et and is enabled only once 102 answers the
                // consultation call; the next click completes the attended transfer.
                Assert.True(Until(() => a.btnTransferDial.Text == "Transfer Et" && a.btnTransferDial.Enabled), "102 answers the consultation");
                a.btnTransferDial.PerformClick();

                Assert.True(Until(() => State(a) == null && RegStatus(a) == "Online"), "101 is out of the call");
                // The presence page must mention both the outside number and a SIP/102 channel,
                // each wrapped in the delimiters shown.
                Assert.True(Until(() => Presence().Contains("!05320000001!") && Presence().Contains("!SIP/102-")), "the outside line talks to 102");
                Assert.Equal(CallState.Answered, State(b));
                // Ends the transferred call from the server; the reply counts the calls it hung
                // up, one here.
                Assert.Equal("1 call(s) hung up", publicitems.ReadWebPage(Server + "test/hangup?from=05320000001"));
                Assert.True(Until(() => RegStatus(b) == "Online"), "102 is free again");

                // After the transfer Dinle listens in again.
                Member<ListView>(a, "lstBuddies").Items["102"].Selected = true;
                // With 102 selected, CanSpy_Click fills the dial box with *777 followed by the
                // selected extension.
                Invoke(a, "CanSpy_Click", null, null);
                Assert.Equal("*777102", a.labelDialingNumber.Text);
                a.buttonDial.PerformClick();
                Assert.True(Until(() => State(a) == null && RegStatus(a) == "Online"), "101 is free again");
            }
        }

        [Fact]
        public void DndWithAReasonRefusesAndCountsTheCallThenBackToActive()
        {
            using (var phones = new Phones("102"))
            {
                PhoneForm b = phones[0];
                // The status link opens SetDnd, and the timer answers it with the first reason;
                // that sets the label, StatusId 1 and the server's DND entry.
                Answering<SetDnd>(() => Invoke(b, "labelUserStatus_LinkClicked", null, null), d =>
                {
                    d.rd1.Checked = true;
                    d.btnOk.PerformClick();
                });
                Assert.Equal("Meşgul(DND)", b.labelUserStatus.Text);
                Assert.Equal(1, Member<int>(b, "StatusId"));
                Assert.True(Until(() => Presence().Contains("/DND/102")), "the server knows 102 is in DND");

                Ring("102", "05320000003", "DND");
                // A call refused in DND raises the missed-call counter to 1 and never leaves the
                // line busy.
                Assert.True(Until(() => b.labelCalls.Text == "Çağrılar(1)"), "the refused call counts as missed");
                Assert.Equal("Online", RegStatus(b));
                Assert.Contains("Cevapsız 05320000003", CallLog().Select(r => r["Type"] + " " + r["CallerId"]));

                // This runs outside Answering, so with DND on a second click must switch straight
                // back to active without opening a dialog; a modal dialog would block Invoke.
                Invoke(b, "labelUserStatus_LinkClicked", null, null);
                Assert.Equal("Aktif", b.labelUserStatus.Text);
                Assert.False(Member<IPhoneLine>(b, "phoneLine").DoNotDisturb);
                Assert.True(Until(() => !Presence().Contains("/DND/102")), "DND is off on the server");

                Ring("102", "05320000004", "Iptal");
                Assert.True(Until(() => b.buttonDial.Text == "Cevap Ver"), "102 rings");
                // A call cancelled by the caller before it is answered also counts as missed,
                // taking the counter to 2.
                publicitems.ReadWebPage(Server + "test/hangup?from=05320000004");
                Assert.True(Until(() => b.labelCalls.Text == "Çağrılar(2)"), "the cancelled call counts as missed");
            }
        }

        [Fact]
        public void TheSettingsDialogSavesTheSipPortAndTheLineRegistersAgainWithIt()
        {
            using (var phones = new Phones("101"))
            {
                PhoneForm a = phones[0];
                // Port 5061 must make registration fail and 5060 must make it succeed again, which
                // shows the line re-registers with the port saved in the dialog.
                foreach (var (port, status) in new[] { ("5061", "Register Failed"), ("5060", "Online") })
                {
                    Answering<SettingsForm>(() => Invoke(a, "lnkIdentifier_LinkClicked", null, null), d =>
                    {
                        d.txtSipServerPort.Text = port;
                        d.btnOk.PerformClick();
                    });
                    // The saved port appears as a setting value in the test host's configuration
                    // file.
                    Assert.Contains("<value>" + port + "</value>", File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
                    Assert.True(Until(() => RegStatus(a) == status), "port " + port + ": " + status);
                }
                DialogResult cancelled = DialogResult.None;
                // Cancel's DialogResult is read inside the answer, while the dialog is still open.
                Answering<SettingsForm>(() => Invoke(a, "lnkIdentifier_LinkClicked", null, null), d =>
                {
                    d.btnCancel.PerformClick();
                    cancelled = d.DialogResult;
                    d.Close();
                });
                Assert.Equal(DialogResult.Cancel, cancelled);
            }
        }

        [Fact]
        public void TheCrmProgramGetsStartAndEndWithTheRecordingLink()
        {
            // Crm.exe in the program's output folder appends each hand-off it receives as a line
            // of Crm.args.log. The log's earlier text is kept both to restore it and to skip it in
            // Lines.
            string crm = Path.Combine(DraleRelOutput(), "Crm.exe"), record = Path.Combine(DraleRelOutput(), "Crm.args.log");
            string saved = File.Exists(record) ? File.ReadAllText(record) : null;
            const string set = "UPDATE CrmUsers SET CrmApplicationPath=@p, CrmIncomingStartEvent=@s, CrmIncomingEndEvent=@e WHERE UserId=102";
            // The three columns' old values are read first so the finally block can put them back.
            object[] old = new[] { "CrmApplicationPath", "CrmIncomingStartEvent", "CrmIncomingEndEvent" }
                .Select(c => TestSetup.Scalar("SELECT " + c + " FROM CrmUsers WHERE UserId=102")).ToArray();
            TestSetup.Scalar(set, ("@p", crm), ("@s", 1), ("@e", 1));
            try
            {
                using (var phones = new Phones("102"))
                {
                    PhoneForm b = phones[0];
                    Assert.Equal(crm, publicitems.CrmApplicationPath);
                    // The caller name is pipe-separated; its fields F123, C9 and L7 come back in
                    // the Start line, and the window labels the call Otomatik Arama.
                    Ring("102", "05320000002", "F123|C9|L7|Ali Veli");
                    Assert.True(Until(() => b.buttonDial.Text == "Cevap Ver"), "102 rings");
                    Assert.Contains("Otomatik Arama", b.labelDialingNumber2.Text);
                    b.btnAccept.PerformClick();
                    Assert.True(Until(() => Lines(record, saved).Any(l => l.StartsWith("Incoming|Start|"))), "Start is handed off");
                    var hold = Member<CustomButton>(b, "buttonHold");
                    hold.PerformClick();
                    // Holding for a second makes the call last at least one second, which the End
                    // line's duration check (00:00:01 to 00:00:09) requires.
                    Thread.Sleep(1000);
                    hold.PerformClick();
                    Assert.True(Until(() => State(b) == CallState.Answered), "the call resumes");
                    publicitems.ReadWebPage(Server + "test/hangup?from=05320000002");
                    Assert.True(Until(() => Lines(record, saved).Any(l => l.StartsWith("Incoming|End|"))), "End is handed off");

                    string[] start = Lines(record, saved).First(l => l.StartsWith("Incoming|Start|")).Split('|');
                    // Index 6 is left out here and compared with the End line's index 6 below.
                    // Index 4 is the duration, 00:00:00 at start, and index 5 stays empty until
                    // End carries the recording link.
                    Assert.Equal(new[] { "Incoming", "Start", "05320000002", "102", "00:00:00", "", "F123", "C9", "L7" }, start.Take(6).Concat(start.Skip(7)));
                    string[] end = Lines(record, saved).First(l => l.StartsWith("Incoming|End|")).Split('|');
                    object uniqueId = TestSetup.Scalar("SELECT uniqueid FROM asteriskcdrdb.cdr WHERE src='05320000002' AND dst='102' ORDER BY calldate DESC LIMIT 1");
                    // The recording link is the server's download.php with this call's cdr
                    // uniqueid plus .wav.
                    Assert.Equal(Server + "download.php?file=" + uniqueId + ".wav", end[5]);
                    Assert.Matches(@"^00:00:0[1-9]$", end[4]);
                    Assert.Equal(start[6], end[6]);
                    const string side = "SELECT hangupside FROM asteriskcdrdb.cdr WHERE uniqueid=@id";
                    // 1 means the caller's side hung up, matching the hangup sent from the server;
                    // the outgoing call below must show 2, the agent's side.
                    Assert.True(Until(() => Convert.ToString(TestSetup.Scalar(side, ("@id", uniqueId))) == "1", 10), "the caller hung up");

                    // The agent calls out and ends that call with Enter in the dial box.
                    b.labelDialingNumber.Text = "05320000005";
                    b.buttonDial.PerformClick();
                    Assert.True(Until(() => RegStatus(b).StartsWith("Bağlandı")), "the outside line answers");
                    // Enter ('\r') in the dial box ends the active call.
                    Invoke(b, "labelDialingNumber_KeyPress", b.labelDialingNumber, new KeyPressEventArgs('\r'));
                    Assert.True(Until(() => Lines(record, saved).Any(l => l.StartsWith("Outgoing|End|"))), "the agent's End is handed off");
                    object second = TestSetup.Scalar("SELECT uniqueid FROM asteriskcdrdb.cdr WHERE src='102' AND dst='05320000005' ORDER BY calldate DESC LIMIT 1");
                    Assert.True(Until(() => Convert.ToString(TestSetup.Scalar(side, ("@id", second))) == "2", 10), "the agent hung up");
                }
            }
            finally
            {
                TestSetup.Scalar(set, ("@p", old[0]), ("@s", old[1]), ("@e", old[2]));
                publicitems.CrmApplicationPath = "";
                if (saved == null) File.Delete(record); else File.WriteAllText(record, saved);
            }
        }

        [Fact]
        public void TheUpdateCheckOffersANewerVersionFromTheServersUpdateFolder()
        {
            TestSetup.Init();
            // The server's update folder sits under DRALEREL_DATA_DIR, or under the fixed default
            // when the variable is unset; 9.9.9 is written there as the offered version.
            string file = Path.Combine(Environment.GetEnvironmentVariable("DRALEREL_DATA_DIR") ?? "/var/lib/dralerel-services", "update", "update.txt");
            File.WriteAllText(file, "9.9.9");
            try
            {
                using (var login = new Login())
                {
                    // Every form that CheckUpdate shows is closed as it appears; exactly one, the
                    // new-version dialog, is expected.
                    string[] shown = TestSetup.DismissingDialogs(() => Invoke(login, "CheckUpdate"));
                    Assert.Equal(new[] { "Yeni Sürüm Bulundu" }, shown);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Phone windows logged in as the given extensions, each as Login leaves things (publicitems
        /// holds the last one), shown and registered. The sounds and the empty call log that DraleRel
        /// ships beside itself are put beside the test host (Application.StartupPath) while they live.
        /// </summary>
        sealed class Phones : IDisposable
        {
            /// <summary>
            /// Sounds and the call log are placed beside the test host because the program looks
            /// for them under Application.StartupPath.
            /// </summary>
            readonly List<PhoneForm> forms = new List<PhoneForm>();
            readonly string sounds = Path.Combine(Application.StartupPath, "Sounds"), log = Path.Combine(Application.StartupPath, "Log", "calllog.xml");
            /// <summary>
            /// True when this instance created the Sounds folder, so Dispose deletes only a folder
            /// it made itself.
            /// </summary>
            readonly bool soundsShipped;
            /// <summary>
            /// The call log's text from before, or null if there was no log; Dispose writes it back
            /// or deletes the file.
            /// </summary>
            readonly string savedLog;

            public Phones(params string[] extensions)
            {
                TestSetup.Init();
                if (soundsShipped = !Directory.Exists(sounds))
                {
                    Directory.CreateDirectory(sounds);
                    foreach (string wav in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds")))
                        File.Copy(wav, Path.Combine(sounds, Path.GetFileName(wav)));
                }
                savedLog = File.Exists(log) ? File.ReadAllText(log) : null;
                Directory.CreateDirectory(Path.GetDirectoryName(log));
                // Replaces the log with the empty one from the test output, so CallLog starts from
                // a known file.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "calllog.xml"), log, true);
                foreach (string extension in extensions)
                {
                    // IsPhoneActive is forced to 1 only while the window loads, and the old value
                    // goes back afterwards. The publicitems agent and password, the latter being
                    // the extension's SIP secret, are set as a login would set them.
                    object active = TestSetup.Scalar("SELECT IsPhoneActive FROM CrmUsers WHERE UserId=@id", ("@id", extension));
                    TestSetup.Scalar("UPDATE CrmUsers SET IsPhoneActive=1 WHERE UserId=@id", ("@id", extension));
                    publicitems.AgentNumber = extension;
                    publicitems.AgentPassword = (string)TestSetup.Scalar("SELECT data FROM asterisk.sip WHERE id=@id AND keyword='secret'", ("@id", extension));
                    var form = new PhoneForm();
                    forms.Add(form);
                    form.Show();
                    TestSetup.Scalar("UPDATE CrmUsers SET IsPhoneActive=@a WHERE UserId=@id", ("@a", active), ("@id", extension));
                    // Each window must reach Online before the next extension overwrites the
                    // single agent held in publicitems.
                    Assert.True(Until(() => RegStatus(form) == "Online"), extension + " registers");
                }
                // The buddy lists' first poll also waits out the DND-off each window sends on load.
                Assert.True(Until(() => forms.All(f => extensions.All(e => Buddy(f, e) == "Aktif"))), "the buddy lists show the lines");
            }

            /// <summary>
            /// Windows are indexed in the order their extensions were passed.
            /// </summary>
            public PhoneForm this[int index] => forms[index];

            /// <summary>Closes the lines and the windows; Close itself would end the process (FormClosed exits).</summary>
            public void Dispose()
            {
                foreach (PhoneForm form in forms)
                {
                    // softPhone may be null, hence ?.; closing it releases the lines before the
                    // window is disposed.
                    Member<ISoftPhone>(form, "softPhone")?.Close();
                    form.Dispose();
                }
                if (soundsShipped)
                    Directory.Delete(sounds, true);
                if (savedLog == null)
                    File.Delete(log);
                else
                    File.WriteAllText(log, savedLog);
            }
        }

        /// <summary>
        /// Polls done every 20 ms, pumping messages between polls, and returns false once the time
        /// is up; the default 15 seconds gives roughly 750 polls.
        /// </summary>
        static bool Until(Func<bool> done, int seconds = 15)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.UtcNow > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Runs action while a dialog of type T, once shown, is answered by answer.</summary>
        static void Answering<T>(Action action, Action<T> answer) where T : Form
        {
            // The 50 ms timer ticks inside the modal loop that action starts. It answers the first
            // open T once, and stopping before answer keeps a later tick from answering it again.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    answer(dialog);
                };
                timer.Start();
                action();
            }
        }

        static void Ring(string extension, string from, string name)
        {
            // The caller name is escaped because it may contain spaces or '|'. The reply is the
            // new channel's name.
            string channel = publicitems.ReadWebPage(Server + "test/ring?ext=" + extension + "&from=" + from + "&name=" + Uri.EscapeDataString(name));
            Assert.StartsWith("SIP/trunk-", channel);
        }

        static string Presence() => publicitems.ReadWebPage(Server + "presence.php");

        static T Member<T>(object target, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = target.GetType().GetField(name, flags);
            // Looks for a field first, then a property. If neither exists, GetProperty returns
            // null and the call throws NullReferenceException.
            return (T)(field != null ? field.GetValue(target) : target.GetType().GetProperty(name, flags).GetValue(target));
        }

        /// <summary>
        /// Only non-public instance methods are looked up; passing null for the arguments hands a
        /// null sender and null event args to a handler.
        /// </summary>
        static object Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        static string RegStatus(PhoneForm form) => Member<Label>(form, "labelRegStatus").Text;

        /// <summary>
        /// Null when the window has no current call object, as after a hang-up.
        /// </summary>
        static CallState? State(PhoneForm form) => Member<IPhoneCall>(form, "phoneCall")?.CallState;

        /// <summary>
        /// Null when no entry is keyed by the extension; SubItems[0] is the entry's own text, the
        /// status shown in the list.
        /// </summary>
        static string Buddy(PhoneForm form, string extension) => Member<ListView>(form, "lstBuddies").Items[extension]?.SubItems[0].Text;

        static List<DataRow> CallLog()
        {
            DataSet log = new logger().ReadData();
            // A log that reads back with no tables gives an empty list instead of failing.
            return log.Tables.Count == 0 ? new List<DataRow>() : log.Tables[0].Rows.Cast<DataRow>().ToList();
        }

        /// <summary>DraleRel's build output, where the stand-ins of the programs it starts are copied.</summary>
        static string DraleRelOutput()
        {
            // Five parents up from the test output is the root, for example
            // root/tests/Program.Tests/bin/Debug/net48 maps to root/002_DraleRel/bin/Debug/net48.
            // The trailing separator is trimmed so the DirectoryInfo stands for the output folder
            // itself.
            var testOutput = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            string root = testOutput.Parent.Parent.Parent.Parent.Parent.FullName;
            return Path.Combine(root, "002_DraleRel", "bin", testOutput.Parent.Name, testOutput.Name);
        }

        /// <summary>
        /// Skips as many characters as the file held before the test, so only lines appended since
        /// then count. With before "x\n" and a file "x\nA\r\n", this returns ["A"].
        /// </summary>
        static string[] Lines(string file, string before) =>
            File.Exists(file) ? File.ReadAllText(file).Substring((before ?? "").Length).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray() : new string[0];
    }
}

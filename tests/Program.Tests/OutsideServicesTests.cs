/*
 * Drives the app's SMS and directory lookup windows against outside service endpoints. Each test
 * seeds those services' tables through TestSetup.Scalar, shows a window, clicks its buttons and
 * reads the outcome from labels, grids and tables. Names and ids get a per-run suffix so rows from
 * earlier runs don't match. WaitFor keeps messages flowing for windows whose labels fill after
 * Show returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DraleRel;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The outside services, asked by DraleRel's own windows and clients at the host names in its
    /// code. Needs the stand-in services running (stubs/Services, started by scripts/setup.sh); each
    /// test first fills their tables as a tester would.
    /// </summary>
    public class OutsideServicesTests
    {
        /// <summary>
        /// A time-of-day stamp taken once per run and appended to every user name and message id
        /// the tests insert.
        /// </summary>
        static readonly string Unique = DateTime.Now.ToString("HHmmssfff");

        /// <summary>
        /// Parameters are given as (name, value) pairs and passed through with the query; the first
        /// value of the result is returned.
        /// </summary>
        static object Sql(string sql, params (string, object)[] args) => TestSetup.Scalar(sql, args);

        /// <summary>
        /// Polls for up to 20 seconds, pumping messages and sleeping 50 ms between checks; a
        /// timeout returns quietly and leaves the failure to the assertion.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The tests' CrmUsers updates target user 101, so the signed-in agent must be that number.
        /// </summary>
        static void SignIn()
        {
            TestSetup.Init();
            publicitems.AgentNumber = "101";
            publicitems.AgentName = "Ayşe Yılmaz";
        }

        [Fact]
        public void Sorgu118ListsTheNewRowsAndAWrongPasswordIsAnError()
        {
            SignIn();
            string user = "u118-" + Unique, name = "Ali" + Unique;
            Sql("INSERT INTO outside.Accounts VALUES ('sorgu', @u, 'pw')", ("@u", user));
            Sql("INSERT INTO outside.Directory118 (Type, Name, SurName, CityId, City, District, Operator, Number) VALUES " +
                "('PERSON', @n, 'Veli', 34, 'İstanbul', 'Kadıköy', 'Turkcell', '5321112233'), ('PERSON', @n, 'Veli', 34, 'İstanbul', 'Üsküdar', 'Vodafone', '5421112233')", ("@n", name));
            // Setting the limit to one above the count allows exactly one query; the remaining
            // allowance is expected to drop to 0, which proves the window counted it.
            Sql("UPDATE CrmUsers SET QueryLimit=QueryCount+1 WHERE UserId=101");
            publicitems.UserName118 = user;
            publicitems.Password118 = "pw";
            var form = new SendSms();
            // Tab 1 holds the directory lookup, and name plus surname match both seeded rows, so
            // two results are expected.
            form.CustomTabControl1.SelectedIndex = 1;
            form.txtName.Text = name;
            form.txtSurname.Text = "Veli";
            form.Show();
            form.btnQuery.PerformClick();
            Assert.Equal("2 Sonuç Bulundu", form.lblResult2.Text);
            Assert.Equal(2, form.dg118.Rows.Count);
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT QueryLimit-QueryCount FROM CrmUsers WHERE UserId=101")));

            // The allowance is restored first so the wrong-password failure can't come from the
            // limit; one dialog and a cleared result label are expected.
            Sql("UPDATE CrmUsers SET QueryLimit=QueryCount+1 WHERE UserId=101");
            publicitems.Password118 = "wrong";
            Assert.Single(TestSetup.DismissingDialogs(() => form.btnQuery.PerformClick(), form));
            Assert.Equal("", form.lblResult2.Text);
            form.Dispose();
        }

        [Fact]
        public void SmsSentFromTheWindowIsLoggedAndThenReported()
        {
            SignIn();
            string user = "sms-" + Unique;
            Sql("INSERT INTO outside.Accounts VALUES ('sms', @u, 'pw')", ("@u", user));
            publicitems.SmsUserName = user;
            publicitems.SmsPassword = "pw";
            publicitems.SmsHeader = "DRALEREL";
            // The new customer id comes back from the same batch via LAST_INSERT_ID.
            int customer = Convert.ToInt32(Sql("INSERT INTO Customers (Name0) VALUES ('Ali Veli'); SELECT LAST_INSERT_ID()"));
            // With LogSms set, sending writes a customer note. The note keeps the phone as typed,
            // while the service job receives it without the leading 0 and spaces, and the note's
            // JobId links the two.
            var form = new SendSms { xId = customer, xFileAccount = "A-1", LogSms = true };
            form.txtNumber.Text = "0532 111 22 33";
            form.txtMessage.Text = "Ödeme hatırlatması";
            form.Show();
            form.btnSend.PerformClick();
            form.Dispose();
            string jobId = (string)Sql("SELECT JobId FROM CustomerNotes WHERE CustomerId=@c AND NoteType=3 AND Note='SMS Gönderildi - Ödeme hatırlatması' AND Phone='0532 111 22 33'", ("@c", customer));
            Assert.Equal("5321112233", Sql("SELECT Number FROM outside.SmsJobs WHERE JobId=@j AND UserName=@u", ("@j", jobId), ("@u", user)));

            // The job's report is set directly, and SmsInfo is expected to show it on its first
            // label.
            Sql("UPDATE outside.SmsJobs SET Report='İletildi' WHERE JobId=@j", ("@j", jobId));
            var info = new SmsInfo { JobId = jobId, Phone = "0532 111 22 33" };
            info.Show();
            WaitFor(() => info.lblTurkcellinfo.Text == "İletildi");
            Assert.Equal("İletildi", info.lblTurkcellinfo.Text);
            info.Dispose();
        }

        [Fact]
        public void StatusByNationalIdThroughBarabut()
        {
            SignIn();
            string user = "tc-" + Unique, id = "B-" + Unique;
            Sql("INSERT INTO outside.Accounts VALUES ('barabut', @u, 'pw')", ("@u", user));
            // Three reports with counts 3, 4 and 5, one per message id; provider "1" is expected
            // to show each count on its operator label.
            Sql("INSERT INTO outside.BarabutReports VALUES (@id, 3), (@v, 4), (@a, 5)", ("@id", id), ("@v", "V" + id), ("@a", "A" + id));
            publicitems.TcknSmsUserName = user;
            publicitems.TcknSmsPassword = "pw";
            var info = new SmsInfoTckn { TProviderId = "1", Tckn = "12345678901", TmsgId = id, VmsgId = "V" + id, AmsgId = "A" + id, StartDate = DateTime.Now };
            info.Show();
            Label[] labels = { info.lblTurkcellinfo, info.lblVodafoneInfo, info.lblAveaInfo };
            WaitFor(() => labels.All(l => l.Text.StartsWith("İletilen")));
            Assert.Equal(new[] { "İletilen Mesaj Sayısı : 3", "İletilen Mesaj Sayısı : 4", "İletilen Mesaj Sayısı : 5" }, labels.Select(l => l.Text));
            info.Dispose();
        }

        [Fact]
        public void StatusByNationalIdThroughSmartMessage()
        {
            SignIn();
            string user = "tc-" + Unique, id = "M-" + Unique;
            Sql("INSERT INTO outside.Accounts VALUES ('smartmessage', @u, 'pw')", ("@u", user));
            // Provider "2" matches history rows by national id and each operator's configured CID;
            // here the bare id belongs to VmsgId, and each label is expected to read the delivered
            // text.
            Sql("INSERT INTO outside.SmartMessageHistory VALUES (@id, '12345678901', 'V-CID', NOW(), 'OPN', 'delivered'), (@t, '12345678901', 'T-CID', NOW(), 'OPN', 'delivered'), (@a, '12345678901', 'A-CID', NOW(), 'OPN', 'delivered')", ("@id", id), ("@t", "T" + id), ("@a", "A" + id));
            publicitems.TcknSmsUserName = user;
            publicitems.TcknSmsPassword = "pw";
            publicitems.TcknTurkcellCid = "T-CID";
            publicitems.TcknVodafoneCid = "V-CID";
            publicitems.TcknAveaCid = "A-CID";
            var info = new SmsInfoTckn { TProviderId = "2", Tckn = "12345678901", VmsgId = id, TmsgId = "T" + id, AmsgId = "A" + id, StartDate = DateTime.Now };
            info.Show();
            Label[] labels = { info.lblTurkcellinfo, info.lblVodafoneInfo, info.lblAveaInfo };
            WaitFor(() => labels.All(l => l.Text == "Mesaj İletildi"));
            Assert.Equal(new[] { "Mesaj İletildi", "Mesaj İletildi", "Mesaj İletildi" }, labels.Select(l => l.Text));
            info.Dispose();
        }
    }
}

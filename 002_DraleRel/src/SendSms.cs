/*
 * Sends an SMS through the SMS web service and optionally logs it as a customer note. It also runs
 * 118 directory queries against a per-user quota stored in MySQL. The public x fields and LogSms
 * are read when Load or Send runs, so callers must set them before showing the form. The 118 query
 * may call the service twice when the user asks to re-query a search made earlier.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;

namespace DraleRel
{
    /// <summary>
    /// The SMS and 118 window. Tab 0 sends an SMS to txtNumber through the SMS service and, when
    /// LogSms is set, writes a NoteType 3 note with the job id on customer xId. Tab 1 looks a name
    /// up in the 118 directory service and lists the rows it finds. The callers fill the fields
    /// before Show.
    /// </summary>
    public partial class SendSms
    {
        /// <summary>
        /// Written as the note's CustomerId when LogSms is set.
        /// </summary>
        public int xId;
        /// <summary>
        /// When not empty, it is shown in the title together with xFileNo.
        /// </summary>
        public string xName = "";
        public string xFileNo = "";
        /// <summary>
        /// Copied into the logged note's FileAccount column.
        /// </summary>
        public string xFileAccount = "";
        public bool LogSms;

        // The provinces of the cards' Load118Citys, in the same order (İstanbul at index 39).
        private static readonly string[] Cities =
        {
            "Adana:01", "Adıyaman:02", "Afyonkarahisar:03", "Ağrı:04", "Aksaray:68", "Amasya:05", "Ankara:06", "Antalya:07",
            "Ardahan:75", "Artvin:08", "Aydın:09", "Balıkesir:10", "Bartın:74", "Batman:72", "Bayburt:69", "Bilecik:11",
            "Bingöl:12", "Bitlis:13", "Bolu:14", "Burdur:15", "Bursa:16", "Çanakkale:17", "Çankırı:18", "Çorum:19",
            "Denizli:20", "Diyarbakır:21", "Düzce:81", "Edirne:22", "Elazığ:23", "Erzincan:24", "Erzurum:25", "Eskişehir:26",
            "Gaziantep:27", "Giresun:28", "Gümüşhane:29", "Hakkari:30", "Hatay:31", "Iğdır:76", "Isparta:32", "İstanbul:34",
            "İzmir:35", "Kahramanmaraş:46", "Karabük:78", "Karaman:70", "Kars:36", "Kastamonu:37", "Kayseri:38", "Kırıkkale:71",
            "Kırklareli:39", "Kırşehir:40", "Kilis:79", "Kocaeli:41", "Konya:42", "Kütahya:43", "Malatya:44", "Manisa:45",
            "Mardin:47", "Mersin:33", "Muğla:48", "Muş:49", "Nevşehir:50", "Niğde:51", "Ordu:52", "Osmaniye:80",
            "Rize:53", "Sakarya:54", "Samsun:55", "Siirt:56", "Sinop:57", "Sivas:58", "Şanlıurfa:63", "Şırnak:73",
            "Tekirdağ:59", "Tokat:60", "Trabzon:61", "Tunceli:62", "Uşak:64", "Van:65", "Yalova:77", "Yozgat:66", "Zonguldak:67"
        };

        /// <summary>
        /// The combos are filled here, not on Load, because the callers select in them before the
        /// form is shown.
        /// </summary>
        public SendSms()
        {
            // The combos are created here, so the items can only be added afterwards.
            InitializeComponent();
            ddlType.Items.Add(new CmbItem2("Kişi", "PERSON"));
            ddlType.Items.Add(new CmbItem2("Kurum", "CORPORATION"));
            // This raises ddlType_SelectedIndexChanged, which is already wired up, so the surname
            // field and name label start in person mode.
            ddlType.SelectedIndex = 0;
            foreach (string city in Cities)
            {
                // Each entry is name:code. "İstanbul:34" becomes display text İstanbul with value
                // "34", which the query later converts to the integer 34.
                string[] parts = city.Split(':');
                ddlSehir.Items.Add(new CmbItem2(parts[0], parts[1]));
            }
            ddlSehir.SelectedIndex = 39;
        }

        private void SendSms_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(xName))
            {
                // For example, name X with file number 12 gives "Sms / 118 - X (12)". An empty
                // file number drops the parentheses.
                Text = "Sms / 118 - " + xName + (string.IsNullOrEmpty(xFileNo) ? "" : " (" + xFileNo + ")");
            }
        }

        private string MySqlConnectionString()
        {
            // Built from the saved settings on every call, so changes to ServerIp or SqlServerPort
            // take effect on the next query.
            return "server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5";
        }

        /// <summary>
        /// The last ten digits, the form SmsInfo asks the report for: "+90 (532) 123 45 67"
        /// becomes "5321234567".
        /// </summary>
        private static string SmsNumber(string text)
        {
            // Null is treated as empty. Fewer than ten digits are returned unchanged, and
            // btnSend_Click rejects them.
            string digits = Regex.Replace(text ?? "", "[^0-9]", "");
            return digits.Length > 10 ? digits.Substring(digits.Length - 10) : digits;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string number = SmsNumber(txtNumber.Text);
            string message = txtMessage.Text.Trim();
            // Both a ten-digit number and non-blank text are required before the service is
            // called.
            if (number.Length != 10 || string.IsNullOrEmpty(message))
            {
                MessageBox.Show("Lütfen numarayı ve mesajı giriniz.");
                return;
            }
            try
            {
                // Disabling prevents a second send while the blocking call runs. DoEvents lets the
                // label repaint first.
                btnSend.Enabled = false;
                lblResult.Text = "Gönderiliyor...";
                Application.DoEvents();
                var sms = new SmsService.SmsService2SoapClient("SmsService2Soap", "http://api.callturk.com.tr/SmsService2.asmx");
                // The returned job id is both logged and shown to the user.
                int jobId = sms.SendSms(publicitems.SmsUserName, publicitems.SmsPassword, publicitems.SmsHeader, number, message);
                // The note is written only after SendSms returns, because an exception jumps
                // straight to the catch block.
                if (LogSms)
                {
                    var con = new MySqlConnection(MySqlConnectionString());
                    var cmd = new MySqlCommand("INSERT INTO CustomerNotes(CustomerId,FileAccount,CreatedDate,Agent,AgentNumber,Phone,Note,NoteType,JobId) Values(@CustomerId,@FileAccount,NOW(),@Agent,@AgentNumber,@Phone,@Note,3,@JobId)", con);
                    cmd.Parameters.AddWithValue("@CustomerId", xId);
                    cmd.Parameters.AddWithValue("@FileAccount", xFileAccount);
                    cmd.Parameters.AddWithValue("@Agent", publicitems.AgentName);
                    cmd.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                    // The raw trimmed text is stored, not the ten-digit form that was sent.
                    cmd.Parameters.AddWithValue("@Phone", txtNumber.Text.Trim());
                    cmd.Parameters.AddWithValue("@Note", "SMS Gönderildi - " + message);
                    cmd.Parameters.AddWithValue("@JobId", jobId.ToString());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                lblResult.Text = "Gönderildi. İş No : " + jobId;
            }
            catch (Exception ex)
            {
                // Clears the progress text so a failure does not leave "Gönderiliyor..." on
                // screen.
                lblResult.Text = "";
                ShowError(ex);
            }
            finally
            {
                // Runs on every path, so the button is re-enabled after failures too.
                btnSend.Enabled = true;
            }
        }

        /// <summary>
        /// A 118 query as the cards run it (quota, re-query question inside ByPassDays), except
        /// that the rows are only listed here, not imported into a card.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // DropDownList style and the constructor's SelectedIndex of 0 ensure an item is
            // selected, so the cast has something to work on.
            string type = ((CmbItem2)ddlType.SelectedItem).Value();
            bool person = type == "PERSON";
            // A surname is required only for a person. A corporation needs just the name.
            if (string.IsNullOrEmpty(txtName.Text.Trim()) || (person && string.IsNullOrEmpty(txtSurname.Text.Trim())))
            {
                MessageBox.Show("Lütfen tüm alanları doldurunuz.");
                return;
            }
            try
            {
                btnQuery.Enabled = false;
                lblResult2.Text = "Sorgulanıyor...";
                Application.DoEvents();
                var con = new MySqlConnection(MySqlConnectionString());
                var cmd = new MySqlCommand("SELECT QueryLimit-QueryCount FROM CrmUsers where UserId=@UserId", con);
                cmd.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                con.Open();
                // The remaining daily quota is the limit minus the queries already used.
                int remaining = Conversions.ToInteger(publicitems.ChkNullToNumber(cmd.ExecuteScalar(), null));
                con.Close();
                // An exhausted quota returns early. The finally block still re-enables the button.
                if (remaining <= 0)
                {
                    lblResult2.Text = "";
                    MessageBox.Show("Günük Sorgulama Limitini Aştınız.", "Hata");
                    return;
                }

                // The loop runs at most twice: once normally, and once more with reQuery true if
                // the user confirms re-querying. The OldRecords branch is skipped when reQuery is
                // already true.
                bool reQuery = false;
                while (true)
                {
                    var service = new SorguService.ServiceSoapClient("ServiceSoap", "http://api.sorgu.example/Service.asmx");
                    // Corporations send an empty surname, and "-Tümü-" is passed as the district.
                    // The agent's name and number tag the request.
                    DataTable tbl = service.CheckNameDt(publicitems.UserName118, publicitems.Password118, txtName.Text.Trim(), person ? txtSurname.Text.Trim() : "",
                        Conversions.ToInteger(((CmbItem2)ddlSehir.SelectedItem).Value()), type, "-Tümü-", reQuery, publicitems.AgentName + "-" + publicitems.AgentNumber);
                    // Table names are compared case-insensitively. An Error table carries its
                    // message in ExtendedProperties.
                    if (string.Compare(tbl.TableName, "Error", true, CultureInfo.CurrentCulture) == 0)
                    {
                        lblResult2.Text = "";
                        MessageBox.Show(Conversions.ToString(tbl.ExtendedProperties["Error"]));
                        break;
                    }
                    // Only fresh results use quota: the user's counter and today's status row are
                    // both incremented. The second update changes nothing if there is no row for
                    // today.
                    if (string.Compare(tbl.TableName, "NewRecords", true, CultureInfo.CurrentCulture) == 0)
                    {
                        cmd = new MySqlCommand("Update CrmUsers Set QueryCount=(QueryCount+1) Where UserId=@UserId; Update phonebook.CrmUsersStatus Set Query118=Query118+1 Where UserId=@UserId and LogDate=CURDATE();", con);
                        cmd.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    else if (string.Compare(tbl.TableName, "OldRecords", true, CultureInfo.CurrentCulture) == 0 && !reQuery)
                    {
                        // The service's date must be in dd.MM.yyyy form for ParseExact.
                        string lastQueryDate = Conversions.ToString(tbl.ExtendedProperties["LastQueryDate"]);
                        // With ByPassDays of 7, a query made 3 days ago is inside the window, so
                        // the stored rows are shown without asking. If ByPassDays is empty, the
                        // user is always asked.
                        bool inByPass = !string.IsNullOrEmpty(publicitems.ByPassDays)
                            && DateTime.ParseExact(lastQueryDate, "dd.MM.yyyy", CultureInfo.InvariantCulture).AddDays(Conversions.ToDouble(publicitems.ByPassDays)) >= DateTime.Now;
                        // Answering No, or being inside the bypass window, falls through and lists
                        // the old rows.
                        if (!inByPass && MessageBox.Show("Daha önce bu sorguyu " + lastQueryDate + " tarihinde yaptınız. Yeniden sorgulamak istermisiniz?", "Tekrar Sorgulama Onayı", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            reQuery = true;
                            continue;
                        }
                    }
                    // The sort names columns that the returned table must contain.
                    tbl.DefaultView.Sort = "Operator,City,District,Number";
                    dg118.DataSource = tbl.DefaultView;
                    lblResult2.Text = tbl.Rows.Count + " Sonuç Bulundu";
                    break;
                }
            }
            catch (Exception ex)
            {
                lblResult2.Text = "";
                ShowError(ex);
            }
            finally
            {
                btnQuery.Enabled = true;
            }
        }

        private void ShowError(Exception ex)
        {
            // Connection failures get a short message naming the configured server. Anything else
            // shows the full exception text.
            if (ex.Message.Contains("Unable to connect"))
            {
                MessageBox.Show("Sunucu ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
            }
            else
            {
                MessageBox.Show(ex.ToString(), "Hata");
            }
        }

        private void ddlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Corporations have no surname, so that field is hidden and the name label is
            // relabelled.
            bool person = ((CmbItem2)ddlType.SelectedItem).Value() == "PERSON";
            lblSurname.Visible = person;
            txtSurname.Visible = person;
            lblName.Text = person ? "Adı :" : "Kurum Adı :";
        }
    }
}

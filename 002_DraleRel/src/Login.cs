/*
 * Runs the login dialog and a background update check. On OK, the entered user id and password are
 * checked against CrmUsers. A match stores the agent number in publicitems, reads the agent's name
 * and secret from the joined users and sip tables, and closes the dialog with OK. On load, the
 * title gains the version label and a worker thread fetches update.txt from the server. If the
 * remote version is newer and the user agrees, the thread starts the updater with the zip URL and
 * exits the application through InvokeGUIThread.
 */
using MySql.Data.MySqlClient;
using System;
using System.Windows.Forms;

namespace DraleRel
{
    public partial class Login
    {
        public Login()
        {
            InitializeComponent();
            // The designer names the button after its backing field; this sets its Name to btnOk.
            _btnOk.Name = "btnOk";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the name is trimmed, and only for this emptiness check; both values are bound
            // to the query as typed.
            if (!string.IsNullOrEmpty(txtName.Text.Trim()) && !string.IsNullOrEmpty(txtPassword.Text))
            {
                try
                {
                    var connection = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    var cmd = new MySqlCommand("SELECT UserId FROM CrmUsers where Password=@Password and UserId=@UserId", connection);
                    cmd.Parameters.AddWithValue("@UserId", txtName.Text);
                    cmd.Parameters.AddWithValue("@Password", txtPassword.Text);

                    connection.Open();
                    // The matched UserId becomes sonuc and must be positive to log in, e.g. UserId
                    // 1203 gives sonuc 1203, which is then used as the extension below; a
                    // non-numeric value throws into the catch.
                    int sonuc = Convert.ToInt32(publicitems.ChkNullToNumber(cmd.ExecuteScalar()));
                    connection.Close();

                    if (sonuc > 0)
                    {
                        publicitems.AgentNumber = sonuc.ToString();
                        // The connection closed above is reused here, so it has to be reopened
                        // before executing.
                        cmd = new MySqlCommand("SELECT name,data FROM asterisk.users inner join asterisk.sip on users.extension=sip.id where sip.keyword='secret' and extension=@extension", connection);
                        cmd.Parameters.AddWithValue("@extension", sonuc);
                        connection.Open();
                        MySqlDataReader dr = cmd.ExecuteReader();
                        // Only the first row is read; if no row matches, AgentName and
                        // AgentPassword keep their earlier values.
                        if (dr.Read())
                        {
                            publicitems.AgentName = publicitems.ChkNullString(dr["name"], "");
                            publicitems.AgentPassword = publicitems.ChkNullString(dr["data"], "");
                        }

                        connection.Close();
                        // Because this runs inside Click, it overrides the Cancel result that the
                        // button assigns to the form before raising the event.
                        DialogResult = DialogResult.OK;
                        Close();
                    }

                    else
                    {
                        MessageBox.Show("Kullanıcı adı yada parola hatalı.");
                    }
                }
                catch (Exception exception)
                {
                    // Connection failures are recognised only by message text; any other error
                    // shows the full exception.
                    if (exception.Message.Contains("Unable to connect"))
                    {
                        MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
                    }
                    else
                    {
                        MessageBox.Show(exception.ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show("Kullanıcı adı yada parola hatalı.");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            Text += " " + Servis.VersiyonServis.SurumEtiketi();

            // The web request runs on its own thread so the form can appear without waiting for
            // it.
            var yeniThread = new System.Threading.Thread(CheckUpdate);
            yeniThread.Start();
        }
        private void CheckUpdate()
        {

            var mevcutVer = Servis.VersiyonServis.UygulamaVersiyonu();
            string url = "https://" + Properties.Settings.Default.ServerIp + "/asistan/update/";
            System.IO.Stream PostS;
            System.Net.HttpWebRequest req;
            System.Net.HttpWebResponse res;
            try
            {
                // This callback is process-wide, so it also applies to every later HTTPS request
                // in the application.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = ValidateRemoteCertificate;
                req = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(url + "update.txt");
                res = (System.Net.HttpWebResponse)req.GetResponse();
                PostS = res.GetResponseStream();
                var sr = new System.IO.StreamReader(PostS);
                string newver = sr.ReadToEnd();
                // Closed once read, so that it does not keep one of the connections to the server.
                res.Close();
                // Only a five-character reply counts as a version. It is compared as
                // case-insensitive text, e.g. "1.2.4" against "1.2.3" is positive because '4'
                // sorts after '3'.
                if (newver.Length == 5)
                {
                    if (string.Compare(newver, mevcutVer, true) > 0)
                    {
                        if (MessageBox.Show("DraleRel yazılımının yeni bir sürümü var güncellemek ister misiniz?.", "Yeni Sürüm Bulundu", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // Starting the updater and exiting are marshalled to the UI thread;
                            // the updater receives the zip URL built from the same base URL and
                            // version text.
                            InvokeGUIThread(action: () => {
                                System.Diagnostics.Process.Start(Application.StartupPath + "\\AsistanUpdate.exe", url + "dralerel_v" + newver + ".zip"); 
                                Application.Exit();
                                Environment.Exit(0);
                            }, "CheckUpdate");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an unreachable server, is only logged, so login carries
                // on as normal.
                publicitems.Log.WriteErrorLog("Update", "CheckUpdate", ex.ToString());
            }
        }

        public static bool ValidateRemoteCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when there are no SSL policy errors.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        private void InvokeGUIThread(Action action, string location)
        {
            try
            {
                // Invoke blocks the worker until the action finishes on the UI thread; any
                // exception is logged under the caller's location.
                Invoke(action);
            }
            catch (Exception ex)
            {
                publicitems.Log.WriteErrorLog("InvokeGUIThread", location, ex.ToString());
            }
        }
    }
}

/*
 * Reports a call event to an external CRM program by launching it with one quoted, pipe-separated
 * argument and logging the same text. SendCrmInfo shortens the numbers, asks GetCdrLink for a
 * recording link when a call ended with a nonzero duration, and may swap FileNo for an account
 * read from MySQL. GetCdrLink gets its XML through ReadWebPage over HTTPS. Any exception in
 * SendCrmInfo goes to the error log instead of the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Xml;
using System.Net;


namespace DraleRel
{
    public class Crm
    {
        /// <summary>
        /// Source, Target, Status, Time and FileNo are dereferenced in SendCrmInfo, so a null one
        /// ends the call in its catch.
        /// </summary>
        internal string Type, Status, Source, Target, Time, StartDate, FileNo, CampaingId, List;
        public void SendCrmInfo()
        {
            try
            {
                // Keeps only the last 11 characters, e.g. "12345678901234" becomes "45678901234";
                // shorter numbers pass unchanged.
                if (Source.Length > 11)
                    Source = Source.Substring(Source.Length - 11);
                if (Target.Length > 11)
                    Target = Target.Substring(Target.Length - 11);

                string audiolink = "";
                // A link is looked up only for an "End" event whose Time is not "00:00:00",
                // compared ignoring case, kana type and width; otherwise the audio field stays
                // empty.
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(this.Status, "End", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0 && System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(this.Time, "00:00:00", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0)
                    audiolink = GetCdrLink(Source, Target);

                // When CrmByCustomerNo reads "True" and FileNo is not blank, FileNo becomes the
                // trimmed FileAccount of the first Customers row with that FileNo.
                if (!String.IsNullOrEmpty(FileNo.Trim()) && System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(Properties.Settings.Default.CrmByCustomerNo, "True", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {

                    MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("Select FileAccount from Customers where FileNo=@FileNo Limit 1 ", conn);
                    cmd.Parameters.AddWithValue("@FileNo", FileNo.Trim());
                    conn.Open();
                    FileNo = publicitems.ChkNullEmptyString(cmd.ExecuteScalar(), "").Trim();
                    conn.Close();
                }
                // The surrounding quotes make the fields arrive as one argument; spaces are
                // removed from Status, the link and FileNo, so "Web Server Unreachable" arrives as
                // "WebServerUnreachable".
                System.Diagnostics.Process.Start(publicitems.CrmApplicationPath, "\"" + Type + "|" + Status.Replace(" ", "") + "|" + Source + "|" + Target + "|" + Time + "|" + audiolink.Replace(" ", "") + "|" + StartDate + "|" + FileNo.Replace(" ", "") + "|" + CampaingId + "|" + List + "\"");
                publicitems.Log.WriteCrmLog("SendCrmInfo", "", Type + "|" + Status.Replace(" ", "") + "|" + Source + "|" + Target + "|" + Time + "|" + audiolink.Replace(" ", "") + "|" + StartDate + "|" + FileNo.Replace(" ", "") + "|" + CampaingId + "|" + List);
            }
            catch (Exception x)
            {
                publicitems.Log.WriteErrorLog("SendCrmInfo", "Error", x.ToString());
            }
        }

        private string GetCdrLink( string Source, string Destination )
        {
            string audiolink = "";

            try
            {
                // A failed request returns an empty string, which LoadXml rejects, so it also ends
                // in the catch below.
                string s = ReadWebPage("https://" + Properties.Settings.Default.ServerIp + "/cdr.php?src=" + Source + "&dst=" + Destination);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(s);
                if (doc.HasChildNodes)
                {
                    XmlNodeList nodes = doc.GetElementsByTagName("userfield");
                    // Each userfield overwrites the link, so the last one wins; its "audio:"
                    // prefix is removed to form the file name.
                    foreach (XmlElement n in nodes)
                        audiolink = "https://" + Properties.Settings.Default.ServerIp + "/download.php?file=" + n.InnerText.Replace("audio:", "");
                }
            }
            catch
            {
                audiolink = "Web Server Unreachable";
            }

            return audiolink;
        }

        public string ReadWebPage(string url) 
        {
            // The callback is process-wide, so later HTTPS requests anywhere in the process use
            // ValidateCertificate too.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidateCertificate);
            try
            {
                Stream objStream;
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(url);
                // The response is closed once read: left open, it keeps one of the two connections
                // allowed to the server, and with both kept every later request waits for its timeout.
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    objStream = objResponse.GetResponseStream();
                    StreamReader objSReader = new StreamReader(objStream);
                    return objSReader.ReadToEnd();
                }
            }
            catch { return ""; }
        }
        /// <summary>
        /// Accepts a certificate only when no SSL policy error was reported.
        /// </summary>
        private bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; }
    }
}

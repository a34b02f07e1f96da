/*
 * Sends commands and lookups to the server at Properties.Settings.Default.ServerIp. Presence,
 * agents, call-detail links, hangup, redirect and do-not-disturb go through HTTPS pages read by
 * publicitems.ReadWebPage. The last call record and the daily user status counters use direct
 * MySQL connections. Each command method adds its values to the query string, returns the response
 * text, and on failure logs through publicitems.Log and returns an empty string. SetUserStatus
 * needs a call with FirstTick true each day before its counters change, because every update
 * matches only an existing row for the agent and CURDATE().
 */
using System;
using System.Linq;
using System.Xml;
using System.Globalization;
using MySql.Data.MySqlClient;

namespace DraleRel
{
    public class WebService
    {
        /// <summary>
        /// Returns true only when SslPolicyErrors is None. Its parameters match the shape of a
        /// certificate validation callback.
        /// </summary>
        private bool ValidateCertificate(Object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        /// <summary>
        /// Returns the raw page text without parsing it; any exception from ReadWebPage reaches the
        /// caller.
        /// </summary>
        public string GetPresenceData()
        {
            string PresenceData = publicitems.ReadWebPage("https://"+Properties.Settings.Default.ServerIp+"/presence.php");
            return PresenceData;
        }

        public string GetAgentsData()
        {
            string PresenceData = publicitems.ReadWebPage("https://" + Properties.Settings.Default.ServerIp + "/agents.php");
            return PresenceData;
        }

        public string GetCdrLink(string Source, string Destination)
        {
            string CdrLink = "";
            try
            {
                string CdrData = publicitems.ReadWebPage("https://" + Properties.Settings.Default.ServerIp + "/cdr.php?src=" + Source + "&dst=" + Destination);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(CdrData);
                if (doc.HasChildNodes)
                {
                    XmlNodeList node = doc.GetElementsByTagName("userfield");
                    foreach (XmlElement p in node)
                        CdrLink = "https://" + Properties.Settings.Default.ServerIp + "/recordings/monitor/" + p.InnerText;
                }
            }
            catch { }
            return CdrLink;
        }

        /// <summary>
        /// Ends the call on the agent's own extension, publicitems.AgentNumber. The administrative
        /// version below takes the extension as a parameter instead.
        /// </summary>
        public string WebHangup()
        {
            string Result = "";
            try
            {
                Result = publicitems.ReadWebPage("https://"+Properties.Settings.Default.ServerIp+"/hangup.php?ext=" + publicitems.AgentNumber);
            }
            catch (Exception ex)
            {
                publicitems.Log.WriteErrorLog("WebDndOn", "WebDndOn", ex.ToString());
            }
            return Result;
        }

        /// <summary>
        /// Agent is added through string concatenation, so a null Agent leaves ext empty.
        /// </summary>
        public string WebAdminHangup(object Agent)
        {
            string Result = "";
            try
            {
                Result = publicitems.ReadWebPage("https://" + Properties.Settings.Default.ServerIp + "/hangup.php?ext=" + Agent);
            }
            catch (Exception ex)
            {
                publicitems.Log.WriteErrorLog("AdminHangup", "AdminHangup", ex.ToString());
            }
            return Result;
        }

        /// <summary>
        /// Asks redirect.php to move the given channel to the extension Agent.
        /// </summary>
        public string WebAdminSteal(object Channel, object Agent)
        {
            string Result = "";
            try
            {
                Result = publicitems.ReadWebPage("https://" + Properties.Settings.Default.ServerIp + "/redirect.php?channel=" + Channel + "&ext=" + Agent);
            }
            catch (Exception ex)
            {
                publicitems.Log.WriteErrorLog("AdminStealCall", "AdminStealCall", ex.ToString());
            }
            return Result;
        }

        /// <summary>
        /// Turns do-not-disturb on for the agent's own extension. WebDndOff below turns it off in
        /// the same way.
        /// </summary>
        public string WebDndOn()
        {
            string Result = "";
            try
            {
                Result = publicitems.ReadWebPage("https://" + Properties.Settings.Default.ServerIp + "/dndon.php?ext=" + publicitems.AgentNumber);
            }
            catch (Exception ex)
            {
                publicitems.Log.WriteErrorLog("Hanugp", "Hangup", ex.ToString());
            }
            return Result;
        }

        public string WebDndOff()
        {
            string Result = "";
            try
            {
              Result = publicitems.ReadWebPage("https://" + Properties.Settings.Default.ServerIp + "/dndoff.php?ext=" + publicitems.AgentNumber);
            }
            catch (Exception ex)
            {
                publicitems.Log.WriteErrorLog("WebDndOff", "WebDndOff", ex.ToString());
            }
            return Result;
        }

        /// <summary>
        /// Fetches the newest Cdr row for this src and dst, and ExecuteScalar returns only that
        /// row's first column. When no row matches, ExecuteScalar gives null and ToString throws.
        /// The empty catch then swallows this, so the method returns "". The finally block closes
        /// the connection whether or not Open succeeded.
        /// </summary>
        public string GetLastCdr(string src, int dst)
        {
            string Userfield = "";
            MySqlConnection con = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=asteriskcdrdb;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
            try
            {
                con.Open();
                MySqlCommand comm = new MySqlCommand("Select * from Cdr Where src=@src and dst=@dst order by calldate desc limit 1;", con);
                comm.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                comm.Parameters.AddWithValue("@src", src);
                comm.Parameters.AddWithValue("@dst", dst);
                Userfield = comm.ExecuteScalar().ToString();
            }
            catch { }
            finally { con.Close(); }
            return Userfield;
        }

        /// <summary>
        /// Culture-aware comparison that ignores case, kana type and width, so "onphone" matches
        /// "OnPhone".
        /// </summary>
        private static bool IsStatus(string Value, string Name)
        {
            return CultureInfo.CurrentCulture.CompareInfo.Compare(Value, Name, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0;
        }

        public void SetUserStatus(string Status, int StatusId, int LoopTime, bool FirstTick)
        {
            MySqlConnection con = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
            try
            {
                con.Open();
                // If the insert hits a duplicate key, Active=Active leaves the row unchanged, so a
                // repeated first tick neither fails nor resets the day's counters.
                if (FirstTick)
                {
                    MySqlCommand comm = new MySqlCommand("Insert Into CrmUsersStatus(LogDate,UserId,StartTime) Values(CURDATE(),@UserId,CURTIME()) ON DUPLICATE KEY UPDATE Active=Active;", con);
                    comm.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                    comm.ExecuteNonQuery();
                }

                // The cases are tried in order and the first match wins. A null status becomes "",
                // which matches none of them, so an unknown status changes nothing beyond the
                // optional insert.
                switch (Status ?? "")
                {
                    case string a when IsStatus(a, "Aktif"):
                    {
                        MySqlCommand comm = new MySqlCommand("Update CrmUsersStatus Set Active=Active+@LoopTime Where UserId=@UserId and LogDate=CURDATE();", con);
                        comm.Parameters.AddWithValue("@LoopTime", LoopTime);
                        comm.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                        comm.ExecuteNonQuery();
                        break;
                    }
                    case string a when IsStatus(a, "Meşgul(DND)"):
                    {
                        // StatusId chooses the column, so StatusId 2 adds LoopTime to Dnd2. Only
                        // the digits of an int are put into the SQL text.
                        MySqlCommand comm = new MySqlCommand("Update CrmUsersStatus Set Dnd"+ StatusId.ToString() + "=Dnd" + StatusId.ToString() + "+@LoopTime Where UserId=@UserId and LogDate=CURDATE();", con);
                        comm.Parameters.AddWithValue("@LoopTime", LoopTime);
                        comm.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                        comm.ExecuteNonQuery();
                        break;
                    }
                    case string a when IsStatus(a, "Rejected"):
                    {
                        // Rejected and Missed add one for each call, whatever LoopTime is.
                        MySqlCommand comm = new MySqlCommand("Update CrmUsersStatus Set Rejected=Rejected+1 Where UserId=@UserId and LogDate=CURDATE();", con);
                        comm.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                        comm.ExecuteNonQuery();
                        break;
                    }
                    case string a when IsStatus(a, "Missed"):
                    {
                        MySqlCommand comm = new MySqlCommand("Update CrmUsersStatus Set Missed=Missed+1 Where UserId=@UserId and LogDate=CURDATE();", con);
                        comm.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                        comm.ExecuteNonQuery();
                        break;
                    }
                    case string a when IsStatus(a, "OnPhone"):
                    {
                        // Adds LoopTime to OnPhone and stamps LastCall with the current time.
                        // FirstCall is set only while it is still NULL, so it keeps the day's
                        // first call time.
                        MySqlCommand comm = new MySqlCommand("Update CrmUsersStatus Set OnPhone=OnPhone+@LoopTime,LastCall=CURTIME(),FirstCall=IF(FirstCall IS NULL, CURTIME(), FirstCall) Where UserId=@UserId and LogDate=CURDATE();", con);
                        comm.Parameters.AddWithValue("@LoopTime", LoopTime);
                        comm.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                        comm.ExecuteNonQuery();
                        break;
                    }
                    case string a when IsStatus(a, "Closing"):
                    {
                        // Records the time the agent closed for the current day.
                        MySqlCommand comm = new MySqlCommand("Update CrmUsersStatus Set EndTime=CURTIME() Where UserId=@UserId and LogDate=CURDATE();", con);
                        comm.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
                        comm.ExecuteNonQuery();
                        break;
                    }
                }
            }
            catch { }
            finally { con.Close(); }
        }
    }
}

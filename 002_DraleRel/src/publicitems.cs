using System;
using System.IO;
using System.Net;

namespace DraleRel
{
    /// <summary>
    /// What the whole program shares: the signed-in agent, the settings read from the database,
    /// the log, and the null-safe conversions of database values.
    /// </summary>
    public static class publicitems
    {
        public static string AgentNumber = "";
        public static string AgentName = "";
        public static string AgentPassword = "";
        public static string CrmApplicationPath = "";
        public static logger Log = new logger();

        public static string ChkNullString(object value, string defaultValue = "")
        {
            return value == null || value == DBNull.Value ? defaultValue : value.ToString();
        }

        public static string ChkNullEmptyString(object value, string defaultValue)
        {
            string text = ChkNullString(value, defaultValue);
            return text.Length == 0 ? defaultValue : text;
        }

        public static object ChkNullToNumber(object value, object defaultValue = null)
        {
            return value == null || value == DBNull.Value ? defaultValue ?? 0 : value;
        }

        /// <summary>
        /// The page's text, or "" when the request fails.
        /// </summary>
        public static string ReadWebPage(string url)
        {
            try
            {
                using (var response = WebRequest.Create(url).GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
            catch
            {
                return "";
            }
        }
    }
}

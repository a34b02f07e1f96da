/*
 * Holds program-wide static state, plus helpers that turn database and text values into strings,
 * booleans, dates and numbers. The fields keep their initial values until other code assigns them,
 * so earlier readers see those defaults. The helpers that take an object map null and DBNull to a
 * default instead of converting them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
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
        public static string _Version = Servis.VersiyonServis.UygulamaVersiyonu();
        public static logger Log = new logger();

        // Read from StatusMessages, CrmSettings and CrmUsers by PhoneForm.LoadSettingsDb.
        public static string FileStatusDb = "", CrmCompanyName = "", CrmApplicationPath = "";
        /// <summary>
        /// These fields, and the SMS and ID fields below, have no initializer, so they are null
        /// rather than "" until loaded.
        /// </summary>
        public static string CrmIncomingStartEvent, CrmIncomingRingingEvent, CrmIncomingEndEvent, CrmIncomingBusyEvent, CrmIncomingCanceledEvent, CrmIncomingErrorEvent;
        public static string CrmOutgoingStartEvent, CrmOutgoingRingingEvent, CrmOutgoingEndEvent, CrmOutgoingBusyEvent, CrmOutgoingCanceledEvent, CrmOutgoingErrorEvent;
        /// <summary>
        /// These flags are kept as text, and ChkNullBoolean reads "1" or "True" in any case as
        /// true.
        /// </summary>
        public static string ForceNotes = "False", FormVersion = "1", PromiseAgent = "False", IsEditor = "False", IsCanSpy = "False", IsPhoneActive = "True", AutoFilter = "False";
        public static int ShowFiles;
        public static string SmsHeader, SmsUserName, SmsPassword, UserName118, Password118, ByPassDays;
        public static string TcknProviderId, TcknSmsUserName, TcknSmsPassword, TcknTurkcellCid, TcknTurkcellJid, TcknTurkcellHeader;
        public static string TcknVodafoneCid, TcknVodafoneJid, TcknVodafoneHeader, TcknAveaCid, TcknAveaJid, TcknAveaHeader;
        public static string GsmByTcUserName, GsmByTcPassword;

        public static string ChkNullString(object value, string defaultValue = "")
        {
            return value == null || value == DBNull.Value ? defaultValue : value.ToString();
        }

        /// <summary>
        /// Null, DBNull and "" all give defaultValue, while "  " is returned as is.
        /// </summary>
        public static string ChkNullEmptyString(object value, string defaultValue)
        {
            string text = ChkNullString(value, defaultValue);
            return text.Length == 0 ? defaultValue : text;
        }

        public static string ChkEmptyString(object value, string defaultValue)
        {
            return ChkNullEmptyString(value, defaultValue);
        }

        /// <summary>
        /// A string is true only if it is "1" or "True" in any case, so "yes" gives false. Other
        /// types go to Convert.ToBoolean, where int 0 is false and any other int is true.
        /// </summary>
        public static bool ChkNullBoolean(object value, bool defaultValue = false)
        {
            if (value == null || value == DBNull.Value)
                return defaultValue;
            if (value is string text)
                return text == "1" || string.Equals(text, "True", StringComparison.OrdinalIgnoreCase);
            return Convert.ToBoolean(value);
        }

        public static DateTime ChkNullDate(object value)
        {
            // A missing date comes back as DateTime.MinValue, not null. Text that
            // Convert.ToDateTime cannot read throws.
            return value == null || value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        /// <summary>
        /// The date in text written as dd.MM.yyyy (with or without a time) or in the current
        /// culture's form, else defaultValue.
        /// </summary>
        public static object ParseDate(string text, object defaultValue = null)
        {
            // The exact formats are tried first on the trimmed text, so "05.03.2024" is 5 March in
            // any culture. The result is a boxed DateTime, or defaultValue, which is null unless
            // one is given.
            string[] formats = { "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" };
            if (string.IsNullOrWhiteSpace(text))
                return defaultValue;
            if (DateTime.TryParseExact(text.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return date;
            return defaultValue;
        }

        public static string ChkOnlyNumbers(string text)
        {
            // Null gives "". Example: "+90 (532) 111-22-33" becomes "905321112233". char.IsDigit
            // also keeps decimal digits of other scripts.
            return new string((text ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// A phone number as it is stored: its digits only.
        /// </summary>
        public static string CleanPhoneString(string text)
        {
            return ChkOnlyNumbers(text);
        }

        public static string TrimRight(string text, int length)
        {
            // Keeps the last length characters, so ("905321112233", 10) gives "5321112233".
            // Shorter text is returned whole.
            return text.Length > length ? text.Substring(text.Length - length) : text;
        }

        public static object ChkNullToNumber(object value, object defaultValue = null)
        {
            // A non-null value is returned unchanged, not converted. With no default, the result
            // is a boxed int 0.
            return value == null || value == DBNull.Value ? defaultValue ?? 0 : value;
        }

        /// <summary>
        /// The page's text, or "" when the request fails.
        /// </summary>
        public static string ReadWebPage(string url)
        {
            // Every exception is caught, so a failed request and an empty page both give "".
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

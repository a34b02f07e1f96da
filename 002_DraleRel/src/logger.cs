/*
 * Keeps the application's files in a Log folder beside the executable: an XML call log that can be
 * archived or read into a DataSet, and daily text files for CRM events and errors. Each method
 * catches its own exceptions and returns quietly, so callers never see a logging failure.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace DraleRel
{
    public class logger
    {
        public void Clear()
        {
            try
            {
                if (System.IO.File.Exists(Application.StartupPath + @"\Log\calllog.xml"))
                {
                    // Archives the current log under a name stamped in dd.MM.yyyy hh.mm.ss form,
                    // then deletes it and writes a fresh file holding only an empty root element.
                    // If the archive name already exists, File.Copy throws and the original is
                    // left in place.
                    File.Copy(Application.StartupPath + @"\Log\calllog.xml", Application.StartupPath + @"\Log\calllog" + Microsoft.VisualBasic.DateAndTime.Now.ToString("dd.MM.yyyy hh.mm.ss") + ".xml");
                    File.Delete(Application.StartupPath + @"\Log\calllog.xml");
                    using (File.Create(Application.StartupPath + @"\Log\calllog.xml")) { }
                    using (StreamWriter sr = new StreamWriter(Application.StartupPath + @"\Log\calllog.xml", true, System.Text.Encoding.UTF8))
                    {
                        sr.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                        sr.WriteLine("<root>");
                        sr.WriteLine("</root>");
                    }
                }
            }
            catch { }
        }

        public DataSet ReadData()
        {
            DataSet ds = new DataSet();
            try
            {
                if (System.IO.File.Exists(Application.StartupPath + @"\Log\calllog.xml"))
                {
                    // ReadXml infers the tables from the file; a missing or unreadable file yields
                    // an empty DataSet rather than an error.
                    ds.ReadXml(Application.StartupPath + @"\Log\calllog.xml");
                }
            }
            catch { }
            return ds;
        }

        public void WriteCrmLog(string Source, string Parameters, string TextValue)
        {
            try
            {
                // Writes only when the LogCrmActive setting reads "True", ignoring case, kana type
                // and width.
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(Properties.Settings.Default.LogCrmActive, "True", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {
                    if (!System.IO.Directory.Exists(Application.StartupPath + @"\Log"))
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath + @"\Log");
                    }
                    // One file per day; slashes and backslashes in the current culture's short
                    // date become dots so the date can be part of a file name.
                    string filepath = Application.StartupPath + @"\Log\CrmEvents_" + Microsoft.VisualBasic.DateAndTime.Now.ToShortDateString().Replace("\\", ".").Replace("/", ".") + ".txt";
                    StreamWriter sw;
                    if (!File.Exists(filepath))
                    {
                        sw = File.CreateText(filepath);
                    }
                    else
                    {
                        sw = File.AppendText(filepath);
                    }
                    // Each entry is one tab-separated line: timestamp, Source, Parameters,
                    // TextValue.
                    sw.WriteLine(DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + "\t" + Source + "\t" + Parameters + "\t" + TextValue);
                    sw.Close();
                }
            }
            catch { }
        }

        public void WriteErrorLog(string Source, string Parameters, string TextValue)
        {
            try
            {
                if (!System.IO.Directory.Exists(Application.StartupPath + @"\Log"))
                {
                    System.IO.Directory.CreateDirectory(Application.StartupPath + @"\Log");
                }
                // Same daily naming as the CRM log but with no prefix and no setting check, so
                // errors are written whenever the file can be opened.
                string filepath = Application.StartupPath + @"\Log\" + Microsoft.VisualBasic.DateAndTime.Now.ToShortDateString().Replace("\\", ".").Replace("/", ".") + ".txt";
                StreamWriter sw;
                if (!File.Exists(filepath))
                {
                    sw = File.CreateText(filepath);
                }
                else
                {
                    sw = File.AppendText(filepath);
                }
                sw.WriteLine(DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + "\t" + Source + "\t" + Parameters + "\t" + TextValue);
                sw.Close();
            }
            catch { }
        }

    }
}

/*
 * Shows the call history from logger.ReadData in a grid, filtered by the call type picked in the
 * combo box and sorted newest first. Bind reloads the shared ds field each time the type changes
 * and after the log is cleared. Setting the first combo item in Load raises the event that runs
 * the first Bind. Clicking a row stores its digits in SelectedNumber and enables redial. Redial
 * closes with OK so the caller can read that number, while Close first trims the XML log file once
 * it holds 1000 or more rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DraleRel
{
    public partial class CallLog
    {
        public CallLog()
        {
            InitializeComponent();
            // Replaces the designer's names, which begin with an underscore, with the names of the
            // matching properties.
            _btnRedial.Name = "btnRedial";
            _dgLog.Name = "dgLog";
            _ddlType.Name = "ddlType";
            _btnClose.Name = "btnClose";
            _btnClear.Name = "btnClear";
        }


        logger log = new logger();
        /// <summary>
        /// Set by dgLog_CellClick and meant to be read after the dialog returns OK; it is empty
        /// when the clicked row had no digits.
        /// </summary>
        internal string SelectedNumber;
        /// <summary>
        /// Last data set loaded by Bind. btnClose_Click counts its table rows, and RowFilter only
        /// narrows DefaultView, so that count covers every row and not just the filtered ones.
        /// </summary>
        DataSet ds;
        private void Bind()
        {
            try
            {
                ds = log.ReadData();
                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    {
                        // Copies the text dates into a typed DateTime column so that sorting is by
                        // time rather than by text; the grid's date column binds to Date2. A value
                        // that cannot be parsed throws, and the catch below shows the error.
                        ds.Tables[0].Columns.Add("Date2", typeof(DateTime));
                        foreach (DataRow dr in ds.Tables[0].Rows)
                            dr["Date2"] = Conversions.ToDate(dr["Date"]);
                        ds.Tables[0].Columns.Remove("Date");
                        // Passing true makes the comparison ignore case. Any entry other than the
                        // all-calls item becomes a filter, for example "Cevapsız" gives
                        // Type='Cevapsız'.
                        if (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(ddlType.SelectedItem, "Tüm Aramalar", true)))
                        {
                            ds.Tables[0].DefaultView.RowFilter = "Type='" + ddlType.SelectedItem + "'";
                        }
                        ds.Tables[0].DefaultView.Sort = "Date2 Desc";
                        dgLog.DataSource = ds.Tables[0];
                    }
                    else
                        // An empty log has no table; null clears the grid (a text is no data source).
                        dgLog.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            try
            {
                log.Clear();
                Bind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    // With 1200 rows, for example, the first 500 CallInfo elements are removed
                    // from the file's second top-level node and 700 remain. With 999 rows the file
                    // is left as it is.
                    if (!(ds.Tables[0].Rows.Count<1000))
                    {

                        XmlDocument doc = new XmlDocument();
                        doc.Load(Application.StartupPath + "\\Log\\calllog.xml");
                        int i = 0;
                        XmlNodeList users = doc.SelectNodes("//CallInfo");
                        foreach (XmlElement p in users)
                        {
                            i++;
                            doc.FirstChild.NextSibling.RemoveChild(p);
                            if (i >= 500)
                                break;
                        }
                        doc.Save(Application.StartupPath + "\\Log\\calllog.xml");
                    }
                }
            }
            // Cancel tells the caller that no number was chosen for redial.
            DialogResult = DialogResult.Cancel;
            Close();
            base.Dispose();
        }
        private void CallLog_Load(object sender, EventArgs e)
        {
            // Changing the index from none to 0 raises SelectedIndexChanged, and that runs the
            // first Bind.
            ddlType.SelectedIndex = 0;
        }



        private void btnRedial_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
            base.Dispose();
        }

        private void ddlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bind();
        }

        private void dgLog_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a column header gives RowIndex -1, which is ignored.
            if (!(e.RowIndex<0))
            {
                // Cell 2 is the CallerId column. Every non-digit is removed, so "(0212) 555-12 34"
                // becomes "02125551234", and a cell with no digits becomes "", which IsNumeric
                // rejects.
                object CallerId = Regex.Replace(Conversions.ToString(dgLog.Rows[e.RowIndex].Cells[2].Value), "[^\\d]", "").Trim();
                if (Information.IsNumeric(CallerId))
                {
                    SelectedNumber = publicitems.TrimRight(Conversions.ToString(CallerId), 11);
                    btnRedial.Enabled = true;
                }
                else
                {
                    SelectedNumber = "";
                    btnRedial.Enabled = false;
                }
            }
        }

    }
}

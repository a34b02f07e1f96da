/*
 * Shows the delivery report of one SMS job for one phone number. The caller sets JobId and Phone
 * before showing the form. Load checks that both are non-empty, shows a waiting text and starts a
 * separate thread running CheckSms. CheckSms reduces the phone to ten digits, calls the SOAP
 * GetReport, and hands the label update back to the UI thread through InvokeGUIThread. Failures
 * show a short text, with the full exception placed in the tooltip.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using static Microsoft.VisualBasic.CompilerServices.Operators;
using DevExpress;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;

namespace DraleRel
{
    public partial class SmsInfo
    {
        public SmsInfo()
        {
            InitializeComponent();
            _btnCancel.Name = "btnCancel";
        }
        public string JobId = "";
        public string Phone = "";

        private void SmsInfoTckn_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (!string.IsNullOrEmpty(JobId) && !string.IsNullOrEmpty(Phone))
            {
                lblTurkcellinfo.Text = "Sorgulanıyor... Lütfen bekleyiniz.";
                Application.DoEvents();
                // Runs the web call off the UI thread so the dialog stays responsive; the thread
                // is never joined.
                Thread Tid = new Thread(CheckSms);
                Tid.Start();
            }
            else
            {
                Serilog.Log.Information("Hata - Kontrol Edilemedi - JobId {JobId} or Phone {Phone} is null", JobId, Phone);
                lblTurkcellinfo.Text = "Hata - Kontrol Edilemedi";
            }
            Application.DoEvents();
        }

        void CheckSms()
        {
            try
            {
                SmsService.SmsService2SoapClient sms = new SmsService.SmsService2SoapClient("SmsService2Soap", "http://api.callturk.com.tr/SmsService2.asmx");
                // For example, "+90 (532) 123 45 67" becomes "905321234567", the "90" branch drops
                // one digit to give "05321234567", and the length cut keeps "5321234567". The
                // prefix branches leave a leading 0 that the final ten-digit cut removes.
                var Numbers = System.Text.RegularExpressions.Regex.Replace(Phone, "[^0-9]", "");
                if (Numbers.StartsWith("0090"))
                {
                    Numbers = Numbers.Substring(3, Numbers.Length - 3);
                }
                if (Numbers.StartsWith("090"))
                {
                    Numbers = Numbers.Substring(2, Numbers.Length - 2);
                }
                if (Numbers.StartsWith("90"))
                {
                    Numbers = Numbers.Substring(1, Numbers.Length - 1);
                }
                if (Numbers.Length > 10)
                {
                    Numbers = Numbers.Substring(Numbers.Length - 10);
                }

                // A non-numeric JobId or an empty digit string makes the conversions throw, and
                // this is reported through the catch below.
                var result = sms.GetReport(publicitems.SmsUserName, publicitems.SmsPassword, Conversions.ToInteger(JobId), Conversions.ToLong(Numbers));
                // The label belongs to the UI thread, so the update is marshalled there and any
                // earlier error tooltip is cleared.
                InvokeGUIThread(new Action(() => { lblTurkcellinfo.Text = result; ToolTip1.SetToolTip(lblTurkcellinfo, ""); }));
            }
            catch (Exception ex)
            {
                InvokeGUIThread(new Action(() => { lblTurkcellinfo.Text = "Hata - Bağlantı Hatası"; ToolTip1.SetToolTip(lblTurkcellinfo, ex.ToString()); }));
            }
        }

        void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
            Dispose();
        }
        /// <summary>
        /// Invoke blocks until the UI thread runs the action. If the form was closed before the
        /// worker finished, Invoke throws, and the exception is logged instead of escaping the
        /// worker thread.
        /// </summary>
        private void InvokeGUIThread(Action action)
        {
            try
            {
                Invoke(action);
            }
            catch (Exception ex)
            {
                publicitems.Log.WriteErrorLog("InvokeGUIThread", "", ex.ToString());
            }
        }
    }
}

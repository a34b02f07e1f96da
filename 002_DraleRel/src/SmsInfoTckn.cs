/*
 * Shows the delivery status for up to three message ids, one label each, by querying a remote
 * report service on worker threads. The caller fills the public fields before the form loads, and
 * the Load handler then starts one thread for each non-empty id. Each Check method uses
 * TProviderId to choose one of two protocols. One is a plain XML POST that returns a delivered
 * count. The other is a SOAP history call, whose matching entry's status code GetCode turns into
 * display text. Workers never touch controls directly: every label and tooltip write goes through
 * InvokeGUIThread, which marshals to the UI thread and logs instead of throwing once the form is
 * gone.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic.CompilerServices;

namespace DraleRel;

public partial class SmsInfoTckn
{
	/// <summary>
	/// Parsed as a number in each Check method. Exactly 1 selects the XML POST query and any other
	/// number selects the SOAP history call. Text that does not convert, including this empty
	/// default, throws and shows the connection error.
	/// </summary>
	public string TProviderId = "";

	/// <summary>
	/// Sent only in the SOAP branch, as the TA element of the history request.
	/// </summary>
	public string Tckn = "";

	/// <summary>
	/// Message id for lblTurkcellinfo; when it is empty, no query is started for that label. It is
	/// sent as the Id in the XML POST and is the MSGID matched in the SOAP results.
	/// </summary>
	public string TmsgId = "";

	/// <summary>
	/// Same role as TmsgId, for CheckVodafone and lblVodafoneInfo.
	/// </summary>
	public string VmsgId = "";

	/// <summary>
	/// Same role as TmsgId, for CheckAvea and lblAveaInfo.
	/// </summary>
	public string AmsgId = "";

	/// <summary>
	/// Centre of the SOAP search window, which runs from ten days before to ten days after. Left at
	/// this default, AddDays(-10) throws ArgumentOutOfRangeException, so the SOAP branch ends in
	/// the connection error.
	/// </summary>
	public DateTime StartDate = DateTime.MinValue;

	/// <summary>
	/// Static, so forms open at the same time share it too. Only the client construction is
	/// serialized; the service calls themselves still run in parallel.
	/// </summary>
	private static readonly object ClientLock = new();

	public SmsInfoTckn()
	{
		InitializeComponent();
		// Replaces the name "_btnCancel" that InitializeComponent gave this control.
		_btnCancel.Name = "btnCancel";
	}

	/// <summary>
	/// Runs once, when the form is first shown, so all public fields must be set before then;
	/// changing them later starts no new query.
	/// </summary>
	private void SmsInfoTckn_Load(object sender, EventArgs e)
	{
		// Pumps pending messages so the form paints before the first thread starts.
		Application.DoEvents();
		if (!string.IsNullOrEmpty(TmsgId))
		{
            lblTurkcellinfo.Text = "Sorgulanıyor... Lütfen bekleyiniz.";
            // Repaints the waiting text now, because the handler has not yet returned to the
            // message loop.
            Application.DoEvents();
            var tRStart2 = new ThreadStart(CheckTurkcell);
            // A new Thread is a foreground thread by default, so an unfinished request keeps the
            // process alive after the form closes.
            var thread = new Thread(tRStart2);
            thread.Start();
		}

		if (!string.IsNullOrEmpty(VmsgId))
		{
            lblVodafoneInfo.Text = "Sorgulanıyor... Lütfen bekleyiniz.";
            Application.DoEvents();
            var tRStart3 = new ThreadStart(CheckVodafone);
            var thread2 = new Thread(tRStart3);
            thread2.Start();
		}

		if (!string.IsNullOrEmpty(AmsgId))
		{
            lblAveaInfo.Text = "Sorgulanıyor... Lütfen bekleyiniz.";
            Application.DoEvents();
            var tRStart4 = new ThreadStart(CheckAvea);
            var thread3 = new Thread(tRStart4);
            thread3.Start();
		}

		Application.DoEvents();
	}

	/// <summary>
	/// Runs on its own worker thread and ends by posting one update to lblTurkcellinfo, except when
	/// the SOAP reply is not OK, in which case the waiting text stays. Any exception, from parsing
	/// TProviderId to a missing XML element, lands in the catch.
	/// </summary>
	private void CheckTurkcell()
	{
		try
		{
			if ((Conversions.ToDouble(TProviderId) == 1.0))
			{
				var data = string.Empty;
				data += "<Query xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"TckApi\">";
				data += "<Credential>";
				data = data + "<Password>" + publicitems.TcknSmsPassword + "</Password>";
				data = data + "<Username>" + publicitems.TcknSmsUserName + "</Username>";
				data += "</Credential>";
				data = data + "<Id>" + TmsgId + "</Id>";
				data += "</Query>";
				var text = "";
				var obj = (HttpWebRequest)WebRequest.Create("http://tckn.barabut.com/xml/syncreply/Query");
				obj.Method = "POST";
				obj.ContentType = "application/xml";
				var streamWriter = new StreamWriter(obj.GetRequestStream());
				streamWriter.Write(data);
				streamWriter.Flush();
				streamWriter.Close();
				// GetResponse throws WebException for error status codes as well as network
				// failures, so both reach the catch.
				var obj2 = (HttpWebResponse)obj.GetResponse();
				var streamReader = new StreamReader(obj2.GetResponseStream());
				text = streamReader.ReadToEnd();
				// Closed once read, so that it does not keep one of the connections to the host.
				obj2.Close();
				// Removes the namespace declarations and every "i:" prefix so the XPath queries
				// below can use plain names without a namespace manager. The second Replace also
				// strips "i:" from any text content.
				text = text.Replace(" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"TckApi\"", "").Replace("i:", "");
				var xmlDocument = new XmlDocument();
				xmlDocument.InnerXml = text;
				// A reply without this element gives null here, and the InnerText read then
				// throws, ending in the catch.
				var xmlNode = xmlDocument.SelectSingleNode("//Status/Description");
				// Culture-aware comparison that ignores case, kana type and width, so "ok" or "Ok"
				// also count as success.
				if ((CultureInfo.CurrentCulture.CompareInfo.Compare(xmlNode.InnerText, "OK", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
				{
					var retu = xmlDocument.SelectSingleNode("//ReportDetailItem/CountDelivery").InnerText;
					// The lambda runs on the UI thread and reads the count from the document again
					// there. If CountDelivery is missing, Invoke rethrows, InvokeGUIThread logs
					// the error, and the label keeps its waiting text.
					InvokeGUIThread(() => lblTurkcellinfo.Text = "İletilen Mesaj Sayısı : " + xmlDocument.SelectSingleNode("//ReportDetailItem/CountDelivery").InnerText);
				}
				else
				{
					// The service's own description is shown after the error prefix.
					InvokeGUIThread(() => lblTurkcellinfo.Text = "Hata : " + xmlNode.InnerText);
				}
			}
			else
			{
				DraleRel.TcSms.ServiceSoapClient serviceSoapClient;
				// Mono may fail to build clients from the config on several threads at once.
				lock (ClientLock) serviceSoapClient = new("ServiceSoap", "http://api2.smartmessage-engage.com/Service.asmx");
                var str = "";
                // Example: if StartDate falls on the 20th of a month, SDATE is the 10th with fixed
                // time text 00:00:01 and FDATE is the 30th with 23:59:00. The digits in the format
                // are literal, and each colon becomes the current culture's time separator.
                var val = "<GETMSGHISTORY><TOKEN></TOKEN><USR>" + publicitems.TcknSmsUserName + "</USR><PWD>" + publicitems.TcknSmsPassword + "</PWD><TATYPE>TCKNSMS</TATYPE><C_LIST><CID>" + publicitems.TcknTurkcellCid + "</CID></C_LIST><TA>" + Tckn + "</TA><SDATE>" + StartDate.AddDays(-10.0).ToString("dd.MM.yyyy 00:00:01") + "</SDATE><FDATE>" + StartDate.AddDays(10.0).ToString("dd.MM.yyyy 23:59:00") + "</FDATE><GETMSG>true</GETMSG></GETMSGHISTORY>";
                // Synchronous call; it blocks only this worker thread.
                str = serviceSoapClient.GETMSGHISTORY(val);
				XmlDocument xmlDocument2 = new();
				xmlDocument2.InnerXml = str;
				// EXP holds the overall result. When it is not OK, nothing below writes, so the
				// label keeps its waiting text.
				var xmlNode2 = xmlDocument2.SelectSingleNode("//EXP");
				if ((CultureInfo.CurrentCulture.CompareInfo.Compare(xmlNode2.InnerText, "OK", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
				{
					// Entries are checked in document order and the first whose MSGID matches
					// wins; later duplicates are ignored.
					var xmlNodeList = xmlDocument2.SelectNodes("//MSG_LIST/MSG");
					foreach (XmlNode item in xmlNodeList)
					{
						// item["MSGID"] is null for an entry without that child, and reading
						// InnerText then throws and ends in the catch; the ?? guards cover only
						// the strings.
						if ((CultureInfo.CurrentCulture.CompareInfo.Compare(item["MSGID"].InnerText ?? "", TmsgId ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
						{
							// The status code picks a fixed text through GetCode. The raw RESULT
							// goes into the tooltip and is also the label text when the code is
							// not known.
							var res = GetCode(item.SelectSingleNode(".//ST").InnerText, item.SelectSingleNode(".//RESULT").InnerText);
							var res2 = item.SelectSingleNode(".//RESULT").InnerText;
							InvokeGUIThread(delegate
							{
								lblTurkcellinfo.Text = res;
								ToolTip1.SetToolTip(lblTurkcellinfo, res2);
							});
							// Returning here skips the not-found message below.
							return;
						}
					}
					// Reached when the list is empty or no entry matches.
					InvokeGUIThread(() => lblTurkcellinfo.Text = "Hata - Sonuç Bulunamadı");
				}
			}
		}
		catch (Exception ex)
		{
			// Copied to a local that the UI-thread delegate captures. The label shows only a
			// generic error, while the tooltip holds the full exception text.
			var ex2 = ex;
			InvokeGUIThread(delegate
			{
				lblTurkcellinfo.Text = "Hata - Bağlantı Hatası";
				ToolTip1.SetToolTip(lblTurkcellinfo, ex2.ToString());
			});
		}
	}

	/// <summary>
	/// Same steps as CheckTurkcell, but using VmsgId, publicitems.TcknVodafoneCid and
	/// lblVodafoneInfo. Each method builds its own request and documents, so the threads share only
	/// ClientLock and the static settings.
	/// </summary>
	private void CheckVodafone()
	{
		try
		{
			if ((Conversions.ToDouble(TProviderId) == 1.0))
			{
				var data = string.Empty;
				data += "<Query xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"TckApi\">";
				data += "<Credential>";
				data = data + "<Password>" + publicitems.TcknSmsPassword + "</Password>";
				data = data + "<Username>" + publicitems.TcknSmsUserName + "</Username>";
				data += "</Credential>";
				data = data + "<Id>" + VmsgId + "</Id>";
				data += "</Query>";
				var text = "";
				var obj = (HttpWebRequest)WebRequest.Create("http://tckn.barabut.com/xml/syncreply/Query");
				obj.Method = "POST";
				obj.ContentType = "application/xml";
				var streamWriter = new StreamWriter(obj.GetRequestStream());
				streamWriter.Write(data);
				streamWriter.Flush();
				streamWriter.Close();
				var obj2 = (HttpWebResponse)obj.GetResponse();
				var streamReader = new StreamReader(obj2.GetResponseStream());
				text = streamReader.ReadToEnd();
				// Closed once read, so that it does not keep one of the connections to the host.
				obj2.Close();
				text = text.Replace(" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"TckApi\"", "").Replace("i:", "");
				var xmlDocument = new XmlDocument();
				xmlDocument.InnerXml = text;
				var xmlNode = xmlDocument.SelectSingleNode("//Status/Description");
				if ((CultureInfo.CurrentCulture.CompareInfo.Compare(xmlNode.InnerText, "OK", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
				{
					var retv = xmlDocument.SelectSingleNode("//ReportDetailItem/CountDelivery").InnerText;
					InvokeGUIThread(() => lblVodafoneInfo.Text = "İletilen Mesaj Sayısı : " + xmlDocument.SelectSingleNode("//ReportDetailItem/CountDelivery").InnerText);
				}
				else
				{
					InvokeGUIThread(() => lblVodafoneInfo.Text = "Hata : " + xmlNode.InnerText);
				}
			}
			else
			{
				DraleRel.TcSms.ServiceSoapClient serviceSoapClient;
				// Mono may fail to build clients from the config on several threads at once.
				lock (ClientLock) serviceSoapClient = new("ServiceSoap", "http://api2.smartmessage-engage.com/Service.asmx");
				var str2 = "";
				// Only the CID and the id matched below differ from the CheckTurkcell request; the
				// date window is computed the same way.
				var val2 = "<GETMSGHISTORY><TOKEN></TOKEN><USR>" + publicitems.TcknSmsUserName + "</USR><PWD>" + publicitems.TcknSmsPassword + "</PWD><TATYPE>TCKNSMS</TATYPE><C_LIST><CID>" + publicitems.TcknVodafoneCid + "</CID></C_LIST><TA>" + Tckn + "</TA><SDATE>" + StartDate.AddDays(-10.0).ToString("dd.MM.yyyy 00:00:01") + "</SDATE><FDATE>" + StartDate.AddDays(10.0).ToString("dd.MM.yyyy 23:59:00") + "</FDATE><GETMSG>true</GETMSG></GETMSGHISTORY>";
				str2 = serviceSoapClient.GETMSGHISTORY(val2);
				XmlDocument xmlDocument2 = new();
				xmlDocument2.InnerXml = str2;
				var xmlNode2 = xmlDocument2.SelectSingleNode("//EXP");
				if ((CultureInfo.CurrentCulture.CompareInfo.Compare(xmlNode2.InnerText, "OK", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
				{
					var xmlNodeList = xmlDocument2.SelectNodes("//MSG_LIST/MSG");
					foreach (XmlNode item in xmlNodeList)
					{
						if ((CultureInfo.CurrentCulture.CompareInfo.Compare(item["MSGID"].InnerText ?? "", VmsgId ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
						{
							var res = GetCode(item.SelectSingleNode(".//ST").InnerText, item.SelectSingleNode(".//RESULT").InnerText);
							var res2 = item.SelectSingleNode(".//RESULT").InnerText;
							InvokeGUIThread(delegate
							{
								lblVodafoneInfo.Text = res;
								ToolTip1.SetToolTip(lblVodafoneInfo, res2);
							});
							return;
						}
					}
					// Reached when the list is empty or has no entry for VmsgId.
					InvokeGUIThread(() => lblVodafoneInfo.Text = "Hata - Sonuç Bulunamadı");
				}
			}
		}
		catch (Exception ex)
		{
			var ex2 = ex;
			InvokeGUIThread(delegate
			{
				lblVodafoneInfo.Text = "Hata - Bağlantı Hatası";
				ToolTip1.SetToolTip(lblVodafoneInfo, ex2.ToString());
			});
		}
	}

	/// <summary>
	/// Same steps as CheckTurkcell, but using AmsgId, publicitems.TcknAveaCid and lblAveaInfo.
	/// </summary>
	private void CheckAvea()
	{
		try
		{
			if ((Conversions.ToDouble(TProviderId) == 1.0))
			{
				var data = string.Empty;
				data += "<Query xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"TckApi\">";
				data += "<Credential>";
				data = data + "<Password>" + publicitems.TcknSmsPassword + "</Password>";
				data = data + "<Username>" + publicitems.TcknSmsUserName + "</Username>";
				data += "</Credential>";
				data = data + "<Id>" + AmsgId + "</Id>";
				data += "</Query>";
				var text = "";
				var obj = (HttpWebRequest)WebRequest.Create("http://tckn.barabut.com/xml/syncreply/Query");
				obj.Method = "POST";
				obj.ContentType = "application/xml";
				var streamWriter = new StreamWriter(obj.GetRequestStream());
				streamWriter.Write(data);
				streamWriter.Flush();
				streamWriter.Close();
				var obj2 = (HttpWebResponse)obj.GetResponse();
				var streamReader = new StreamReader(obj2.GetResponseStream());
				text = streamReader.ReadToEnd();
				// Closed once read, so that it does not keep one of the connections to the host.
				obj2.Close();
				text = text.Replace(" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"TckApi\"", "").Replace("i:", "");
				var xmlDocument = new XmlDocument();
				xmlDocument.InnerXml = text;
				var xmlNode = xmlDocument.SelectSingleNode("//Status/Description");
				if ((CultureInfo.CurrentCulture.CompareInfo.Compare(xmlNode.InnerText, "OK", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
				{
					var reta = xmlDocument.SelectSingleNode("//ReportDetailItem/CountDelivery").InnerText;
					InvokeGUIThread(() => lblAveaInfo.Text = "İletilen Mesaj Sayısı : " + xmlDocument.SelectSingleNode("//ReportDetailItem/CountDelivery").InnerText);
				}
				else
				{
					InvokeGUIThread(() => lblAveaInfo.Text = "Hata : " + xmlNode.InnerText);
				}
			}
			else
			{
				DraleRel.TcSms.ServiceSoapClient serviceSoapClient;
				// Mono may fail to build clients from the config on several threads at once.
				lock (ClientLock) serviceSoapClient = new("ServiceSoap", "http://api2.smartmessage-engage.com/Service.asmx");
				var str3 = "";
				// Only the CID and the id matched below differ from the other two requests.
				var val3 = "<GETMSGHISTORY><TOKEN></TOKEN><USR>" + publicitems.TcknSmsUserName + "</USR><PWD>" + publicitems.TcknSmsPassword + "</PWD><TATYPE>TCKNSMS</TATYPE><C_LIST><CID>" + publicitems.TcknAveaCid + "</CID></C_LIST><TA>" + Tckn + "</TA><SDATE>" + StartDate.AddDays(-10.0).ToString("dd.MM.yyyy 00:00:01") + "</SDATE><FDATE>" + StartDate.AddDays(10.0).ToString("dd.MM.yyyy 23:59:00") + "</FDATE><GETMSG>true</GETMSG></GETMSGHISTORY>";
				str3 = serviceSoapClient.GETMSGHISTORY(val3);
				XmlDocument xmlDocument2 = new();
				xmlDocument2.InnerXml = str3;
				var xmlNode2 = xmlDocument2.SelectSingleNode("//EXP");
				if ((CultureInfo.CurrentCulture.CompareInfo.Compare(xmlNode2.InnerText, "OK", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
				{
					var xmlNodeList = xmlDocument2.SelectNodes("//MSG_LIST/MSG");
					foreach (XmlNode item in xmlNodeList)
					{
						if ((CultureInfo.CurrentCulture.CompareInfo.Compare(item["MSGID"].InnerText ?? "", AmsgId ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
						{
							var res = GetCode(item.SelectSingleNode(".//ST").InnerText, item.SelectSingleNode(".//RESULT").InnerText);
							var res2 = item.SelectSingleNode(".//RESULT").InnerText;
							InvokeGUIThread(delegate
							{
								lblAveaInfo.Text = res;
								ToolTip1.SetToolTip(lblAveaInfo, res2);
							});
							return;
						}
					}
					// Reached when the list is empty or has no entry for AmsgId.
					InvokeGUIThread(() => lblAveaInfo.Text = "Hata - Sonuç Bulunamadı");
				}
			}
		}
		catch (Exception ex)
		{
			var ex2 = ex;
			InvokeGUIThread(delegate
			{
				lblAveaInfo.Text = "Hata - Bağlantı Hatası";
				ToolTip1.SetToolTip(lblAveaInfo, ex2.ToString());
			});
		}
	}

	/// <summary>
	/// Disposing right after Close means that any worker threads still running find the form gone.
	/// Their Invoke then throws, and InvokeGUIThread logs the error instead of it going unhandled.
	/// </summary>
	private void btnCancel_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
		Close();
		Dispose();
	}

	/// <summary>
	/// Control.Invoke blocks the calling worker until the action has run on the UI thread and
	/// rethrows any exception the action raises. Those exceptions, and failures from a disposed
	/// form, are logged here and swallowed, so a UI update never ends a worker with an unhandled
	/// exception.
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

	/// <summary>
	/// Maps a status code to a fixed display text by trying each known code in turn with a case-,
	/// kana- and width-insensitive comparison, so "snt" matches "SNT". A null Code becomes empty
	/// and, like any code not listed, falls through to return Desc unchanged. Some codes share a
	/// text: HBN and SBN, EXP and SXP, and BLK and EBN.
	/// </summary>
	private string GetCode(string Code, string Desc)
	{
		var text = Code ?? "";
		var c = text;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c, "QUE", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Gönderim kuyruğunda bekliyor";
		}

		var c2 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c2, "RQU", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Tekrar denenmek için gönderim kuyruğunda bekliyor";
		}

		var c3 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c3, "SNT", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Operatöre teslim edildi";
		}

		var c4 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c4, "PND", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Henüz raporu oluşturlulmadı";
		}

		var c5 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c5, "OPN", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Mesaj İletildi";
		}

		var c6 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c6, "FLD", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Gönderim de hata almış";
		}

		var c7 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c7, "FLX", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Operatörden hata alıyor";
		}

		var c8 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c8, "HBN", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Mesaj Ulaştırılamadı";
		}

		var c9 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c9, "SBN", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Mesaj Ulaştırılamadı";
		}

		var c10 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c10, "EXP", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Zaman Aşımınıa Uğradı";
		}

		var c11 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c11, "SXP", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Zaman Aşımınıa Uğradı";
		}

		var c12 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c12, "BLK", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Kullanıcı tarafından yasaklanmış";
		}

		var c13 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c13, "ABN", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Bouncer tarafından yasaklanmış";
		}

		var c14 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c14, "EBN", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Kullanıcı tarafından yasaklanmış";
		}

		var c15 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c15, "DUP", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Yinelenen gönderim adresi filtresine takılmış";
		}

		var c16 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c16, "UKN", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Bilgi Alınamadı";
		}

		var c17 = c;
		if ((CultureInfo.CurrentCulture.CompareInfo.Compare(c17, "FLT", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
		{
			return "Hata - Filitreye Takıldı";
		}

		// Fallback for any code not listed above, including an empty one; the caller passes the
		// entry's RESULT text here.
		return Desc;
	}
}

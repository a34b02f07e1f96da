/*
 * Looks up phone numbers for a customer's national ID number and stores them against that
 * customer, inside the customer edit form. A button click checks the agent's remaining query quota
 * in CrmUsers, calls the external lookup for the ticked operators, and inserts each returned
 * number through ImportGsmByTc. It then bumps the usage counters, stamps the customer's last query
 * date and refreshes the grid through BindGsmByTc. Tab changes load the promises, 118 and
 * ID-to-phone tabs only on first visit, tracked by per-tab loaded flags. Every database step opens
 * and closes its own connection, keyed by the form's Id and publicitems.AgentNumber.
 */
using MySql.Data.MySqlClient;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DraleRel.Properties;

namespace DraleRel;

public partial class EditCustomer1 : Form
{
	private async void btnOk3_Click(object sender, EventArgs e)
	{
		try
		{
			string kimlikNo = txtGsmByTc.Text.Trim();
			// A set holds each ticked operator at most once; if it stays empty, the check below
			// rejects the query.
			var sorgulanacakOperatorler = new System.Collections.Generic.HashSet<KimlikNodanTelefonSorgula.Model.OperatorId>();
			
			if (chkTurkcell.Checked)
				sorgulanacakOperatorler.Add(KimlikNodanTelefonSorgula.Model.OperatorId.Turkcell);
			if (chkVodafone.Checked)
				sorgulanacakOperatorler.Add(KimlikNodanTelefonSorgula.Model.OperatorId.Vodafone);
			if (chkAvea.Checked)
				sorgulanacakOperatorler.Add(KimlikNodanTelefonSorgula.Model.OperatorId.Turktelekom);

			Application.DoEvents();
			int imported = 0;
			int findcount = 0;
			lblResult3.Text = "";
			
			// Both an ID text and at least one operator are required; otherwise only the
			// fill-in-all-fields message is shown and the button is never disabled.
			if (!string.IsNullOrEmpty(kimlikNo) && sorgulanacakOperatorler.Count > 0)
			{
				btnOk3.Enabled = false;
				var con = new MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
				// Returns remaining quota as limit minus used, e.g. limit 50 and count 48 gives 2
				// and the query goes ahead, while 50 and 50 gives 0 and leads to the limit
				// message.
				var cmd = new MySqlCommand("SELECT GsmByTcknLimit-GsmByTcknCount FROM CrmUsers where UserId=@UserId", con);
				cmd.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
				con.Open();
				int i = Conversions.ToInteger(publicitems.ChkNullToNumber(cmd.ExecuteScalar(), null));
				con.Close();
				
				if (i > 0)
				{
					// Set parameters
					var tckndenGsmSorgulamaParola = publicitems.GsmByTcPassword.Trim();
					var tckndenGsmSorgulamaKullaniciAdi = publicitems.GsmByTcUserName.Trim();
					
					// long.Parse throws on non-digit text, which lands in the catch below, showing
					// the full exception and re-enabling the button.
					var sorgulanacakKimlikler = new System.Collections.Generic.HashSet<long> { long.Parse(kimlikNo) };
					
					// API çağrısı
					var apiSonuç = await KimlikNodanTelefonSorgula.VipMesaj.TcKimlikNumarasındanTelefonSorgulaAsync(
						sorgulanacakKimlikler, sorgulanacakOperatorler,
						tckndenGsmSorgulamaKullaniciAdi, tckndenGsmSorgulamaParola, "sorgu.vipmesaj.com");

					// Tüm sonuçları liste olarak al
					var tabloUyumluVeri = KimlikNodanTelefonSorgula.VipMesaj.ApiCevabındanTabloUyumluVeriOluştur(apiSonuç)
						.Select(x => new { Numara = x.Numara, Operator = x.Operator })
						.ToList();
					
					// findcount counts result rows, while imported counts newly inserted numbers.
					// A row's number text may hold several comma-separated numbers, so the two
					// totals can differ either way.
					findcount = tabloUyumluVeri.Count;

					// Her sonucu veritabanına kaydet
					foreach (var tcknSonuç in tabloUyumluVeri)
					{
						int im = ImportGsmByTc(Id, tcknSonuç.Operator, tcknSonuç.Numara.ToString());
						imported += im;
					}

					// Sorgu sayacını artır
					if (imported > 0)
					{
						// Quota is charged only when at least one new number was saved, so a
						// lookup returning only known numbers costs nothing. The second statement
						// changes a status row only if one exists for today's date.
						var cmd2 = new MySqlCommand("Update CrmUsers Set GsmByTcknCount=(GsmByTcknCount+1) Where UserId=@UserId; Update phonebook.CrmUsersStatus Set QueryByTckn=QueryByTckn+1 Where UserId=@UserId and LogDate=CURDATE();", con);
						cmd2.Parameters.AddWithValue("@UserId", publicitems.AgentNumber);
						con.Open();
						cmd2.ExecuteNonQuery();
						con.Close();
					}

					if (findcount > 0)
					{
						lblResult3.Text = findcount + " Sonuç Bulundu " + imported + " Kayıt Eklendi";
					}
					else
					{
						lblResult3.Text = findcount + " Sonuç Bulundu ";
					}

					// Log kaydı
					string sql1 = "Update Customers Set LastGsmByTcQueryDate=NOW() Where RecId=@RecId";
					// The last query date is stamped whenever the quota allowed a query, even when
					// nothing was found.
					var cmd1 = new MySqlCommand(sql1, con);
					cmd1.Parameters.AddWithValue("@RecId", Id);
					con.Open();
					cmd1.ExecuteNonQuery();
					con.Close();

					// Grid'i güncelle
					BindGsmByTc();
				}
				else
				{
					MessageBox.Show("Günük Sorgulama Limitini Aştınız.", "Hata");
					btnOk3.Enabled = true;
					return;
				}

				btnOk3.Enabled = true;
			}
			else
			{
				MessageBox.Show("Lütfen tüm alanları doldurunuz.");
			}

			Application.DoEvents();
		}
		catch (Exception ex)
		{
			// The button may have been disabled before the failure, so it is re-enabled here.
			btnOk3.Enabled = true;
			// Connection failures are recognised only by this text in the exception message.
			if (ex.Message.Contains("Unable to connect"))
			{
				MessageBox.Show(unchecked("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp), "Bağlantı Başarısız");
			}
			else
			{
				MessageBox.Show(ex.ToString(), "Hata");
			}
		}
	}


	/// <summary>
	/// Fills the grid with every stored number for this customer, newest first. Status codes 0 to 4
	/// are mapped to label text in Status2, and any other code leaves Status2 NULL.
	/// </summary>
	private void BindGsmByTc()
	{
		try
		{
			var objConn = new MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
			string txt = "Select *,Case When Status=0 Then 'Görüşülmedi'  When Status=1 Then 'Kendisi'  When Status=2 Then 'İsim Benzerliği' When Status=3 Then 'Aranmayacak' When Status=4 Then 'Yakını' End as Status2 from CustomersGsmByTc Where CustomerId=@RecId Order by CreatedDate Desc";
			var da = new MySqlDataAdapter(txt, objConn);
			da.SelectCommand.Parameters.AddWithValue("@RecId", Id);
			var ds = new DataSet();
			da.Fill(ds);
			dgGsmByTc.DataSource = ds.Tables[0];
		}
		catch (Exception ex)
		{
			if (ex.Message.Contains("Unable to connect"))
			{
				MessageBox.Show(unchecked("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Settings.Default.ServerIp), "Bağlantı Başarısız");
			}
			else
			{
				MessageBox.Show(ex.ToString(), "Hata");
			}
		}
	}

	/// <summary>
	/// Splits Phones on commas and inserts each trimmed piece with Status 0, skipping any number
	/// this customer already has. It returns how many rows were actually inserted, e.g. "5551,
	/// 5552" with 5551 already stored returns 1.
	/// </summary>
	private int ImportGsmByTc(int RecId, string GsmOperator, string Phones)
	{
		if (GsmOperator == "Türk Telekom")
		{
			GsmOperator = "Avea";
		}
		int i = 0;
		string[] Arrays = Phones.Split(',');
		if (Arrays.Length != 0)
		{
			foreach (string index in Arrays)
			{
				// A separate connection is opened and closed for every number.
				var connection = new MySqlConnection("server=" + Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
				var command = new MySqlCommand("INSERT INTO CustomersGsmByTc(CustomerId,Phone,Operator,Agent,AgentNumber,Status) Select @CustomerId,@Phone,@Operator,@Agent,@AgentNumber,0 From DUAL Where NOT EXISTS(SELECT CustomerId FROM CustomersGsmByTc WHERE CustomerId=@CustomerId and Phone=@Phone) Limit 1", connection);
				command.Parameters.AddWithValue("@CustomerId", RecId);
				command.Parameters.AddWithValue("@Phone", index.Trim());
				command.Parameters.AddWithValue("@Operator", GsmOperator);
				command.Parameters.AddWithValue("@Agent", publicitems.AgentName);
				command.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
				connection.Open();
				if (command.ExecuteNonQuery() > 0)
				{
					i++;
				}
				connection.Close();
			}
		}
		return i;
	}

	/// <summary>
	/// Each of tabs 1 to 3 loads its data only the first time it is selected; the flags stop later
	/// visits from reloading. One wait form serves whichever tab is loading, and DoEvents lets it
	/// paint before the blocking load.
	/// </summary>
	private void tabMenu_SelectedIndexChanged(object sender, EventArgs e)
	{
		var frm = new WaitForm();
		if (tabMenu.SelectedIndex == 1 && !PromiseLoaded)
		{
			frm.Show();
			frm.lblmsg.Text = ("Ödeme Sözleri Yükleniyor.");
			Application.DoEvents();
			bindPromises();
			frm.Close();
			PromiseLoaded = true;
		}
		if (tabMenu.SelectedIndex == 2 && !A118Loaded)
		{
			frm.Show();
			frm.lblmsg.Text = ("118 Yükleniyor.");
			Application.DoEvents();
			Bind118();
			frm.Close();
			A118Loaded = true;
		}
		if (tabMenu.SelectedIndex == 3 && !GsmByTcLoaded)
		{
			frm.Show();
			frm.lblmsg.Text = ("Tckn'den Gsm Yükleniyor.");
			Application.DoEvents();
			BindGsmByTc();
			frm.Close();
			GsmByTcLoaded = true;
		}
		Application.DoEvents();
	}

	/// <summary>
	/// Runs the action synchronously on the form's UI thread. Any exception is written to the error
	/// log with the given location and is not rethrown.
	/// </summary>
	private void InvokeGUIThread(Action action, string location)
	{
		try
		{
			Invoke((Delegate)action);
		}
		catch (Exception ex)
		{
			publicitems.Log.WriteErrorLog("InvokeGUIThread", location, ex.ToString());
		}
	}
}

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace DraleRel
{
	[DesignerGenerated()]
	public partial class PhoneForm : Form
	{
		private Ozeki.VoIP.IPhoneCall phoneCall;
		private Ozeki.VoIP.IPhoneCall phoneCall2;
		private Ozeki.VoIP.IPhoneLine phoneLine;
		private Ozeki.VoIP.RegState phoneLineInformation;
		private Ozeki.VoIP.ISoftPhone softPhone;
		private bool inComingCall;
		private string lastDiledNumber;
		private DateTime ConnectionTime;
		private int RetryBuddyListCount;
		private FormWindowState MyFormWindowState;
		private static SIP_CustomMessageManipulator sipHeaderManipulator;
		private System.Data.DataSet Agents;
		private IContainer components;
		private Label labelRegStatus;
		private NumericTextbox _labelDialingNumber;
		private CustomButton _buttonDial;
		private CustomButton _button10;
		private CustomButton _button11;
		private CustomButton _button12;
		private CustomButton _button7;
		private CustomButton _button8;
		private CustomButton _button9;
		private CustomButton _button4;
		private CustomButton _button5;
		private CustomButton _button6;
		private CustomButton _button3;
		private CustomButton _button2;
		private CustomButton _button1;
		private CustomButton _buttonHold;
		private LinkLabel _labelUserStatus;
		private CustomButton _buttonTransfer;
		private CustomPanel panel1;
		private CustomPanel pnlPhone;
		private System.Windows.Forms.Timer _tmr;
		private LinkLabel _labelCalls;
		private System.Windows.Forms.Timer _tmrBuddies;
		internal ImageList imageStatus;
		internal CustomPanel pnlTransfer;
		private CustomButton _btnTransferCancel;
		private CustomButton _btnTransferDial;
		private TextBox _txtTransferNumber;
		internal Label Label4;
		internal CustomPanel PanelControl3;
		private Label Label5;
		internal CustomPanel pnlCall;
		internal CustomPanel PanelControl5;
		private Label Label6;
		private CustomButton _btnCancel;
		private CustomButton _btnAccept;
		internal Label labelDialingNumber2;
		private LinkLabel _lnkIdentifier;
		private System.Windows.Forms.Timer _tmrregister;
		internal ContextMenuStrip ContextMenuAdmin;
		private ToolStripMenuItem _CanSpy;
		private ToolStripMenuItem _CanSpyPlus;
		internal CustomPanel pnlPresence;
		private ListView _lstBuddies;
		internal ColumnHeader ColumnHeader2;
		internal ColumnHeader ColumnHeader0;
		internal ColumnHeader ColumnHeader1;
		internal CustomPanel pnlHeader;
		private Label Label2;
		internal ContextMenuStrip cMenuRigth;
		private ToolStripMenuItem _ToolStripMenuItem1;
		internal CustomPanel pnlLeft;
		internal CustomPanel pnlLeftTop;
		internal CustomPanel pnlLeftBottom;
		internal CustomTabControl tabMenu;
		internal TabPage TabCustomers;
		internal CustomPanel pnlCustomersTop;
		private LinkLabel _lnkSms;
		internal CustomPanel pnlLeftBottom2;
		private LinkLabel _lnkHelp;
		private System.Windows.Forms.Timer _tmrStatus;
		internal DevExpress.XtraEditors.ComboBoxEdit ddlFileStatus2;
		private DevExpress.XtraEditors.SimpleButton _btnSearch;
		private DevExpress.XtraEditors.TextEdit _txtAgent;
		private Label Label10;
		private DevExpress.XtraEditors.TextEdit _txtPhone;
		private Label Label8;
		private DevExpress.XtraEditors.TextEdit _txtFilterSurname;
		private Label Label7;
		private DevExpress.XtraEditors.TextEdit _txtFilterName;
		private Label Label3;
		private DevExpress.XtraEditors.TextEdit _txtFilterFileNo;
		private Label Label14;
		private Label Label1;
		private ToolStripMenuItem _HangupTheCall;
		private DevExpress.XtraGrid.GridControl dgCustomers;
		private DevExpress.XtraGrid.Views.Grid.GridView _dgvCustomers;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn26;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn1;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn2;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn9;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn10;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn3;
		internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkFileStatus;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn12;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn11;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn6;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn4;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn49;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn5;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn7;
		internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkSentSms;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn37;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn8;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn17;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn15;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn14;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn16;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn22;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn18;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn13;
		internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkSms;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn20;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn21;
		internal DevExpress.XtraGrid.Columns.GridColumn colCustomerEdit;
		internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditCustomer;
		internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkStatus;
		internal DevExpress.XtraEditors.StyleController LookAndFeel;
		internal CustomPanel pnlRigthBottom;
		private Label lblGridStatus;
		internal DevExpress.XtraEditors.DateEdit txtPromiseDate1;
		internal DevExpress.XtraEditors.DateEdit txtPromiseDate;
		private Label Label11;
		private Label Label9;
		private ToolStripMenuItem _ToolStripMenuItem2;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn23;
		internal DevExpress.XtraEditors.CheckedComboBoxEdit chkUyap;
		private Label Label12;
		internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkCar;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn24;
		private Label lblVersiyon;
		internal ToolStripSeparator ToolStripSeparator1;
		private ToolStripMenuItem _StealTheCall;
		private ToolStripMenuItem _OpenTheCustomer;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn25;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn27;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn28;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn29;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn30;
		private LinkLabel _lnkHelp2;
		internal DevExpress.XtraEditors.DateEdit txtNextCallDate1;
		internal DevExpress.XtraEditors.DateEdit txtNextCallDate;
		private Label Label13;
		private Label Label15;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn19;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn31;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn32;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn33;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn34;
		internal DevExpress.XtraGrid.Columns.GridColumn GridColumn35;

		Ozeki.Media.Microphone microphone = Ozeki.Media.Microphone.GetDefaultDevice();
		Ozeki.Media.Speaker speaker = Ozeki.Media.Speaker.GetDefaultDevice();

		Ozeki.Media.MediaConnector connector = new Ozeki.Media.MediaConnector();
		Ozeki.VoIP.PhoneCallAudioReceiver mediaReceiver = new Ozeki.VoIP.PhoneCallAudioReceiver();
		Ozeki.VoIP.PhoneCallAudioSender mediaSender = new Ozeki.VoIP.PhoneCallAudioSender();
		bool firstInCallState = true;

		string Status = "Aktif";
		int StatusId = 0;
		logger logs = new logger();
		int MissedCalls = 0;
		object TransferStatus = string.Format("Waiting");
		public string FoyNo = "";
		string CustomerId = "0";
		string VpnActive = "False";
		int FirstPush = 0;
		int ModelId = 0;
		int ReregisterTryCount = 0;
		public string SmsNumber = "";
		private int ReInitSP = 0;
		private string activeIp = "";
		bool StatusFirstTick = true;
		System.DateTime StatusLastTick = DateAndTime.Now;
		logger log = new logger();
		private int sortColumn = -1;
		public PhoneForm()
		{
			InitializeComponent();
			LoadLayout();
			DevExpress.UserSkins.BonusSkins.Register();
			this.CanSpy.Name = "CanSpy";
			this.CanSpyPlus.Name = "CanSpyPlus";
			this.HangupTheCall.Name = "HangupTheCall";
			this.OpenTheCustomer.Name = "OpenTheCustomer";
			this.StealTheCall.Name = "StealTheCall";
			this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
			this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
			this.dgvCustomers.Name = "dgvCustomers";
			this.txtPhone.Name = "txtPhone";
			this.txtAgent.Name = "txtAgent";
			this.txtFilterName.Name = "txtFilterName";
			this.txtFilterFileNo.Name = "txtFilterFileNo";
			this.txtFilterSurname.Name = "txtFilterSurname";
			this.btnSearch.Name = "btnSearch";
			this.lnkHelp2.Name = "lnkHelp2";
			this.lstBuddies.Name = "lstBuddies";
			this.lnkHelp.Name = "lnkHelp";
			this.buttonTransfer.Name = "buttonTransfer";
			this.buttonHold.Name = "buttonHold";
			this.lnkSms.Name = "lnkSms";
			this.lnkIdentifier.Name = "lnkIdentifier";
			this.labelCalls.Name = "labelCalls";
			this.labelUserStatus.Name = "labelUserStatus";
			this.labelDialingNumber.Name = "labelDialingNumber";
			this.buttonDial.Name = "buttonDial";
			this.button10.Name = "button10";
			this.button11.Name = "button11";
			this.button12.Name = "button12";
			this.button7.Name = "button7";
			this.button8.Name = "button8";
			this.button9.Name = "button9";
			this.button4.Name = "button4";
			this.button5.Name = "button5";
			this.button6.Name = "button6";
			this.button3.Name = "button3";
			this.button2.Name = "button2";
			this.button1.Name = "button1";
			this.btnTransferCancel.Name = "btnTransferCancel";
			this.btnTransferDial.Name = "btnTransferDial";
			this.txtTransferNumber.Name = "txtTransferNumber";
			this.btnCancel.Name = "btnCancel";
			this.btnAccept.Name = "btnAccept";
		}
		private void PhoneMain_Load(object sender, EventArgs e)
		{
			this.Text = this.Text + " " + Servis.VersiyonServis.SurumEtiketi();
			try
			{
				VpnActive = Properties.Settings.Default.VpnActive.ToString();
			}
			catch
			{
			}
			lblVersiyon.Text = "Server : " + Properties.Settings.Default.ServerIp;
			if (Operators.CompareString(VpnActive, "False", true) == 0)
			{
			}
			else
			{
				lblVersiyon.Text = lblVersiyon.Text + " (VPN Aktif) ";
			}

			if (Properties.Settings.Default.AlwaysTop == true)
			{
				this.TopMost = true;
			}
			else
			{
				this.TopMost = false;
			}

			LoadSettingsDb();
			if (Operators.CompareString(publicitems.IsPhoneActive, "True", true) == 0)
			{
				HideIncomingCall();
				//        Activate the SoftPhone Controller 
				InitializeSoftPhone();

				Thread t = new Thread(LoadSeneiser);
				t.Start();

				tmrBuddies.Enabled = true;
				this.lstBuddies.ListViewItemSorter = new ListViewItemComparer(1, SortOrder.Ascending);
				WebService ws = new WebService();
				Thread tmDnd = new Thread(() => ws.WebDndOff());
				tmDnd.Start();

				if (microphone is null || speaker is null)
				{
					MessageBox.Show("Lütfen kulaklığınızın bilgisayara takılı ve çalışır durumda olduğunu kontrol ediniz.\r\nKulaklığınızı taktıktan sonra programı kapatıp açmanız gerekebilir.", "Kulaklık Algılanamadı");
				}
			}

			LoadCrm();
			if (Operators.CompareString(publicitems.IsCanSpy, "True", true) == 0)
			{
				this.lstBuddies.ContextMenuStrip = this.ContextMenuAdmin;
			}

			while (Operators.CompareString(publicitems.FormVersion, "-1", true) == 0)
			{
				this.Width = 220;
				this.FormBorderStyle = FormBorderStyle.FixedSingle;
				this.MaximizeBox = false;
				break;
			}

			if (Operators.CompareString(publicitems.IsPhoneActive, "True", true) == 0)
			{
				pnlLeft.Visible = true;
				lnkHelp2.Visible = false;
			}
			else
			{
				lnkHelp2.Visible = true;
				pnlLeft.Visible = false;
				tmr.Enabled = false;
				tmrregister.Enabled = false;
			}
			tmrStatus_Tick(null, null);
			log.WriteErrorLog("FormLoad", "", "Program Başladı");
			SetPopupFilter();
		}
		private void SetPopupFilter()
		{
			try
			{
				this.dgvCustomers.Columns["GroupName"].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
				this.dgvCustomers.Columns["FileDate"].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
				this.dgvCustomers.Columns["FileType"].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
				this.dgvCustomers.Columns["FileStatus"].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
				this.dgvCustomers.Columns["CreatedDate"].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
				this.dgvCustomers.Columns["NextCallDate"].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
				this.dgvCustomers.Columns["FileStatus2"].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
				this.dgvCustomers.Columns["PromiseDate"].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
				this.dgvCustomers.Columns["LastCallDate"].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
				this.dgvCustomers.Columns["RotatedDate"].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
			}
			catch (Exception ex)
			{
				log.WriteErrorLog("SetPopupFilter", "", ex.ToString());
			}
		}
		private void PhoneForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				labelRegStatus.Text = "Kapatılıyor";
				if (!string.IsNullOrEmpty(DraleRel.Properties.Settings.Default.ServerIp) && !string.IsNullOrEmpty(DraleRel.publicitems.AgentNumber))
				{
					WebService ws = new WebService();
					Thread tmDnd = new Thread(() => ws.WebDndOff());
					tmDnd.Start();
					Thread tmHang = new Thread(() => ws.WebHangup());
					tmHang.Start();
					Thread tmStat = new Thread(() => ws.SetUserStatus("Closing", StatusId, DateAndTime.Now.Subtract(StatusLastTick).Seconds, StatusFirstTick));
					tmStat.Start();
				}
			}
			catch (Exception ex)
			{
				log.WriteErrorLog("FormClosing", "", ex.ToString());
			}
		}
		private void PhoneForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				if (phoneCall != null)
				{
					if (phoneCall.CallState == Ozeki.VoIP.CallState.Ringing & inComingCall)
					{
						phoneCall.Reject();
					}
					else
					{
						phoneCall.HangUp();
					}
					inComingCall = false;
					phoneCall = null;
				}

				if (phoneCall2 != null)
				{
					if (phoneCall2.CallState == Ozeki.VoIP.CallState.Ringing)
					{
						phoneCall2.Reject();
					}
					else
					{
						phoneCall2.HangUp();
					}
					phoneCall2 = null;
				}

				softPhone.UnregisterPhoneLine(phoneLine);
				softPhone.Close();
			}
			catch (Exception c)
			{
				log.WriteErrorLog("Closing", "Kapatılıyor", c.ToString());
			}

			SaveLayout();
			try
			{
				Application.Exit();
				Environment.Exit(0);
			}
			catch
			{
			}
		}
		public Kapatan KimKapatti { get; set; }
		private void LoadSeneiser()
		{
			try
			{
				Application.DoEvents();
				HidSharp.HidDeviceLoader loader = new HidSharp.HidDeviceLoader();
				Thread.Sleep(2000);
				Application.DoEvents();
				IEnumerable deviceList = loader.GetDevicesVB();
				HidSharp.HidDevice littleBlackBox = null;
				foreach (HidSharp.HidDevice d in deviceList)
				{
					if (d.VendorID == Conversions.ToDouble("5013") & d.MaxInputReportLength == 2)
					{
						littleBlackBox = d;
						ModelId = d.ProductID;
						log.WriteErrorLog("ModelId", "", ModelId.ToString());
					}
				}

				Application.DoEvents();

				if (!(littleBlackBox is null))
				{
					HidSharp.HidStream stream = null;

					if (littleBlackBox.TryOpen(out stream))
					{
						using (stream)
						{
							while (true)
							{
								var buffer = new byte[littleBlackBox.MaxInputReportLength];
								int bytesRead = 0;
								Application.DoEvents();

								try
								{
									bytesRead = stream.Read(buffer, 0, buffer.Length);
								}
								catch (TimeoutException ex)
								{
									Application.DoEvents();
								}

								if (bytesRead > 0)
								{
									if (buffer[0] > 0)
									{
										if (ModelId == 52 | ModelId == 53)
										{
											if (Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) != 80 & Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) != 81 & Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) != 83 & FirstPush != 83)
											{
												InvokeGUIThread((Action)(() => btnAccept.PerformClick()), "LoadSeneiser1");
											}
											else if (Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) == 83)
											{
												FirstPush = 83;
											}
											else
											{
												FirstPush = 80;
											}
										}
										else if (ModelId == 40)
										{
											if (Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) == 81)
											{
												FirstPush = 81;
											}
											else if (FirstPush == 81 & Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) == 80)
											{
												FirstPush = 81;
											}
											else
											{
												FirstPush = 0;
											}

											if (FirstPush != 81 & (Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) == 82 | Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) == 80))
											{
												InvokeGUIThread((Action)(() => btnAccept.PerformClick()), "LoadSeneiser2");
											}
										}
										else if (ModelId == 50)
										{
											if (Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) != 80 & Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) != 81 & Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) != 83 & FirstPush != 83)
											{
												InvokeGUIThread((Action)(() => btnAccept.PerformClick()), "LoadSeneiser1");
											}
											else if (Conversions.ToDouble(buffer[0].ToString() + buffer[1].ToString()) == 83)
											{
												FirstPush = 83;
											}
											else
											{
												FirstPush = 80;
											}
										}
										else
										{
											InvokeGUIThread((Action)(() => btnAccept.PerformClick()), "LoadSeneiser3");
										}
									}

									Application.DoEvents();
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				log.WriteErrorLog("LoadSeneiser", "", ex.ToString());
			}
		}

		internal void CallNumber(string number)
		{
			try
			{
				if (!(phoneLine is null))
				{
					if (phoneCall is null && !string.IsNullOrEmpty(number))
					{
						labelDialingNumber.Text = CleanInput(number.Trim());
						lastDiledNumber = labelDialingNumber.Text;
						phoneCall = softPhone.CreateCallObject(phoneLine, labelDialingNumber.Text);
						buttonDial.Text = "Kapat";
						WireUpCallEvents();
						phoneCall.Start();
						SmsNumber = lastDiledNumber;
						if (Operators.CompareString(publicitems.ForceNotes, "True", true) == 0 && (Conversions.ToDouble(publicitems.FormVersion) == 2d || Conversions.ToDouble(publicitems.FormVersion) == 1d))
						{
							string Snumber = lastDiledNumber;
							if (Snumber.Length > 11)
							{
								Snumber = Snumber.Substring(Snumber.Length - 11);
							}

							if (tabMenu.TabPages.Count > 1)
							{
								CustomerId = tabMenu.SelectedTab.Name;
								if (Operators.CompareString(publicitems.FormVersion, "2", true) == 0 || Operators.CompareString(publicitems.FormVersion, "1", true) == 0)
								{
									tabMenu.TabPages[CustomerId].Controls[0].Controls["LastNumber"].Text = Snumber;
									tabMenu.TabPages[CustomerId].Controls[0].Controls["LastNumber"].Tag = "Out";
								}
							}
						}
						else if (Conversions.ToDouble(publicitems.FormVersion) == 2d || Conversions.ToDouble(publicitems.FormVersion) == 1d)
						{
							if (tabMenu.TabPages.Count > 1)
							{
								CustomerId = tabMenu.SelectedTab.Name;
								string Snumber = lastDiledNumber;
								if (Snumber.Length > 11)
								{
									Snumber = Snumber.Substring(Snumber.Length - 11);
								}

								tabMenu.TabPages[CustomerId].Controls[0].Controls["LastNumber"].Text = Snumber;
							}
						}
					}
					else if (!(phoneCall is null))
					{
						MessageBox.Show("Şu anda devam eden bir arama var.!", "Arama Yapılamıyor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else if (string.IsNullOrEmpty(number))
					{
						MessageBox.Show("Aranacak Numara Hatalı.! Numara :" + number, "Arama Yapılamıyor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						buttonDial.Text = "Ara";
					}
				}
				else
				{
					MessageBox.Show("Bağlantı Hatası.!", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				log.WriteErrorLog("CallNumber", "", ex.ToString());
			}
		}

		protected override void WndProc(ref Message m)
		{
			const int WM_NCLBUTTONDOWN = 0xA1;
			const int HTCLOSE = 20;

			if (m.Msg == WM_NCLBUTTONDOWN)
			{
				int wParam = (int)m.WParam;

				switch (wParam)
				{
					case HTCLOSE:
						// Clicking the close button minimizes the form
						this.MyFormWindowState = this.WindowState;
						this.WindowState = FormWindowState.Minimized;
						break;
				}
			}

			base.WndProc(ref m);
		}
	}
}

/*
 * Builds the main fleet window. The mutex constructor logs the build, reads the report, alarm and
 * polling settings, creates the designer controls and applies the language table. It then wires
 * the communication utility's events, loads and fills the device tree, binds the cross-thread
 * delegates and starts a timer that polls for messages. The parameterless constructor repeats part
 * of that setup, reads the logo from the registry, and skips the polling timer, tree fill and
 * delegate binding. SetLanguage loads the static table ht and copies its strings into controls by
 * their Tag values, switching the layout to right to left for Arabic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Web;

using Microsoft.Win32;
using Microsoft.Practices.EnterpriseLibrary.Logging;

using Pelvotra.KeyManager;

using M1Fleet.Comms;
using M1Fleet.Data;

namespace M1Fleet
{
	/// <summary>
	/// Delegate types matching the form methods bound in the mutex constructor: a grid source for a
	/// device, a column to add, a page number refresh, a tree node's label, image and number, and
	/// the alert button's visibility.
	/// </summary>
	public delegate void InvokeGridSource(Device dev);
	public delegate void InvokeAddColumn(DataGridViewColumn dgvCol);
	public delegate void InvokeSetPageNumber();
    public delegate void TreeNodeUpdate(string Label, int ImageIndex, string Number);
    public delegate void ShowHideAlertButton(bool Visible);

	public partial class Main : Form
	{
		private IContainer components = null;
		
		private string m_sSelectedNode = string.Empty;
		private Image m_imgAlert = null;
		private string m_sSelectedDeviceID = string.Empty;
		private string m_sExportAllFileName = string.Empty;
		private bool m_bLiveTracking = false;
		private Image m_imgSatelliteOn = null;
		private Image m_imgSatelliteOff = null;
		private ArrayList m_alNumberLiveTrack = new ArrayList();
		private int m_nTabSelectedIndex = 0; //needed for auto refresh states.

		private FrmDbCheckProgress frmCheck = new FrmDbCheckProgress();
		private System.Collections.ArrayList m_tnNodesChecked = new ArrayList();
		private bool bIsAddFuelRecord = false;

		private bool isActivated = false;
		private bool isAlarmActivated = false;
        private string strIncompatibleSettingsFirmware = string.Empty;
		private Mutex _myMtx;
		private string _appLanguage;
		private bool _isAuthenticated;
		private string _formToLoad;
		/// <summary>
		/// Device objects keyed by string; both constructors replace it with an empty dictionary
		/// before LoadDeviceData runs.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Device> devices;
		/// <summary>
		/// Read from the ReportDisplayLimit config after trimming, so " 25 " gives 25; a missing
		/// key gives 10.
		/// </summary>
		private int _reportDisplayLimit;
		private int _tmgIdxInFocus;
		private int toAddPelvotraIdx;
		/// <summary>
		/// Report page shown; both constructors and each report filter change set it back to 1.
		/// </summary>
		private int currentPage;
		/// <summary>
		/// Resource table of the current language, filled by SetLanguage and read by other classes.
		/// </summary>
		public static Hashtable ht;
		private Utility util;
		private ToolTip btnToolTip;
		private System.Windows.Forms.Timer alarmTimer;
		private System.Media.SoundPlayer sp;
		private System.Windows.Forms.Timer tmCheckMessage;
		/// <summary>
		/// Base folder for the Img\sys-icons lookups in setIcons.
		/// </summary>
		private string strStartUpPath = Application.StartupPath;
		/// <summary>
		/// Only the mutex constructor binds these delegate fields; the parameterless constructor
		/// leaves them null.
		/// </summary>
		private InvokeGridSource SetGridSource;
		private InvokeAddColumn SetAddColumn;
		private InvokeShowHideColumn SetShowHideColumn;
		private InvokeSetPageNumber SetPageNumber;
		private TreeNodeUpdate DTreeNodeUpdate;
		private ShowHideAlertButton DShowHideAlertButton;
		private DInvokeWebPlot dPlotWeb;
		private InvokeSetSmartTrackToolTip dSetToolTipButton;
		private DSetTextOfTextBox dSetTextBoxText;
		public Mutex myMtx
		{
			get { return _myMtx; }
			set { _myMtx = value; }
		}
		public string _appPath = Application.StartupPath;
		public string AppLanguage
		{
			get { return _appLanguage; }
			set { _appLanguage = value; }
		}
		private string m_sSelectedNodeTag = string.Empty;
        private bool m_bFilterDate = false;
        private DateTime m_datetimeStartFilter = DateTime.Now;
        private DateTime m_datetimeEndFilter = DateTime.Now;
        private DataTable m_dtGroups = null;
        private DataTable m_dtDevices = null;
        private string m_sUnCategorized = "Uncategorized";

        public System.Collections.Generic.Dictionary<string, Device> Devices
        {
            get { return devices; }
            set { devices = value; }
        }
		public bool IsAuthenticated
		{
			get { return _isAuthenticated; }
			set { _isAuthenticated = value; }
		}
		public string FormToLoad
		{
			get { return _formToLoad; }
			set { _formToLoad = value; }
		}
		/// <summary>
		/// Passes straight to util, so it can only be called once a constructor has created util.
		/// </summary>
		public void ConnectModem()
		{
			util.Connect();
		}

        private string m_sAlertNumber = string.Empty;

		public Main()
		{
			// Version and product come from the about box; the product is its title with every
			// "About " removed, so "About Fleet" gives "Fleet".
			AboutBox1 ab = new AboutBox1();
			string strAppVersion = ab.labelVersion.Text;
			string strAppProduct = ab.Text.Replace("About ", "");

			Logger.Write("----------------------- " + strAppProduct + " " + strAppVersion + " -----------------------");
			_isAuthenticated = true;
			_formToLoad = "";
			currentPage = 1;
			toAddPelvotraIdx = 10;
			_tmgIdxInFocus = 0;

			if (btnToolTip == null)
				btnToolTip = new ToolTip();

			if (DataManager.GetApplicationConfig("ReportDisplayLimit") == null)
				_reportDisplayLimit = 10;
			else
				_reportDisplayLimit = Convert.ToInt32(DataManager.GetApplicationConfig("ReportDisplayLimit").Trim());

			//initialize app logo
			//read from registry
			string appLogo = "";
			// Opens the current user's Settings key with write access; if the key or the
			// M1FleetAppLogo value is absent, appLogo stays empty.
			RegistryKey myKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Settings", true);
			if (myKey != null && myKey.GetValue("M1FleetAppLogo") != null)
				appLogo = myKey.GetValue("M1FleetAppLogo").ToString();

			// The registry logo is written into the ApplicationLogo config only when that config
			// is missing or blank, so a logo already configured is kept.
			if (DataManager.GetApplicationConfig("ApplicationLogo") == null)
				DataManager.SetApplicationConfig("ApplicationLogo", appLogo);
			else if (DataManager.GetApplicationConfig("ApplicationLogo").Trim() == string.Empty)
				DataManager.SetApplicationConfig("ApplicationLogo", appLogo);

			// AlarmInterval is in seconds; a value of 3 gives an interval of 3000 ms.
			alarmTimer = new System.Windows.Forms.Timer();
			// The interval is given in seconds and multiplied by 1000. A missing or blank
			// AlarmInterval gives the default of 5 seconds, as in the startup constructor.
			if (!string.IsNullOrEmpty(DataManager.GetApplicationConfig("AlarmInterval")))
				alarmTimer.Interval = int.Parse(DataManager.GetApplicationConfig("AlarmInterval")) * 1000;
			else
				alarmTimer.Interval = 5 * 1000;
			alarmTimer.Tick += new EventHandler(alarmTimer_Tick);

			sp = new System.Media.SoundPlayer();

			string sAlarmChime = DataManager.GetApplicationConfig("AlarmChime");
			// A chime name such as "Bell" gives the relative path .\Sound\Bell.wav, resolved
			// against the current directory; the alarm timer starts only when a chime name is set.
			if (sAlarmChime != string.Empty)
			{
				sp.SoundLocation = ".\\Sound\\" + sAlarmChime + ".wav";
				alarmTimer.Start();
			}

			// The designer controls must exist before the language and icon calls below write into
			// them.
			InitializeComponent();
			util = new Utility();
			util.NewModemStatusReceived += new StatusUpdateEventHandler(util_NewModemStatusReceived);
			util.NewMessageReceived += new MessageReceivedEventHandler(util_NewMessageReceived);
			util.NewApplicationStatusReceived += new StatusUpdateEventHandler(util_NewApplicationStatusReceived);
			devices = new Dictionary<string, Device>();
			SetParsedStrings();
			LoadDeviceData();
			setupToolTips();
			// The default pass runs first so that the configured-language pass writes the final
			// texts.
			SetLanguage(true);
			SetLanguage(false);
			setIcons();
		}
		/// <summary>
		/// Startup constructor used with the process mutex. Everything runs inside one try block;
		/// a failure is logged, the splash is closed and the exception goes on to Program, which
		/// ends the start instead of showing a partly set up form.
		/// </summary>
		public Main(Mutex currMtx)
		{
			try
			{
				// Created first, but its interval and Tick handler are set only at the end, after
				// the splash has closed.
				tmCheckMessage = new System.Windows.Forms.Timer();

				Assembly currAsm = System.Reflection.Assembly.GetExecutingAssembly();
				string verAssembly = "VERSION: " + currAsm.GetName().Version.ToString();
				string buildVersion = string.Empty;

				// Only an attribute whose runtime type name is exactly
				// M1Fleet.AssemblyBuildDateAttribute sets buildVersion; with several, the last one
				// wins, and with none it stays empty.
				object[] customAttributes = currAsm.GetCustomAttributes(typeof(AssemblyBuildDateAttribute), false);
				foreach (object customAttribute in customAttributes)
				{
					string typeOfAttr = customAttribute.GetType().ToString();
					switch (typeOfAttr)
					{
						case "M1Fleet.AssemblyBuildDateAttribute":
							buildVersion = "BUILD Date:" + ((AssemblyBuildDateAttribute)customAttribute).DateTimeBuild;
							break;
						default:
							break;
					}

				}

				Logger.Write("Application Started: " + buildVersion + " " + verAssembly);
				Logger.Write("Platform: " + Environment.OSVersion.ToString());

				Console.WriteLine(Application.StartupPath);

				_isAuthenticated = true;
				_formToLoad = "";
				currentPage = 1;
				toAddPelvotraIdx = 10;
				_tmgIdxInFocus = 0;
				// Keeps the mutex handed over at startup so it can be read back through myMtx.
				_myMtx = currMtx;
				// From here on, unhandled exceptions on the UI thread go to
				// Application_ThreadException.
				Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

				if (btnToolTip == null)
					btnToolTip = new ToolTip();

				if (DataManager.GetApplicationConfig("ReportDisplayLimit") == null)
					_reportDisplayLimit = 10;
				else
					_reportDisplayLimit = Convert.ToInt32(DataManager.GetApplicationConfig("ReportDisplayLimit").Trim());
				Logger.Write("Line 334: Application Config Read Executed");
				//load alarm timer
				alarmTimer = new System.Windows.Forms.Timer();

	            //use a default interval of 5 seconds if AlarmInterval is missing or empty
	            if (!string.IsNullOrEmpty(DataManager.GetApplicationConfig("AlarmInterval")))
	            {
	                alarmTimer.Interval = int.Parse(DataManager.GetApplicationConfig("AlarmInterval")) * 1000;
	            }
	            else
	            {
	                alarmTimer.Interval = 5 * 1000;
	            }
				alarmTimer.Tick += new EventHandler(alarmTimer_Tick);

				sp = new System.Media.SoundPlayer();

				string sAlarmChime = DataManager.GetApplicationConfig("AlarmChime");
				if (sAlarmChime != string.Empty)
				{
					sp.SoundLocation = ".\\Sound\\" + sAlarmChime + ".wav";
					alarmTimer.Start();
				}

				InitializeComponent();
				// In this constructor the logo comes from SetApplicationLogo, not from the
				// registry.
				SetApplicationLogo();
				SetLanguage(true);
				SetLanguage(false);
				Logger.Write("Line 356: App Logo, Language Executed");


				util = new Utility();
				// util gets the table ht holds at this moment; a later SetLanguage call reassigns
				// ht but leaves util.htLanguage as it was.
				util.htLanguage = ht;
				util.NewModemStatusReceived += new StatusUpdateEventHandler(util_NewModemStatusReceived);
				util.NewMessageReceived += new MessageReceivedEventHandler(util_NewMessageReceived);
				util.NewApplicationStatusReceived += new StatusUpdateEventHandler(util_NewApplicationStatusReceived);

				devices = new Dictionary<string, Device>();
				SetParsedStrings();
				// The loading panel is hidden before the device data and tree are loaded.
				pnlLoading.Visible = false;
				LoadDeviceData();
				FillDeviceList();
				Logger.Write("Line 370: Fill Device List");

				// The list refresh runs only if loading left at least one device in the
				// dictionary.
				if (devices.Count > 0)
					RefreshDeviceslist();


				setupToolTips();
				CenterLoadingReports();

				ckbShowAll.Checked = true;

				#region Delegate initiator
				// Binds the delegate fields to this form's own methods; until this point they are
				// null.
				SetGridSource = new InvokeGridSource(AddDataSource);
				SetAddColumn = new InvokeAddColumn(AddDGColumn);
				SetShowHideColumn = new InvokeShowHideColumn(ShowHideDGColumn);
				SetPageNumber = new InvokeSetPageNumber(setPageNumber);
	            DTreeNodeUpdate = new TreeNodeUpdate(SUpdateTreeNode);
	            DShowHideAlertButton = new ShowHideAlertButton(SShowHideAlertButton);
	            dPlotWeb = new DInvokeWebPlot(PlotWebDocument);
	            dSetToolTipButton = new InvokeSetSmartTrackToolTip(SetSmartTrackToolTip);
	            dSetTextBoxText = new DSetTextOfTextBox(SetTextBoxText);
				
				#endregion
	            // The splash closes once the form is built, before the icons load and polling
	            // starts.
	            Program.CloseSplash();

				// LoadIcons sets the default images first, so the Smart Track icons applied next
				// are not overwritten by it.
				LoadIcons();
				// The Smart Track icons chosen in its configuration replace the defaults LoadIcons sets.
				setIcons();

				// DeviceReadInterval comes from the app.config appSettings and is used directly in
				// milliseconds. A missing key throws, and the catch below logs it and ends the start.
				tmCheckMessage.Interval = int.Parse(System.Configuration.ConfigurationManager.AppSettings["DeviceReadInterval"].ToString());
				tmCheckMessage.Tick += new EventHandler(tmCheckMessage_Tick);
				tmCheckMessage.Start();
				Logger.Write("Line 401: Polling Message Initialized.");
			}
			catch (Exception ex)
			{
				Logger.Write(ex.Message);
				Program.CloseSplash();
				// throw; rethrows with the original stack trace, so Program sees the first error
				// that occurred.
				throw;
			}
		}

		/// <summary>
		/// Stopping the timer while CheckMessage runs keeps ticks from stacking up, and the next
		/// interval is counted from when the check returns. For example, with DeviceReadInterval
		/// 2000 and a check that takes 500 ms, checks start about 2.5 seconds apart.
		/// </summary>
		void tmCheckMessage_Tick(object sender, EventArgs e)
		{
			tmCheckMessage.Stop();
			util.CheckMessage();
			tmCheckMessage.Start();

		}

        /// <summary>
        /// Target of dSetTextBoxText; it sets the Text of any control, not only text boxes.
        /// </summary>
        private void SetTextBoxText(Control sender, string sText)
        {
            sender.Text = sText;
        }

		/// <summary>
		/// Finds the tree node whose DEVICE: tag matches Number and sets its label and both image
		/// indexes. It searches top-level device nodes and the children of top-level group nodes,
		/// and nothing deeper.
		/// </summary>
		private void SUpdateTreeNode(string Label, int ImageIndex, string Number)
		{		
            foreach (TreeNode tnNode in tvDeviceList.Nodes)
            {
                // Tags are compared in upper case, so "group:" and "Group:" both mark a group.
                if (tnNode.Tag.ToString().ToUpper().StartsWith("GROUP:"))
                {                                      
                    foreach (TreeNode tnChild in tnNode.Nodes)
                    {
                        if (tnChild.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                        {
                            // Number is compared with the upper-cased tag, so a tag "Device:ab12"
                            // gives "AB12" and matches only Number "AB12", not "ab12".
                            string strNumber = tnChild.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                            if (strNumber == Number)
                            {
                                tnChild.Text = Label;
                                tnChild.ImageIndex = ImageIndex;
                                tnChild.SelectedImageIndex = ImageIndex;
                                // This break leaves only the child loop; the outer loop goes on to
                                // the next top-level node.
                                break;
                            }                            
                        }
                    }                    
                }
                else if(tnNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    string strNumber = tnNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                    if (strNumber == Number)
                    {
                        tnNode.Text = Label;
                        tnNode.ImageIndex = ImageIndex;
                        tnNode.SelectedImageIndex = ImageIndex;
                        // This break ends the whole search, because it is inside the top-level
                        // loop.
                        break;
                    }
                }
            }
		}


		/// <summary>
		/// Target of DShowHideAlertButton; it shows or hides the alert picture box.
		/// </summary>
		private void SShowHideAlertButton(bool bVisible)
		{
			pbAlerts.Visible = bVisible;
		}

		/// <summary>
		/// Target of dSetToolTipButton; it replaces the button's tooltip text on the shared
		/// btnToolTip.
		/// </summary>
		private void SetSmartTrackToolTip(Button btn, string text)
		{
			btnToolTip.SetToolTip(btn, text);
		}
		private void ckbFilterAlert_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Reloads the first report page for the selected device node; for a group node nothing
		/// happens. The serial number is the tag after DEVICE:, upper-cased, and 33 is passed to
		/// LoadData as given.
		/// </summary>
		private void ckbShowAll_CheckedChanged(object sender, EventArgs e)
		{
			//for the reports, check all messages
			if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:")) //only display reports for an item and not a group.
			{
				string sSerialNr = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
				Device dev = DataManager.GetRegisteredDevice(sSerialNr);
				currentPage = 1;				
				LoadData(sSerialNr, 33, dev);
				// Refreshes the page number through the delegate that the mutex constructor binds.
				SetPageNumber.Invoke();
			}
		}

		private void ckbFilter_CheckedChanged(object sender, EventArgs e)
		{
			// Radio buttons raise CheckedChanged both on the one being unchecked and on the one
			// being checked, so this test makes a switch between filters load the reports once,
			// not twice.
			if (((RadioButton)sender).Checked)
			{
				if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:")) //only display reports for an item and not a group.
				{
					string sSerialNr = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
					Device dev = DataManager.GetRegisteredDevice(sSerialNr);
					currentPage = 1;					
					LoadData(sSerialNr, 33, dev);
					// Here setPageNumber is called directly, not through the SetPageNumber
					// delegate.
					setPageNumber();
				}
			}
		}

		/// <summary>
		/// Each command button keeps its current image unless the configured file exists under
		/// Img\sys-icons. The file is opened with Image.FromFile, which keeps it locked while the
		/// image is in use.
		/// </summary>
		public void setIcons()
		{
            Image imgMap = ConfigurationData.GetSysImageIcon("tracking_stolen.png");

			// The configured names SmartTrack_IconCmd1, 2 and 3 feed btnStolen, btnImmobilize and
			// btnMonitor in that order, and each is looked up in Img\sys-icons under the startup
			// folder.
			if (File.Exists(Path.Combine(strStartUpPath, "Img", "sys-icons", DataManager.GetApplicationConfig("SmartTrack_IconCmd1"))))
			{
				imgMap = Image.FromFile(Path.Combine(strStartUpPath, "Img", "sys-icons", DataManager.GetApplicationConfig("SmartTrack_IconCmd1")));
				btnStolen.Image = imgMap;
			}

			if (File.Exists(Path.Combine(strStartUpPath, "Img", "sys-icons", DataManager.GetApplicationConfig("SmartTrack_IconCmd2"))))
			{
				imgMap = Image.FromFile(Path.Combine(strStartUpPath, "Img", "sys-icons", DataManager.GetApplicationConfig("SmartTrack_IconCmd2")));
				btnImmobilize.Image = imgMap;
			}

			if (File.Exists(Path.Combine(strStartUpPath, "Img", "sys-icons", DataManager.GetApplicationConfig("SmartTrack_IconCmd3"))))
			{
				imgMap = Image.FromFile(Path.Combine(strStartUpPath, "Img", "sys-icons", DataManager.GetApplicationConfig("SmartTrack_IconCmd3")));
				btnMonitor.Image = imgMap;
			}
		}

		public void ResetReportItems()
		{
		}
		
		/// <summary>
		/// Sets one control to left to right; Label and TextBox also get left text alignment, and
		/// other control types keep their alignment.
		/// </summary>
		public void SetLeftAlignedTextofControl(Control ctrl)
		{
			ctrl.RightToLeft = RightToLeft.No;
			if (ctrl is Label)
			{
				((Label)ctrl).TextAlign = ContentAlignment.MiddleLeft;
			}
			else if (ctrl is TextBox)
			{
				((TextBox)ctrl).TextAlign = HorizontalAlignment.Left;
			}
		}
		/// <summary>
		/// Reaches the control and its direct children only: for a group box holding a panel, both
		/// change, but the controls inside the panel keep their settings.
		/// </summary>
		public void SetLeftAlignedText(Control ctrl)
		{
			if (ctrl.Controls != null)
			{
				if (ctrl.Controls.Count > 0)
				{
					foreach (Control child in ctrl.Controls)
					{
						//set the current control
						SetLeftAlignedTextofControl(child);
					}
				}
			}

			//set the control itself
			SetLeftAlignedTextofControl(ctrl);
		}

		/// <summary>
		/// Sets one control to right to left; Label and TextBox also get right text alignment.
		/// </summary>
		public void SetRightAlignedTextofControl(Control ctrl)
		{		
			ctrl.RightToLeft = RightToLeft.Yes;
			if (ctrl is Label)
			{
				((Label)ctrl).TextAlign = ContentAlignment.MiddleRight;
			}
			else if (ctrl is TextBox)
			{
				((TextBox)ctrl).TextAlign = HorizontalAlignment.Right;
			}			
		}
		/// <summary>
		/// Same one-level reach as SetLeftAlignedText: the control and its direct children, not
		/// grandchildren.
		/// </summary>
		public void SetRightAlignedText(Control ctrl)
		{
			// one parent should have multiple controls. (which are sometimes parents)
			// get all the children first
			if (ctrl.Controls != null)
			{
				if (ctrl.Controls.Count > 0)
				{
					foreach (Control child in ctrl.Controls)
					{
						//set the current control
						SetRightAlignedTextofControl(child);
					}
				}
			}

			//set the control itself
			SetRightAlignedTextofControl(ctrl);
		}

		/// <summary>
		/// Loads ht and copies its strings into the form. With setToDefault true, the reverse
		/// English table is loaded; with false, the table for
		/// ConfigurationData.ApplicationLanguage. Any exception lands in the empty catch at the
		/// end, so controls after the failing step keep their old text and the closing calls are
		/// not made.
		/// </summary>
		public void SetLanguage(bool setToDefault)
		{
			try
			{
                Control ctlBox = null;

				string sControl = "";
				if (setToDefault)
				{
					ht = DataManager.GetApplicationResources_Reverse("en");
				}
				else
					ht = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage);


				// for first startup
				if (ht[exitToolStripMenuItem.Text] == null)						// if the keys are not in the database
					ht = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage);
			   
			   //RIGHTTOLEFT - global
			    //RIGHTTOLEFT - loop controls
				if (ConfigurationData.ApplicationLanguage == "ar")
				{
					//set the entire form and contents to right to left
					this.RightToLeft = RightToLeft.Yes;
					// RightToLeftLayout mirrors the whole form layout, which takes effect together
					// with RightToLeft.Yes.
					RightToLeftLayout = true;

					foreach (Control ctrl in Controls)
					{
						// set right to left for controls inside the form.
						SetRightAlignedText(ctrl);
					}
				}
				else
				{
				
					//set ~back~ the entire form and contents to left to right if the new language is not Arabic
					this.RightToLeft = RightToLeft.No;
					RightToLeftLayout = false;
				
					foreach (Control ctrl in Controls)
					{
						// set left to right for controls inside the form.						
						SetLeftAlignedText(ctrl);
					}					
				}			

				//-------------------- Form -------------------------
				for (int i = 0; i < Controls.Count; i++)
				{
					// Each container loop in this method follows the same rule: a direct child
					// whose Tag is non-blank and is a key in ht gets that string as its Text. A
					// blank Tag or a missing key leaves the Text as it is.
					ctlBox = Controls[i];
					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}

                // A missing key falls back to a built-in English message, so every pass that
                // reaches this step leaves strIncompatibleSettingsFirmware filled.
                if (ht["FirmwareNotCompatibleSettings"] == null)
                {
                    strIncompatibleSettingsFirmware = "Your current T22 firmware is not compatible for this setting. Please upgrade to the current firmware to use this setting.";
                }
                else
                {
                    strIncompatibleSettingsFirmware = ht["FirmwareNotCompatibleSettings"].ToString();
                }

				for (int i = 0; i < panel1.Controls.Count; i++)
				{
					ctlBox = panel1.Controls[i];
					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}

				// The alert radio button gets its text here from its Tag. Further down it is set
				// again from the "Show All Alerts" key when that key exists, and the later value wins.
				if (ht.Contains(rdbShowAlerts.Tag.ToString())) rdbShowAlerts.Text = ht[rdbShowAlerts.Tag.ToString()].ToString();

				//-------------------------- reports tab strings --------------------------
				#region Report Filter Panel

				//for filter panel
				for (int i = 0; i < pnlFilterHolders.Controls.Count; i++)
				{
					ctlBox = pnlFilterHolders.Controls[i];

					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}


				//for buttons panel
				for (int i = 0; i < pnlButtons.Controls.Count; i++)
				{
					ctlBox = pnlButtons.Controls[i];

					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();
						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}

				#endregion
				#region Tab Control Items
				// for Tab Control
				for (int i = 0; i < tabControl1.Controls.Count; i++)
				{
					ctlBox = tabControl1.Controls[i];

					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}
				// for Tab Control Page 1
				for (int i = 0; i < tabControlCenter.Controls.Count; i++)
				{
					ctlBox = tabControlCenter.Controls[i];

					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}
				// for Tab Control Page 2
				for (int i = 0; i < tabVehicleSettings.Controls.Count; i++)
				{
					ctlBox = tabVehicleSettings.Controls[i];

					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}
				#endregion
				#region GroupBox
				// A GROUP BOX

				for (int i = 0; i < grpSmartTrack.Controls.Count; i++)
				{
					ctlBox = grpSmartTrack.Controls[i];
					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}

				for (int i = 0; i < grpMain.Controls.Count; i++)
				{
					ctlBox = grpMain.Controls[i];
					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}

				for (int i = 0; i < pnlSafety.Controls.Count; i++)
				{
					ctlBox = pnlSafety.Controls[i];

					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}

   				//strings not on a tag "|"
				SensorOn.Text = ht[SensorOn.Tag.ToString()].ToString();
				// These two lookups have no key check. A missing SensorOn or SensorOff key makes
				// ToString throw, and the rest of the method is skipped. Further down the same
				// assignments are repeated with a check.
				SensorOff.Text = ht[SensorOff.Tag.ToString()].ToString();

				for (int i = 0; i < pnlTracking.Controls.Count; i++)
				{
					ctlBox = pnlTracking.Controls[i];

					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}
				
				for (int i = 0; i < grpDeviceProps.Controls.Count; i++)
				{
					ctlBox = grpDeviceProps.Controls[i];
					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}

				for (int i = 0; i < grpConfiguration.Controls.Count; i++)
				{
					ctlBox = grpConfiguration.Controls[i];
					if (ctlBox.Tag != null && ctlBox.Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = ctlBox.Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							ctlBox.Text = ht[sControl].ToString();
					}
				}
				#endregion
				#region Menu Strip

				// Only top-level menu items are visited here; the dropdown items are set one by
				// one below.
				for (int i = 0; i < menuStrip1.Items.Count; i++)
				{
					if (menuStrip1.Items[i].Tag != null && menuStrip1.Items[i].Tag.ToString().Trim() != "")
					{
						//gets the tag
						sControl = menuStrip1.Items[i].Tag.ToString();

						//checks hashtags
						if (ht.ContainsKey(sControl))
							menuStrip1.Items[i].Text = ht[sControl].ToString();
					}
				}

				// Main Menu
				if (ht[exitToolStripMenuItem.Tag] != null) { exitToolStripMenuItem.Text = ht[exitToolStripMenuItem.Tag].ToString(); }
				// ht[Tag] uses the Tag object itself as the key; Hashtable throws
				// ArgumentNullException on a null key, which would end the method in the catch.
				if (ht[registerToolStripMenuItem.Tag] != null) { registerToolStripMenuItem.Text = ht[registerToolStripMenuItem.Tag].ToString(); }
				if (ht[sortToolStripMenuItem.Tag] != null) { sortToolStripMenuItem.Text = ht[sortToolStripMenuItem.Tag].ToString(); }
				if (ht[configureModemToolStripMenuItem.Tag] != null) { configureModemToolStripMenuItem.Text = ht[configureModemToolStripMenuItem.Tag].ToString(); }
				if (ht[connectModemToolStripMenuItem.Tag] != null) { connectModemToolStripMenuItem.Text = ht[connectModemToolStripMenuItem.Tag].ToString(); }
				if (ht[applicationToolStripMenuItem.Tag] != null) { applicationToolStripMenuItem.Text = ht[applicationToolStripMenuItem.Tag].ToString(); }
				if (ht[helpContentsToolStripMenuItem.Tag] != null) { helpContentsToolStripMenuItem.Text = ht[helpContentsToolStripMenuItem.Tag].ToString(); }
				if (ht[aboutToolStripMenuItem.Tag] != null) { aboutToolStripMenuItem.Text = ht[aboutToolStripMenuItem.Tag].ToString(); }
				if (ht[smartTrackToolStripMenuItem.Tag] != null) { smartTrackToolStripMenuItem.Text = ht[smartTrackToolStripMenuItem.Tag].ToString(); }
				if (ht[toolsToolStripMenuItem1.Tag] != null) { toolsToolStripMenuItem1.Text = ht[toolsToolStripMenuItem1.Tag].ToString(); }
				if (ht[exportAllDevicesAndReportsToolStripMenuItem1.Tag] != null) { exportAllDevicesAndReportsToolStripMenuItem1.Text = ht[exportAllDevicesAndReportsToolStripMenuItem1.Tag].ToString(); }
				if (ht[databaseCheckToolStripMenuItem.Tag] != null) { databaseCheckToolStripMenuItem.Text = ht[databaseCheckToolStripMenuItem.Tag].ToString(); }

				if (ht[fileToolStripMenuItem.Tag.ToString()] != null)
				{
					fileToolStripMenuItem.Text = ht[fileToolStripMenuItem.Tag.ToString()].ToString(); 
				}
				if (ht.Contains(mnuScheduledCommands.Tag.ToString()))
				{
					mnuScheduledCommands.Text = ht[mnuScheduledCommands.Tag.ToString()].ToString();
				}

				if (ht.Contains(devicesToolStripMenuItem.Tag.ToString()))
				{
					devicesToolStripMenuItem.Text = ht[devicesToolStripMenuItem.Tag.ToString()].ToString();
				}

				// These two lookups are unchecked; a missing key throws on ToString, and the
				// tooltip steps and closing calls below are skipped.
				helpToolStripMenuItem.Text = ht[helpToolStripMenuItem.Tag.ToString()].ToString();
				toolsToolStripMenuItem.Text = ht[toolsToolStripMenuItem.Tag.ToString()].ToString();
				if (ht.Contains(databaseBackupToolStripMenuItem.Tag.ToString()))
				{
					databaseBackupToolStripMenuItem.Text = ht[databaseBackupToolStripMenuItem.Tag.ToString()].ToString();
				}

				#endregion

				// ------------------- Tool tip strings -------------
				if (ht[btnToolTip.GetToolTip(btnStolen)] != null) btnToolTip.SetToolTip(btnStolen, ht[btnToolTip.GetToolTip(btnStolen)].ToString());

				// The key is the tooltip's current text, so a tooltip is translated only when its
				// present text is itself a key in ht.
				if (ht[btnToolTip.GetToolTip(btnImmobilize)] != null) btnToolTip.SetToolTip(btnImmobilize, ht[btnToolTip.GetToolTip(btnImmobilize)].ToString());

				if (ht[btnToolTip.GetToolTip(btnMonitor)] != null) btnToolTip.SetToolTip(btnMonitor, ht[btnToolTip.GetToolTip(btnMonitor)].ToString());

				if (ht[btnToolTip.GetToolTip(btnTripNow)] != null) btnToolTip.SetToolTip(btnTripNow, ht[btnToolTip.GetToolTip(btnTripNow)].ToString());

				if (ht[btnToolTip.GetToolTip(btnFind)] != null) btnToolTip.SetToolTip(btnFind, ht[btnToolTip.GetToolTip(btnFind)].ToString());

				if (ht[btnToolTip.GetToolTip(btnAlarmOn)] != null) btnToolTip.SetToolTip(btnAlarmOn, ht[btnToolTip.GetToolTip(btnAlarmOn)].ToString());

				if (ht[lblDateTime.Tag] != null) lblDateTime.Text = ht[lblDateTime.Tag].ToString();

				//------------------- With no tags -------------------
				findToolStripMenuItem.Text = ht[findToolStripMenuItem.Tag].ToString();
				// These lookups are unchecked as well, so every one of these Tags must be a key in
				// ht for the method to reach its end.
				findNearToolStripMenuItem.Text = ht[findNearToolStripMenuItem.Tag].ToString();
				sendMessageToolStripMenuItem.Text = ht[sendMessageToolStripMenuItem.Tag].ToString();
				reregisterToolStripMenuItem.Text = ht[reregisterToolStripMenuItem.Tag].ToString();
				deleteToolStripMenuItem.Text = ht[deleteToolStripMenuItem.Tag].ToString();
				clearAlertsToolStripMenuItem.Text = ht[clearAlertsToolStripMenuItem.Tag].ToString();

				//map clear marker
				btnClearMapMarker.Text = ht[btnClearMapMarker.Tag].ToString();

				// "My Pelvotra's" label
				lblMyPelvotras.Text = ht[lblMyPelvotras.Tag].ToString();
				// The header caption copies the label's new text, so it has to come after the
				// label is set.
				customGradientHeaderPanel1.CaptionText = lblMyPelvotras.Text;
				//--------------- Tree view----------

				if (ht.Contains(addGroupToolStripMenuItem.Tag.ToString()))
				{
					addGroupToolStripMenuItem.Text = ht[addGroupToolStripMenuItem.Tag.ToString()].ToString();
				}
				if (ht.Contains(sendLogsToPelvotraSupportToolStripMenuItem.Tag.ToString()))
				{
					sendLogsToPelvotraSupportToolStripMenuItem.Text = ht[sendLogsToPelvotraSupportToolStripMenuItem.Tag.ToString()].ToString();
				}

				//load hashtablestrings
				string sExcludeInfoReports = "Exclude Info Reports";
				// These keys are fixed English strings rather than Tags; when a key is missing,
				// the control keeps its current text.
				if (ht[sExcludeInfoReports] != null) ckbShowAll.Text = ht[sExcludeInfoReports].ToString();

				string sShowAll = "Show All";
				if (ht[sShowAll] != null) rdbShowAll.Text = ht[sShowAll].ToString();

				string sShowAllAlerts = "Show All Alerts";
				if (ht[sShowAllAlerts] != null) rdbShowAlerts.Text = ht[sShowAllAlerts].ToString();

				string sLoadingReports = "Loading Reports";
				if (ht[sLoadingReports] != null) lblLoading.Text = ht[sLoadingReports].ToString();
				
				if (ht.Contains(ckbFilterDate.Tag.ToString()))
				{
					ckbFilterDate.Text = ht[ckbFilterDate.Tag.ToString()].ToString();
				}

				if (ht.Contains(SensorOn.Tag.ToString()))
				{
					SensorOn.Text = ht[SensorOn.Tag.ToString()].ToString();
				}

				if (ht.Contains(SensorOff.Tag.ToString()))
				{
					SensorOff.Text = ht[SensorOff.Tag.ToString()].ToString();
				}

 				// The closing calls run with the newly loaded ht; SetIconTable and SetTimeTable
 				// receive it as a parameter.
 				setupToolTips();
				DisplayLiveTracking();
				SetIconTable(ht);
				SetTimeTable(ht);	
			}
			catch (Exception )
			{ }
		}
	}
}

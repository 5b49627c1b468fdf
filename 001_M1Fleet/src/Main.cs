/*
 * Part of the main window of a fleet-tracking client. It loads localized label text and the
 * registered device list, keeps the status strip and the modem signal icon up to date, and reacts
 * to incoming device messages. Handlers for util events hand UI work to the owning controls with
 * Invoke or BeginInvoke before touching them. An incoming message is matched to a device by the
 * last nine characters of the sender number. That match drives the alert sound and icon, the
 * report grid, the device tree node and, for live-tracked devices, PlotToGoogleMap. Outgoing
 * messages go through util only after it reports the modem available for "send".
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using M1Fleet.Comms;
using M1Fleet.Data;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Media;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Resources;
using System.Globalization;


namespace M1Fleet
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lengths used by SetParsedStrings to cut the first and last character off each command
        /// entry before storing the lowered result in the matching strParsed field.
        /// </summary>
        private int intSettings;
        private int intLock;
        private int intName;
        private int intHelp;
        private int intZone;
        private string strParsedSettings;
        private string strParsedLock;
        private string strParsedName;
        private string strParsedHelp;
        private string strParsedZone;
        /// <summary>
        /// Localized labels filled once by SetParsedStrings from the MessageParser tables; they
        /// stay null until that method has run.
        /// </summary>
        private string strIgnitionOn;
        private string strIgnitionOff;
        private string strReporting;
        private string strNearestLocations;
        private string strAT;
        private string strWithSpeed;
        private string strOF;
        private string strOldPosition;
        private string strEnd;
        private string strStart;
        /// <summary>
        /// Static and internal, so one value is shared by every instance of the form and is
        /// readable from other classes in the assembly; the latest SetParsedStrings call wins.
        /// </summary>
        internal static string strTripTime;
        private string strPeriodicFind;
        private string strParameter;
        private string strFirmwareVersion;
        private string strWithAuthority;
        private string strDisable;
        private string strSensor;
        private string strOn;
        private string strOff;
        private string strDetected;
        private string strParked;
        private string strAlarmDetected;
        internal static string strTripReport;
        private string strStopped;
        private string strTripStarted;
        private string strMotionAlarm;
        private string strMoving;
        private string strZoneCrossing;
        private string strLowPower;
        private string strSpeedLimit;
        internal static string strKM;
        private string strKMH;
        internal static string strDistance;
        internal static string strMiles;
        internal static string sIdleTime;
        private string strHours;
        private string strMinutes;
        private string strAvgSpeed;
        private string strN;
        private string strS;
        private string strE;
        private string strW;
        private string strNE;
        private string strNW;
        private string strSE;
        private string strSW;
        /// <summary>
        /// Unlike the fields above, these two come from DataManager's application resources rather
        /// than from the MessageParser tables.
        /// </summary>
        private string sON;
        private string sOFF;

        /// <summary>
        /// Copies label text out of the MessageParser tables into the fields above, lower-casing
        /// most of it, so it must run after those tables are filled. Only keys "184" and "33" are
        /// tested for null. Every other key is dereferenced directly and must exist, or ToString
        /// throws and the remaining fields keep their old values.
        /// </summary>
        public void SetParsedStrings()
        {
            // Each command entry needs at least two characters, because Length - 2 is the
            // Substring count. For example, a 6-character entry "(Lock)" gives a count of 4, and
            // Substring(1, 4) yields "lock". An entry of one character gives -1, and Substring
            // throws ArgumentOutOfRangeException.
            intSettings = MessageParser._lfDataCommand["25"].ToString().Length - 2;
            strParsedSettings = MessageParser._lfDataCommand["25"].ToString().ToLower().Substring(1, intSettings);

            intLock = MessageParser._lfDataCommand["15"].ToString().Length - 2;
            strParsedLock = MessageParser._lfDataCommand["15"].ToString().ToLower().Substring(1, intLock);

            intName = MessageParser._lfDataCommand["18"].ToString().Length - 2;
            strParsedName = MessageParser._lfDataCommand["18"].ToString().ToLower().Substring(1, intName);

            intHelp = MessageParser._lfDataCommand["39"].ToString().Length - 2;
            strParsedHelp = MessageParser._lfDataCommand["39"].ToString().ToLower().Substring(1, intHelp);

            intZone = MessageParser._lfDataCommand["34"].ToString().Length - 2;
            strParsedZone = MessageParser._lfDataCommand["34"].ToString().ToLower().Substring(1, intZone);

            // The ignition labels join entry "130" with the on or off entries "29" and "30" and a
            // space; the same two entries are stored again below without lower-casing as strOn and
            // strOff.
            strIgnitionOn = MessageParser._lfData["130"].ToString().ToLower() + " " + MessageParser._lfData["29"].ToString().ToLower();
            strIgnitionOff = MessageParser._lfData["130"].ToString().ToLower() + " " + MessageParser._lfData["30"].ToString().ToLower();
            strReporting = MessageParser._lfData["31"].ToString().ToLower();


            strNearestLocations = MessageParser._lfData["141"].ToString().ToLower();
            strAT = MessageParser._lfData["27"].ToString();
            strWithSpeed = MessageParser._lfData["28"].ToString();
            strOF = MessageParser._lfData["25"].ToString();
            strOldPosition = MessageParser._lfData["46"].ToString();
            strEnd = MessageParser._lfData["97"].ToString();
            strStart = MessageParser._lfData["96"].ToString();
            strTripTime = MessageParser._lfData["61"].ToString();
            strTripTime = MessageParser._lfData["61"].ToString();
            strPeriodicFind = MessageParser._lfData["55"].ToString();
            strParameter = MessageParser._lfData["73"].ToString();

            strFirmwareVersion = MessageParser._lfData["144"].ToString().ToLower();
            strWithAuthority = MessageParser._lfData["51"].ToString().ToLower();
            strDisable = MessageParser._lfData["78"].ToString().ToLower();

            // When key "184" is missing, strSensor is left as it was instead of throwing; key "33"
            // below is treated the same way for strDetected.
            if (MessageParser._lfData["184"] != null)
            {
                strSensor = MessageParser._lfData["184"].ToString().ToLower();
            }

            strOn = MessageParser._lfData["29"].ToString();
            strOff = MessageParser._lfData["30"].ToString();
            if (MessageParser._lfData["33"] != null)
            {
                strDetected = MessageParser._lfData["33"].ToString().ToLower();
            }
            strParked = MessageParser._lfData["44"].ToString().ToLower();
            strAlarmDetected = MessageParser._lfData["41"].ToString().ToLower();
            strTripReport = MessageParser._lfData["112"].ToString().ToLower();
            strStopped = MessageParser._lfData["45"].ToString().ToLower();
            strTripStarted = MessageParser._lfData["154"].ToString().ToLower();
            strMotionAlarm = MessageParser._lfData["83"].ToString().ToLower();
            strMoving = MessageParser._lfData["43"].ToString().ToLower();
            strZoneCrossing = MessageParser._lfData["92"].ToString().ToLower();
            strLowPower = MessageParser._lfData["133"].ToString().ToLower();
            strSpeedLimit = MessageParser._lfData["34"].ToString().ToLower();
            strKM = MessageParser._lfData["21"].ToString().ToLower();
            strKMH = MessageParser._lfData["22"].ToString().ToLower();
            strDistance = MessageParser._lfData["98"].ToString().ToLower();
            strMiles = MessageParser._lfData["23"].ToString().ToLower();
            sIdleTime = MessageParser._lfData["62"].ToString().ToLower();
            strHours = MessageParser._lfData["94"].ToString().ToLower();
            strMinutes = MessageParser._lfData["56"].ToString().ToLower();
            strAvgSpeed = MessageParser._lfData["100"].ToString().ToLower();


            // Compass direction labels keep their original case, unlike most labels above.
            strN = MessageParser._lfData["13"].ToString();
            strS = MessageParser._lfData["17"].ToString();
            strE = MessageParser._lfData["15"].ToString();
            strW = MessageParser._lfData["19"].ToString();
            strNE = MessageParser._lfData["14"].ToString();
            strNW = MessageParser._lfData["20"].ToString();
            strSE = MessageParser._lfData["16"].ToString();
            strSW = MessageParser._lfData["18"].ToString();

            // Looked up in the language held by ConfigurationData.ApplicationLanguage at the time
            // of the call; a later language change needs another call.
            sON = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "ON");
            sOFF = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "OFF");
        }

        /// <summary>
        /// Refreshes the map tooltip text for the current application language through
        /// DataManager's distinct-value lookup.
        /// </summary>
        public void SetApplicationResources()
        {
            mapToolTipText = DataManager.GetApplicationResources_DistinctValue(ConfigurationData.ApplicationLanguage, "display on map");
        }

        /// <summary>
        /// Keeps repeating sp.Play on every timer tick for as long as isAlarmActivated is set;
        /// setIncomingMessageIcon sets the flag and starts the timer.
        /// </summary>
        private void alarmTimer_Tick(object sender, EventArgs e)
        {
            if (isAlarmActivated)
            {
                sp.Play();
            }
        }

        #region Device Loading Methods

        /// <summary>
        /// Loads the device information relative to the user's account and stores it in a collection
        /// </summary>
        internal void LoadDeviceData()
        {
            // Retrieve a list of registered devdiceices
            IList deviceList = DataManager.GetRegisteredDevices();

            // Run through each item in the list and load it into the collection
            try
            {
                // Each list item is cast to Device, so an item of another type throws inside the
                // try. Devices added before that item stay in the collection and the rest are
                // skipped.
                for (int i = 0; i < deviceList.Count; i++)
                {
                    Device dev = (Device)deviceList[i];
                    // Entries are keyed by DeviceNumber, the same number string that tree node
                    // tags and incoming messages are compared against.
                    devices[dev.DeviceNumber] = dev;
                }

            }
            catch (Exception e)
            {
                // Load failures are only logged, so the form carries on with whatever part of the
                // collection was filled.
                Logger.Write(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Application Error Encountered") + ". Main.LoadDevices() " + e.Message + " \n Stack Trace: \n" + e.StackTrace);
            }
        }
        /// <summary>
        /// For updating deviceProperties
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="dev"></param>
        public void LoadDeviceData(string DeviceID, Device dev)
        {
            // Retrieve a list of registered devdiceices
            IList deviceList = DataManager.GetRegisteredDevices();
            // Run through each item in the list and load it into the collection
            try
            {
                // Stores the given device under DeviceID, putting the passed-in properties in
                // place for that key.
                devices[DeviceID] = dev;

            }
            catch (Exception e)
            {
                Logger.Write(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Application Error Encountered") + ". Main.LoadDevices() " + e.Message + " \n Stack Trace: \n" + e.StackTrace);
            }
        }
        #endregion

        #region Miscellaneous Methods

        /// <summary>
        /// Handler for unhandled exceptions on the UI thread; it logs them instead of letting them
        /// end the application.
        /// </summary>
        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The message logged is the inner exception's when one exists, otherwise the outer
            // one's, while the stack trace logged is always the outer exception's.
            if (e.Exception != null)
                Logger.Write(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Application Error Encountered") + ". " + (e.Exception.InnerException != null ? e.Exception.InnerException.Message : e.Exception.Message) + " \n Stack Trace: \n" + e.Exception.StackTrace);
        }

        /// <summary>
        /// Activated fires whenever the window regains focus; the isActivated flag makes
        /// util.Connect run on the first activation only.
        /// </summary>
        private void Main_Activated(object sender, EventArgs e)
        {
            if (isActivated)
            {
                return;
            }

            // isActivated is set only after Connect returns, so if Connect throws, the next
            // activation tries to connect again.
            util.Connect();
            isActivated = true;

            setApplicationStatus(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Ready"));

        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Raised by util. BeginInvoke queues updateApplicationStatusText on statusStrip1's thread
        /// and returns without waiting, so the handler can be called from any thread.
        /// </summary>
        private void util_NewApplicationStatusReceived(object sender, string[] args)
        {
            try
            {
                // Calling BeginInvoke on a disposed form throws, so updates that arrive after the
                // window is closed are dropped.
                if (!this.IsDisposed)
                    statusStrip1.BeginInvoke(new UpdateStatusStripText(updateApplicationStatusText), statusStrip1, args);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs on the UI thread. text[0] is the only element used, and blank text is ignored
        /// entirely.
        /// </summary>
        private void updateApplicationStatusText(StatusStrip ctrl, string[] text)
        {
            if (text[0].ToString().Trim() != string.Empty)
            {
                // Text containing "ERROR " is not shown on the status strip, but the block below
                // still logs it.
                if (!text[0].ToString().Contains("ERROR "))
                {
                    // The current date and time are appended unless the text already carries
                    // today's short date, so a status line that already carries today's date does
                    // not show it twice.
                    if (text[0].ToString().Contains(DateTime.Now.ToShortDateString()))
                        setApplicationStatus(text[0].ToString());
                    else
                        setApplicationStatus(text[0].ToString() + " " + DateTime.Now.ToString());
                }

                // Both sides are upper-cased for a case-insensitive match; status text containing
                // the entry indexed "Checking for Messages" is shown but never logged.
                if (!text[0].ToString().ToUpper().Contains(ht["Checking for Messages"].ToString().ToUpper()))
                {
                    Logger.Write(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Application Status Information:") + " \n" + text[0].ToString());
                }

            }
        }
        /// <summary>
        /// Writes straight to the drop-down, so it must be called on the UI thread; background
        /// callers go through updateApplicationStatusText.
        /// </summary>
        private void setApplicationStatus(string text)
        {
            applicationStatusDropDown.Text = text;

        }

        /// <summary>
        /// Also touches the control directly; callers off the UI thread should use
        /// util_NewModemStatusReceived, which marshals the update.
        /// </summary>
        internal void setModemStatus(string text)
        {
            modemStatus.Text = text;
        }

        /// <summary>
        /// Enables or disables the devices menu and the whole context menu together; both changes
        /// are posted with BeginInvoke, so the method can be called from any thread.
        /// </summary>
        private void Messaging(bool Enabled)
        {
            menuStrip1.BeginInvoke(new MethodInvoker(delegate { menuStrip1.Items["devicesToolStripMenuItem"].Enabled = Enabled; }));
            contextMenuStrip1.BeginInvoke(new UpdateControlEnabled(disableControl), contextMenuStrip1, Enabled);
        }

        /// <summary>
        /// Sets Enabled to whatever value is passed, so despite its name it is also used to enable
        /// the control.
        /// </summary>
        private void disableControl(Control ctrl, bool enabled)
        {
            ctrl.Enabled = enabled;
        }

        /// <summary>
        /// Any exception from BeginInvoke is discarded, so a modem status update that cannot be
        /// posted is simply lost.
        /// </summary>
        public void util_NewModemStatusReceived(object sender, string[] args)
        {
            try
            {
                statusStrip1.BeginInvoke(new UpdateStatusStripText(updateModemStatusText), statusStrip1, args);
            }
            catch
            {

            }
        }

        /// <summary>
        /// text[0] is the modem status text and text[1] the signal strength; nothing changes when
        /// text[0] is null.
        /// </summary>
        private void updateModemStatusText(StatusStrip ctrl, string[] text)
        {
            // Rebuilds the executable's folder by dropping the last path segment. For example,
            // "C:\App\M1.exe" becomes "C:\App\", and the next step makes it "C:\App\Img\".
            string[] path = System.Windows.Forms.Application.ExecutablePath.Split(new string[] { "\\" }, StringSplitOptions.None);
            string newPath = "";
            for (int i = 0; i < path.Length - 1; i++)
            {
                newPath = newPath + path[i].ToString() + "\\";
            }



            newPath += "Img\\";
            if (text[0] != null)
            {
                modemStatus.Text = text[0].ToString();


                int strength = 0;
                // text[1] must be an integer string, or int.Parse throws here before the icon is
                // changed.
                strength = int.Parse(text[1].ToString());


                // The zero-bar icon is the default and is kept for a strength of 0, any negative
                // value, and exactly 1, because the first band starts above 1.
                Image imgSignalIcon = Image.FromFile(newPath + "sys-icons\\gsmstatus0.png");

                if (strength > 0)
                {
                    // Bands are 2–25, 26–50, 51–75 and above 75, mapped to icons 1 to 4. For
                    // example, a strength of 60 fails the first two tests, passes 50 < 60 <= 75
                    // and loads gsmstatus3.png.
                    if (strength > 1 & strength <= 25)
                        imgSignalIcon = Image.FromFile(newPath + "sys-icons\\gsmstatus1.png");

                    if (strength > 25 & strength <= 50)
                        imgSignalIcon = Image.FromFile(newPath + "sys-icons\\gsmstatus2.png");

                    if (strength > 50 & strength <= 75)
                        imgSignalIcon = Image.FromFile(newPath + "sys-icons\\gsmstatus3.png");

                    if (strength > 75 )
                        imgSignalIcon = Image.FromFile(newPath + "sys-icons\\gsmstatus4.png");


                }
                // The chosen icon is scaled to 40 by 15 pixels before it replaces the status strip
                // image.
                modemStatus.Image = new Bitmap(imgSignalIcon, new Size(40, 15));
            }
        }



        #endregion

        /// <summary>
        /// Runs on every size change, including minimize and restore.
        /// </summary>
        private void Main_Resize(object sender, EventArgs e)
        {
            GC.Collect();

            CenterMainLogo();
            CenterLoadingReports();

            // The browser is resized to fill the map tab, then the page's setHeight script gets
            // that height minus 20 pixels. The script is called only once a document has loaded,
            // since there is nothing to call before that.
            webBrowser1.Height = tabMap.Height;
            int height = webBrowser1.DisplayRectangle.Size.Height - 20;
            if (webBrowser1.Document != null)
                webBrowser1.Document.InvokeScript("setHeight", new String[] { height.ToString() });

            // Minimizing sends the app to the notification area: the window is hidden, removed
            // from the taskbar and announced with a balloon tip whose timeout argument is 50
            // milliseconds.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                this.ShowInTaskbar = false;
                notifyIcon1.ShowBalloonTip(50);
            }
            else
            {
                // On restore the taskbar button comes back, and when the report tab is showing the
                // grid takes focus so it can be used from the keyboard at once.
                this.ShowInTaskbar = true;

                // set focus after maximized
                if (this.tabControl1.SelectedTab == this.tabReport)
                {
                    this.dgReports.Focus();
                }
            }


        }

        /// <summary>
        /// Requires webBrowser1.Document to be loaded. Longitude is passed before latitude, along
        /// with the annotation's formatted message, to the page's createMapMarker function.
        /// </summary>
        private void addMarkerToMap(string longitude, string latitude, LocationAnnotation locationText)
        {
            webBrowser1.Document.InvokeScript("createMapMarker", new String[] { longitude, latitude, locationText.GetFormattedMessage() });

        }
        /// <summary>
        /// Recentres the map with the same longitude-then-latitude order and needs the same loaded
        /// document.
        /// </summary>
        private void panToLocation(string longitude, string latitude)
        {
            webBrowser1.Document.InvokeScript("pan", new String[] { longitude, latitude });
        }
        #region Menu Event Methods


        /// <summary>
        /// Closes myMtx, stops the event log checker process, then exits the application.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myMtx.Close();
            // Looks for the checker under both its normal name and its ".vshost" name, and kills
            // the first match only, because of the break below.
            Process[] prs = Process.GetProcessesByName("M1FleetEventLogChecker.vshost").Concat(Process.GetProcessesByName("M1FleetEventLogChecker")).ToArray();
            foreach (var p in prs)
            {
                if (p.ProcessName == "M1FleetEventLogChecker.vshost" || p.ProcessName == "M1FleetEventLogChecker")
                {
                    p.Kill();
                    break;
                }
            }

            Application.Exit();
        }

        /// <summary>
        /// Opens the registration dialog modally in the current application language.
        /// </summary>
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegisterDialog register = new RegisterDialog(AppLanguage);
            register.ShowDialog(this);
        }

        /// <summary>
        /// Checked tree nodes take priority over the selected node. Only nodes whose tag starts
        /// with "DEVICE:" (any case) contribute a number, which is the upper-cased tag with that
        /// prefix removed.
        /// </summary>
        private void sendMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendMessageDialog sendMsg = new SendMessageDialog(AppLanguage);

            if (m_tnNodesChecked.Count > 0) //with multiple selection
            {
                string strData;
                foreach (TreeNode item in m_tnNodesChecked)
                {
                    if (item.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                    {
                        strData = item.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                        if (strData.Length > 0)
                        {
                            // Number is cleared so that the dialog works from MultipleNumber.
                            // Nodes with an empty number after the prefix are skipped.
                            sendMsg.Number = string.Empty;
                            sendMsg.MultipleNumber.Add(strData);
                        }
                    }
                }

                // In the multiple-selection case the dialog opens even when none of the checked
                // nodes was a device.
                sendMsg.ShowDialog(this);
            }
            else //with single selection
            {
                // Without checked nodes, the dialog opens only when the selected node is a device
                // node; if that node's number is empty, the dialog opens without a number.
                if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    string strData = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                    if (strData.Length > 0) sendMsg.Number = strData;
                    sendMsg.ShowDialog(this);
                }
            }


        }

        /// <summary>
        /// Passes the requested action straight to util.isModemAvailable, so callers can run the
        /// same check SendMessage uses.
        /// </summary>
        public bool Main_isModemAvailable(string strAction)
        {
            return util.isModemAvailable(strAction);
        }

        /// <summary>
        /// Sends only when util reports the modem available for "send"; otherwise the call returns
        /// without sending or reporting anything.
        /// </summary>
        public void SendMessage(string number, string message)
        {
            try
            {
                string strAction = "send";

                if (util.isModemAvailable(strAction))
                {
                    util.SendMessage(number, message);
                    // After a send, util is asked to check for messages manually straight away.
                    util.GetMessagesManually(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendMessage Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns util.SendMessageResult's value, with the same modem check and follow-up message
        /// check as SendMessage.
        /// </summary>
        public int SendMessageResult(string number, string message)
        {
            try
            {
                string strAction = "send";

                if (util.isModemAvailable(strAction))
                {
                    int intMessageResult;

                    intMessageResult = util.SendMessageResult(number, message);
                    util.GetMessagesManually(true);

                    return intMessageResult;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendMessage Error: " + ex.Message);
            }
            // Also reached when the modem is unavailable or the send threw, so callers get 0 in
            // those cases as well.
            return 0;
        }

        /// <summary>
        /// args[0] is the sender number, args[1] the message text, and args[2] must be non-null or
        /// the message is ignored. All device work also needs m_dtDevices to be loaded.
        /// </summary>
        private void util_NewMessageReceived(object sender, string[] args)
        {

            // When raised off the UI thread, the tooltip is hidden first through the DHideToolTip
            // delegate, synchronously.
            if (this.InvokeRequired)
            {
                this.Invoke(DHideToolTip);
            }

            string[] statusText;

            if (args[2] != null)
            {
                statusText = new string[] { args[0], args[1] };
                if (m_dtDevices != null)
                {
                    // This identifies whether the device is registered
                    DataRow[] rows;
                    string strNumber = String.Empty;
                    // Only the last nine characters of the sender are compared, so numbers that
                    // differ only in their leading digits, such as the country prefix, still
                    // match.
                    if (args[0].Length > 9)
                    {
                        strNumber = args[0].Substring(args[0].Length - 9);
                    }
                    else
                    {
                        strNumber = args[0];
                    }
                    
                    // LIKE with a leading % matches stored numbers that end in those nine
                    // characters; single quotes are doubled to keep the DataTable filter valid.
                    // For example, "+441234567890" gives "234567890", which matches both
                    // "01234567890" and "+441234567890".
                    rows = m_dtDevices.Select("Number like '%" + strNumber.Replace("'", "''") + "'");
                    // Any suffix match updates the alert state, even when several devices share
                    // the suffix.
                    if (rows.Length > 0)
                    {
                        setIncomingMessageIcon(args[0], args[1]);
                    }

                    // The report grid and tree node are refreshed only when exactly one device
                    // matches. With several matches the status line below names the sender as
                    // unknown.
                    if (rows.Length == 1)
                    {
                        // senderNumber keeps the full incoming number, while dev is looked up with
                        // the stored number from the matched row.
                        Device dev = DataManager.GetRegisteredDevice(rows[0]["Number"].ToString());

                        // senderNumber is passed on wherever a device number is expected.
                        string senderNumber = args[0];

                        try
                        {
                            // Refreshes the device detail panel only when the selected tree node
                            // is this device, comparing the last nine characters of both numbers;
                            // any exception in this block is ignored.
                            if (m_sSelectedNodeTag.ToUpper().StartsWith("DEVICE:"))
                            {
                                string sNumber = dev.DeviceNumber;
                                string sTagNumber = m_sSelectedNodeTag.ToUpper().Replace("DEVICE:", string.Empty);

                                if (dev.DeviceNumber.Length > 9)
                                {
                                    sNumber = dev.DeviceNumber.Substring(dev.DeviceNumber.Length - 9);
                                }

                                if (sTagNumber.Length > 9)
                                {
                                    sTagNumber = sTagNumber.Substring(sTagNumber.Length - 9);
                                }

                                if (sNumber == sTagNumber)
                                {
                                    setDeviceDataDisplay(dev);
                                }
                            }
                        }
                        catch
                        {
                        }
                    
                    

                        string sSelectDevice = string.Empty;
                        if (args[0].Length > 9)
                        {
                            sSelectDevice = args[0].Substring(args[0].Length-9);
                        }
                        else
                        {
                            sSelectDevice = args[0];
                        }

                        // The currently selected device ID is cut to its last nine characters as
                        // well, so both sides compare in the same form.
                        string sSelectedDeviceID = m_sSelectedDeviceID;
                        if (m_sSelectedDeviceID.Length > 9)
                        {
                            sSelectedDeviceID = m_sSelectedDeviceID.Substring(m_sSelectedDeviceID.Length - 9);
                        }
                        else
                        {
                            sSelectedDeviceID = m_sSelectedDeviceID;
                        }

                        int intAppStatus = 0;
                        
                        // Only the sender side is upper-cased here; this branch handles a message
                        // from the device the user is viewing.
                        if (sSelectDevice.ToUpper() == sSelectedDeviceID)
                        {
                            // When the first tab is active, the user is looking at this device's
                            // messages, so they are marked read as they arrive.
                            if (m_nTabSelectedIndex == 0)
                            {
                                Device device = DataManager.GetRegisteredDevice(senderNumber);
                                if (device != null)
                                {
                                    DataManager.MarkMessagesAsRead(device.DeviceNumber);
                                }
                            }

                            // Refills the report grid from page 0 for this device before the tree
                            // node label and icon are recomputed.
                            FillDataGridReports(senderNumber, 0, dev);

                            //Update TreeNode
                            int lblIndex = 0;
                            string strLabelText = dev.Name;
                            DataRow[] row;

                            row = m_dtDevices.Select("Number like '%" + sSelectDevice.Replace("'", "''") + "'");
                            // getLabelString fills lblIndex by reference, and GetIconIndex then
                            // uses it to pick the tree icon.
                            strLabelText = getLabelString(row[0]["Number"].ToString(), row[0]["Name"].ToString(), ref lblIndex);

                            int iconIndex = util.GetIconIndex(sSelectDevice, row[0]["Status"].ToString(), row[0]["Icon"].ToString().ToUpper(), lblIndex, ref intAppStatus);

                            // Tree and page-number updates go through the DTreeNodeUpdate and
                            // SetPageNumber delegates when called off the UI thread, and are done
                            // directly otherwise.
                            if (tvDeviceList.InvokeRequired)
                            {
                                tvDeviceList.Invoke(DTreeNodeUpdate, new object[] { strLabelText, iconIndex, senderNumber });
                            }
                            else
                            {
                                // Update the node in the tree
                                SUpdateTreeNode(strLabelText, iconIndex, senderNumber);
                            }

                            if (!txtCurrPageNumber.InvokeRequired)
                            {
                                setPageNumber();
                            }
                            else
                            {
                                txtCurrPageNumber.Invoke(SetPageNumber);
                            }
                        }
                        else
                        {
                            // For a device that is not selected, only its tree node is refreshed.
                            // Here the label uses the raw sender number rather than the number
                            // stored in the row.
                            int lblIndex = 0;
                            string strLabelText = getLabelString(args[0], dev.Name, ref lblIndex);
                            DataRow[] row;

                            row = m_dtDevices.Select("Number like '%" + sSelectDevice.Replace("'", "''") + "'");
                            int iconIndex = util.GetIconIndex(senderNumber, row[0]["Status"].ToString(), row[0]["Icon"].ToString().ToUpper(), lblIndex, ref intAppStatus);
                            

                            if (tvDeviceList.InvokeRequired)
                            {
                                tvDeviceList.Invoke(DTreeNodeUpdate, new object[] { strLabelText, iconIndex, senderNumber });
                            }
                            else
                            {
                                // Update the node in the tree
                                SUpdateTreeNode(strLabelText, iconIndex, senderNumber);
                            }
                        }
                    }
                        // Update the status strip
                    try
                    {
                        // The status line names the device and its stored number when exactly one
                        // matched; otherwise it shows the localized "Unknown" with the raw sender
                        // number.
                        if (rows.Length == 1)
                        {
                            statusText = new String[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Message Received") + " - " + rows[0]["Name"].ToString() + " (" + rows[0]["Number"].ToString() + ")" };
                        }
                        else
                        {
                            string unknown = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Unknown");
                            statusText = new String[] { DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Message Received") + " - " + unknown + " (" + args[0].ToString() + ")" };
                        }

                        // Goes through the same status strip path as util status events, so the
                        // text is also timestamped and logged.
                        if (!this.IsDisposed)
                            statusStrip1.BeginInvoke(new UpdateStatusStripText(updateApplicationStatusText), statusStrip1, statusText);
                    }
                    catch (Exception ecx)
                    {
                        throw ecx;
                    }

                    // Live tracking compares each tracked number by its last nine characters
                    // against the sender suffix computed above.
                    if (m_bLiveTracking)
                    {
                        foreach (string liveDevice in m_alNumberLiveTrack)
                        {
                            string sNextLiveDevice = string.Empty;
                            if (liveDevice.Length > 9)
                            {
                                sNextLiveDevice = liveDevice.Substring(liveDevice.Length - 9);
                            }
                            else
                            {
                                sNextLiveDevice = liveDevice;
                            }
                           
                            if (strNumber == sNextLiveDevice)
                            {

                                // Map plotting happens only when the MapTool setting is exactly
                                // "Google Map"; with any other value the loop moves on to the next
                                // tracked number.
                                string displayTool = DataManager.GetApplicationConfig("MapTool");
                                if (displayTool == "Google Map")
                                {
                                    Debug.WriteLine(args[1]);

                                    // The message is split on ": " and ", " to separate the
                                    // coordinates from the text, in the format that
                                    // WelvadorCMessageManager.getCoordinates expects.
                                    string[] coordinatesAndText = args[1].Split(new string[] { ": ", ", " }, StringSplitOptions.None);
                                    
                                    // An empty coordinate array means the message carried no
                                    // position, and nothing is plotted.
                                    string[] coordinates = WelvadorCMessageManager.getCoordinates(coordinatesAndText);
                                    if (coordinates.Length > 0)
                                    {
                                        if (m_dtDevices != null)
                                        {
                                            // Unlike the suffix match above, this lookup needs the
                                            // stored number to equal the tracked number exactly,
                                            // and plotting needs exactly one such row.
                                            DataRow[] selectRow = m_dtDevices.Select("Number = '" + liveDevice.Replace("'", "''") + "'");
                                            if (selectRow.Length == 1)
                                            {
                                                PlotToGoogleMap(coordinates, args[1], selectRow[0]["Name"].ToString());
                                            }
                                        }
                                    }

                                    // Stops after the first tracked number that matched and
                                    // reached the Google Map branch.
                                    break;
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Only messages that MessageParser classes as alerts change anything here.
        /// </summary>
        private void setIncomingMessageIcon(string number, string message)
        {
            MessageType msgType = MessageParser.GetMessageType(message);

            // MsgType alert is used to check if the types of messages received are alerts.
            if (MessageParser.IsAlert(msgType))
            {
                // Invalidate makes the device tree repaint with the new alert state.
                tvDeviceList.Invalidate();

                // Setting the flag makes alarmTimer_Tick keep calling sp.Play until something
                // clears it.
                isAlarmActivated = true;

                m_sAlertNumber = number;

                // This lookup needs an exact number match, unlike the nine-character suffix match
                // the caller used, so a suffix-only match skips the row update, sound and button.
                DataRow[] rows = m_dtDevices.Select("Number = '" + number.Replace("'", "''") + "'");
                if (rows.Length == 1)
                {
                    // Marks the device's row in the in-memory table so its alert state can be read
                    // back from m_dtDevices.
                    rows[0]["Alert"] = true;

                    sp.Play();

                    // Off the UI thread the DShowHideAlertButton delegate is invoked with true; on
                    // the UI thread the button is shown and alarmTimer started directly.
                    if (pbAlerts.InvokeRequired)
                    {
                        pbAlerts.Invoke(DShowHideAlertButton, new Object[] { true });
                    }
                    else
                    {
                        pbAlerts.Visible = true;
                        alarmTimer.Start();
                    }
                }

                // The alert is recorded through DataManager even when no exact row matched above.
                DataManager.SetAlert(number);
            }
        }
        private void _updateListBox(string number, string message)
        {
        }

        /// <summary>
        /// Splits a message on ": " and ", ". The first part becomes the device name, the second
        /// the timestamp, and the last part is put before the timestamp. The middle parts form the
        /// report text, and the coordinates from getCoordinates are joined with commas.
        /// </summary>
        private void ParseGoogleData(string number, string message, ref string _ReportText, ref string _DateTimeText, ref string _ReportCoordinates, ref string _DeviceName)
        {
            string[] datas = message.Split(new string[] { ": ", ", " }, StringSplitOptions.None);
            string[] coord = getCoordinates(datas);

            string reportText = string.Empty;
            double testDouble;
            int testInt32;
            string timestamp = string.Empty;

            // Loops over the parts between the first and the last. Parts that parse as numbers are
            // not followed by a separator. For example, "Unit: T1, Parked, 12, Z" gives timestamp
            // "T1" and report text "Parked, 12".
            for (int x = 1; x < datas.Length - 1; x++)
            {
                if (x == 1)
                {
                    timestamp = datas[x];
                }
                else if (double.TryParse(datas[x], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out testDouble))
                {
                    // A number whose current-culture text is longer than 10 characters is kept,
                    // and one that also parses as an integer is added in integer form. A short
                    // non-integer such as "3.5" is dropped.
                    if (testDouble.ToString().Length > 10)
                        reportText += testDouble.ToString();

                    if (int.TryParse(datas[x], out testInt32))
                        reportText += testInt32.ToString();
                }
                else if (x > 1)
                    reportText = reportText + datas[x] + ", ";

            }

            // The trailing ", " is removed only when the text is longer than 10 characters.
            // "Parked, 12" is exactly 10, so it stays as it is.
            if (reportText.Length > 10)
                reportText = reportText.Substring(0, reportText.Length - 2);

            _ReportText = reportText;
            // The last part comes first and the timestamp second, as in "Z - T1" for the example
            // above.
            _DateTimeText = datas[datas.Length - 1].ToString() + " - " + timestamp;
            _ReportCoordinates = string.Join(",", coord);
            _DeviceName = datas[0];


        }



        #endregion

    }
}

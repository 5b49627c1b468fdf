/*
 * Loads stored device reports into the report grid and loads the selected device's settings into
 * the form, with the context-menu, map, paging and menu handlers that drive those loads. Entries
 * come from DataManager as string arrays. LoadData(string, bool) filters them by message type and
 * the alert flags, numbers the kept entries from 1, and builds rows for the first or the last
 * page. LoadData(string, int, Device) can be called off the UI thread; it marshals itself back,
 * ignores a device that is no longer selected, and then hands the paging key to
 * FillDataGridReports. The first/last/previous/next buttons call it and then rewrite the page
 * label from currentPage and currentTotalPage.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ServiceProcess;
using System.Security;
using System.Windows.Forms;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.Reflection;
using Microsoft.Win32.SafeHandles;
using System.Runtime.ConstrainedExecution;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Pelvotra.M1.Scheduler;
using Pelvotra.M1Web.System;
using M1Fleet.Comms;
using M1Fleet.Data;
using Microsoft.Win32;
using System.Collections.Generic;


namespace M1Fleet
{   
    /// <summary>
    /// This is the main application. 
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Page count worked out by LoadData(string, bool) from the filtered entries and the
        /// display limit; setPageNumber shows it as the denominator.
        /// </summary>
        private int currentTotalPage;

        #region GUI Event Handlers

        #region Context Menu
        /// <summary>
        /// Sends the same FIND,NEAR,5 command to every checked device node and then to the selected
        /// node, when their tags carry the DEVICE: prefix. A checked node that is also the selected
        /// node is skipped in the loop, so it gets the command once, from the final block.
        /// SelectedNode must not be null.
        /// </summary>
        private void findNearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string key;

            // m_tnNodesChecked holds the checked tree nodes; the tree's AfterCheck handler keeps
            // it up to date.
            foreach (TreeNode node in m_tnNodesChecked)
            {
                if (tvDeviceList.SelectedNode.Tag.ToString() != node.Tag.ToString())
                {
                    if (node.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                    {
                        // The key is the tag in upper case with the prefix removed, so a tag of
                        // "Device:ab12" sends to "AB12". An empty remainder is not sent.
                        key = node.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                        if (key.Length > 0) SendMessage(key, "FIND,NEAR,5");

                    }
                }
            }
            if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
            {
                key = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                if (key.Length > 0) SendMessage(key, "FIND,NEAR,5");
            }
        }

        #region Context Menu Help
        private void helpContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help archive that sits in the startup folder through the shell's file
            // association.
            Process.Start(strStartUpPath + "\\M1FleetHelp.mht");
        }
        #endregion
        #endregion //Context Menu
        #region  System Configuration
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region Tab control main
        private void tabControl1_KeyUp(object sender, KeyEventArgs e)
        {
        }
        #endregion
        #region M1Fleet form

        #region Load Device Reports

        /// <summary>
        /// Brings the settings controls in line with dev and then fills the report grid for itemID.
        /// keyValue is passed unchanged to FillDataGridReports; the paging buttons below pass -1,
        /// -2, 33 and 34. A null dev skips the settings, but the grid is still filled and the
        /// loading panel is still hidden.
        /// </summary>
        private void LoadData(string itemID, int keyValue, Device dev)
        {

            // This can run off the UI thread: there the tooltip is hidden and the whole load is
            // run again on the UI thread through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(DHideToolTip);
                // Invoke blocks until the UI-thread run ends, and the return keeps this thread
                // away from the controls.
                this.Invoke(new Action<string, int, Device>(LoadData), itemID, keyValue, dev);
                return;
            }

            if (dev != null)
            {
                string tid, qid;
                // Compares only the last nine characters of the device number and of the selected
                // node's key. For example, "XY123456789" and "DEVICE:Z123456789" both reduce to
                // "123456789" and match. On a mismatch the method returns at once, so a load that
                // finishes for a device that is no longer selected does not overwrite the form.
                if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    tid = dev.DeviceNumber;
                    qid = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                    if (dev.DeviceNumber.Length > 9)
                    {
                        tid = dev.DeviceNumber.Substring((dev.DeviceNumber.Length - 9));
                    }
                    if (qid.Length > 9)
                    {
                        qid = qid.Substring((qid.Length - 9));
                    }
                    if (tid != qid)
                    {
                        return;
                    }
                }

                // Refresh smart track
                setSmartTrackButtons(dev);
                
                // Refresh time and location
                setDeviceDataDisplay(dev);

                //Get current device number
                srcDeviceNumber = txtPhoneNumber.Text;

                //Load settings
                // Settings for toggle parameters
                Trip.Checked = dev.Trip;
                // The periodic distance box is also written again a few lines down with the same
                // value.
                TripStart.Checked = dev.TripStart;
                txtPeriodicFindDistance.Text = dev.PeriodicDistance.ToString();
                Zone.Checked = dev.Zone;
                PeriodicFind.Checked = dev.PeriodicFind;
                txtPeriodicFindDistance.Text = dev.PeriodicDistance.ToString();
                
                string periodicFindTime = dev.PeriodicTime.ToString();
                // Maps a stored period in minutes to the text shown in the combo, for example 60
                // to "1 Hour", 1440 to "Day" and 10080 to "Week".
                switch (periodicFindTime)
                {
                    case "1":
                        cmbTime.Text = "1 Minute";
                        break;
                    case "5":
                        cmbTime.Text = "5 Minutes";
                        break;
                    case "15":
                        cmbTime.Text = "15 Minutes";
                        break;
                    case "30":
                        cmbTime.Text = "30 Minutes";
                        break;
                    case "45":
                        cmbTime.Text = "45 Minute";
                        break;
                    case "60":
                        cmbTime.Text = "1 Hour";
                        break;
                    case "120":
                        cmbTime.Text = "2 Hours";
                        break;
                    case "240":
                        cmbTime.Text = "4 Hours";
                        break;
                    case "480":
                        cmbTime.Text = "8 Hours";
                        break;
                    case "720":
                        cmbTime.Text = "12 Hours";
                        break;
                    case "1440":
                        cmbTime.Text = "Day";
                        break;
                    case "10080":
                        cmbTime.Text = "Week";
                        break;
                    default:
                        // A value outside the list is shown as its raw number, so 90 shows "90". A
                        // zero period selects the first combo item.
                        if (dev.PeriodicTime.ToString() != "0")
                        {
                            cmbTime.Text = dev.PeriodicTime.ToString();
                        }
                        else
                        {
                            cmbTime.SelectedIndex = 0;
                        }
                        break;
                }

                txtMaxSpeed.Text = dev.MaxSpeed.ToString();
                Speed.Checked = dev.SpeedReporting;
                Ignition.Checked = dev.Ignition;

                // Writes the empty string back into the device object itself, so later readers of
                // dev.ZoneDistance also see "" instead of null.
                if (dev.ZoneDistance == null) dev.ZoneDistance = "";

                txtZoneDistance.Text = dev.ZoneDistance.ToString();
                txtZoneName.Text = dev.ZoneName;

                Power.Checked = dev.PowerReporting;
                // Both values go through their string form and must parse as decimals.
                // NumericUpDown.Value throws if the result falls outside the control's Minimum and
                // Maximum.
                nupFCRate.Value = decimal.Parse(dev.FuelConsumptionRate.ToString());
                nupMaxFuelCapacity.Value = decimal.Parse(dev.MaxFuelCapacity.ToString());
                // The sensor handlers are detached while the boxes are set from stored values, so
                // loading a device does not run Sensor_CheckedChanged as if the user had
                // clicked.
                SensorOn.CheckedChanged -= new EventHandler(Sensor_CheckedChanged);
                SensorOff.CheckedChanged -= new EventHandler(Sensor_CheckedChanged);

                SensorOn.Checked = dev.SensorOn;
                SensorOff.Checked = dev.SensorOff;

                SensorOn.CheckedChanged += new EventHandler(Sensor_CheckedChanged);
                SensorOff.CheckedChanged += new EventHandler(Sensor_CheckedChanged);
                
            }// end if device != null

            // Runs for every call that gets this far, including a null dev.
            FillDataGridReports(itemID, keyValue, dev);
        
            // Hides the loading panel, and DoEvents repaints the form before control returns.
            pnlLoading.Visible = false;
            pnlLoading.SendToBack();
            Application.DoEvents();
        }

        /// <summary>
        /// Builds report rows for itemID. The list keeps the entries allowed by ckbShowAll and then
        /// either all of them (rdbShowAll) or only the alert types whose flag is set
        /// (rdbShowAlerts). The kept entries are renumbered from 1, and rows are created only for
        /// the first page or for the last page.
        /// </summary>
        public void LoadData(string itemID, bool moveToFirstPage)
        {
            // Shows the loading panel and pumps messages so it is painted before the slow read and
            // row building.
            pnlLoading.Visible = true;
            pnlLoading.BringToFront();
            Application.DoEvents();

            // Each entry is a string array. Index 1 holds the raw message used to find the type,
            // index 3 receives the sequence number, and indexes 0, 1 and 4 are passed to
            // CreateReportItem.
            object[] reports = DataManager.GetReportEntries(itemID);
            ArrayList filteredReports = new ArrayList();


            int count = 0;


            foreach (object o in reports)
            {
                string[] values = (string[])o;

                MessageType type = MessageParser.GetMessageType(values[1]);
                // When ckbShowAll is checked, report, reporting-toggle, settings, status and
                // version messages are dropped before any other filter runs.
                if (ckbShowAll.Checked)
                {
                    switch (type)
                    {
                        case MessageType.Report:
                        case MessageType.ReportingIsTurned:
                        case MessageType.Settings:
                        case MessageType.Status:
                        case MessageType.Version:
                            continue;
                        default:
                            break;
                    }
                }

                // Each kept entry gets its running count written into values[3], in the entry's
                // own array. The paging range below selects rows by that number, not by list
                // position.
                if (rdbShowAll.Checked)
                {
                    count++;
                    values[3] = count.ToString();
                    filteredReports.Add(o);
                }


                // If neither radio button is checked, no entry is kept and the grid gets no rows.
                if (rdbShowAlerts.Checked)
                {
                    // The flag table is fetched again for every entry. Each key must be present
                    // and its value must parse as a bool, or bool.Parse throws. An entry is kept
                    // when its type has a true flag, for example a Zone message only while
                    // reportHash["Zone"] is "True".
                    Hashtable reportHash = DataManager.GetReportsList();

                    if (bool.Parse(reportHash["Zone"].ToString()) && type == MessageType.Zone)
                    {
                        count++;
                        values[3] = count.ToString();
                        filteredReports.Add(o);
                    }
                    else if (bool.Parse(reportHash["Trip"].ToString()) && type == MessageType.Trip)
                    {
                        count++;
                        values[3] = count.ToString();
                        filteredReports.Add(o);
                    }
                    else if (bool.Parse(reportHash["SOS"].ToString()) && type == MessageType.SOS)
                    {
                        count++;
                        values[3] = count.ToString();
                        filteredReports.Add(o);
                    }
                    else if (bool.Parse(reportHash["Power"].ToString()) && type == MessageType.Power)
                    {
                        count++;
                        values[3] = count.ToString();
                        filteredReports.Add(o);
                    }
                    else if (bool.Parse(reportHash["Ignition"].ToString()) && type == MessageType.Ignition)
                    {
                        count++;
                        values[3] = count.ToString();
                        filteredReports.Add(o);
                    }
                    else if (bool.Parse(reportHash["Find"].ToString()) && type == MessageType.Find)
                    {
                        count++;
                        values[3] = count.ToString();
                        filteredReports.Add(o);
                    }
                    else if (bool.Parse(reportHash["Alarm"].ToString()) && type == MessageType.Alarm)
                    {
                        count++;
                        values[3] = count.ToString();
                        filteredReports.Add(o);
                    }
                }
            }

            // From here on, reports holds only the kept entries, numbered 1..n.
            reports = filteredReports.ToArray();

            //get number of pages to display
            int pages = reports.Length / _reportDisplayLimit;
            // Ceiling division. With a limit of 20 and 45 entries, 45 / 20 gives 2, and the
            // remainder of 5 adds one, so there are 3 pages.
            if (reports.Length % _reportDisplayLimit > 0) pages++;
            currentTotalPage = pages;
            if (currentTotalPage == 0) currentPage = 0;


            int firstEntry = 0;
            int endEntry = 0;

            int entryCount = 0;
            int minToload = 0;
            int maxToload = 0;

            // Either page 1 or the last page. Without moveToFirstPage, 45 entries and a limit of
            // 20 give 45 / 20 + 1 = 3. With no entries, 0 % 20 is 0, so currentPage becomes 0.
            if (moveToFirstPage) currentPage = 1;
            else
            {
                if (reports.Length % _reportDisplayLimit == 0) currentPage = reports.Length / _reportDisplayLimit;
                else currentPage = (reports.Length / _reportDisplayLimit) + 1;
            }

            // Sets the inclusive range of sequence numbers to show. Page 1 covers 1..limit. For
            // the last page of 45 entries with limit 20, firstEntry = 45 - (5 - 1) = 41 and
            // endEntry = 45. A full last page of 40 entries gives 40 - 19 = 21..40.
            if (currentPage <= 1)
            {
                firstEntry = 1;
                endEntry = _reportDisplayLimit;
            }
            else
            {
                endEntry = reports.Length;
                if (reports.Length % _reportDisplayLimit == 0) firstEntry = (reports.Length - (_reportDisplayLimit - 1));
                else firstEntry = (reports.Length - ((reports.Length % _reportDisplayLimit) - 1));

            }

            int position = 0;

            // Walks the kept entries in order. position counts every kept entry, not only the ones
            // shown, so the row shading follows the overall sequence.
            foreach (object o in reports)
            {
                position++;
                string[] values = (string[])o;
                entryCount = System.Convert.ToInt32(values[3]);
                minToload = System.Convert.ToInt32(values[3]);

                // entryCount and minToload both hold the sequence number from values[3], so an
                // entry is shown when firstEntry <= n <= endEntry.
                if (entryCount >= firstEntry && minToload <= endEntry)
                {
                    // The created Report item is not stored in this method; only its back colour
                    // is set here.
                    Report reportItem = CreateReportItem(values[0], values[1], string.Empty, true, values[4]);

                    // Alternates shading by overall position, so entry 41 (odd) is WhiteSmoke and
                    // entry 42 is White.
                    if (position % 2 == 0)
                    {
                        reportItem.BackColor = Color.White;
                    }
                    else
                    {
                        reportItem.BackColor = Color.WhiteSmoke;
                    }
                }
            }



            //Device object for grid controls
            Device dev = DataManager.GetRegisteredDevice(itemID);

            // Refreshes the smart-track icons, the time and location display and the settings from
            // the registered device. This path sets fewer controls than the other overload, and
            // cmbTime gets the raw minutes number instead of a label.
            if (dev != null)
            {
                setSmartTrackButtons(dev);

                // Refresh time and location
                setDeviceDataDisplay(dev);

                //Get current device number
                srcDeviceNumber = txtPhoneNumber.Text;


                //Load settings
                // Settings for toggle parameters
                Trip.Checked = dev.Trip;
                TripStart.Checked = dev.TripStart;
                txtPeriodicFindDistance.Text = dev.PeriodicDistance.ToString();
                Zone.Checked = dev.Zone;
                PeriodicFind.Checked = dev.PeriodicFind;
                txtMaxSpeed.Text = dev.MaxSpeed.ToString();
                Speed.Checked = dev.SpeedReporting;
                Ignition.Checked = dev.Ignition;
                txtZoneDistance.Text = dev.ZoneDistance == null ? "" : dev.ZoneDistance.ToString();
                cmbTime.Text = dev.PeriodicTime.ToString();
                Power.Checked = dev.PowerReporting;

            }// end if device != null
            
            // Hides the loading panel that was shown at the start and lets the form repaint.
            pnlLoading.Visible = false;
            pnlLoading.SendToBack();
            Application.DoEvents();
        }
        #endregion

        #region Set Application Logo
        /// <summary>
        /// Loads the logo and the top-bar background from the paths in the application config, and
        /// falls back to the Img images next to the executing assembly when a path does not exist.
        /// Any exception while loading is swallowed, so a failed image leaves the earlier image in
        /// place. CenterMainLogo runs in every case.
        /// </summary>
        public void SetApplicationLogo()
        {
            //Application logo pulled from database
            string applicationLogo = DataManager.GetApplicationConfig("ApplicationLogo");
            string applicationBgLogo = DataManager.GetApplicationConfig("ApplicationBgLogo");

            try
            {
                Image tempImage;
                if (File.Exists(applicationLogo))
                {
                    pbMainLogo.Image = Image.FromFile(applicationLogo);
                }
                else
                {
                    // The fallback path is built from the assembly's folder, not the current
                    // directory, so it does not depend on where the process was started.
                    tempImage = Image.FromFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"Img\bar_center.png"));
                    pbMainLogo.Image = tempImage;
                }

                if (File.Exists(applicationBgLogo))
                {
                    pnlTop.BackgroundImage = Image.FromFile(applicationBgLogo);
                }
                else
                {
                    tempImage = Image.FromFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"Img\bar_extension.png"));
                    pnlTop.BackgroundImage = tempImage;
                }
            }
            catch { }
            
            CenterMainLogo();
        }
        #endregion

        #region Set Smart Track Buttons
        /// <summary>
        /// Shows the on/off state of the three smart-track commands for the selected device. It
        /// returns at once when no device node is selected, and it loads the device by the node key
        /// when dev is null.
        /// </summary>
        public void setSmartTrackButtons(Device dev)
        {
            if (tvDeviceList.SelectedNode == null || !tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
            {
                return;
            }
            if (dev == null)
            {
                string key = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                dev = DataManager.GetRegisteredDevice(key);
            }

            // Status is a pipe-separated string, and at least three non-empty fields are read.
            // Empty fields are dropped, which shifts positions: "STOLEN|IMMOBILIZE|MONITOR" turns
            // all three on, while "X|Y|MONITOR" turns only the third on.
            string[] strDevStatus = dev.Status.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            // For each command, the first field match sets the icon to on.gif and the Tag to "ON";
            // anything else sets off.gif and "OFF". The Tag string is what other code can compare
            // against.
            switch (strDevStatus[0].ToUpper())
            {
                case "STOLEN":
                    this.picStolen.Image = ConfigurationData.GetSysImageIcon("on.gif");
                    this.picStolen.Tag = "ON";

                    // Tooltips are set through the dSetToolTipButton delegate when called off the
                    // UI thread, and directly otherwise. The text is the localized command name
                    // followed by sON or sOFF.
                    if (this.InvokeRequired)
                    {
                        this.btnStolen.Invoke(dSetToolTipButton, btnStolen, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd1") + " - " + sON);
                    }
                    else
                    {
                        this.btnToolTip.SetToolTip(btnStolen, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd1") + " - " + sON);
                    }
                    break;
                default:
                    this.picStolen.Image = ConfigurationData.GetSysImageIcon("off.gif");
                    this.picStolen.Tag = "OFF";
                    if (this.InvokeRequired)
                    {
                        this.btnStolen.Invoke(dSetToolTipButton, btnStolen, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd1") + " - " + sOFF);
                    }
                    else
                    {
                        this.btnToolTip.SetToolTip(btnStolen, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd1") + " - " + sOFF);
                    }
                    break;
            }

            // Same pattern for the second status field, here keyed on the button's own
            // InvokeRequired.
            switch (strDevStatus[1].ToUpper())
            {
                case "IMMOBILIZE":
                    this.picImmobilize.Image = ConfigurationData.GetSysImageIcon("on.gif");
                    this.picImmobilize.Tag = "ON";
                    if (btnImmobilize.InvokeRequired)
                    {
                        this.btnImmobilize.Invoke(dSetToolTipButton, btnImmobilize, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd2") + " - " + sON);
                    }
                    else
                    {
                        this.btnToolTip.SetToolTip(btnImmobilize, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd2") + " - " + sON);
                    }
                    break;
                default:
                    this.picImmobilize.Image = ConfigurationData.GetSysImageIcon("off.gif");
                    this.picImmobilize.Tag = "OFF";
                    if (btnImmobilize.InvokeRequired)
                    {
                        this.btnImmobilize.Invoke(dSetToolTipButton, btnImmobilize, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd2") + " - " + sOFF);
                    }
                    else
                    {
                        this.btnToolTip.SetToolTip(btnImmobilize, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd2") + " - " + sOFF);
                    }
                    break;
            }

            // Same pattern for the third status field and the monitor button.
            switch (strDevStatus[2].ToUpper())
            {
                case "MONITOR":
                    this.picMonitor.Image = ConfigurationData.GetSysImageIcon("on.gif");
                    this.picMonitor.Tag = "ON";
                    if (btnMonitor.InvokeRequired)
                    {
                        this.btnMonitor.Invoke(dSetToolTipButton, btnMonitor, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd3") + " - " + sON);
                    }
                    else
                    {
                        this.btnToolTip.SetToolTip(btnMonitor, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd3") + " - " + sON);
                    }
                    break;
                default:
                    this.picMonitor.Image = ConfigurationData.GetSysImageIcon("off.gif");
                    this.picMonitor.Tag = "OFF";
                    if (btnMonitor.InvokeRequired)
                    {
                        this.btnMonitor.Invoke(dSetToolTipButton, btnMonitor, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd3") + " - " + sOFF);
                    }
                    else
                    {
                        this.btnToolTip.SetToolTip(btnMonitor, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "SmartTrack_NameCmd3") + " - " + sOFF);
                    }
                    break;
            }
        }
        #endregion


        #region Other event handlers

        private void sortToolStripMenuItem_Click(object sender, EventArgs e) 
        {
            // Rebuilds the device tree.
            FillDeviceList();
        }



        #endregion //other event handlers
        #region Map
        /// <summary>
        /// Calls the page scripts rstBounds and then reset, only once a document is loaded, because
        /// InvokeScript needs a document.
        /// </summary>
        private void btnClearMapMarker_Click(object sender, EventArgs e)
        {
            if (webBrowser1.Document != null)
            {
                webBrowser1.Document.InvokeScript("rstBounds");
                webBrowser1.Document.InvokeScript("reset");
            }
        }
        #endregion
        /// <summary>
        /// Only calls reset, then gives focus back to the browser so the map keeps keyboard input.
        /// </summary>
        private void btnClearMapMarker_Click_1(object sender, EventArgs e)
        {
            if (webBrowser1.Document != null)
                webBrowser1.Document.InvokeScript("reset");
            webBrowser1.Focus();
        }
        #endregion

        #region tabReport_Resize
        private void tabReport_Resize(object sender, EventArgs e)
        {

        }
        #endregion
        private void chkApplyReportFilters_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region MainMenu
        #region File
        #region ApplicationConfig
        /// <summary>
        /// File-menu entries open their dialogs without the authentication check that the
        /// System-menu entries make.
        /// </summary>
        private void sampleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new LanguageConfig(AppLanguage);
            dlg.ShowDialog(this);
        }
        #endregion //ApplicationConfig
        #region ReportConfig
        private void languageFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new LanguageFileConfig(AppLanguage);
            dlg.ShowDialog(this);
        }
        #endregion //ReportConifg
        #region  MapTool
        private void mapToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new MapTool(AppLanguage);
            dlg.ShowDialog(this);
        }
        #endregion
        #endregion //File
        #region System
        #region ApplicationConfig
        /// <summary>
        /// The System-menu entries return silently when IsAuthenticated is false.
        /// </summary>
        private void applicationLanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsAuthenticated) return;
            var dlg = new LanguageConfig(AppLanguage);
            dlg.ShowDialog(this);
        }
        #endregion //ApplicationConfig
        #region ReportConfig
        private void reportLanguageFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsAuthenticated) return;
            var dlg = new LanguageFileConfig(AppLanguage);
            dlg.ShowDialog(this);
        }
        #endregion //ReportConifg
        #region  MapTool
        private void mapToolToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!IsAuthenticated) return;
            var dlg = new MapTool(AppLanguage);
            dlg.ShowDialog(this);
        }
        #endregion

        #endregion //System
        #endregion //Manu
        #region Resize

        /// <summary>
        /// Keeps the browser the same size as the map tab.
        /// </summary>
        private void tabControl1_Resize(object sender, EventArgs e)
        {
            webBrowser1.Width = tabMap.Width;
            webBrowser1.Height = tabMap.Height;
        }
        #endregion

        #region NotifyIcon
        /// <summary>
        /// Restores the window, resizes the browser to the tab, and passes the page a height 20
        /// pixels less than the browser.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Normal;
            webBrowser1.Width = tabMap.Width;
            webBrowser1.Height = tabMap.Height;
            if (webBrowser1.Document != null)
                webBrowser1.Document.InvokeScript("setHeight", new object[] { webBrowser1.Height - 20 });
        }

        /// <summary>
        /// Shows the form and resizes the map in the same way as the mouse double-click handler.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            webBrowser1.Width = tabMap.Width;
            webBrowser1.Height = tabMap.Height;
            if (webBrowser1.Document != null)
                webBrowser1.Document.InvokeScript("setHeight", new object[] { webBrowser1.Height - 20 });
        }


        #endregion

        #region MDAC version check




        /// <summary>
        /// Check the user's machine for the installed MDAC version
        /// </summary>
        private void viewMDACVersionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Reads the value names under HKLM\SOFTWARE\Microsoft\DataAccess and looks for
            // FullInstallVer.
            Microsoft.Win32.RegistryKey SoftKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("DataAccess");
            string[] aNames = SoftKey.GetValueNames();

            string VerVal = "";
            int nCount = 0;
            bool blMDAC = false;

            // Stops at the first match; the value is read again through a fresh chain of
            // OpenSubKey calls and turned into text.
            for (nCount = 0; nCount < aNames.Length; nCount++)
            {
                if (aNames[nCount].ToString() == "FullInstallVer")
                {
                    VerVal = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("DataAccess").GetValue("FullInstallVer").ToString();
                    blMDAC = true;
                    break;
                }
            }

            if (blMDAC)
                MessageBox.Show("This machine has Microsoft Data Access Components (MDAC) v. " + VerVal + " installed.", "MDAC", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("No Microsoft Data Access Components (MDAC) is installed on this machine.", "MDAC", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        #endregion //MDAC version check



        #region keyup
        private void Main_KeyUp(object sender, KeyEventArgs e)
        {
        }
        #endregion
        #region ModemStatus

        /// <summary>
        /// Opens the modem dialog modally with the current language.
        /// </summary>
        private void modemStatus_Click(object sender, EventArgs e)
        {
            ManageModem dlg = new ManageModem(AppLanguage);
            dlg.ShowDialog(this);
        }
        #endregion



        /// <summary>
        /// Moves focus to the report grid when its tab is selected, so keys go to the grid.
        /// </summary>
        private void tabReport_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabReport)
                dgReports.Focus();
        }

        /// <summary>
        /// Gives focus to the main control of whichever tab is selected: the map browser, the
        /// second browser or the report grid.
        /// </summary>
        private void tabControl1_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabMap)
                webBrowser1.Focus();

            if (tabControl1.SelectedTab == tabWhatsNew)
                webBrowser2.Focus();

            if (tabControl1.SelectedTab == tabReport)
                dgReports.Focus();
        }

        /// <summary>
        /// Shows "current/total", for example "3/3". When the total is 0 it shows "0/0" whatever
        /// currentPage holds. The navigation buttons are then refreshed.
        /// </summary>
        private void setPageNumber()
        {
            if (currentTotalPage > 0)
            {
                txtCurrPageNumber.Text = Convert.ToString(currentPage).Trim() + "/" + Convert.ToString(currentTotalPage).Trim();
            }
            else
            {
                txtCurrPageNumber.Text = "0" + "/" + Convert.ToString(currentTotalPage).Trim();
            }
            EnableDisablePageNavigation();
        }

        /// <summary>
        /// Shows only the given number, with no total, and then refreshes the navigation buttons.
        /// </summary>
        private void setPageNumber(int pageNumber)
        {
            txtCurrPageNumber.Text = Convert.ToString(pageNumber).Trim();
            EnableDisablePageNavigation();
        }

        /// <summary>
        /// Each paging button reloads the selected device with its own key value, then rewrites the
        /// label from whatever currentPage and currentTotalPage hold after the load.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            Device dev = DataManager.GetRegisteredDevice(m_sSelectedDeviceID);
            LoadData(m_sSelectedDeviceID, -1, dev);
            setPageNumber();
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            Device dev = DataManager.GetRegisteredDevice(m_sSelectedDeviceID);
            LoadData(m_sSelectedDeviceID, -2, dev);
            setPageNumber();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            Device dev = DataManager.GetRegisteredDevice(m_sSelectedDeviceID);
            LoadData(m_sSelectedDeviceID, 33, dev);
            setPageNumber();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Device dev = DataManager.GetRegisteredDevice(m_sSelectedDeviceID);
            LoadData(m_sSelectedDeviceID, 34, dev);
            setPageNumber();
        }

        private void flowLayoutPanel2_MouseMove(object sender, MouseEventArgs e)
        {
        }


        /// <summary>
        /// Opens the log file settings dialog only when authenticated.
        /// </summary>
        private void logFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsAuthenticated) return;
            var dlg = new LogFileConfig(AppLanguage);
            dlg.ShowDialog(this);
        }

        private void flowLayoutPanel1_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The tooltip doubles as the toggle state. The tip read before it changes decides the
        /// action: "select all" checks every node and switches the tip to "unselect all", and any
        /// other tip clears them.
        /// </summary>
        private void btnUnSelect_Click(object sender, EventArgs e)
        {
            string strSelectAll = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "select all");
            string strTip = btnToolTip.GetToolTip(btnUnSelect);
            if (strTip == strSelectAll)
                btnToolTip.SetToolTip(btnUnSelect, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "unselect all"));
            else
                btnToolTip.SetToolTip(btnUnSelect, DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "select all"));

            // Only top-level nodes are set here.
            foreach (TreeNode tn in tvDeviceList.Nodes)
            {
                // The tree's AfterCheck handler keeps m_tnNodesChecked.
                if (strTip == strSelectAll)
                {
                    tn.Checked = true;
                }
                else
                {
                    tn.Checked = false;
                }
            }
        }

        /// <summary>
        /// Returns true on the first checked device found, either at the top level or directly
        /// under a GROUP: node. Devices nested deeper are not examined.
        /// </summary>
        private bool IsOneItemChecked()
        {
            foreach (TreeNode tn in tvDeviceList.Nodes)
            {
                if (tn.Tag.ToString().ToUpper().StartsWith("DEVICE:") && tn.Checked)
                {
                    return true;
                }
                if (tn.Tag.ToString().ToUpper().StartsWith("GROUP:"))
                {
                    foreach (TreeNode tn1 in tn.Nodes)
                    {
                        if (tn1.Tag.ToString().ToUpper().StartsWith("DEVICE:") && tn1.Checked)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the smart-track command settings dialog only when authenticated.
        /// </summary>
        private void smartTrackCommandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsAuthenticated) return;
            var dlg = new SmartTrackConfig(AppLanguage);
            dlg.ShowDialog(this);
        }

        #endregion
    }
}

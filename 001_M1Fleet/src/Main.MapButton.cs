/*
 * Main form handlers that plot the checked devices' latest located reports, paint and hover the
 * report grid, and keep paging buttons and a few layout details in step. btnMap_Click collects
 * device serials from the checked nodes of tvDeviceList and reads each device's report entries
 * through DataManager. It then takes the first line per device that holds coordinates. With
 * MapTool set to "Google Earth", it writes placemarks into a KML file through KMLPoint and opens
 * that file. Otherwise GoogleMapDevice passes each point to script functions in webBrowser1's
 * page. The tpFull tooltip is shared state: the tab-change and cell-enter handlers both hide it
 * and set it to null.
 */
namespace M1Fleet
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Net.Security;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Web;
    using System.Windows.Forms;
    using System.Xml;
    using M1Fleet.Comms;
    using M1Fleet.Data;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Microsoft.Win32;
    using Pelvotra.M1.Scheduler;

    public partial class Main : Form
    {
        /// <summary>
        /// Runs on every tab switch, so a message tooltip opened over dgReports does not stay on
        /// screen once another tab is shown.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tpFull != null)
            {
                tpFull.Hide(this.dgReports);
                // Setting the field to null after Hide lets the next hover create a fresh tooltip
                // and keeps later handlers from hiding this one again.
                tpFull = null;
            }
            // The page script gets the browser's display height less 20 pixels, as text; a
            // 600-pixel display sends "580".
            int height = this.webBrowser1.DisplayRectangle.Size.Height - 20;
            // Document is null until a page has loaded, and in that case the script call is
            // skipped.
            if (this.webBrowser1.Document != null)
            {
                this.webBrowser1.Document.InvokeScript("setHeight", new object[]
                {height.ToString()});
            }
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
            // Nothing is collected or plotted unless IsOneItemChecked reports a checked item.
            if (!this.IsOneItemChecked())
            {
                MessageBox.Show("No device(s) selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                KMLCoordinates markerCoords = null;
                KMLPoint kmlPoint = new KMLPoint();
                string fileName = "";
                // The comparison below is exact and case-sensitive, so any MapTool value other
                // than "Google Earth" goes to the browser-map branch.
                string mapTool = DataManager.GetApplicationConfig("MapTool");
                string devicesForKml = "";
                XmlTextWriter xtw = null;
                // updateLat, updateLon and speed are only filled while empty, so they end up
                // holding the first plotted marker's values.
                string updateLat = "";
                string updateLon = "";
                string speed = "";
                if (mapTool == "Google Earth")
                {
                    // The report tab is selected before the install check, so it is selected even
                    // when the viewer turns out to be missing.
                    this.tabControl1.SelectedTab = this.tabReport;
                    this.tabControl1.SelectTab("tabReport");

                    // The viewer counts as installed only when a subkey name under
                    // HKLM\SOFTWARE\Classes\AppID exactly equals the MapTool_ExecFilename setting,
                    // compared case-sensitively.
                    string[] subKeyNames = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Classes").OpenSubKey("AppID").GetSubKeyNames();
                    int index = 0;
                    bool isInstalled = false;
                    for(index = 0; index < subKeyNames.Length; ++index)
                    {
                        if ( subKeyNames[ index ].ToString() == DataManager.GetApplicationConfig( "MapTool_ExecFilename" ) )
                        {
                            isInstalled = true;
                            break;
                        }
                    }
                    if (!isInstalled)
                    {
                        // The text is assembled from three localized resource strings: two
                        // sentences joined by a line break, and a caption.
                        MessageBox.Show(DataManager.GetApplicationResources( ConfigurationData.ApplicationLanguage, "Please install Google Earth first to enable viewing of the report" ) + "." + "\r\n" + DataManager.GetApplicationResources( ConfigurationData.ApplicationLanguage, "Visit http://earth.google.com for a free download of this tool" ) + ".", DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Google Earth Not Found"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Only two tree levels are read: checked device children of top-level
                        // group nodes, and checked top-level device nodes. A group's own check
                        // state is ignored. The tag is uppercased before the prefix is removed, so
                        // a tag "device:ab12" yields serial "AB12".
                        ArrayList deviceSNs = new ArrayList();
                        foreach (TreeNode node in this.tvDeviceList.Nodes)
                        {
                            if (node.Tag.ToString().ToUpper().StartsWith("GROUP:"))
                            {
                                foreach (TreeNode childNode in node.Nodes)
                                {
                                    if (childNode.Tag.ToString().ToUpper().StartsWith("DEVICE:") && childNode.Checked)
                                    {
                                        deviceSNs.Add(childNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty));
                                    }
                                }
                            }
                            else if (node.Tag.ToString().ToUpper().StartsWith("DEVICE:") && node.Checked)
                            {
                                deviceSNs.Add(node.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty));
                            }
                        }
                        // found is reset for each device and stops the scan after that device's
                        // first placemark, so each device adds at most one marker.
                        bool found = false;
                        string messageText = "";
                        // CreateHeader returns both the file path and the writer by reference.
                        // AddPlaceMarker and CreateFooter write through that same writer, so this
                        // call must come first.
                        kmlPoint.CreateHeader(ref fileName, ref xtw);
                        // markerIndex runs across all devices and becomes each placemark's id
                        // text, so ids are 0, 1, 2 in plotting order.
                        int markerIndex = 0;
                        foreach (string deviceSN in deviceSNs)
                        {
                            found = false;
                            // Each report entry is cast to a string array. Its element 0 is later
                            // used as the key for the device-name lookup.
                            object[] reportEntries = DataManager.GetReportEntries(deviceSN);
                            if (reportEntries.Length > 0)
                            {
                                if (reportEntries.Length > 0)
                                {
                                    foreach (object entry in reportEntries)
                                    {
                                        object expression = entry;
                                        string[] entryLines = (string[])expression;
                                        foreach ( string line in entryLines )
                                        {
                                            expression = line;
                                            if (expression != null)
                                            {
                                                // Only lines containing ": " are considered. Their
                                                // lowercased text must then contain one of the
                                                // twelve message keyword fields tested below,
                                                // otherwise the line is skipped.
                                                if (expression.ToString().Contains(": "))
                                                {
                                                    messageText = ((string) expression).ToLower();
                                                    if ( (((messageText.ToString().Contains( strParked ) || messageText.ToString().Contains( strTripReport )) || ( messageText.ToString().Contains( strTripStarted ) || messageText.ToString().Contains( strAlarmDetected ) )) || ((( messageText.ToString().Contains( strSpeedLimit ) || messageText.ToString().Contains( strStopped ) ) || ( messageText.ToString().Contains( strMotionAlarm ) || messageText.ToString().Contains( strIgnitionOn ) )) || ((messageText.ToString().Contains( strIgnitionOff ) || messageText.ToString().Contains( strZoneCrossing )) || ( messageText.ToString().Contains( strMoving ) || messageText.ToString().Contains( strLowPower ) ))))  )
                                                    {
                                                        string firstCoord = "";
                                                        string secondCoord = "";
                                                        // The line is split on both ": " and ", ", and
                                                        // getCoordinates picks values out of the pieces.
                                                        // Fewer than two values means the line is passed
                                                        // over and scanning goes on.
                                                        string[] coordinates = this.getCoordinates(expression.ToString().Split(new[] { ": ", ", " }, StringSplitOptions.None));
                                                        if (coordinates.Length > 1)
                                                        {
                                                            firstCoord = coordinates[0].ToString();
                                                            secondCoord = coordinates[1].ToString();
                                                            // A trip report with at least two coordinate pairs
                                                            // is placed at its end point, the first pair read
                                                            // from the end, as a double-click places it.
                                                            if ( messageText.ToString().Contains( strTripReport ) && (coordinates.Length >= 4) )
                                                            {
                                                                // For a trip report with four or more values, the
                                                                // array is cut down to its first two entries.
                                                                // firstCoord and secondCoord keep the values already
                                                                // read.
                                                                firstCoord = coordinates[0].ToString();
                                                                secondCoord = coordinates[1].ToString();
                                                                coordinates = new string[] { firstCoord, secondCoord };
                                                            }
                                                            // A value containing a double quote is in degree
                                                            // notation and is converted as the Google Map
                                                            // branch converts it.
                                                            if ( firstCoord.Contains( "\"" ) )
                                                            {
                                                                firstCoord = this.ConvertCoordinate( firstCoord ).ToString( CultureInfo.InvariantCulture );
                                                                secondCoord = this.ConvertCoordinate( secondCoord ).ToString( CultureInfo.InvariantCulture );
                                                            }
                                                            if ( updateLat == "" )
                                                            {
                                                                updateLat = firstCoord;
                                                            }
                                                            if ( updateLon == "" )
                                                            {
                                                                updateLon = secondCoord;
                                                            }
                                                            if ( speed == "" )
                                                            {
                                                                speed = "0";
                                                            }

                                                            // This is the same split of the line, handed to
                                                            // ReturnDesc, whose first element becomes the
                                                            // placemark label.
                                                            string[] rawMessage =
                                                               expression.ToString().Split( new[]
                                                                                               {
                                                                                                   ": ", ", "
                                                                                               }, StringSplitOptions.None );
                                                            
                                                            // Both values are parsed with the invariant culture.
                                                            // Text that is not a number throws FormatException
                                                            // here, before the placemark is written.
                                                            markerCoords =
                                                                new KMLCoordinates( System.Convert.ToDouble( firstCoord, CultureInfo.InvariantCulture ),
                                                                                    System.Convert.ToDouble( secondCoord, CultureInfo.InvariantCulture ) );
                                                            
                                                            // The placemark name is the device name found from
                                                            // entryLines[0]. Values go in first-then-second
                                                            // order, with "0" as the third value and markerIndex
                                                            // as the id.
                                                            kmlPoint.AddPlaceMarker(
                                                                xtw,
                                                                DataManager.GetDeviceName( entryLines[ 0 ].ToString() ),
                                                                ReturnDesc( rawMessage ),
                                                                firstCoord,
                                                                secondCoord,
                                                                "0",
                                                                markerIndex.ToString( ) );
                                                            
                                                            // devicesForKml gathers every plotted pair as text;
                                                            // two markers give "1.5,2.5, 0, 3.5,4.5, 0, ".
                                                            devicesForKml = devicesForKml + firstCoord + "," + secondCoord + ", 0, ";
                                                            markerIndex++;
                                                            found = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (found)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The footer finishes the document before the path is handed to
                        // Process.Start, which opens it in the application registered for the file
                        // type.
                        kmlPoint.CreateFooter(xtw);
                        Process.Start(fileName);
                    }
                }
                else
                {
                    // Devices are collected exactly as in the KML branch: checked children of
                    // groups and checked top-level devices, with the uppercased "DEVICE:" prefix
                    // removed.
                    ArrayList selectedSNs = new ArrayList();
                    foreach (TreeNode node in this.tvDeviceList.Nodes)
                    {
                        if (node.Tag.ToString().ToUpper().StartsWith("GROUP:"))
                        {
                            foreach (TreeNode childNode in node.Nodes)
                            {
                                if (childNode.Tag.ToString().ToUpper().StartsWith("DEVICE:") && childNode.Checked)
                                {
                                    selectedSNs.Add(childNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty));
                                }
                            }
                        }
                        else if (node.Tag.ToString().ToUpper().StartsWith("DEVICE:") && node.Checked)
                        {
                            selectedSNs.Add(node.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty));
                        }
                    }
                    bool found = false;
                    string messageText = "";
                    int index = 0;
                    foreach (string devSn in selectedSNs)
                    {
                        found = false;
                        object[] reportEntries = DataManager.GetReportEntries(devSn);
                        if (reportEntries.Length > 0)
                        {
                            if (reportEntries.Length > 0)
                            {
                                foreach (object entry in reportEntries)
                                {
                                    object expression = entry;
                                    string[] entryLines = (string[])expression;
                                    foreach (string line in entryLines)
                                    {
                                        expression = line;
                                        // Unlike the KML branch, no keyword filter applies here.
                                        // Any line with ": " and at least two extracted values is
                                        // plotted.
                                        if ( expression == null || !expression.ToString().Contains( ": " ) )
                                        {
                                            continue;
                                        }

                                        messageText = ((string) expression).ToLower();
                                        string[] coordinates = this.getCoordinates(expression.ToString().Split(new[] { ": ", ", " }, StringSplitOptions.None));
                                        if (coordinates.Length < 2)
                                        {
                                            continue;
                                        }
                                        index++;
                                        string firstCoord = coordinates[0].ToString();
                                        string secondCoord = coordinates[1].ToString();
                                        // A trip report is shown at its end point, as in the KML
                                        // branch.
                                        if ( messageText.ToString().Contains( strTripReport ) )
                                        {
                                            firstCoord = coordinates[0].ToString();
                                            secondCoord = coordinates[1].ToString();
                                            coordinates = new string[] { firstCoord, secondCoord };
                                        }
                                        // GoogleMapDevice receives the values, the split line for
                                        // the balloon text, entryLines[1] as the raw text that
                                        // picks the icon, and the device name as the label.
                                        this.GoogleMapDevice(coordinates, expression.ToString().Split(new[] { ": ", ", " }, StringSplitOptions.None), entryLines[ 1 ], DataManager.GetDeviceName( devSn ));
                                        found = true;
                                        // zoomBounds is asked of the page after each device's
                                        // marker, so the view is refitted once per plotted device.
                                        if (this.webBrowser1.Document != null)
                                            this.webBrowser1.Document.InvokeScript("zoomBounds");
                                        break;
                                    }
                                    // After a device's first plotted line, the Map tab is shown
                                    // and the rest of that device's entries are skipped.
                                    if (found)
                                    {
                                        this.tabControl1.SelectedTab = this.tabMap;
                                        break;
                                    }
                                }
                            }
                        }
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Values are read in pairs from the front of the array. More than two values marks the
        /// message as a Trip rather than a Report for the balloon text.
        /// </summary>
        private void GoogleMapDevice(string[] coordinates, string[] rawMessage, string raw, string strLabel)
        {
            M1Fleet.Comms.MessageType report = M1Fleet.Comms.MessageType.Report;
            if (coordinates.Length > 2)
            {
                report = M1Fleet.Comms.MessageType.Trip;
            }
            // Only a non-empty, even count of values is plotted; an odd count draws nothing. Both
            // conditions are evaluated because the non-short-circuit & is used.
            if (coordinates.Length > 0 & coordinates.Length % 2 == 0)
            {
                int index = 0;
                // In each pair, the element at index+1 is taken as latitude and the element at
                // index as longitude; ["10.5","20.25"] gives lat 20.25 and lng 10.5.
                while (index < coordinates.Length)
                {
                    decimal lat = 0.00m;
                    decimal lng = 0.00m;
                    // A double quote in the pair's first element means both values go through
                    // ConvertCoordinate instead of decimal parsing.
                    if (coordinates[index].Contains("\""))
                    {
                        lat = this.ConvertCoordinate(coordinates[index + 1]);
                        lng = this.ConvertCoordinate(coordinates[index]);
                    }
                    else
                    {
                        try
                        {
                            // Parsing uses NumberStyles.Any with the invariant culture. On failure
                            // the exception text is shown, a value that did not parse stays 0, and
                            // the point is still sent on.
                            lat = decimal.Parse(coordinates[index + 1], NumberStyles.Any, CultureInfo.InvariantCulture);
                            lng = decimal.Parse(coordinates[index], NumberStyles.Any, CultureInfo.InvariantCulture);
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(exception.Message);
                        }
                    }
                    bool isSecondPoint = false;
                    if (index == 2)
                    {
                        isSecondPoint = true;
                    }
                    if (this.webBrowser1.Document != null)
                    {
                        // The first matching test picks the icon. The three keyword checks on the
                        // lowercased raw text come before the checks on the parsed message type,
                        // and anything unmatched falls back to the same icon as Find.
                        M1Fleet.Comms.MessageType messageType = MessageParser.GetMessageType(raw);
                        string markerIcon = string.Empty;
                        string markerBaseUrl = "http://www.fleet-markers.example/M1FLEET/";
                        if ( raw.ToLower( ).Contains( strIgnitionOn ) )
                        {
                            markerIcon = markerBaseUrl + @"markers\report-markers\" + "report_ignition.png";
                        }
                        else if ( raw.ToLower( ).Contains( strIgnitionOff ) )
                        {
                            markerIcon = markerBaseUrl + @"markers\report-markers\" + "report_ignition_off.png";
                        }
                        else if ( raw.ToLower( ).Contains( strNearestLocations ) )
                        {
                            markerIcon = markerBaseUrl + @"markers\report-markers\" + "report_find.png";
                        }
                        else if (messageType == M1Fleet.Comms.MessageType.SOS)
                        {
                            markerIcon = markerBaseUrl + @"markers\report-markers\" + "report_sos.png";
                        }
                        else if (messageType == M1Fleet.Comms.MessageType.Find)
                        {
                            markerIcon = markerBaseUrl + @"markers\report-markers\" + "report_find.png";
                        }
                        else if (messageType == M1Fleet.Comms.MessageType.Speeding)
                        {
                            markerIcon = markerBaseUrl + @"markers\report-markers\" + "report_speeding.png";
                        }
                        else if (messageType == M1Fleet.Comms.MessageType.Zone)
                        {
                            markerIcon = markerBaseUrl + @"markers\report-markers\" + "zonerev40X40.png";
                        }
                        else
                        {
                            markerIcon = markerBaseUrl + @"markers\report-markers\" + "report_find.png";
                        }
                        // Any MarkerType other than "PELVOTRA", in any letter case, replaces the
                        // chosen icon with one generic blue dot.
                        if (DataManager.GetApplicationConfig("MarkerType").ToUpper() != "PELVOTRA")
                        {
                            markerIcon = "http://maps.google.com/mapfiles/ms/micons/blue-dot.png";
                        }
                        // Markers are added only when MapTool is exactly "Google Map"; for any
                        // other value the loop parses the pairs but adds nothing. That branch also
                        // makes the clear-marker button visible.
                        if (DataManager.GetApplicationConfig("MapTool") == "Google Map")
                        {
                            this.btnClearMapMarker.Visible = true;
                            // OpenBallonInMap equal to "true" in any letter case sends "1" as the
                            // last script argument, and any other value sends "0". createMessage3
                            // receives the pair's start index, which is 0, 2, 4 and so on.
                            if (DataManager.GetApplicationConfig("OpenBallonInMap").ToLower() == "true")
                            {
                                this.webBrowser1.Document.InvokeScript("addDefaultPelvotraMarker", new object[] { lat, lng, this.createMessage3(strLabel, rawMessage, index, report), strLabel, markerIcon, "1" });
                            }
                            else
                            {
                                this.webBrowser1.Document.InvokeScript("addDefaultPelvotraMarker", new object[] { lat, lng, this.createMessage3(strLabel, rawMessage, index, report), strLabel, markerIcon, "0" });
                            }
                        }
                    }
                    // Moving by two keeps each pass on the first value of the next pair.
                    index += 2;
                }
            }
        }

        /// <summary>
        /// The first element of the split message is used as the label, with index 0 and the Trip
        /// type every time, whatever the message actually was.
        /// </summary>
        private string ReturnDesc(string[] rawMessage)
        {
            return this.createMessage2(rawMessage[0].ToString(), rawMessage, 0, M1Fleet.Comms.MessageType.Trip);
        }

        /// <summary>
        /// Returns the first element of the split message.
        /// </summary>
        private string ReturnDeviceName(string[] rawMessage)
        {
            return rawMessage[0].ToString();
        }

        private void configureModemToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// This dialog and the two below open modally, owned by the form, and only when
        /// IsAuthenticated is true; otherwise the click does nothing.
        /// </summary>
        private void runAtStartupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.IsAuthenticated)
            {
                new RunAtStartUp(this.AppLanguage).ShowDialog(this);
            }
        }

        private void reportDisplayLimitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.IsAuthenticated)
            {
                new ReportLimitConfig(this.AppLanguage).ShowDialog(this);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (this.IsAuthenticated)
            {
                new SearchDevice(this.AppLanguage).ShowDialog(this);
            }
        }

        /// <summary>
        /// This dialog opens without the authentication check the other menu handlers apply.
        /// </summary>
        private void applicationLogoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new TrackLoveLogo(this.AppLanguage).ShowDialog(this);
        }

        /// <summary>
        /// Shared handler for text boxes that turns every apostrophe into a backtick. Setting Text
        /// raises this event again, but that second pass finds no apostrophe and stops.
        /// </summary>
        private void Global_TextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (box.Text.Contains("'"))
            {
                box.Text = box.Text.Replace("'", "`");
            }
        }

        /// <summary>
        /// A total page count of 0 disables all four buttons. Page 1 or 0 disables First and
        /// Previous, and a current page equal to the total disables Next and Last. With total 3 and
        /// page 3, First and Previous are on and Next and Last are off; with total 1 and page 1,
        /// all four are off.
        /// </summary>
        private void EnableDisablePageNavigation()
        {
            if (this.currentTotalPage == 0.0)
            {
                this.btnNext.Enabled = false;
                this.btnLast.Enabled = false;
                this.btnPrevious.Enabled = false;
                this.btnFirst.Enabled = false;
            }
            else
            {
                if ((this.currentPage == 1.0) || (this.currentPage == 0.0))
                {
                    this.btnPrevious.Enabled = false;
                    this.btnFirst.Enabled = false;
                }
                else
                {
                    this.btnPrevious.Enabled = true;
                    this.btnFirst.Enabled = true;
                }
                if (this.currentPage == this.currentTotalPage)
                {
                    this.btnNext.Enabled = false;
                    this.btnLast.Enabled = false;
                }
                else
                {
                    this.btnNext.Enabled = true;
                    this.btnLast.Enabled = true;
                }
            }
        }

        private void CenterMainLogo()
        {
            // Integer division centers the logo: a 800-pixel panel and a 201-pixel logo give 400 -
            // 100 = 300.
            this.pbMainLogo.Left = (this.pnlTop.Width / 2) - (this.pbMainLogo.Width / 2);
        }

        private void CenterLoadingReports()
        {
            // Centers the label both ways inside the panel, using the same integer halving as
            // CenterMainLogo.
            this.lblLoading.Left = (this.pnlLoading.Width / 2) - (this.lblLoading.Width / 2);
            this.lblLoading.Top = (this.pnlLoading.Height / 2) - (this.lblLoading.Height / 2);
        }

        private void DisableEnableFilter(bool bEnable)
        {
            this.ckbShowAll.Enabled = bEnable;
            this.rdbShowAlerts.Enabled = bEnable;
            this.rdbShowAll.Enabled = bEnable;
        }

        private void pnlLoading_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the label's visibility tied to the panel's on every visibility change.
            this.lblLoading.Visible = this.pnlLoading.Visible;
        }

        private void FillDataGridReports(string sItemID, int nKeyValue, M1Fleet.Data.Device dev)
        {
            // Forwards to FillDataGridReports1 with the same arguments.
            this.FillDataGridReports1(sItemID, nKeyValue, dev);
        }

        private void dgReports_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the display-text column is painted by hand. Background, border, focus and
            // selection are painted by the grid, then the header text is drawn at the cell top and
            // the message 15 pixels lower, with highlighted words drawn in bold.
            if (e.ColumnIndex == this.dgReports.Columns[this.c_sColReportDisplayText].Index)
            {
                var arabicLang = false;
                if ( ConfigurationData.ApplicationLanguage == "ar" )
                {
                    arabicLang = true;
                }

                var cellStyle = this.dgReports.Rows[e.RowIndex].DefaultCellStyle;
                Font font = cellStyle.Font;

                // The column is set read-only again on every paint of one of its cells.
                this.dgReports.Columns[this.c_sColReportDisplayText].ReadOnly = true;
                // Handled is set so the grid does not draw the cell content over the custom
                // drawing.
                e.Handled = true;
                e.Paint(e.CellBounds, (DataGridViewPaintParts.Background | (DataGridViewPaintParts.Border | (DataGridViewPaintParts.ContentBackground | (DataGridViewPaintParts.ErrorIcon | (DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground))))));

                // Height is left at its default; only position and width come from the cell.
                var rectangle = new Rectangle
                                    {
                                        X = e.CellBounds.X,
                                        Y = e.CellBounds.Y,
                                        Width = e.CellBounds.Width
                                    };

                // For the "ar" language the header is drawn right-to-left; otherwise it is drawn
                // left-to-right in the same rectangle.
                if(arabicLang)
                {
                    e.Graphics.DrawString(dgReports.Rows[e.RowIndex].Cells[c_sColReportHeader].Value.ToString(), font,
                                          new SolidBrush(SystemColors.ControlText), rectangle, new StringFormat(StringFormatFlags.DirectionRightToLeft));
                }
                else
                e.Graphics.DrawString(this.dgReports.Rows[e.RowIndex].Cells[ this.c_sColReportHeader ].Value.ToString(), font, new SolidBrush(SystemColors.ControlText), (RectangleF)rectangle );
                // The highlight column holds comma-separated words; empty entries are dropped, so
                // ",Main,," gives just "Main".
                string[] words = this.dgReports.Rows[e.RowIndex].Cells[ this.c_sColReportWrdHighlight ].Value.ToString().Split( new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries );
                string strOrig = e.Value.ToString();
                string strNOrig = strOrig;
                int nOrigLen = 0;

                // Each highlighted word is replaced by underscores numbering its length plus 8.
                // With "Main" the text "Near Main St" becomes "Near ____________ St", which the
                // split below turns into "Near " and " St".
                foreach (string word in words)
                {
                    if (word != " ")
                    {
                        string wordSpace = "";
                        int curLen = 0;

                        for (curLen = 0; curLen < word.Length + 10; ++curLen)
                        {
                            wordSpace += "_";
                        }

                        strNOrig = strNOrig.Replace( word, wordSpace.Remove( wordSpace.Length - 2 ));
                    }
                }

                // Any underscore already in the message also splits it, so the pieces can
                // outnumber the highlighted words by more than one.
                string[] sLeft = strNOrig.Split( new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries );
                var left = 0;
                // In right-to-left mode the whole original message is drawn in one go and no word
                // is highlighted.
                if(arabicLang)
                {

                    var rectOrig = new Rectangle();
                    var sizeRen = TextRenderer.MeasureText(e.Graphics, strOrig, font, e.CellBounds.Size);
                    rectOrig = new Rectangle(e.CellBounds.X, e.CellBounds.Y + 15, e.CellBounds.Width, sizeRen.Height);

                    e.Graphics.DrawString(strOrig, font, new SolidBrush(SystemColors.ControlText), rectOrig, new StringFormat(StringFormatFlags.DirectionRightToLeft));
                }
                else {
                // Left-to-right drawing walks the text pieces and tracks a running x position in
                // left, drawing each piece followed by the highlighted word of the same index.
                for (nOrigLen = 0; nOrigLen < sLeft.Length; ++nOrigLen)
                {
                    var rectOrig = new Rectangle();
                    var sText = sLeft[ nOrigLen ];
                
                    var sizeRen = new Size();
                    var sizeTemp = new Size();

                    // The first piece starts at the cell's left edge. It is drawn with
                    // word-ellipsis trimming when it is the only piece or when the header mentions
                    // "Firmware version". Otherwise it is drawn with LineLimit and no hotkey
                    // prefix, so an ampersand shows as written.
                    if ( nOrigLen < 1 )
                    {
                        sizeRen = TextRenderer.MeasureText( e.Graphics, sText, font, e.CellBounds.Size );
                        rectOrig = new Rectangle( e.CellBounds.X, e.CellBounds.Y + 15, e.CellBounds.Width, sizeRen.Height );
                        var strFormat = new StringFormat() { Trimming = StringTrimming.EllipsisWord };
                        if ( sLeft.Length == 1 || dgReports.Rows[ e.RowIndex ].Cells[ c_sColReportHeader ].Value.ToString( ).Contains( "Firmware version" ) )
                        {
                            if(arabicLang)
                                strFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                            if (arabicLang)
                                e.Graphics.DrawString(sText, font, new SolidBrush(SystemColors.ControlText), rectangle, new StringFormat(StringFormatFlags.DirectionRightToLeft));
                            else
                            e.Graphics.DrawString( sText, font, new SolidBrush( SystemColors.ControlText ), rectOrig, strFormat );
                        }
                        else
                        {
                            var strFormat1 = new StringFormat( StringFormatFlags.LineLimit ) { HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None };
                            if(arabicLang)
                                strFormat1.FormatFlags = StringFormatFlags.DirectionRightToLeft;

                            if ( sText.Length > 80 )
                            {
                                e.Graphics.DrawString( sText, font, new SolidBrush( SystemColors.ControlText ), rectOrig, strFormat1 );
                            }
                            else
                            {
                                e.Graphics.DrawString( sText, font, new SolidBrush( SystemColors.ControlText ), rectOrig, strFormat1 );
                            }
                        }
                        // left moves to just past the first piece's measured width, less one
                        // pixel, so the bold word starts where the plain text ends.
                        left = arabicLang ? (e.CellBounds.X + (sizeRen.Width * 2) - 1) : (e.CellBounds.X + (sizeRen.Width) - 1);
                        // The words.Length guard keeps words[0] from being read when no highlight
                        // words exist.
                        if ( ( words.Length > 0 ) && ( words[ nOrigLen ] != " " ) )
                        {
                            sizeTemp = TextRenderer.MeasureText( e.Graphics, words[ nOrigLen ], new Font( font, FontStyle.Bold), e.CellBounds.Size );
                            var bounds = new Rectangle( left, e.CellBounds.Y + 15, sizeTemp.Width, sizeRen.Height );
                            // A word containing an ampersand gets a box 10 pixels wider and starts
                            // 5 pixels further left. It is drawn without hotkey processing so the
                            // ampersand is not turned into an underline.
                            if ( words[ nOrigLen ].Contains( "&" ) )
                            {
                                var strFormat1 = new StringFormat( StringFormatFlags.LineLimit ) { HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None };
                                if (arabicLang)
                                    strFormat1.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                                bounds.Width = bounds.Width + 10;
                                bounds.X = bounds.X - 5;
                                e.Graphics.DrawString( words[ nOrigLen ].ToString( ), new Font( font, FontStyle.Bold ), new SolidBrush( ConfigurationData.GetSystemColor( "LandMarkHighlightForeColor" ) ), bounds, strFormat1 );
                            }
                            else
                            {
                                if (arabicLang)
                                    strFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                                e.Graphics.DrawString( words[ nOrigLen ].Trim( ), new Font( font, FontStyle.Bold ), new SolidBrush( ConfigurationData.GetSystemColor( "LandMarkHighlightForeColor" ) ), bounds, strFormat );
                            }
                            // Moves past the bold word so the next piece continues from its right
                            // edge.
                            left = left + sizeTemp.Width - 1;
                            
                        }

                    }
                    else
                    {
                        // Later pieces start at the running left position, in a box 10 pixels
                        // larger than the cell width and than the measured text height.
                        sizeRen = TextRenderer.MeasureText( e.Graphics, sText, font, e.CellBounds.Size );
                        rectOrig = new Rectangle( left, e.CellBounds.Y + 15, e.CellBounds.Width + 10, sizeRen.Height + 10 );

                        sizeTemp = new Size();
                        if ( words.Length > 1 )
                        {
                            try { sizeTemp = TextRenderer.MeasureText(e.Graphics, words[nOrigLen - 1].Trim(), new Font(font, FontStyle.Bold), e.CellBounds.Size); }
                            catch { }
                        }

                        var strFormat = new StringFormat( StringFormatFlags.LineLimit ) { Trimming = StringTrimming.EllipsisWord };
                        if(arabicLang)
                            strFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                        e.Graphics.DrawString( sText, font, new SolidBrush( SystemColors.ControlText ), rectOrig, strFormat );
                        // Moves past the piece by its measured width plus one pixel.
                        left = left + sizeRen.Width + 2 - 1;
                        // The bold word after a later piece is drawn only when a word exists at
                        // the same index and more than one word was given. It is placed at left,
                        // which then moves past it.
                        if ( ( nOrigLen <= (words.Length - 1) ) && ( ( words.Length > 1 ) && ( words[ nOrigLen ] != " " ) ) )
                        {
                            if ( ( sLeft.Length % 2 ) != 0 )
                            {
                                    sizeTemp = TextRenderer.MeasureText(e.Graphics, words[nOrigLen].Trim(), new Font(font, FontStyle.Bold), e.CellBounds.Size);
                                    rectOrig = new Rectangle( left, e.CellBounds.Y + 15, sizeTemp.Width + 10, sizeRen.Height + 10 );
                                    e.Graphics.DrawString(words[nOrigLen].Trim(), new Font(font, FontStyle.Bold), new SolidBrush(ConfigurationData.GetSystemColor( "LandMarkHighlightForeColor" ) ), rectOrig, strFormat );
                                    left = left + sizeTemp.Width - 1;
                               
                            }
                            else
                            {
                                sizeTemp = TextRenderer.MeasureText( e.Graphics, words[ nOrigLen ].Trim( ), new Font( font, FontStyle.Bold ), e.CellBounds.Size );
                                rectOrig = new Rectangle( left, e.CellBounds.Y + 15, sizeTemp.Width + 10, sizeRen.Height + 10 );
                                    e.Graphics.DrawString(words[nOrigLen].Trim(), new Font(font, FontStyle.Bold), new SolidBrush(ConfigurationData.GetSystemColor( "LandMarkHighlightForeColor" ) ), rectOrig, strFormat );
                                    left = left + sizeTemp.Width - 1;
                            }
                        }
                    }
                 }
                }
            }
        }

        /// <summary>
        /// Entering any cell first hides the message tooltip from the previous hover. A new tooltip
        /// is then built for the column entered.
        /// </summary>
        private void dgReports_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.tpFull != null)
            {
                this.tpFull.Hide(this.dgReports);
                this.tpFull = null;
            }
            Rectangle cellDisplayRectangle;
            // Column 1 on the first tab shows the row's full message 8 pixels right of the cell's
            // left edge, just below the cell.
            if ((e.ColumnIndex == 1) && (this.tabControl1.SelectedIndex == 0))
            {
                this.tpFull = new ToolTip();
                cellDisplayRectangle = this.dgReports.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                cellDisplayRectangle.X += 8;
                cellDisplayRectangle.Y += cellDisplayRectangle.Height;
                this.tpFull.Show(this.dgReports.Rows[e.RowIndex].Cells[this.c_sColReportFullMessage].Value.ToString(), this.dgReports, cellDisplayRectangle.X, cellDisplayRectangle.Y);
            }
            if ((e.ColumnIndex == 0) || (e.ColumnIndex == this.dgReports.Columns[this.c_sColReportDisplayButtonCopy].Index))
            {
                // Column 0 shows the "display on map" hint only when the row's globe cell is not
                // empty, and then switches to the hand cursor.
                if ((e.ColumnIndex == 0) && (this.dgReports.Rows[e.RowIndex].Cells[this.c_sColReportDisplayIconGlobe].Value.ToString().Length > 0))
                {
                    this.tpDisplayOnMap = new ToolTip();
                    cellDisplayRectangle = this.dgReports.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    cellDisplayRectangle.Y += cellDisplayRectangle.Height;
                    this.tpDisplayOnMap.Show(DataManager.GetApplicationResources_DistinctValue(ConfigurationData.ApplicationLanguage, "display on map"), this.dgReports, cellDisplayRectangle.X, cellDisplayRectangle.Y);
                    this.dgReports.Cursor = Cursors.Hand;
                }
                // The copy column shows the localized "copy to clipboard" hint just below the cell
                // and uses the hand cursor.
                if (e.ColumnIndex == this.dgReports.Columns[this.c_sColReportDisplayButtonCopy].Index)
                {
                    this.tpCopy = new ToolTip();
                    cellDisplayRectangle = this.dgReports.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    cellDisplayRectangle.Y += cellDisplayRectangle.Height;
                    this.tpCopy.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "copy to clipboard"), this.dgReports, cellDisplayRectangle.X, cellDisplayRectangle.Y);
                    this.dgReports.Cursor = Cursors.Hand;
                }
            }
            else if (e.ColumnIndex == this.dgReports.Columns[this.c_sColReportDisplayIconGlobe].Index && this.dgReports.Rows[e.RowIndex].Cells[this.c_sColReportDisplayIconGlobe].Value.ToString().Length > 0)
            {
                // When the globe column is not column 0, it is handled here with the same rule: a
                // non-empty globe value gets the hand cursor and the "display on map" hint.
                // Nothing in this handler sets the cursor back.
                this.dgReports.Cursor = Cursors.Hand;
                this.tpDisplayOnMap = new ToolTip();
                cellDisplayRectangle = this.dgReports.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                cellDisplayRectangle.Y += cellDisplayRectangle.Height;
                this.tpDisplayOnMap.Show(DataManager.GetApplicationResources_DistinctValue(ConfigurationData.ApplicationLanguage, "display on map"), this.dgReports, cellDisplayRectangle.X, cellDisplayRectangle.Y);
            }
        }
    }
}

using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Configuration;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

using Microsoft.Win32;
using M1Fleet.Data;
using M1Fleet.Comms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Pelvotra.M1.Scheduler;
#if DEBUG
#endif
namespace M1Fleet
{
    public partial class Main : Form
    {
        #region Events
        private void tvDeviceList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        { 
            int iCount = 0;

            // KML STUFF
            KMLCoordinates kml = null;
            KMLPoint xmlMaster = new KMLPoint();
            string strFileName = "";
            string strKMLCommandLine = DataManager.GetApplicationConfig("MapTool");

            string center_points = "";
            XmlTextWriter xmlSXport = null;

            string strXCenter = "";
            string strYCenter = "";
            string strIcon = "";

            bool bPlaced = false;

            string strMessageType = string.Empty;
            decimal nAdjustLat = M1Fleet.Data.ConfigurationData.AdjustLatitude;
            decimal   nAdjustLan= M1Fleet.Data.ConfigurationData.AdjustLongitude;           


            if (e.Node.Tag.ToString().ToUpper().StartsWith("DEVICE"))
            { 
                if (strKMLCommandLine == "Google Earth")
                {
                    tabControl1.SelectedTab = tabReport;
                    tabControl1.SelectTab("tabReport");
                    string[] KMLAppIDValue = Registry.LocalMachine
                                                             .OpenSubKey("SOFTWARE")
                                                             .OpenSubKey("Classes")
                                                             .OpenSubKey("AppID").GetSubKeyNames();

                    int nCounter = 0;

                    bool bGEOK = false;

                    nCounter = 0;
                    for (nCounter = 0; nCounter < KMLAppIDValue.Length; nCounter++)
                    {
                        if (KMLAppIDValue[nCounter].ToString() == DataManager.GetApplicationConfig("MapTool_ExecFilename"))
                        {
                            bGEOK = true;
                            break;
                        }
                    }

                    if (bGEOK == false)
                    {
                        MessageBox.Show(DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Please install Google Earth first to enable viewing of the report") + ".\r\n" +
                                         DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Visit http://earth.google.com for a free download of this tool") + "."
                                         , DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Google Earth Not Found"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    bPlaced = false;
                    xmlMaster.CreateHeader(ref strFileName, ref xmlSXport);

                    Object[] reportEntries = DataManager.GetReportEntries(e.Node.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty));

                    if (reportEntries.Length > 0)
                    {
                        foreach (Object entry in reportEntries)
                        {
                            if (bPlaced)
                                break;

                            string[] entryLines = (string[])entry;

                            foreach (Object oLine in entryLines)
                            {
                                if (oLine != null)
                                {
                                    if (oLine.ToString().Contains(": "))
                                    {
                                        strMessageType = ((string)oLine).ToLower();

                                        if (strMessageType.ToString().Contains(strParked) ||
                                             strMessageType.ToString().Contains(strTripReport) ||
                                             strMessageType.ToString().Contains(strTripStarted)||
                                             strMessageType.ToString().Contains(strAlarmDetected) ||
                                             strMessageType.ToString().Contains(strSpeedLimit) ||
                                             strMessageType.ToString().Contains(strStopped)||
                                             strMessageType.ToString().Contains(strMotionAlarm)||
                                             strMessageType.ToString().Contains(strIgnitionOn)||
                                             strMessageType.ToString().Contains(strIgnitionOff)||
                                             strMessageType.ToString().Contains(strZoneCrossing) ||
                                             strMessageType.ToString().Contains(strMoving)||
                                             strMessageType.ToString().Contains(strLowPower))
                                        {
                                            string strCoord1 = "";
                                            string strCoord2 = "";

                                            string[] coords = getCoordinates(oLine.ToString().Split(new string[] { ": ", ", " }, StringSplitOptions.None));
                                       
                                            if (coords.Length > 1)
                                            {
                                                strCoord1 = coords[0].ToString();
                                                strCoord2 = coords[1].ToString();

                                                #region TripReport
                                                if (strMessageType.ToString().Contains(strTripReport) && coords.Length >= 4)
                                                {
                                                    strCoord1 = coords[0].ToString();
                                                    strCoord2 = coords[1].ToString();
                                                    coords = new string[] { strCoord1, strCoord2 };
                                                }
                                                #endregion

                                                // A value containing a double quote is in degree
                                                // notation and is converted as the Google Map
                                                // branch converts it.
                                                if (strCoord1.Contains("\""))
                                                {
                                                    strCoord1 = ConvertCoordinate(strCoord1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                                    strCoord2 = ConvertCoordinate(strCoord2).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                                }

                                                if (strXCenter == "") strXCenter = strCoord1;
                                                if (strYCenter == "") strYCenter = strCoord2;
                                                if (strIcon == "") strIcon = "0";


                                                string[] sMessage = oLine.ToString().Split(new string[] { ": ", ", " }, StringSplitOptions.None);

                                                  double x1 = System.Convert.ToDouble(strCoord1, System.Globalization.CultureInfo.InvariantCulture);
                                                  double y1 = System.Convert.ToDouble(strCoord2, System.Globalization.CultureInfo.InvariantCulture);

                                                  x1 = x1 + System.Convert.ToDouble(nAdjustLan );//Adjust Longtitude
                                                  y1 = y1 + System.Convert.ToDouble(nAdjustLat );

                                                kml = new KMLCoordinates(x1, y1);
                                                xmlMaster.AddPlaceMarker(xmlSXport, DataManager.GetDeviceName(entryLines[0].ToString()), ReturnDesc(sMessage), x1.ToString(System.Globalization.CultureInfo.InvariantCulture), y1.ToString(System.Globalization.CultureInfo.InvariantCulture), "0", iCount.ToString());
                                                center_points += strCoord1 + "," + strCoord2 + ", 0, ";
                                                
                                                
                                                iCount = iCount + 1;

                                                bPlaced = true;
                                                break;                                                                                   
                                            }
                                        }
                                    }
                                }
                            }                            
                        }
                        /* Generate the footer on the filename */
                        xmlMaster.CreateFooter(xmlSXport); 
                    }
                    Process.Start(strFileName);
                }
                else
                {
                    
                    Object[] reportEntries = DataManager.GetReportEntries(e.Node.Tag.ToString().Replace("Device:", string.Empty));

                    if (reportEntries.Length > 0)
                    {
                        foreach (Object entry in reportEntries)
                        {
                            string[] entryLines = (string[])entry;


                            foreach (Object oLine in entryLines)
                            {
                                if (oLine != null)
                                {
                                    if (oLine.ToString().Contains(": "))
                                    {
                                        strMessageType = ((string)oLine).ToLower();
                                        string[] coords = getCoordinates(oLine.ToString().Split(new string[] { ": ", ", " }, StringSplitOptions.None));

                                        if (coords.Length >= 2)
                                        {
                                            iCount++;

                                            string strCoord1 = coords[0].ToString();
                                            string strCoord2 = coords[1].ToString();


                                            #region TripReport
                                            if (strMessageType.ToString().Contains(strTripReport))
                                            {
                                                strCoord1 = coords[0].ToString();
                                                strCoord2 = coords[1].ToString();
                                                coords = new string[] { strCoord1, strCoord2 };
                                            }
                                            #endregion

                                            // Degree notation is converted first, as in the Google
                                            // Earth branch.
                                            if (strCoord1.Contains("\""))
                                            {
                                                strCoord1 = ConvertCoordinate(strCoord1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                                strCoord2 = ConvertCoordinate(strCoord2).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                            }

                                            double x1 = System.Convert.ToDouble(strCoord1, System.Globalization.CultureInfo.InvariantCulture);
                                            double y1 = System.Convert.ToDouble(strCoord2, System.Globalization.CultureInfo.InvariantCulture);

                                            x1 = x1 + System.Convert.ToDouble(nAdjustLan);//Adjust Longtitude
                                            y1 = y1 + System.Convert.ToDouble(nAdjustLat);

                                            coords = new string[]{ x1.ToString(System.Globalization.CultureInfo.InvariantCulture) , y1.ToString(System.Globalization.CultureInfo.InvariantCulture) };

                                            GoogleMapDevice( coords, oLine.ToString().Split(new string[] { ": ", ", " }, StringSplitOptions.None), entryLines[1], e.Node.Text);


                                            bPlaced = true;

                                            if (webBrowser1.Document != null)
                                                webBrowser1.Document.InvokeScript("zoomBounds");
                                            break;
                                        }
                                    }
                                }
                            }
                            if (bPlaced)
                            {
                                tabControl1.SelectedTab = tabMap;
                                break;
                            }
                        }
                    } 
                }
            }
        }

        private void pbAlerts_Click(object sender, EventArgs e)
        {
            if (m_dtDevices != null)
            {
                DataRow[] aDataAlerts = m_dtDevices.Select("Alert = 'true'", "SortValue,Name");

                FrmAlertsPelvotra frmAlerts = new FrmAlertsPelvotra();

                frmAlerts.DataRowAlerts = aDataAlerts;
                if (frmAlerts.ShowDialog(this) == DialogResult.OK)
                {
                    DataRow dRow = frmAlerts.SelectedDataRow;

                    string strID = dRow["Grp_ID"].ToString();

                    foreach (TreeNode xNode in tvDeviceList.Nodes)
                    {
                        if (xNode.Tag.ToString().ToUpper().StartsWith("GROUP:"))
                        {
                            if (xNode.Tag.ToString().ToUpper().Replace("GROUP:", string.Empty) == strID)
                            {
                                foreach (TreeNode dNode in xNode.Nodes)
                                {
                                    if (dNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                                    {
                                        if (dNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty) == dRow["Number"].ToString())
                                        {
                                            tvDeviceList.SelectedNode = dNode;
                                        }
                                    }
                                }
                            }
                        }
                        else if (xNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                        {
                            if (xNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty) == dRow["Number"].ToString())
                            {
                                tvDeviceList.SelectedNode = xNode;
                            }
                        }
                    }
                }
            }
        }
        private void groupFind_Click(object sender, EventArgs e)
        {
            if (tvDeviceList.SelectedNode != null)
            {
                if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("GROUP:"))
                {
                    string strDevNo;
                    foreach (TreeNode childNode in tvDeviceList.SelectedNode.Nodes)
                    {

                        if (childNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                        {
                            strDevNo = childNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                            if (strDevNo.Length > 0)
                                SendMessage(strDevNo, "FIND");
                        }
                    }
                }
            }
        }

        private void groupFindNear_Click(object sender, EventArgs e)
        {
            if (tvDeviceList.SelectedNode != null)
            {
                if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("GROUP:"))
                {
                    string strDevNo;
                    foreach (TreeNode childNode in tvDeviceList.SelectedNode.Nodes)
                    {

                        if (childNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                        {
                            strDevNo = childNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                            if (strDevNo.Length > 0)
                                SendMessage(strDevNo, "FIND,NEAR,5");
                        }
                    }
                }
            }
        }

        private void groupSendMessage_Click(object sender, EventArgs e)
        {
            if (tvDeviceList.SelectedNode != null)
            {
                if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("GROUP:"))
                {
                    SendMessageDialog sendMsg = new SendMessageDialog(AppLanguage);
                    foreach (TreeNode childNode in tvDeviceList.SelectedNode.Nodes)
                    {
                        if (childNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                        {
                            string strDevNo = childNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                            if (strDevNo.Length > 0)
                                sendMsg.MultipleNumber.Add(strDevNo);
                        }
                    }
                    // A group without devices has no one to send to.
                    if (sendMsg.MultipleNumber.Count > 0)
                        sendMsg.ShowDialog(this);
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = "Excel (*.xls)|*.xls|CSV (*.csv)|*.csv";
            int nFilterIndex = 1;
            Object Missing = System.Reflection.Missing.Value;
            string strFileName = string.Empty;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                strFileName = dlg.FileName;

                /* automatically filter the current device and generate the report*/
                System.Data.DataTable dtSelectedGroups = new System.Data.DataTable();
                System.Data.DataTable dtSelectedDevices = new System.Data.DataTable();

                string strDeviceNo = string.Empty;
                string strGroupId = string.Empty;
                if (tvDeviceList.SelectedNode != null)
                {
                    if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                    {
                        strDeviceNo = tvDeviceList.SelectedNode.Tag.ToString().ToUpper ().Replace("DEVICE:", string.Empty);

                        DataRow[] aSelectedDevices = m_dtDevices.Select("Number = '" + strDeviceNo + "'");
                        DataTable dtDevGroups = m_dtGroups.Clone();
                        DataTable dtDev = m_dtDevices.Clone();

                        foreach (DataRow drDevices in aSelectedDevices)
                        {
                            dtDev.ImportRow(drDevices);

                            DataRow[] aSelectedGroups = m_dtGroups.Select("Grp_ID = " + drDevices["Grp_ID"].ToString());

                            foreach (DataRow drGroups in aSelectedGroups)
                            {
                                dtDevGroups.ImportRow(drGroups);
                            }
                        }


                        FrmExportFilter frmExport = new FrmExportFilter();
                        frmExport.DevicesGroups = dtDevGroups;
                        frmExport.Devices = dtDev;
                        frmExport.HashTableLanguage = ht;
                        frmExport.IsAutomaticExecute = true;
                        frmExport.IsCSVExport = dlg.FilterIndex == 2;
                        frmExport.FilePath = strFileName;
                        frmExport.StartDate = dtStartDate.Value;
                        frmExport.EndDate = dtEndDate.Value;
                        frmExport.ShowAll = rdbShowAll.Checked;
                        frmExport.ShowAlerts = rdbShowAlerts.Checked;
                        frmExport.FilterDate = ckbFilterDate.Checked;
                        frmExport.ExcludeInfo = ckbShowAll.Checked;

                        frmExport.ShowDialog(this);

                    }
                }
            }

        }

        private void explorAllDevAndReport_Click(object sender, EventArgs e)
        {
            FrmExportFilter frmExport = new FrmExportFilter();

            frmExport.DevicesGroups = m_dtGroups;
            frmExport.Devices = m_dtDevices;
            frmExport.HashTableLanguage = ht;

            frmExport.ShowDialog(this);
        }

        private void pbLiveTracking_Click(object sender, EventArgs e)
        {
            if (!m_bLiveTracking)
            {
                m_bLiveTracking = true;
            }
            else
            {
                m_bLiveTracking = false;
            }

            DisplayLiveTracking();
        }

        #endregion

        #region Methods


        #region PlotToGoogleMap



        private void PlotToGoogleMap(string[] coords, string sFullMessage, string sDeviceName)
        {
            Debug.WriteLine("Entered automatic Plotting");
            if (!(coords.Length > 0))
            {
                return;
            }

            string[] txtMessage = sFullMessage.Split(new string[] { ": ", ", " }, StringSplitOptions.None);

            List<KMLCoordinates> kmls = new List<KMLCoordinates>();
            MessageType type = MessageType.Report;

            string strMapTool = DataManager.GetApplicationConfig("MapTool");            

            //GOOGLE MAP

            if (strMapTool.Equals("Google Map"))
            {

                if ((coords.Length > 0) && (coords.Length % 2) == 0)
                {
                    for (int i = 0; i < coords.Length; i += 2)
                    {
                        decimal lat = 0.00m;
                        decimal lng = 0.00m;

                        if (coords[i].Contains("\""))
                        {
                            lat = ConvertCoordinate(coords[i + 1]);
                            lng = ConvertCoordinate(coords[i]);
                        }
                        else
                        {
                            try
                            {
                                lat = decimal.Parse(coords[i + 1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                                lng = decimal.Parse(coords[i], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }

                        bool bCenter = false;

                        if (i == 2)
                            bCenter = true;

                        MessageType messageType = MessageParser.GetMessageType(sFullMessage);

                        string sFile = string.Empty;
                        string strIconLocation = ConfigurationManager.AppSettings["MarkerIconHttpLocation"].ToString();

                        if (sFullMessage.ToLower().Contains(strIgnitionOn))
                            sFile = strIconLocation + "report_ignition.png";
                        else if (sFullMessage.ToLower().Contains(strIgnitionOff))
                            sFile = strIconLocation + "report_ignition_off.png";
                        else if (sFullMessage.ToLower().Contains(strNearestLocations))
                            sFile = strIconLocation + "report_find.png";
                        else if (messageType == MessageType.SOS)
                            sFile = strIconLocation + "report_sos.png";
                        else if (messageType == MessageType.Find)
                        {
                             if (sFullMessage.ToLower().Contains(strMoving) && sFullMessage.ToLower().Contains(strWithSpeed))
                            {
                                string[] strFullMessage = sFullMessage.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (var message in strFullMessage)
                                {
                                    if (message.ToLower().Contains(strWithSpeed))
                                    {
                                    string bearing = message.Remove(message.ToLower().IndexOf(strWithSpeed)).Trim();
                                    if (bearing.ToLower() == strN.ToLower())
                                    { sFile = Path.Combine(strIconLocation, "report_north.png"); }
                                    else if (bearing.ToLower() == strNE.ToLower())
                                    { sFile = Path.Combine(strIconLocation, "report_northeast.png"); }
                                    else if (bearing.ToLower() == strE.ToLower())
                                    { sFile = Path.Combine(strIconLocation, "report_east.png"); }
                                    else if (bearing.ToLower() == strSE.ToLower())
                                    { sFile = Path.Combine(strIconLocation, "report_southeast.png"); }
                                    else if (bearing.ToLower() == strS.ToLower())
                                    { sFile = Path.Combine(strIconLocation, "report_south.png"); }
                                    else if (bearing.ToLower() == strSW.ToLower())
                                    { sFile = Path.Combine(strIconLocation, "report_southwest.png"); }
                                    else if (bearing.ToLower() == strW.ToLower())
                                    { sFile = Path.Combine(strIconLocation, "report_west.png"); }
                                    else if (bearing.ToLower() == strNW.ToLower())
                                    { sFile = Path.Combine(strIconLocation, "report_northwest.png"); }
                                  }
                                }
                            }
                            else
                            {
                            sFile = strIconLocation + "report_find.png";                                
                            }

                        }
                        else if (messageType == MessageType.Speeding)
                            sFile = strIconLocation + "report_speeding.png";
                        else if (messageType == MessageType.Zone)
                            sFile = strIconLocation + "zonerev40X40.png";
                        else if (messageType == MessageType.Sensor && sFullMessage.ToLower().Contains(sON.ToLower()))
                            sFile = strIconLocation + "report_sen-on.png"; 
                        else if (messageType == MessageType.Sensor && sFullMessage.ToLower().Contains(sOFF.ToLower()))
                            sFile = strIconLocation + "report_sen-off.png"; 
                        else
                            sFile = strIconLocation + "report_find.png";


                        if (DataManager.GetApplicationConfig("MarkerType").ToUpper() != "PELVOTRA")
                        {
                            sFile = "http://maps.google.com/mapfiles/ms/micons/blue-dot.png";
                        }

                        // HERE WE ADJUST THE TARGET COORD                        
                        decimal nAdjustLat1 = ConfigurationData.AdjustLatitude;
                        decimal nAdjustLan1 = ConfigurationData.AdjustLongitude;

                        lat = lat + nAdjustLat1;//Adjust the Lat
                        lng = lng + nAdjustLan1;//Adjust the Lan                      

                        if (M1Fleet.Data.DataManager.GetApplicationConfig("MapTool") == "Google Map")
                        {
                            webBrowser1.Invoke(dPlotWeb, new object[] { lat, lng, createMessage3(sDeviceName, txtMessage, i, type),sDeviceName, sFile});
                        }
                    }
                }              
            }
        }

        private void PlotWebDocument(decimal latitude, decimal longitude, string sMessage,string sName, string sIcon)
        {
            // No map page loaded (Mono's browser loads none): nothing to plot on.
            if (webBrowser1.Document == null) return;
            if (M1Fleet.Data.DataManager.GetApplicationConfig("OpenBallonInMap").ToLower () == "true")
            {
            webBrowser1.Document.InvokeScript("addDefaultPelvotraMarker", new object[] { latitude, longitude, sMessage, sName, sIcon,"1" });
            }
            else
            {
                webBrowser1.Document.InvokeScript("addDefaultPelvotraMarker", new object[] { latitude, longitude, sMessage, sName, sIcon, "0" });
            }
            webBrowser1.Document.InvokeScript("pan", new object[] { latitude, longitude});
        }


        #endregion

        private void tripSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvDeviceList.SelectedNode != null)
            {
                if (tvDeviceList.SelectedNode.Tag != null)
                {
                    if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                    {
                       FrmTripSummary frmTrip = new FrmTripSummary();

                        frmTrip.DeviceName = tvDeviceList.SelectedNode.Text;
                        frmTrip.DeviceNumber = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                        frmTrip.StartDate = dtStartDate.Value;
                        frmTrip.EndDate = dtEndDate.Value;

                        frmTrip.ShowDialog();
                    }
                }
            }
        }

        #endregion

        #region Database Check

        private void CheckUpgradeRecords()
        {
            WelvadorCMessageManager mgr = new WelvadorCMessageManager(MessageParser._lfData);

            string sConn = DataManager.connString;
            SqliteConnection oledbConn = new SqliteConnection(sConn);
            SqliteCommand cmd = new SqliteCommand();

            try
            {
                DataTable xdTable = new DataTable();

                cmd.CommandType = CommandType.Text;
                cmd.Connection = oledbConn;
                cmd.CommandText = "SELECT * FROM Messages";

                cmd.CommandType = CommandType.Text;
                cmd.Connection = oledbConn;
                oledbConn.Open();
                SqliteDataAdapter da = new SqliteDataAdapter(cmd);
                da.Fill(xdTable);
                oledbConn.Close();

                int recordcount = xdTable.Rows.Count ;

                for (int i = 0; i < xdTable.Rows.Count; i++)
                {
                    DataRow dr = xdTable.Rows[i];

                    mgr.ProcessMsgIntoDataRow(xdTable.Rows[i]["Message"].ToString(), ref dr);

                    UpdateRecord(oledbConn, dr);

                    int percent = System.Convert.ToInt32(((float)(i + 1) / ((float)recordcount) * 100));

                    if (frmCheck != null)
                    {
                        if (frmCheck.InvokeRequired)
                        {
                            frmCheck.Invoke(SetProgressFrmCheck, new object[] { percent });

                        }
                    }                    

                    if (i == xdTable.Rows.Count - 1 )

                        if (frmCheck.InvokeRequired)
                        {
                            frmCheck.Invoke(dCloseFormCheck);
                        }

                }

                // Without any message there is no last row to close the dialog.
                if (recordcount == 0 && frmCheck.InvokeRequired)
                {
                    frmCheck.Invoke(dCloseFormCheck);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        private void  UpdateRecord(SqliteConnection oldbConn, DataRow drData )
        {
            if (oldbConn.State == ConnectionState.Closed)
            {
                oldbConn.Open();
            }
            string strQuery = "UPDATE Messages SET ";
            string strUpdateJoinList = string.Empty;
            List<object> lstValues = new List<object>();

            foreach (DataColumn dColumn in drData.Table.Columns)
            {
                if (dColumn.ColumnName.ToUpper() != "MESSAGEID" && dColumn.ColumnName.ToUpper() != "MESSAGE" && dColumn.ColumnName.ToUpper() != "NUMBER")
                {
                    if (dColumn.DataType == typeof(string))
                    {
                        strUpdateJoinList += "[" + dColumn.ColumnName + "]=?,";
                        lstValues.Add(drData[dColumn.ColumnName].ToString());
                    }
                    else
                    {
                        strUpdateJoinList += "[" + dColumn.ColumnName + "]=?,";
                        lstValues.Add(drData[dColumn.ColumnName]);
                    }
                }
                else
                {
                    continue;
                }
            }


            strQuery += strUpdateJoinList;

            if (strQuery.EndsWith(","))
            {
                strQuery = strQuery.Remove(strQuery.Length - 1);
            }


            strQuery = strQuery + " WHERE MessageID = ?";
            lstValues.Add(drData["MessageID"]);
            SqliteCommand cmd = new SqliteCommand(strQuery, oldbConn);
            foreach (object oValue in lstValues)
            {
                cmd.Parameters.AddWithValue(string.Empty, oValue);
            }
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void databaseCheck_Click(object sender, EventArgs e)
        {
            Thread t1 = new Thread(new ThreadStart(CheckUpgradeRecords));

            frmCheck = new FrmDbCheckProgress();
            // The worker reports through frmCheck.Invoke, so it starts once the dialog is up.
            frmCheck.Shown += delegate { t1.Start(); };

            if (ht.Contains(databaseCheckToolStripMenuItem.Tag.ToString()))
            {
                frmCheck.Text = ht[databaseCheckToolStripMenuItem.Tag.ToString()].ToString();
            }
            else
            {
                frmCheck.Text = databaseCheckToolStripMenuItem.Text.ToString();;
            }
            frmCheck.ShowDialog();
        }

        private void SetCheckFormProgress(int nValue)
        {
            if (frmCheck != null)
            {
                frmCheck.Percentage = nValue;
            }
        }
        private void CloseCheckForm()
        {
            if (frmCheck != null)
            {
                frmCheck.Close();
            }
        }



        #endregion

    }
}

/*
 * Builds the paged reports grid for a device and handles a few device-tree and toolbar events of
 * the main form. FillDataGridReports1 turns the alert and show-all options and the date range into
 * a row-filter expression, which DataManager uses to fetch the entries. It then works out the page
 * from nKeyValue and _reportDisplayLimit and turns each entry on that page into a display row of
 * m_dtCurrentReportsView. It binds that table to dgReports, showing five columns and hiding the
 * rest, and calls dgReports through Invoke when off the UI thread. The tree handlers swap node
 * icons and keep checked device nodes in m_tnNodesChecked, while LoadIcons applies the configured
 * colors and images.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Timers;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;

//EnterpriseLibrary Logging
using Microsoft.Practices.EnterpriseLibrary.Logging;

//ICSharp Zip Library
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;

using M1Fleet.Data;
using M1Fleet.Comms;

namespace M1Fleet
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// The rows of the page on screen, rebuilt from scratch on every fill and bound to
        /// dgReports. Besides the five shown columns it keeps per-row data that is not displayed:
        /// full message, coordinates, header, time, highlight words and database ID.
        /// </summary>
        private DataTable m_dtCurrentReportsView;
        /// <summary>
        /// These names serve both as DataTable column names and as grid column Name and
        /// DataPropertyName. The visibility loop at the end of the fill compares grid column names
        /// to five of them, ignoring case, so renaming one changes what is shown.
        /// </summary>
        private string c_sColReportTypeImage = "Welvador_DBC_ReportTypeImage";
        private string c_sColReportType = "Welvador_DBC_ReportType";
        private string c_sColCoordinates = "Welvador_DBC_Coor";
        private string c_sColReportDisplayText = "Welvador_DBC_ReportDisplayText";
        private string c_sColReportDisplayIconCar = "Welvador_DBC_ReportDisplayIconCar";
        private string c_sColReportDisplayIconGlobe = "Welvador_DBC_ReportDisplayIconGlobe";
        private string c_sColReportDisplayButtonCopy = "Welvador_DBC_ReportDisplayButtonCopy";
        private string c_sColReportFullMessage = "Welvador_DBC_ReportFullMessage";
        private string c_sColReportMsgID = "Welvador_DBC_ReportID";
        private string c_sColReportDBID = "Welvador_DBC_ReportDBID";
        private string c_sColReportWrdHighlight = "Welvador_DBC_Highlight";
        private string c_sColReportHeader = "Welvador_DBC_Header";
        private string c_sColReportDateTime = "Welvador_DBC_ReportDateTime";

        /// <summary>
        /// nKeyValue selects the page: -1 is the first, -2 the last, 33 the previous, 0 keeps the
        /// current page, and any other value steps forward. sItemID goes to DataManager as the
        /// device whose entries are fetched. The fill also sets the shared fields currentTotalPage
        /// and currentPage.
        /// </summary>
        private void FillDataGridReports1(string sItemID, int nKeyValue, M1Fleet.Data.Device dev)
        {
            //clean up objects
            System.GC.Collect();

            ArrayList displayReports = new ArrayList();

            int arrCount = 0;
            int pageEnd = 0;
            int pageStart = 0;
            // pstart and pend hold the 1-based position of the entry being checked against the
            // page bounds pageStart and pageEnd, both inclusive.
            int pstart = 0, pend = 0;

            Hashtable ht = DataManager.GetReportsList();
            // Holds the report types, with a Report column naming the message type and an IsAlert
            // column compared as the text 'true'. It decides which types join the filter and, in
            // alerts mode, whether anything is shown at all.
            DataTable dtActiveReportWithAlert = DataManager.GetReports();

            string sFilter = string.Empty;

            // Three cases set the start of the filter. In the fourth, show-all unchecked with
            // rdbShowAll chosen, no type clause is built, so every message type matches.
            if (!ckbShowAll.Checked && rdbShowAlerts.Checked)
            {
                // As below, the "or" is added only when alert rows exist to follow it.
                sFilter += " MessageType like 'Report'" + (dtActiveReportWithAlert.Select("IsAlert = 'true'").Length > 0 ? " or" : string.Empty);
            }
            else if (ckbShowAll.Checked && rdbShowAlerts.Checked)
            {
                #region "Extra Alerts"
                // extras | report, reporting is turned on
                DataRow[] dr = dtActiveReportWithAlert.Select("IsAlert = 'true'");
                // The trailing "and" joins this exclusion to the first alert-type clause appended
                // by the loop below.
                if (dr.Length > 0) // have extra alert check like report, reporting is turned on
                {
                    sFilter += " MessageType not like 'Report' and MessageType not like 'ReportingIsTurned' and ";
                }
                else   // no alerts extras enabled
                {
                    sFilter += " MessageType not like 'Report' and MessageType not like 'ReportingIsTurned'";
                }
                #endregion
            }
            else if (ckbShowAll.Checked && rdbShowAll.Checked)
            {
                // All types are shown except the plain report kinds, and no alert clauses follow,
                // because rdbShowAlerts is off.
                sFilter += " MessageType not like 'Report' and MessageType not like 'ReportingIsTurned'";
            }


            // Appends one MessageType clause per report type flagged as an alert. For flagged
            // types Speeding and Zone the text grows by " MessageType like 'Speeding' or
            // MessageType like 'Zone'".
            if (rdbShowAlerts.Checked)
            {
                if (dtActiveReportWithAlert.Rows.Count > 1)
                {
                    // Select returns only rows whose IsAlert text is 'true', so the bool.Parse
                    // below sees only that value.
                    DataRow[] selectedRows = dtActiveReportWithAlert.Select("IsAlert = 'true'");
                    for (int i = 0; i < selectedRows.Length; i++)
                    {
                        // Single quotes are doubled so the name can sit inside a quoted literal of
                        // the filter expression, as it's becoming it''s.
                        string sMessageType = selectedRows[i]["Report"].ToString().Replace("'", "''");
                        if (bool.Parse(selectedRows[i]["IsAlert"].ToString()))
                        {
                            if (selectedRows.Length > 1)
                            {
                                // The first selected type opens the list without "or". Both later
                                // branches append the same text, so every type after the first is
                                // joined with "or", whatever the total row count is.
                                if (i == 0)
                                {
                                    sFilter += " MessageType like '" + sMessageType + "'";
                                }
                                else if (i > 0 && i != dtActiveReportWithAlert.Rows.Count - 1)
                                {
                                    sFilter += " or MessageType like '" + sMessageType + "'";
                                }
                                else if (i == dtActiveReportWithAlert.Rows.Count - 1)
                                {
                                    sFilter += " or MessageType like '" + sMessageType + "'";
                                }
                            }
                            else
                            {
                                if (i == 0)
                                {
                                    sFilter += " MessageType like '" + sMessageType + "'";
                                }
                            }
                        }
                    }
                }
                else if (dtActiveReportWithAlert.Rows.Count == 1)
                {
                    // With only one report type row, its type is added without looking at IsAlert.
                    // The entries are still emptied further down when no row is flagged.
                    string sMessageType = dtActiveReportWithAlert.Rows[0]["Report"].ToString().Replace("'", "''");
                    sFilter += " MessageType like '" + sMessageType + "'";
                }
            }

            // The parentheses keep the type clauses together, so the date clause joined with "and"
            // applies to the whole of them.
            if (sFilter.Length > 0) sFilter = "(" + sFilter + ")";

            if (ckbFilterDate.Checked)
            {
                DateTime dtStartFilter = dtStartDate.Value;
                DateTime dtEndFilter = dtEndDate.Value;

                // The bounds cover whole days: the start is taken at 00:00:00 and the end at
                // 23:59:00 of the chosen dates, whatever times the pickers hold.
                dtStartFilter = new DateTime(dtStartFilter.Year, dtStartFilter.Month, dtStartFilter.Day, 0, 0, 0);
                dtEndFilter = new DateTime(dtEndFilter.Year, dtEndFilter.Month, dtEndFilter.Day, 23, 59, 0);

                if (!(sFilter.Length > 0))
                {
                    // Dates go between # marks as DataColumn-expression date literals, formatted
                    // with en-US month names so the text does not depend on the machine's culture.
                    sFilter = sFilter +
                        " (DateCreated >= #" + dtStartFilter.ToString("HH:mm MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "# and DateCreated <= #" + dtEndFilter.ToString("HH:mm MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "#)";
                }
                else
                {
                    sFilter = sFilter +
                        " and (DateCreated >= #" + dtStartFilter.ToString("HH:mm MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "# and DateCreated <= #" + dtEndFilter.ToString("HH:mm MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "#)";
                }
            }
    
            //retrieve selected reports (with Filters) 
            DataTable dtMessageEntries = DataManager.GetReportFilteredEntries(sItemID, sFilter);
            //Filter All situation
            if (rdbShowAlerts.Checked)
            {
                DataRow[] dr = dtActiveReportWithAlert.Select("IsAlert = 'true'");
                if (dr.Length < 1)
                {
                    // In alerts mode, when no report type is flagged as an alert, the fetched
                    // entries are dropped, so the grid comes out empty.
                    dtMessageEntries.Clear();
                }
            }

            // This is a ceiling division: 45 entries with a limit of 20 give 2 full pages plus 1
            // partial, so 3. _reportDisplayLimit must be positive, because zero throws
            // DivideByZeroException here.
            int iTotalPageCount = dtMessageEntries.Rows.Count / _reportDisplayLimit;
            if (dtMessageEntries.Rows.Count % _reportDisplayLimit > 0)
            {
                //there is a remaining page which is not full page
                iTotalPageCount += 1;
            }
            currentTotalPage = iTotalPageCount;
            // An empty result sets the page to 0 for now; the bounds step below raises it to 1.
            if (currentTotalPage == 0) { currentPage = 0; }
            pstart = 0;
            pend = 0;
            pageEnd = 0;
            pageStart = 0;
            if (nKeyValue == -1) currentPage = 1;
            else if (nKeyValue == -2)
            {
                // Jumping to the last page uses the same ceiling: 40 entries at 20 give page 2,
                // and 41 give page 3.
                if (dtMessageEntries.Rows.Count % _reportDisplayLimit == 0)
                    currentPage = dtMessageEntries.Rows.Count / _reportDisplayLimit;
                else
                    currentPage = dtMessageEntries.Rows.Count / _reportDisplayLimit + 1;
            }
            else if (nKeyValue == 33)
            {
                // Going back stops at page 1.
                currentPage--;
                if (currentPage < 1)
                    currentPage = 1;
            }
            else 
            {
                // A refresh (nKeyValue 0) keeps the page; any other value steps forward, up to the
                // last page.
                if (dtMessageEntries.Rows.Count % _reportDisplayLimit == 0)
                {
                    // When the count divides evenly, and so also with no entries, the page moves
                    // forward only for a non-zero key below the last page.
                    if (nKeyValue != 0 && currentPage < iTotalPageCount)
                        currentPage++;
                }
                else
                {
                    //if there is just one page, no need to increment
                    if (!(dtMessageEntries.Rows.Count > _reportDisplayLimit))
                        currentPage = 1;
                    else
                    {
                        // With 45 entries at 20 per page, a forward key on page 3 gives 4, which
                        // is clamped back to 3.
                        if (nKeyValue != 0)
                        {
                            currentPage++;
                            if (currentPage > iTotalPageCount)
                                currentPage = iTotalPageCount;
                        }
                    }
                }
            }
            //below assign reportdisplayned to grid
            if (!(currentPage > 1))
            {
                // Any page of 1 or less, including the 0 set for an empty result, is shown as page
                // 1.
                pageStart = 1;
                pageEnd = _reportDisplayLimit;
                currentPage = 1;
            }
            else
            {
                // On page 3 with a limit of 20, pageEnd is 60 and pageStart 41, and the next line
                // clamps pageEnd to 45 when only 45 entries exist.
                pageEnd = currentPage * _reportDisplayLimit;
                pageStart = pageEnd - (_reportDisplayLimit - 1);
            }
            if (pageEnd > dtMessageEntries.Rows.Count) pageEnd = dtMessageEntries.Rows.Count;
    
            // The globe and copy images are loaded once and put into every row that needs them.
            Image imgGlobe = ConfigurationData.GetSysImageIcon("globe.png");
           Image imgCopy = ConfigurationData.GetSysImageIcon("copy.png");
           
           // The grid is unbound before its columns are cleared and rebuilt. Control.Invoke also
           // runs the call directly when made on the UI thread, so the unconditional Invoke calls
           // in this method work from either thread.
           if (!dgReports.InvokeRequired)
           {
               dgReports.DataSource = null;
           }
           else
           {
               dgReports.Invoke(new InvokeGridSource(SetGridSource), new object[] { null });
           }
           // The display columns are added anew below, so the ones of the previous fill go.
           dgReports.Invoke(new MethodInvoker(dgReports.Columns.Clear));
            
            // A new table with 13 columns is built each time. Only the five whose names match the
            // grid columns added below stay visible.
            m_dtCurrentReportsView = new DataTable();
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportTypeImage, typeof(Image)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportDisplayText, typeof(string)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportDisplayIconCar, typeof(Image)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportDisplayIconGlobe, typeof(Image)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportDisplayButtonCopy, typeof(Image)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportType, typeof(string)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColCoordinates, typeof(string)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportFullMessage, typeof(string)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportWrdHighlight, typeof(string)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportHeader, typeof(string)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportMsgID, typeof(string)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportDateTime, typeof(DateTime)));
            m_dtCurrentReportsView.Columns.Add(new DataColumn(c_sColReportDBID, typeof(string)));
          
            // Every entry is walked, but only those whose 1-based position falls inside
            // pageStart..pageEnd become display rows.
            for (int i = 0; i < dtMessageEntries.Rows.Count; i++) {
                DataRow dr = dtMessageEntries.Rows[i];
                string reportIconPath = string.Empty;
                Image reportTypeImage = null;

                pstart = i + 1;
                pend = i + 1;

                if (pstart >= pageStart && pend <= pageEnd){
                    DataRow drReportsView = m_dtCurrentReportsView.NewRow();

                    // Every displayed row gets the copy icon, while the globe and marker cells may
                    // stay null.
                    drReportsView[c_sColReportDisplayButtonCopy] = imgCopy;

                    // (0); Row display Globe, geo location icon, if Coordinates has value
                    if (dr["Coordinates"] != System.DBNull.Value && dr["Coordinates"].ToString() != string.Empty){
                        // The globe shows only when the coordinates split on commas into exactly 2
                        // or 4 non-empty parts. For example, "12.3,45.6" gives 2 parts and shows
                        // it, while a lone "12.3" does not.
                        string[] arCoordinates = dr["Coordinates"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (arCoordinates.Length == 2 || arCoordinates.Length == 4)
                        {
                            drReportsView[c_sColReportDisplayIconGlobe] = imgGlobe;
                        }
                    }

                    // (1); Database ID
                    drReportsView[c_sColReportDBID] = dr["MessageID"];

                    // (2); Report type icon (Img), resource filepath
                    string strReportString = dr["Message"].ToString();
                    MessageType eMessageType = MessageType.Report;
                    // Splitting on ": " and ", " lays the message out by position. For "A: B, C,
                    // D" the parts are A, B, C and D: part 0 is not used, part 1 becomes the
                    // header text, the middle parts form the body, and the last part is read as
                    // the time stamp.
                    string[] strReportStringBreakDown = strReportString.Split(new string[] { ": ", ", " }, StringSplitOptions.None);
                    
                    // The stored MessageType is matched against the enum names ignoring case.
                    // ReportingIsTurned is shown as Report, and any type matching none of them
                    // also stays Report.
                    if (dr["MessageType"].ToString().ToUpper() == MessageType.Alarm.ToString().ToUpper()) {
                        eMessageType = MessageType.Alarm;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Alert.ToString().ToUpper()) {
                        eMessageType = MessageType.Alert;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Distance.ToString().ToUpper()) {
                        eMessageType = MessageType.Distance;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Find.ToString().ToUpper()) {
                        eMessageType = MessageType.Find;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Ignition.ToString().ToUpper()) {
                        eMessageType = MessageType.Ignition;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Power.ToString().ToUpper()) {
                        eMessageType = MessageType.Power;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Report.ToString().ToUpper()) {
                        eMessageType = MessageType.Report;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.ReportingIsTurned.ToString().ToUpper()) {
                        eMessageType = MessageType.Report;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Sensor.ToString().ToUpper()) {
                        eMessageType = MessageType.Sensor;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Settings.ToString().ToUpper()) {
                        eMessageType = MessageType.Settings;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.SOS.ToString().ToUpper()) {
                        eMessageType = MessageType.SOS;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Speeding.ToString().ToUpper()) {
                        eMessageType = MessageType.Speeding;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Trip.ToString().ToUpper()) {
                        eMessageType = MessageType.Trip;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Zone.ToString().ToUpper()) {
                        eMessageType = MessageType.Zone;
                    } else if (dr["MessageType"].ToString().ToUpper() == MessageType.Stopped.ToString().ToUpper()) {
                        eMessageType = MessageType.Find;  // Stopped is shown as Find
                    }

                    // (3); Coordinates from DB 
                    drReportsView[c_sColCoordinates] = dr["Coordinates"];

                    // (4); Reports Displayed
                    reportIconPath = string.Empty;
                    // The first matching phrase picks the icon. strIgnitionOn, strIgnitionOff,
                    // strReporting, strNearestLocations, strSensor, strStopped, strMoving and
                    // strWithSpeed are compared as they stand with the lowercased message, so they
                    // match only if they hold no capitals. strDetected is compared
                    // case-sensitively with the unchanged message.
                    if (strReportString.ToLower().Contains(strIgnitionOn)){
                        reportIconPath = util.GetReportIconPath(eMessageType, 1);
                    }
                    else if (strReportString.ToLower().Contains(strIgnitionOff))
                    {
                        reportIconPath = util.GetReportIconPath(eMessageType, 2);
                    }
                    else if (strReportString.ToLower().Contains(strReporting) && eMessageType != MessageType.Trip)
                    {// change icon to signal reporting
                        reportIconPath = util.GetReportIconPath(eMessageType, 3);
                    } else if (strReportString.ToLower().Contains(strParsedSettings.ToLower())) {
                        reportIconPath = util.GetReportIconPath(eMessageType, 3);
                    } else if (strReportString.ToLower().Contains(strNearestLocations)) {
                        reportIconPath = util.GetReportIconPath(MessageType.Find, 1);
                    } else if (strReportString.ToLower().Contains(strSensor) && strReportString.Contains(strDetected) && strReportString.ToLower().Contains(" " + strOn.ToLower() + " ")) {
                        reportIconPath = util.GetReportIconPath(MessageType.Sensor, 2);
                    } else if (strReportString.ToLower().Contains(strSensor) && strReportString.Contains(strDetected) && strReportString.ToLower().Contains(" " + strOff.ToLower() + " ")) {
                        reportIconPath = util.GetReportIconPath(MessageType.Sensor, 3);
                    } else if (strReportString.ToLower().Contains(strStopped) && eMessageType != MessageType.SOS) {
                        reportIconPath = util.GetReportIconPath(MessageType.Find, 1);
                    } else {
                        // For a moving Find message, the comma part holding strWithSpeed is cut
                        // before that phrase and trimmed. The remaining text is compared, ignoring
                        // case, with the eight compass strings, which map to Find variants 13 to
                        // 20 from N clockwise to NW.
                        if (eMessageType == MessageType.Find) {
                            if (strReportString.ToLower().Contains(strMoving) && strReportString.ToLower().Contains(strWithSpeed)) {
                                string[] reportstring;
                                reportstring = strReportString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                                foreach (string s in reportstring) {
                                    if (s.ToLower().Contains(strWithSpeed)) {
                                        string sDir = s.Remove(s.ToLower().IndexOf(strWithSpeed)).Trim();
                                        if (sDir.ToLower() == strN.ToLower()) {
                                            reportIconPath = util.GetReportIconPath(MessageType.Find, 13);
                                        } else if (sDir.ToLower() == strNE.ToLower()) {
                                            reportIconPath = util.GetReportIconPath(MessageType.Find, 14);
                                        } else if (sDir.ToLower() == strE.ToLower()) {
                                            reportIconPath = util.GetReportIconPath(MessageType.Find, 15);
                                        } else if (sDir.ToLower() == strSE.ToLower()) {
                                            reportIconPath = util.GetReportIconPath(MessageType.Find, 16);
                                        } else if (sDir.ToLower() == strS.ToLower()) {
                                            reportIconPath = util.GetReportIconPath(MessageType.Find, 17);
                                        } else if (sDir.ToLower() == strSW.ToLower()) {
                                            reportIconPath = util.GetReportIconPath(MessageType.Find, 18);
                                        } else if (sDir.ToLower() == strW.ToLower()) {
                                            reportIconPath = util.GetReportIconPath(MessageType.Find, 19);
                                        } else if (sDir.ToLower() == strNW.ToLower()) {
                                            reportIconPath = util.GetReportIconPath(MessageType.Find, 20);
                                        }
                                    }
                                }
                            } else {
                                reportIconPath = util.GetReportIconPath(eMessageType, 1);
                            }
                        } else {
                            reportIconPath = util.GetReportIconPath(eMessageType, 1);
                        }
                    }
                    // Every path that picked nothing, such as an unmatched direction, falls back
                    // to variant 1 of the resolved type.
                    if (!(reportIconPath.Length > 0)) {
                        reportIconPath = util.GetReportIconPath(eMessageType, 1);
                    }
                    // Image.FromFile throws if the path does not exist, so a missing icon file
                    // stops the whole grid fill. GDI+ under Mono takes "/" only.
                    reportTypeImage = Image.FromFile(reportIconPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    drReportsView[c_sColReportTypeImage] = reportTypeImage;

                    //rest of the report message string concat

                    // (5); Header (Top half | Report Time)
                    string strReportHeader = string.Empty;
                    string strMsgHeader = string.Empty;
                    string strMsgContent = string.Empty;

                    // (6); Display Report string (Body | Report Detail)
                    double _double;
                    int _int;

                    // Parts 1 to Length-2 are read, so part 0 and the time stamp part are left
                    // out. Text parts are added with a trailing ", ", while numbers are added with
                    // no separator, so the parts Hdr, foo, 42, bar give the body "foo, 42bar".
                    for (int j = 1; j < strReportStringBreakDown.Length - 1; j++) {
                        if (j == 1) {
                            strMsgHeader = strReportStringBreakDown[j]; 
                        }else if(double.TryParse(strReportStringBreakDown[j], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _double)) { //parse 11-digits phone no, else will be truncated!
                            if(_double.ToString().Length > 10)
                                strMsgContent += _double.ToString();
                            if (int.TryParse(strReportStringBreakDown[j], out _int))  // assuming passing int32 | int64 digit
                                strMsgContent += _int.ToString();
                        }else if (j>1)
                            strMsgContent += strReportStringBreakDown[j] + ", ";
                    }
                    // trimming the last ", " for cleaner display

                    if (strMsgContent.EndsWith(", ")) strMsgContent = strMsgContent.Substring(0, strMsgContent.Length - 2);

                    // Both dates start as now. If DateCreated does not parse, the current time and
                    // year stand in for it.
                    DateTime dtReportDate = DateTime.Now;
                    DateTime dtReportTime = DateTime.Now;
                    int iYear = dtReportDate.Year;

                    if (DateTime.TryParse(dr["DateCreated"].ToString(), out dtReportDate)) {
                        iYear = dtReportDate.Year;
                    }

                    bool bNoDateTime = false;
                    // last element of array contains time "09:49 May 1"
                    if (DateTime.TryParse(strReportStringBreakDown[strReportStringBreakDown.Length - 1].ToString(), out dtReportTime)) {
                        string strParseReportTime = strReportStringBreakDown[strReportStringBreakDown.Length - 1].ToString();
                        string[] strReportTime = strParseReportTime.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                        if (strReportTime.Length == 3) {
                            try {
                                string[] strReportcolon = strReportTime[0].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                string hour = strReportcolon[0];
                                string min = strReportcolon[1];
                                string month = strReportTime[1];
                                int iMonth = DateTime.Now.Month;
                                for (int iMonthIndex = 1; iMonthIndex <= 12; iMonthIndex++) {
                                    // A month name with no match leaves the current month. A
                                    // lookup or parse that throws is caught below and replaces the
                                    // stamp with DateCreated.
                                    if (MessageParser._lfData[iMonthIndex.ToString()].ToString() == month) {
                                        iMonth = iMonthIndex;
                                        break;
                                    }
                                }
                                string dday = strReportTime[2].ToString();

                                dtReportTime = new DateTime(iYear, iMonth, int.Parse(dday), int.Parse(hour), int.Parse(min), dtReportTime.Second);

                            } catch (Exception) {
                                dtReportTime = dtReportDate;
                            }
                        }

                        // A stamp later in the year than DateCreated steps the year back by one.
                        // This covers a report sent on New Year's Eve and stored after midnight.
                        if (dtReportTime.Month > dtReportDate.Month || dtReportTime.Month == dtReportDate.Month && dtReportTime.Day > dtReportDate.Day) {
                            iYear -= 1;
                        }

                        // show no date time on 01 01 00:00
                        if (dtReportTime.Month == 1 && dtReportTime.Day == 1 && dtReportTime.Hour == 0 && dtReportTime.Minute == 0 && dtReportTime.Second == 0) {
                            // The stamp is replaced by DateCreated, and the header is then built
                            // from that time instead of the stamp text.
                            bNoDateTime = true;
                            dtReportTime = new DateTime(dtReportDate.Year, dtReportDate.Month, dtReportDate.Day, dtReportDate.Hour, dtReportDate.Minute, dtReportDate.Second);
                        }
                    } else {
                        dtReportTime = dtReportDate;
                    }

                    // The year settled above, possibly one less than that of DateCreated, is
                    // applied to the final report time, which goes into the time column.
                    dtReportTime = new DateTime(iYear, dtReportTime.Month, dtReportTime.Day, dtReportTime.Hour, dtReportTime.Minute, dtReportTime.Second);

                    // The header repeats the raw stamp text as stored, adds the year and then the
                    // header part of the message, joined as "stamp year - header".
                    if (!bNoDateTime)
                        strReportHeader = strReportStringBreakDown[strReportStringBreakDown.Length - 1].ToString().Trim() + " " + iYear.ToString() + " - " + strMsgHeader;
                    else
                        strReportHeader = dtReportTime.ToString("HH:mm MMM dd", CultureInfo.CreateSpecificCulture("en-US")) + " " + iYear.ToString() + " - " + strMsgHeader;

                    // Line breaks are removed so the body stays on one grid line.
                    drReportsView[c_sColReportDisplayText] = strMsgContent.Replace("\n", string.Empty);
                    drReportsView[c_sColReportHeader] = strReportHeader;
                    drReportsView[c_sColReportDateTime] = dtReportTime;

                    // (7); Full Length Message
                    drReportsView[c_sColReportFullMessage] = strReportString;

                    // The marker type is taken from header and body together. When no icon path
                    // comes back the cell stays null, and the null NullValue of that column leaves
                    // it blank.
                    string markerIconPath = util.GetFindMarkerIcon(MessageParser.GetMarkerType(strMsgHeader + " " + strMsgContent));
                    if (markerIconPath != string.Empty)
                    {
                        drReportsView[c_sColReportDisplayIconCar] = Image.FromFile(markerIconPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    }

                    // (8); DB Highlights
                    drReportsView[c_sColReportWrdHighlight] = dr["Highlights"];

                    m_dtCurrentReportsView.Rows.Add(drReportsView);
                }
            }

            // AcceptChanges marks the new rows as unchanged, so the table does not count them as
            // pending additions.
            m_dtCurrentReportsView.AcceptChanges();
            // Only five grid columns are built: the type image, frozen at 100 pixels, the message
            // text, which fills the remaining width, and the marker, globe and copy image columns,
            // sized to their cells.
            DataGridViewImageColumn imgCol = new DataGridViewImageColumn();

            imgCol.Name = c_sColReportTypeImage;
            imgCol.DataPropertyName = c_sColReportTypeImage;
            imgCol.Width = 100;
            imgCol.Frozen = true;
            DataGridViewTextBoxColumn textCol = new DataGridViewTextBoxColumn();

            textCol.Name = c_sColReportDisplayText;
            textCol.DataPropertyName = c_sColReportDisplayText;
            textCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            textCol.ToolTipText = string.Empty;
            DataGridViewImageColumn colImgCar = new DataGridViewImageColumn();
            colImgCar.Name = c_sColReportDisplayIconCar;
            colImgCar.DataPropertyName = c_sColReportDisplayIconCar;
            colImgCar.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colImgCar.DefaultCellStyle.NullValue = null;
            // Mono sizes an AllCells column to its header text as well, even with the headers
            // hidden; the icon columns have none.
            colImgCar.HeaderText = string.Empty;
            DataGridViewImageColumn colImgGlobe = new DataGridViewImageColumn();
            colImgGlobe.Name = c_sColReportDisplayIconGlobe;
            colImgGlobe.DataPropertyName = c_sColReportDisplayIconGlobe;
            colImgGlobe.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colImgGlobe.DefaultCellStyle.NullValue = null;
            colImgGlobe.HeaderText = string.Empty;

            DataGridViewImageColumn btnCopy = new DataGridViewImageColumn();
            btnCopy.Name = c_sColReportDisplayButtonCopy;
            btnCopy.DataPropertyName = c_sColReportDisplayButtonCopy;
            btnCopy.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            btnCopy.DefaultCellStyle.Padding = new Padding(50, 50, 50, 50);
            btnCopy.ToolTipText = "Copy Message to Clipboard";
            btnCopy.HeaderText = string.Empty;
            
            
            // The three image widths here are the defaults of new columns. Because the text column
            // uses Fill, layout recomputes its width, so this is only a starting value.
            textCol.Width = dgReports.Width - (btnCopy.Width + colImgGlobe.Width + colImgCar.Width);

            // The columns are added in display order: type icon, text, marker, globe, copy.
            if (dgReports.InvokeRequired)
            {
                dgReports.Invoke(new InvokeAddColumn(SetAddColumn), new object[] { imgCol });
                dgReports.Invoke(new InvokeAddColumn(SetAddColumn), new object[] { textCol });
                dgReports.Invoke(new InvokeAddColumn(SetAddColumn), new object[] { colImgCar });
                dgReports.Invoke(new InvokeAddColumn(SetAddColumn), new object[] { colImgGlobe });
                dgReports.Invoke(new InvokeAddColumn(SetAddColumn), new object[] { btnCopy });
            }
            else
            {
                dgReports.Columns.Add(imgCol);
                dgReports.Columns.Add(textCol);
                dgReports.Columns.Add(colImgCar);
                dgReports.Columns.Add(colImgGlobe);
                dgReports.Columns.Add(btnCopy);
            }

            // Binding the DataTable on the worker path and its DefaultView on the UI path give the
            // same rows, because the grid binds a DataTable through its default view.
            if (dgReports.InvokeRequired)
            {
                dgReports.Invoke(new InvokeGridSource(SetGridSource), new object[] { m_dtCurrentReportsView });
            }
            else
            {
                dgReports.DataSource = m_dtCurrentReportsView.DefaultView;
            }

            // Any column the grid generates for the other table columns is hidden here. Only the
            // five display names, compared in upper case, stay visible.
            foreach (DataGridViewColumn _col in dgReports.Columns)
            {
                if (_col.Name.ToUpper() == c_sColReportTypeImage.ToUpper() || 
                    _col.Name.ToUpper() == c_sColReportDisplayText.ToUpper() || 
                    _col.Name.ToUpper() == c_sColReportDisplayIconCar.ToUpper() ||
                    _col.Name.ToUpper() == c_sColReportDisplayIconGlobe.ToUpper() ||
                    _col.Name.ToUpper() == c_sColReportDisplayButtonCopy.ToUpper())
                {
                    if (!dgReports.InvokeRequired)
                        _col.Visible = true;
                    else
                        dgReports.Invoke(new InvokeShowHideColumn(SetShowHideColumn), new object[] { _col, true });
                }
                else
                {
                    if (!dgReports.InvokeRequired)
                        _col.Visible = false;
                    else
                        dgReports.Invoke(new InvokeShowHideColumn(SetShowHideColumn), new object[] { _col, false });
                }
            }

            // Mono sizes the AllCells and Fill columns again only on layout, and the data columns
            // were still shown when the rows came in.
            dgReports.Invoke(new MethodInvoker(dgReports.PerformLayout));

            // Enabling Export Button
            if (m_dtCurrentReportsView.Rows.Count > 0)
                btnExport.Enabled = true;
            else
                btnExport.Enabled = false;
        }
        private void AfterNode_Expand(object sender, TreeViewEventArgs e)
        {
            // An expanded node shows the last image of imageList2 and a collapsed one shows image
            // 0.
            e.Node.ImageIndex = imageList2.Images.Count - 1;
        }

        private void AfterNode_Collapse(object sender, TreeViewEventArgs e)
        {
            e.Node.ImageIndex = 0;
        }

        private void btnTripSummary_Click(object sender, EventArgs e)
        {
            // A trip summary opens only for a selected node whose Tag text begins with "DEVICE:"
            // in any case. The device number is the rest of that tag, in upper case.
            if (tvDeviceList.SelectedNode != null)
            {
                if (tvDeviceList.SelectedNode.Tag != null)
                {
                    if (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                    {
                        FrmTripSummary frmts = new FrmTripSummary();
                        frmts.DeviceName = tvDeviceList.SelectedNode.Text;
                        frmts.DeviceNumber = tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", String.Empty);
                        // The dialog gets the picker values as they stand, without the whole-day
                        // bounds applied to the grid filter, and opens modally.
                        frmts.StartDate = dtStartDate.Value;
                        frmts.EndDate = dtEndDate.Value;
                        frmts.ShowDialog();
                    }
                }
            }
        }

        private void cmbTime_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void AfterNode_Checked(object sender, TreeViewEventArgs e)
        {
            // Every node that raises this event must have a Tag, because a null Tag throws here.
            // Only device nodes are added to or removed from m_tnNodesChecked as their check state
            // changes.
            if (e.Node.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
            {
                if (e.Node.Checked)
                {
                    m_tnNodesChecked.Add(e.Node);
                }
                else
                {
                    m_tnNodesChecked.Remove(e.Node);
                }
            }
        }


        private void LoadIcons()
        {
            // Highlight and row color update
            dgReports.RowsDefaultCellStyle.SelectionBackColor = ConfigurationData.GetSystemColor("ReportAndDeviceHighlight");
            dgReports.AlternatingRowsDefaultCellStyle.SelectionBackColor = ConfigurationData.GetSystemColor("ReportAndDeviceHighlight");

            // Device icons load first, then the header panel colors and the button backgrounds,
            // which all take the device list header color.
            LoadDeviceIcons();
            customGradientHeaderPanel1.ForeColor = ConfigurationData.GetSystemColor("DeviceListHeaderForeColor");
            customGradientHeaderPanel1.BorderColor = ConfigurationData.GetSystemColor("DeviceListHeaderBorderColor");
            customGradientHeaderPanel1.CaptionBeginColor = ConfigurationData.GetSystemColor("DeviceListHeaderColor");
            customGradientHeaderPanel1.CaptionEndColor = ConfigurationData.GetSystemColor("DeviceListHeaderColor");
            btnUnSelect.BackColor = ConfigurationData.GetSystemColor("DeviceListHeaderColor");
            btnMap.BackColor = ConfigurationData.GetSystemColor("DeviceListHeaderColor");
            btnSearch.BackColor = ConfigurationData.GetSystemColor("DeviceListHeaderColor");
            pbLiveTracking.BackColor = ConfigurationData.GetSystemColor("DeviceListHeaderColor");
            pbAlerts.BackColor = ConfigurationData.GetSystemColor("DeviceListHeaderColor");

            // The toolbar buttons, legend pictures and globe images are loaded by file name
            // through ConfigurationData.
            btnStolen.Image = ConfigurationData.GetSysImageIcon("smart_track1.png");
            btnImmobilize.Image = ConfigurationData.GetSysImageIcon("smart_track2.png");
            btnMonitor.Image = ConfigurationData.GetSysImageIcon("smart_track3.png");
            btnTripNow.Image = ConfigurationData.GetSysImageIcon("report_trip.png");
            btnFind.Image = ConfigurationData.GetSysImageIcon("report_find.png");
            btnAlarmOn.Image = ConfigurationData.GetSysImageIcon("report_alarm.png");
            pictureBox1.Image = ConfigurationData.GetSysImageIcon("report_trip.png");
            pictureBox2.Image = ConfigurationData.GetSysImageIcon("report_find.png");
            pictureBox3.Image = ConfigurationData.GetSysImageIcon("report_zone.png");
            pictureBox4.Image = ConfigurationData.GetSysImageIcon("report_speeding.png");
            pictureBox5.Image = ConfigurationData.GetSysImageIcon("report_ignition_off.png");
            pictureBox6.Image = ConfigurationData.GetSysImageIcon("report_power.png");
            pictureBox7.Image = ConfigurationData.GetSysImageIcon("report_sen-on.png");
            reportGlobeIcon.Image = ConfigurationData.GetSysImageIcon("globe.png");
            btnSearch.Image = ConfigurationData.GetSysImageIcon("search.png");
            btnMap.Image = ConfigurationData.GetSysImageIcon("globe.png");
            btnUnSelect.Image = ConfigurationData.GetSysImageIcon("select.png");
        }

    }
}

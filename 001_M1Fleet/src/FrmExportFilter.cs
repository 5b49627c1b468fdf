/*
 * Lets the user choose which stored device reports to export, then writes them on a background
 * thread to an Excel workbook grouped by device group and device, or to a flat CSV file. The
 * caller sets the device and group tables and the language table through properties, and for an
 * automatic run also the path and format. Load translates the captions and either waits for Export
 * or starts the export at once. Starting an export swaps the filter panel for the progress panel,
 * disables both buttons and runs a worker on field t. The worker updates progress and closes the
 * form through Invoke, and FormClosing aborts t if it is still running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Threading;
using M1Fleet.Data;
using M1Fleet.Comms;
using System.Reflection;
using System.IO;
using Pelvotra.M1Web.System;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Globalization;

namespace M1Fleet
{
    public partial class FrmExportFilter : Form
    {


        /// <summary>
        /// Column names of the per-device table that ExportExcelThread fills before it writes each
        /// report to the sheet. The image and copy-button columns there receive no image.
        /// </summary>
        private const string c_sColReportTypeImage = "Welvador_DBC_ReportTypeImage";
        private const string c_sColReportType = "Welvador_DBC_ReportType";
        private const string c_sColCoordinates = "Welvador_DBC_Coor";
        private const string c_sColReportDisplayText = "Welvador_DBC_ReportDisplayText";
        private const string c_sColReportDisplayIconCar = "Welvador_DBC_ReportDisplayIconCar";
        private const string c_sColReportDisplayIconGlobe = "Welvador_DBC_ReportDisplayIconGlobe";
        private const string c_sColReportDisplayButtonCopy = "Welvador_DBC_ReportDisplayButtonCopy";
        private const string c_sColReportFullMessage = "Welvador_DBC_ReportFullMessage";
        private const string c_sColReportMsgID = "Welvador_DBC_ReportID";
        private const string c_sColReportDBID = "Welvador_DBC_ReportDBID";
        private const string c_sColReportWrdHighlight = "Welvador_DBC_Highlight";
        private const string c_sColReportHeader = "Welvador_DBC_Header";
        private const string c_sColReportDateTime = "Welvador_DBC_ReportDateTime";

        #region Declare Variables
        /// <summary>
        /// Built once in the constructor and handed to Invoke, so a worker thread can close the
        /// form and move both progress bars on the UI thread.
        /// </summary>
        dCloseForm dxCloseForm;
        dSetProgress dxSetProgress;
        /// <summary>
        /// Bound to SetIndividualProgress, which drives progressBar1, the lower bar that tracks
        /// rows within the current device.
        /// </summary>
        dSetProgress dxSetProgressIndividual;
        /// <summary>
        /// Base text of the status label. It is resolved once in Load from lblStatus.Tag through
        /// the language table, and each device name is appended to it during the export.
        /// </summary>
        string sLblTag = string.Empty;
        /// <summary>
        /// The running export thread. FrmExportFilter_FormClosing aborts it if it is still running when the form
        /// closes.
        /// </summary>
        Thread t;
        /// <summary>
        /// Target of the export. It comes from the FilePath property or from the save dialog. The
        /// CSV export creates or overwrites it, and the Excel exports save the workbook to it at
        /// the end.
        /// </summary>
        string sFilePath = string.Empty;
        /// <summary>
        /// Group rows read through Grp_ID and Grp_Description. ExportExcelThread1 works on a copy,
        /// so the blank -1 group it may add never reaches the caller's table.
        /// </summary>
        DataTable m_dtGroups = null;
        /// <summary>
        /// Device rows. The Excel exports read Name, Number, IMEI, Icon and Grp_ID from them, and
        /// the CSV export reads only Name and Number.
        /// </summary>
        DataTable m_dtDevices = null;
        /// <summary>
        /// Selects the export that Load starts when IsAutomaticExecute is set: true runs the CSV
        /// export and false runs the Excel export. The save dialog does not read it and decides
        /// from its own filter.
        /// </summary>
        bool bIsCsvExport = true;
        /// <summary>
        /// Caption table keyed by the designer's Tag texts and by Name, IMEI, Number, Icon and
        /// Reports. Values are read with ToString, and a key that is missing falls back to the key
        /// itself.
        /// </summary>
        Hashtable htLanguage = null;
        /// <summary>
        /// Mirrors ckbFilterDate. Only ExportExcelThread reads it; the other exports read the
        /// checkbox directly.
        /// </summary>
        bool m_bFilterDate = false;
        /// <summary>
        /// Day bounds written by the picker handlers. Both hold the construction time until a
        /// picker changes, and only ExportExcelThread compares against them.
        /// </summary>
        DateTime m_datetimeStartFilter = DateTime.Now;
        DateTime m_datetimeEndFilter = DateTime.Now;
        /// <summary>
        /// Set through IsAutomaticExecute. When true, Load hides the filters and starts the export
        /// without a dialog, so FilePath and IsCSVExport must be set before the form is shown.
        /// </summary>
        bool m_bIsFromReporTabs = false;
        #endregion



        #region Properties
        /// <summary>
        /// Defaults to true. It is read only by Load during an automatic run.
        /// </summary>
        public bool IsCSVExport
        {
            set { bIsCsvExport = value; }
            get { return bIsCsvExport; }
        }
        #endregion
        #region Constructor
        public FrmExportFilter()
        {
            InitializeComponent();

            dxCloseForm = new dCloseForm(CloseForm);
            dxSetProgress = new dSetProgress(SetProgress);
            dxSetProgressIndividual = new dSetProgress(SetIndividualProgress);
            // Load is attached here rather than in the designer. Its handler needs
            // HashTableLanguage, and in an automatic run also FilePath and IsCSVExport, to be set
            // before Show.
            this.Load += new EventHandler(FrmExportFilter_Load);
        }

        /// <summary>
        /// HashTableLanguage must be set before the form loads. htLanguage is dereferenced here and in
        /// SetLanguage without a null check.
        /// </summary>
        private void FrmExportFilter_Load(object sender, EventArgs e)
        {
            // lblStatus.Tag holds the designer text "Export". Its translation becomes the prefix
            // of the per-device status line, which the workers build as the prefix, ": " and the
            // device name.
            if (htLanguage.Contains(lblStatus.Tag.ToString()))
            {
                sLblTag = htLanguage[lblStatus.Tag.ToString()].ToString();
            }
            else
            {
                sLblTag = lblStatus.Tag.ToString();
            }

            // Runs on every load, also in an automatic run where the filter panel is never shown.
            SetLanguage();

            // An automatic run performs the same steps as btnExport_Click without the dialog. The
            // thread exports to the FilePath already set and closes the form when it finishes.
            if (m_bIsFromReporTabs)
            {
                if (!bIsCsvExport)
                {
                    // pnlFilter is hidden and both buttons are disabled before the thread starts.
                    // The filter controls, which the worker reads directly, therefore cannot
                    // change during the export.
                    pnlFilter.Visible = false;
                    pnlExporting.Visible = true;
                    btnExport.Enabled = false;
                    btnClose.Enabled = false;
                    // Excel is chosen because IsCSVExport is false. The thread reads sFilePath as
                    // set before Show.
                    t = new Thread(ExportExcelThread1);
                    t.Start();
                }
                else
                {
                    pnlFilter.Visible = false;
                    pnlExporting.Visible = true;
                    btnExport.Enabled = false;
                    btnClose.Enabled = false;
                    // Both branches start their worker on t, the field that FormClosing checks.
                    t = new Thread(ExportCSVThread);
                    t.Start();
                }

            }
        }
        #endregion


        #region Properties
        /// <summary>
        /// Must be set before Load for an automatic run. Otherwise btnExport_Click replaces it with
        /// the file chosen in the dialog.
        /// </summary>
        public string FilePath
        {
            get { return sFilePath; }
            set { sFilePath = value; }
        }
        /// <summary>
        /// Null is allowed. ExportExcelThread1 then writes no group and therefore no device, and
        /// the CSV export never reads groups.
        /// </summary>
        public DataTable DevicesGroups
        {
            get { return m_dtGroups; }
            set { m_dtGroups = value; }
        }

        /// <summary>
        /// For the CSV export, a null table gives an empty file and a table with no rows gives a
        /// file holding only the header line.
        /// </summary>
        public DataTable Devices
        {
            get { return m_dtDevices; }
            set { m_dtDevices = value; }
        }

        public Hashtable HashTableLanguage
        {
            get { return htLanguage; }
            set { htLanguage = value; }
        }

        /// <summary>
        /// Passes through to the picker. Setting it fires dtStartDate_ValueChanged, which also
        /// moves the end picker to the same day.
        /// </summary>
        public DateTime StartDate
        {
            get { return dtStartDate.Value; }
            set { dtStartDate.Value = value; }
        }

        /// <summary>
        /// Setting it fires dtEndDate_ValueChanged, which raises a value earlier than the start up
        /// to the start. Set StartDate first, because setting it afterwards moves the end back to
        /// the start's day.
        /// </summary>
        public DateTime EndDate
        {
            get { return dtEndDate.Value; }
            set { dtEndDate.Value = value; }
        }

        /// <summary>
        /// Both radio buttons sit on pnlFilter, so setting one to true clears the other. Setting
        /// one to false does not check the other, and with neither checked ExportExcelThread1 and
        /// ExportCSVThread add no report-type clause at all.
        /// </summary>
        public bool ShowAll
        {
            get { return rdbShowAll.Checked; }
            set { rdbShowAll.Checked = value; }
        }

        /// <summary>
        /// With Show Alerts, ExportExcelThread1 and ExportCSVThread take the alert types from
        /// GetReports, and ExportExcelThread takes them from the flags in GetReportsList.
        /// </summary>
        public bool ShowAlerts
        {
            get { return rdbShowAlerts.Checked; }
            set { rdbShowAlerts.Checked = value; }
        }

        /// <summary>
        /// Setting a different value fires ckbFilterDate_CheckedChanged, which enables the pickers
        /// and updates m_bFilterDate.
        /// </summary>
        public bool FilterDate
        {
            get { return ckbFilterDate.Checked; }
            set { ckbFilterDate.Checked = value; }
        }

        /// <summary>
        /// Backed by ckbShowAll, whose caption is "Exclude Info Reports". Checked means info-type
        /// reports are left out.
        /// </summary>
        public bool ExcludeInfo
        {
            get { return ckbShowAll.Checked; }
            set { ckbShowAll.Checked = value; }
        }

        public bool IsAutomaticExecute
        {
            get { return m_bIsFromReporTabs; }
            set { m_bIsFromReporTabs = value; }
        }
        #endregion

        #region Delegates
        private delegate void dCloseForm();
        /// <summary>
        /// One signature serves both bars, so SetProgress and SetIndividualProgress can be invoked
        /// the same way.
        /// </summary>
        private delegate void dSetProgress(int pProgress, string sDeviceName);
        #endregion

        #region Export M1
        /// <summary>
        /// Builds the workbook from the in-memory entry list. For each group it lists the group's
        /// devices and fetches each device's entries with GetReportEntries. A first pass filters
        /// the entries by date and type and renumbers the kept ones. A second pass parses each kept
        /// entry into a row of dt and writes it to the sheet. At the end it saves to sFilePath,
        /// shows Excel and closes the form through Invoke.
        /// </summary>
        private void ExportExcelThread()
        {
            int nCounter = 0;
            Utility u = new Utility();

            int nRowNumber = 1;
            object misvalue = System.Reflection.Missing.Value;
            // A new Excel instance is started. After saving it is made visible rather than quit,
            // so the workbook stays open for the user.
            Microsoft.Office.Interop.Excel.Application objApp = new Microsoft.Office.Interop.Excel.Application();

            Microsoft.Office.Interop.Excel._Workbook oBookTmp = (Microsoft.Office.Interop.Excel._Workbook)(objApp.Workbooks.Add(misvalue));
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oBookTmp.Sheets["Sheet1"];

            oSheet.Name = "M1 Fleet";
            // Row 1 holds the title with the export time. Each group first skips a row, so the
            // first group header lands in row 3.
            oSheet.Cells[1, 1] = "M1 Fleet Export (" + DateTime.Now.ToString() + ")";
            Range r1 = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[1, 5]);
            r1.Font.Bold = true;
            r1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
            r1.VerticalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
            r1.Merge(true);
            r1.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(136, 194, 219));



            if (m_dtDevices == null)
            {
                return;
            }

            if (m_dtDevices.Rows.Count == 0)
            {
                return;
            }


            // Groups are walked in table order, and each device is written under the group whose
            // Grp_ID it has. A device whose group is missing from the table is not exported here.
            if (m_dtGroups != null && m_dtGroups.Rows.Count > 0)
            {
                for (int ng = 0; ng < m_dtGroups.Rows.Count; ng++)
                {
                    // The ID is pasted into the filter without quotes, so Grp_ID must be numeric.
                    DataRow[] drsDevices = m_dtDevices.Select("Grp_ID =" + m_dtGroups.Rows[ng]["Grp_ID"].ToString());

                    // Each group header has one empty row above it and is merged across A:E with
                    // the header color.
                    nRowNumber += 2;
                    oSheet.Cells[nRowNumber, 1] = m_dtGroups.Rows[ng]["Grp_Description"].ToString();
                    oSheet.PageSetup.Orientation = XlPageOrientation.xlLandscape;
                    Range r2 = oSheet.get_Range(oSheet.Cells[nRowNumber, 1], oSheet.Cells[nRowNumber, 5]);
                    r2.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                    r2.VerticalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                    r2.Merge(true);
                    r2.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(136, 194, 219));


                    for (int nd = 0; nd < drsDevices.Length; nd++)
                    {
                        // Progress is taken before the device is processed, and nCounter counts
                        // devices over all groups. With four devices the bar shows 0, 25, 50 and
                        // 75 as each one starts.
                        string sLabelTemp = string.Format(sLblTag + ": {0}", drsDevices[nd]["Name"].ToString());
                        int nProgress = (int)(((float)nCounter / (float)m_dtDevices.Rows.Count) * 100);

                        // On this worker thread InvokeRequired is true, so the update runs on the
                        // UI thread. The direct call is used only when the method runs on the UI
                        // thread itself.
                        if (pbProgress.InvokeRequired)
                        {
                            pbProgress.Invoke(dxSetProgress, new object[] { nProgress, sLabelTemp });
                        }
                        else
                        {
                            SetProgress(nProgress, sLabelTemp);
                        }

                        // Each device takes two header rows. The first holds Name, the device name
                        // merged over B:C, IMEI and the IMEI. The second holds Number, the number
                        // merged over B:C, Icon and the icon value.
                        nRowNumber++;
                        Range r3 = oSheet.get_Range(oSheet.Cells[nRowNumber, 1], oSheet.Cells[nRowNumber, 5]);
                        r3.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        oSheet.Cells[nRowNumber, 1] = htLanguage.Contains("Name") ? htLanguage["Name"].ToString() : "Name";
                        oSheet.Cells[nRowNumber, 2] = drsDevices[nd]["Name"].ToString();

                        Range r4 = oSheet.get_Range(oSheet.Cells[nRowNumber, 2], oSheet.Cells[nRowNumber, 3]);
                        r4.Merge(true);

                        oSheet.Cells[nRowNumber, 4] = htLanguage.Contains("IMEI") ? htLanguage["IMEI"].ToString() : "IMEI";
                        // In brackets the IMEI is text to Excel, so it is not turned into a
                        // number. An empty IMEI leaves the cell empty.
                        if (drsDevices[nd]["IMEI"].ToString().Length > 0)
                        {
                            oSheet.Cells[nRowNumber, 5] = "[" + drsDevices[nd]["IMEI"].ToString() + "]";
                        }
                        else
                        {
                            oSheet.Cells[nRowNumber, 5] = string.Empty;
                        }
                        nRowNumber++;
                        oSheet.Cells[nRowNumber, 1] = htLanguage.Contains("Number") ? htLanguage["Number"].ToString() : "Number";
                        oSheet.Cells[nRowNumber, 2] = "[" + drsDevices[nd]["Number"].ToString() + "]";

                        Range r5 = oSheet.get_Range(oSheet.Cells[nRowNumber, 2], oSheet.Cells[nRowNumber, 3]);
                        r5.Merge(true);

                        oSheet.Cells[nRowNumber, 4] = htLanguage.Contains("Icon") ? htLanguage["Icon"].ToString() : "Icon";
                        oSheet.Cells[nRowNumber, 5] = drsDevices[nd]["Icon"].ToString();

                        ///Row for device
                        DataTable dt = new DataTable();

                        string sDevExportNumber = drsDevices[nd]["Number"].ToString();
                        DataTable dtLog = null;

                        // An empty number, or a number shared by several device rows, skips the
                        // fetch. The device then gets only the "0 Reports" line below.
                        if (sDevExportNumber.Length > 0)
                        {
                            if (sDevExportNumber.Length > 0)
                            {
                                DataRow[] drD = m_dtDevices.Select("Number = '" + sDevExportNumber + "'");
                                if (drD.Length == 1)
                                {
                                    // The code reads these string arrays by index: 1 is the
                                    // message text, 3 is overwritten with a running number, 4 is
                                    // written as the stored ID, and 5 is parsed as the stored
                                    // timestamp.
                                    object[] o = M1Fleet.Data.DataManager.GetReportEntries(sDevExportNumber);
                                    ArrayList alFiltered = new ArrayList();
                                    int nRow = 0;
                                    Hashtable htReportsList = M1Fleet.Data.DataManager.GetReportsList();

                                    foreach (object oTemp in o)
                                    {
                                        string[] s = (string[])oTemp;

                                        // The date filter runs before the type filter.
                                        // Out-of-range entries are therefore dropped before they
                                        // take a running number.
                                        if (m_bFilterDate)
                                        {
                                            string sMessage = s[1];
                                            string sDateTemp = string.Empty;
                                            string sMessageType = string.Empty;
                                            // Splitting on ": " and ", " gives the fields. For "A:
                                            // B, C, D" vals is [A, B, C, D]; vals[1], here B, is
                                            // taken as the type and the last field, D, as the date
                                            // text.
                                            string[] vals = sMessage.Split(new string[] { ": ", ", " }, StringSplitOptions.None);
                                            string sMessageTemp = string.Empty;
                                            decimal ndMessage;
                                            int nMessage;
                                            for (int n = 1; n < vals.Length - 1; n++)
                                            {
                                                if (n == 1)
                                                {
                                                    sMessageType = vals[n];
                                                }
                                                else if (decimal.TryParse(vals[n], out ndMessage))
                                                {
                                                    if (ndMessage.ToString().Length > 10)
                                                        sMessageTemp += ndMessage.ToString();
                                                    if (int.TryParse(vals[n], out nMessage))
                                                        sMessageTemp += nMessage.ToString();
                                                }
                                                else if (n > 1)
                                                    sMessageTemp += vals[n] + ", ";

                                            }
                                            if (sMessageTemp.Length > 10)
                                                sMessageTemp = sMessageTemp.Substring(0, sMessageTemp.Length - 2);

                                            // Both dates default to now. nCurrentYear starts at
                                            // the current year and takes the stored timestamp's
                                            // year when s[5] parses.
                                            DateTime dDateTemp = DateTime.Now;
                                            DateTime dDateTemp1 = DateTime.Now;

                                            int nCurrentYear = dDateTemp.Year;
                                            if (DateTime.TryParse(s[5].ToString(), out dDateTemp))
                                            {
                                                nCurrentYear = dDateTemp.Year;
                                            }
                                            bool bIsOldVersion = false;

                                            if (DateTime.TryParse(vals[vals.Length - 1].ToString(), out dDateTemp1))
                                            {
                                                // A message date later in the year than the stored
                                                // timestamp belongs to the year before. For example,
                                                // a message of Dec 31 stored in the following
                                                // January gets the earlier year.
                                                if (dDateTemp1.Month > dDateTemp.Month || dDateTemp1.Month == dDateTemp.Month && dDateTemp1.Day > dDateTemp.Day)
                                                {
                                                    nCurrentYear--;
                                                }

                                                // A message date of midnight on January 1 is
                                                // replaced by the stored timestamp, and the header
                                                // text is then formatted from that timestamp. Such a
                                                // date is never later in the year than the stored
                                                // one, so nCurrentYear stays the stored year.
                                                if (dDateTemp1.Month == 1 && dDateTemp1.Day == 1
                                                    && dDateTemp1.Hour == 0 && dDateTemp1.Minute == 0 && dDateTemp1.Second == 0)
                                                {
                                                    bIsOldVersion = true;
                                                    dDateTemp1 = new DateTime(
                                                        dDateTemp.Year, dDateTemp.Month, dDateTemp.Day, dDateTemp.Hour, dDateTemp.Minute, dDateTemp.Second);
                                                }


                                            }

                                            // The date is rebuilt with the inferred year. If the
                                            // last field did not parse, TryParse left
                                            // DateTime.MinValue, and the result is midnight on
                                            // January 1 of nCurrentYear.
                                            dDateTemp1 = new DateTime(nCurrentYear, dDateTemp1.Month, dDateTemp1.Day, dDateTemp1.Hour, dDateTemp1.Minute, dDateTemp1.Second);

                                            if (!bIsOldVersion)
                                                sDateTemp = vals[vals.Length - 1].ToString().Trim() + " " + nCurrentYear.ToString() + " - " + sMessageType;
                                            else
                                                sDateTemp = dDateTemp1.ToString("mm:HH MMM dd") + " " + nCurrentYear.ToString() + " - " + sMessageType;

                                            // Both bounds are inclusive, so an entry exactly at
                                            // the start or end bound is kept.
                                            if (m_bFilterDate)
                                            {
                                                ///Dont allow the date to go out
                                                if (m_datetimeStartFilter > dDateTemp1 || m_datetimeEndFilter < dDateTemp1)
                                                {

                                                    continue;

                                                }
                                            }
                                        }


                                        // The type used for filtering comes from MessageParser,
                                        // not from the split text above.
                                        MessageType mType = MessageParser.GetMessageType(s[1]);
                                        System.Diagnostics.Debug.WriteLine(s[1]);

                                        // An entry passes when Exclude Info Reports is unchecked,
                                        // or when its type is none of Report, ReportingIsTurned,
                                        // Settings, Status and Version.
                                        if (!ckbShowAll.Checked ||
                                            (mType != MessageType.Report &&
                                            mType != MessageType.ReportingIsTurned &&
                                            mType != MessageType.Settings &&
                                            mType != MessageType.Status &&
                                            mType != MessageType.Version))
                                        {
                                            // Show All keeps every entry that passes. Kept entries
                                            // are numbered 1, 2, 3 and so on in s[3], which later
                                            // fills the ReportID column of dt.
                                            if (rdbShowAll.Checked)
                                            {
                                                nRow++;
                                                s[3] = nRow.ToString();
                                                alFiltered.Add(oTemp);
                                            }
                                            else if (rdbShowAlerts.Checked)
                                            {
                                                // Show Alerts keeps only Zone, Speeding, Trip, SOS,
                                                // Power, Ignition, Find and Alarm entries whose flag
                                                // parses as true. The flags are read in this order
                                                // for each entry, so every one of them must exist
                                                // and read True or False.
                                                if (bool.Parse(htReportsList["Zone"].ToString()) && mType == MessageType.Zone)
                                                {
                                                    nRow++;
                                                    s[3] = nRow.ToString();
                                                    alFiltered.Add(oTemp);

                                                }
                                                else if (bool.Parse(htReportsList["Speeding"].ToString()) && mType == MessageType.Speeding)
                                                {
                                                    nRow++;
                                                    s[3] = nRow.ToString();
                                                    alFiltered.Add(oTemp);

                                                }
                                                else if (bool.Parse(htReportsList["Trip"].ToString()) && mType == MessageType.Trip)
                                                {
                                                    nRow++;
                                                    s[3] = nRow.ToString();
                                                    alFiltered.Add(oTemp);

                                                }
                                                else if (bool.Parse(htReportsList["SOS"].ToString()) && mType == MessageType.SOS)
                                                {
                                                    nRow++;
                                                    s[3] = nRow.ToString();
                                                    alFiltered.Add(oTemp);
                                                }
                                                else if (bool.Parse(htReportsList["Power"].ToString()) && mType == MessageType.Power)
                                                {
                                                    nRow++;
                                                    s[3] = nRow.ToString();
                                                    alFiltered.Add(oTemp);
                                                }
                                                else if (bool.Parse(htReportsList["Ignition"].ToString()) && mType == MessageType.Ignition)
                                                {
                                                    nRow++;
                                                    s[3] = nRow.ToString();
                                                    alFiltered.Add(oTemp);
                                                }
                                                else if (bool.Parse(htReportsList["Find"].ToString()) && mType == MessageType.Find)
                                                {
                                                    nRow++;
                                                    s[3] = nRow.ToString();
                                                    alFiltered.Add(oTemp);
                                                }
                                                else if (bool.Parse(htReportsList["Alarm"].ToString()) && mType == MessageType.Alarm)
                                                {
                                                    nRow++;
                                                    s[3] = nRow.ToString();
                                                    alFiltered.Add(oTemp);
                                                }
                                            }
                                        }
                                    }

                                    // From here on, o holds only the kept entries, in their
                                    // original order.
                                    o = alFiltered.ToArray();

                                    dt.Columns.Add(new DataColumn(c_sColReportTypeImage, typeof(Image)));
                                    dt.Columns.Add(new DataColumn(c_sColReportDisplayText, typeof(string)));
                                    dt.Columns.Add(new DataColumn(c_sColReportDisplayIconCar, typeof(Image)));
                                    dt.Columns.Add(new DataColumn(c_sColReportDisplayIconGlobe, typeof(Image)));
                                    dt.Columns.Add(new DataColumn(c_sColReportDisplayButtonCopy, typeof(Image)));
                                    dt.Columns.Add(new DataColumn(c_sColReportType, typeof(string)));
                                    dt.Columns.Add(new DataColumn(c_sColCoordinates, typeof(string)));
                                    dt.Columns.Add(new DataColumn(c_sColReportFullMessage, typeof(string)));
                                    dt.Columns.Add(new DataColumn(c_sColReportWrdHighlight, typeof(string)));
                                    dt.Columns.Add(new DataColumn(c_sColReportHeader, typeof(string)));
                                    dt.Columns.Add(new DataColumn(c_sColReportMsgID, typeof(string)));
                                    dt.Columns.Add(new DataColumn(c_sColReportDateTime, typeof(DateTime)));
                                    dt.Columns.Add(new DataColumn(c_sColReportDBID, typeof(string)));
                                    // nCounterRow counts the entries of this device and sets the
                                    // shading: odd rows are white and even rows are shaded.
                                    int nCounterRow = 0;
                                    foreach (object oTemp in o)
                                    {
                                        nCounterRow++;
                                        string sRemoteDate = string.Empty;
                                        string[] s = (string[])oTemp;
                                        DataRow dr = dt.NewRow();
                                        dr[c_sColReportDisplayButtonCopy] = null;
                                        dr[c_sColReportDisplayIconGlobe] = null;

                                        dr[c_sColReportDBID] = s[4];

                                        string sMessage = s[1];
                                        MessageType mType = MessageParser.GetMessageType(sMessage);

                                        string sFullMessage = string.Empty;

                                        dr[c_sColReportType] = mType.ToString();
                                        dr[c_sColReportFullMessage] = sMessage;

                                        dr[c_sColReportMsgID] = s[3];

                                        Image iReportImage = null;
                                        string sDateName = string.Empty;

                                        string[] vals = sMessage.Split(new string[] { ": ", ", " }, StringSplitOptions.None);

                                        // getCoordinates returns the decimal fields from the end
                                        // backwards. They are stored comma-joined with a trailing
                                        // comma, for example "18.4,-33.9,".
                                        string[] sCoordinates = getCoordinates(vals);
                                        string sCoordinatesTempContainer = string.Empty;
                                        foreach (string sCoordinateTemp in sCoordinates)
                                        {
                                            sCoordinatesTempContainer += sCoordinateTemp + ",";
                                        }

                                        dr[c_sColCoordinates] = sCoordinatesTempContainer;

                                        dr[c_sColReportTypeImage] = null;

                                        string sMessageType = string.Empty;
                                        string sMessageTemp = string.Empty;
                                        decimal dDecimalMessage;
                                        int nDecimalMessage;
                                        for (int n = 1; n < vals.Length - 1; n++)
                                        {
                                            if (n == 1)
                                            {
                                                sMessageType = vals[n];
                                            }
                                            else if (decimal.TryParse(vals[n], out dDecimalMessage))
                                            {
                                                if (dDecimalMessage.ToString().Length > 10)
                                                    sMessageTemp += dDecimalMessage.ToString();
                                                if (int.TryParse(vals[n], out nDecimalMessage))
                                                    sMessageTemp += nDecimalMessage.ToString();
                                            }
                                            else if (n > 1)
                                                sMessageTemp += vals[n] + ", ";

                                        }
                                        if (sMessageTemp.Length > 10)
                                            sMessageTemp = sMessageTemp.Substring(0, sMessageTemp.Length - 2);

                                        DateTime dDateTemp = DateTime.Now;
                                        DateTime dDateTemp1 = DateTime.Now;

                                        int nCurrentYear = dDateTemp.Year;
                                        if (DateTime.TryParse(s[5].ToString(), out dDateTemp))
                                        {
                                            nCurrentYear = dDateTemp.Year;
                                        }
                                        bool bIsOldVersion = false;
                                        // The year is inferred as in the first pass, so dates
                                        // agree between the filter and the written rows.
                                        if (DateTime.TryParse(vals[vals.Length - 1].ToString(), out dDateTemp1))
                                        {
                                            if (dDateTemp1.Month > dDateTemp.Month || dDateTemp1.Month == dDateTemp.Month && dDateTemp1.Day > dDateTemp.Day)
                                            {
                                                nCurrentYear--;
                                            }

                                            if (dDateTemp1.Month == 1 && dDateTemp1.Day == 1
                                                && dDateTemp1.Hour == 0 && dDateTemp1.Minute == 0 && dDateTemp1.Second == 0)
                                            {
                                                bIsOldVersion = true;
                                                dDateTemp1 = new DateTime(
                                                    dDateTemp.Year, dDateTemp.Month, dDateTemp.Day, dDateTemp.Hour, dDateTemp.Minute, dDateTemp.Second);
                                            }


                                        }

                                        dDateTemp1 = new DateTime(nCurrentYear, dDateTemp1.Month, dDateTemp1.Day, dDateTemp1.Hour, dDateTemp1.Minute, dDateTemp1.Second);
                                        if (!bIsOldVersion)
                                            sDateName = vals[vals.Length - 1].ToString().Trim() + " " + nCurrentYear.ToString() + " - " + sMessageType;
                                        else
                                            sDateName = dDateTemp1.ToString("mm:HH MMM dd") + " " + nCurrentYear.ToString() + " - " + sMessageType;
                                        if (m_bFilterDate)
                                        {
                                            ///Dont allow the date to go out
                                            if (m_datetimeStartFilter > dDateTemp1 || m_datetimeEndFilter < dDateTemp1)
                                            {
                                                continue;
                                            }
                                        }
                                        // Line breaks are removed from the display text kept in
                                        // dt.
                                        dr[c_sColReportDisplayText] = sMessageTemp.Replace("\n", string.Empty);
                                        dr[c_sColReportHeader] = sDateName;
                                        dr[c_sColReportDateTime] = dDateTemp1;


                                        dt.Rows.Add(dr);

                                        // Each report row holds the stored ID in A, the parsed
                                        // type in B, the full message in C and the date in E.
                                        // Column C wraps at width 75, column E has width 17, and D
                                        // stays empty.
                                        nRowNumber++;
                                        oSheet.Cells[nRowNumber, 1] = dr[c_sColReportDBID].ToString();
                                        oSheet.Cells[nRowNumber, 2] = dr[c_sColReportType].ToString();
                                        oSheet.Cells[nRowNumber, 3] = dr[c_sColReportFullMessage].ToString();
                                        Range rn3 = oSheet.get_Range(oSheet.Cells[nRowNumber, 3], oSheet.Cells[nRowNumber, 3]);
                                        rn3.WrapText = true;
                                        rn3.ColumnWidth = 75;
                                        // The date is written as DataRow text, formatted with the
                                        // current culture of this thread.
                                        oSheet.Cells[nRowNumber, 5] = dr[c_sColReportDateTime].ToString();
                                        Range rn5 = oSheet.get_Range(oSheet.Cells[nRowNumber, 5], oSheet.Cells[nRowNumber, 5]);
                                        rn5.ColumnWidth = 17;


                                        Range rnal = oSheet.get_Range(oSheet.Cells[nRowNumber, 1], oSheet.Cells[nRowNumber, 5]);
                                        rnal.VerticalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                                        if (nCounterRow % 2 == 0)
                                        {
                                            rnal.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(236, 233, 216));
                                        }
                                        else
                                        {
                                            rnal.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(255, 255, 255));
                                        }

                                        if (nCounterRow == o.Length - 1)
                                        {
                                            rnal.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                            nRowNumber++;
                                        }
                                    }
                                }

                            }
                        }

                        DataTable dtReportAttributes = new DataTable();
                        dtReportAttributes.Columns.Add(new DataColumn("ReportID", typeof(string)));
                        dtReportAttributes.Columns.Add(new DataColumn("Type", typeof(string)));
                        dtReportAttributes.Columns.Add(new DataColumn("Report", typeof(string)));
                        dtReportAttributes.Columns.Add(new DataColumn("Coordinates", typeof(string)));
                        dtReportAttributes.Columns.Add(new DataColumn("DateTime", typeof(string)));

                        // A device with no written report gets one italic line, "0 Reports" or its
                        // translation, merged over A:E with a bottom border and followed by an
                        // empty row.
                        if (dt.Rows.Count == 0)
                        {
                            nRowNumber++;
                            if (htLanguage.Contains("Reports"))
                            {
                                oSheet.Cells[nRowNumber, 1] =
                                    string.Format("0 {0}", htLanguage["Reports"].ToString());
                            }
                            else
                            {
                                oSheet.Cells[nRowNumber, 1] =
                                    string.Format("0 {0}", "Reports");
                            }
                            Range r8 = oSheet.get_Range(oSheet.Cells[nRowNumber, 1], oSheet.Cells[nRowNumber, 5]);
                            r8.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                            r8.VerticalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                            r8.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                            r8.Font.Italic = true;
                            r8.Merge(true);
                            nRowNumber++;

                        }



                        // nCounter now counts finished devices. The bar reaches 100 after the last
                        // device only when every device belongs to a listed group.
                        nCounter++;
                        int nProgress1 = (int)(((float)nCounter / (float)m_dtDevices.Rows.Count) * 100);
                        string sLabelTemp1 = string.Format(sLblTag, drsDevices[nd]["Name"].ToString());
                        if (pbProgress.InvokeRequired)
                        {
                            pbProgress.Invoke(dxSetProgress, new object[] { nProgress1, sLabelTemp1 });
                        }
                        else
                        {
                            SetProgress(nProgress1, sLabelTemp1);
                        }

                    }
                }
            }

            // Saves in Excel's XML Spreadsheet format to sFilePath. Missing.Value leaves the
            // remaining SaveAs options at Excel's defaults.
            oBookTmp.SaveAs(sFilePath,
                Microsoft.Office.Interop.Excel.XlFileFormat.xlXMLSpreadsheet,
                misvalue, misvalue, false, false,
                Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                misvalue, misvalue, misvalue, misvalue, misvalue);

            // The workbook is left open in a visible Excel window, and then the dialog is closed
            // on the UI thread.
            objApp.Visible = true;
            if (this.InvokeRequired)
            {
                this.Invoke(dxCloseForm);
            }
            else
            {
                CloseForm();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// FilterIndex is 1-based. 1 is the Excel entry, and any other choice runs the CSV export.
        /// Cancelling the dialog leaves the form on the filter panel with nothing started.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel (*.xls)|*.xls|CSV (*.csv)|*.csv";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (sfd.FilterIndex == 1)
                {

                    // The path is stored before the thread starts because the worker reads only
                    // sFilePath.
                    sFilePath = sfd.FileName;
                    pnlFilter.Visible = false;
                    pnlExporting.Visible = true;
                    btnExport.Enabled = false;
                    btnClose.Enabled = false;
                    t = new Thread(ExportExcelThread1);
                    t.Start();

                }
                else
                {
                    sFilePath = sfd.FileName;
                    pnlFilter.Visible = false;
                    pnlExporting.Visible = true;
                    btnExport.Enabled = false;
                    btnClose.Enabled = false;
                    t = new Thread(ExportCSVThread);
                    t.Start();
                }
            }
        }

        /// <summary>
        /// Collects fields that look like decimal coordinates, scanning from the last field
        /// backwards, so the result comes out in reverse order. A field is kept when it contains a
        /// quote or parses as a decimal, does not parse as an int, and contains a dot. For [A,
        /// -33.9, 18.4, 10:20 Mar 05], A and the time field are skipped and the result is [18.4,
        /// -33.9].
        /// </summary>
        private string[] getCoordinates(string[] vals)
        {
            ArrayList alCoordinates = new ArrayList();
            int n = 0;
            for (int nn = vals.Length - 1; nn >= 0; nn--)
            {
                decimal d;
                if (vals[nn].Contains("\"") || decimal.TryParse(vals[nn].ToString(), out d))
                {
                    int nTemp;
                    if (!int.TryParse(vals[nn].ToString(), out nTemp))
                    {
                        if (vals[nn].ToString().Contains("."))
                        {
                            alCoordinates.Add(vals[nn].ToString());
                            n++;
                        }
                    }
                }
            }
            return (string[])alCoordinates.ToArray(System.Type.GetType("System.String"));

        }

        /// <summary>
        /// Keeps m_bFilterDate in step with the box. The pickers can only be edited while the box
        /// is checked.
        /// </summary>
        private void ckbFilterDate_CheckedChanged(object sender, EventArgs e)
        {
            m_bFilterDate = ckbFilterDate.Checked;

            if (ckbFilterDate.Checked)
            {
                dtEndDate.Enabled = true;
                dtStartDate.Enabled = true;
            }
            else
            {
                dtStartDate.Enabled = false;
                dtEndDate.Enabled = false;
            }
        }

        /// <summary>
        /// Changing the start day moves the end picker to 23:59 of that same day. That fires
        /// dtEndDate_ValueChanged, so the range becomes one day.
        /// </summary>
        private void dtStartDate_ValueChanged(object sender, EventArgs e)
        {
            m_datetimeStartFilter = dtStartDate.Value;
            // The start bound is cut to midnight of the picked day, so 14:35 on a day becomes
            // 00:00 of that day.
            m_datetimeStartFilter = new DateTime(
                dtStartDate.Value.Year,
                dtStartDate.Value.Month,
                dtStartDate.Value.Day,
                0, 0, 0);

            dtEndDate.Value = new DateTime(
                dtStartDate.Value.Year,
                dtStartDate.Value.Month,
                dtStartDate.Value.Day, 23, 59, 0);

        }

        private void dtEndDate_ValueChanged(object sender, EventArgs e)
        {
            // An end earlier than the start is raised to the start, which fires this handler
            // again. The second run finds no inversion and stores the bound.
            if (dtEndDate.Value < dtStartDate.Value)
            {
                dtEndDate.Value = dtStartDate.Value;
            }
            // The bound covers the end day up to 23:59:00, whatever time the picker shows.
            m_datetimeEndFilter = new DateTime(
                dtEndDate.Value.Year,
                dtEndDate.Value.Month,
                dtEndDate.Value.Day, 23, 59, 0);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {

            // The button is disabled while an export runs. Closing goes through
            // FrmExportFilter_FormClosing.
            Close();
        }
        #endregion
        #region Private Methods
        private void CloseForm()
        {

            // Target of dxCloseForm, so the workers end the dialog on the UI thread.
            this.Close();

        }

        private void SetProgress(int nProgress, string sLabel)
        {
            // pbProgress keeps its default range of 0 to 100, and a larger value would throw on
            // assignment. The CSV export can pass more than 100.
            if (nProgress > 100)
            {
                nProgress = 100;
            }

            pbProgress.Value = nProgress;
            lblStatus.Text = sLabel;
        }


        /// <summary>
        /// Translates only controls placed directly on the form and on pnlFilter. A tag that is
        /// missing from htLanguage or maps to empty text becomes the control's text unchanged.
        /// </summary>
        private void SetLanguage()
        {
            // The form caption changes only when its tag is in the table. It is not reset to the
            // tag otherwise.
            if (htLanguage.Contains(this.Tag.ToString()))
            {
                this.Text = htLanguage[this.Tag.ToString()].ToString();
            }

            // Among the form's direct children only the two buttons have tags, so this loop
            // translates Export and Cancel. The panels and the separator have no tag and are
            // skipped.
            foreach (object o in this.Controls)
            {
                Control c = (Control)o;

                if (c.Tag != null)
                {
                    if (htLanguage.Contains(c.Tag.ToString()) && c.Tag.ToString().Length > 0)
                    {
                        if (htLanguage[c.Tag.ToString()].ToString().Length > 0)
                        {
                            c.Text = htLanguage[c.Tag.ToString()].ToString();
                        }
                        else
                        {
                            c.Text = c.Tag.ToString();
                        }
                    }
                    else
                    {
                        c.Text = c.Tag.ToString();
                    }
                }
            }

            // Covers the radio buttons, the checkboxes and the "to" label; the pickers have no
            // tag. lblStatus on pnlExporting is not visited, because its text comes from sLblTag
            // during the export.
            foreach (object o in pnlFilter.Controls)
            {
                Control c = (Control)o;

                if (c.Tag != null)
                {
                    if (htLanguage.Contains(c.Tag.ToString()) && c.Tag.ToString().Length > 0)
                    {
                        if (htLanguage[c.Tag.ToString()].ToString().Length > 0)
                        {
                            c.Text = htLanguage[c.Tag.ToString()].ToString();
                        }
                        else
                        {
                            c.Text = c.Tag.ToString();
                        }
                    }
                    else
                    {
                        c.Text = c.Tag.ToString();
                    }
                }
            }

        }
        #endregion
        #region Export M2
        /// <summary>
        /// The Excel export started by both the dialog and the automatic run. For each group, with
        /// a blank -1 group added, it writes the group header and each device's header rows. It
        /// then asks GetReportFilteredEntries for the device's rows that match a clause built from
        /// the filter controls and writes one sheet row per result. An exception is logged and ends
        /// the thread.
        /// </summary>
        private void ExportExcelThread1()
        {
            try
            {
                // Sets en-US on this thread, so the title's time, the DateCreated cells and any
                // number text formatted here follow en-US conventions whatever the user's
                // settings.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(@"en-US");

                int nCounter = 0;
                Utility u = new Utility();

                int nRowNumber = 1;
                object misvalue = System.Reflection.Missing.Value;
                Microsoft.Office.Interop.Excel.Application objApp = new Microsoft.Office.Interop.Excel.Application();

                // The workbook is made from the single-worksheet template, so Sheets[1] is its
                // only sheet.
                Microsoft.Office.Interop.Excel._Workbook oBookTmp = (Microsoft.Office.Interop.Excel._Workbook)(objApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet));
                Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oBookTmp.Sheets[1];

                // The sheet is renamed, and row 1 gets the title with the export time, bold and
                // merged over A:E.
                oSheet.Name = "M1 Fleet";
                oSheet.Cells[1, 1] = "M1 Fleet Export (" + DateTime.Now.ToString() + ")";
                Range r1 = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[1, 5]);
                r1.Font.Bold = true;
                r1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                r1.VerticalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                r1.Merge(true);
                r1.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(136, 194, 219));



                if (m_dtDevices == null)
                {
                    return;
                }

                if (m_dtDevices.Rows.Count == 0)
                {
                    return;
                }


                if (m_dtGroups != null)
                {
                    // A blank group with ID -1 stands for "no group", as in Main's group combo
                    // (whose table may already hold it), so the devices without a group are
                    // exported too.
                    DataTable dtGroups = m_dtGroups.Copy();
                    // The -1 row is added only when the table lacks it, so devices without a group
                    // are not listed twice. Rows.Add fills columns by position, so the first two
                    // columns must be Grp_ID and Grp_Description.
                    if (dtGroups.Select("Grp_ID = -1").Length == 0)
                        dtGroups.Rows.Add(-1, string.Empty);
                    for (int ng = 0; ng < dtGroups.Rows.Count; ng++)
                    {
                        // Builds the filter by string concatenation with no quotes, so Grp_ID must
                        // be numeric. Devices whose group is neither listed nor -1 are not
                        // exported.
                        DataRow[] drsDevices = m_dtDevices.Select("Grp_ID =" + dtGroups.Rows[ng]["Grp_ID"].ToString());

                        // With the title in row 1, the first group header lands in row 3, after
                        // one empty row.
                        nRowNumber += 2;
                        oSheet.Cells[nRowNumber, 1] = dtGroups.Rows[ng]["Grp_Description"].ToString();
                        // Orientation belongs to the sheet, so setting it for each group has the
                        // same effect as setting it once.
                        oSheet.PageSetup.Orientation = XlPageOrientation.xlLandscape;
                        Range r2 = oSheet.get_Range(oSheet.Cells[nRowNumber, 1], oSheet.Cells[nRowNumber, 5]);
                        r2.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                        r2.VerticalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                        r2.Merge(true);
                        r2.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(136, 194, 219));


                        for (int nd = 0; nd < drsDevices.Length; nd++)
                        {
                            // The status line is the prefix from sLblTag, ": " and the device
                            // name. The row bar below sends the same text with every update.
                            string sLabelTemp = string.Format(sLblTag + ": {0}", drsDevices[nd]["Name"].ToString());
                            int nProgress = (int)(((float)nCounter / (float)m_dtDevices.Rows.Count) * 100);

                            if (pbProgress.InvokeRequired)
                            {
                                pbProgress.Invoke(dxSetProgress, new object[] { nProgress, sLabelTemp });
                            }
                            else
                            {
                                SetProgress(nProgress, sLabelTemp);
                            }

                            nRowNumber++;
                            Range r3 = oSheet.get_Range(oSheet.Cells[nRowNumber, 1], oSheet.Cells[nRowNumber, 5]);
                            r3.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                            oSheet.Cells[nRowNumber, 1] = htLanguage.Contains("Name") ? htLanguage["Name"].ToString() : "Name";
                            oSheet.Cells[nRowNumber, 2] = drsDevices[nd]["Name"].ToString();

                            Range r4 = oSheet.get_Range(oSheet.Cells[nRowNumber, 2], oSheet.Cells[nRowNumber, 3]);
                            r4.Merge(true);

                            oSheet.Cells[nRowNumber, 4] = htLanguage.Contains("IMEI") ? htLanguage["IMEI"].ToString() : "IMEI";
                            // The IMEI and number go in brackets, so Excel keeps them as text
                            // rather than numbers. An empty IMEI leaves E empty.
                            if (drsDevices[nd]["IMEI"].ToString().Length > 0)
                            {
                                oSheet.Cells[nRowNumber, 5] = "[" + drsDevices[nd]["IMEI"].ToString() + "]";
                            }
                            else
                            {
                                oSheet.Cells[nRowNumber, 5] = string.Empty;
                            }
                            nRowNumber++;
                            oSheet.Cells[nRowNumber, 1] = htLanguage.Contains("Number") ? htLanguage["Number"].ToString() : "Number";
                            oSheet.Cells[nRowNumber, 2] = "[" + drsDevices[nd]["Number"].ToString() + "]";

                            Range r5 = oSheet.get_Range(oSheet.Cells[nRowNumber, 2], oSheet.Cells[nRowNumber, 3]);
                            r5.Merge(true);

                            oSheet.Cells[nRowNumber, 4] = htLanguage.Contains("Icon") ? htLanguage["Icon"].ToString() : "Icon";
                            oSheet.Cells[nRowNumber, 5] = drsDevices[nd]["Icon"].ToString();

                            ///Row for device
                            DataTable dt = new DataTable();
                            // dtDataTable stays this empty table when the fetch is skipped, so the
                            // "0 Reports" check below works for every device.
                            DataTable dtDataTable = new DataTable();

                            string sDevExportNumber = drsDevices[nd]["Number"].ToString();
                            DataTable dtLog = null;

                            // The fetch needs a non-empty number that exactly one device row has.
                            // Otherwise the device gets only the "0 Reports" line.
                            if (sDevExportNumber.Length > 0)
                            {
                                if (sDevExportNumber.Length > 0)
                                {
                                    DataRow[] drD = m_dtDevices.Select("Number = '" + sDevExportNumber + "'");
                                    if (drD.Length == 1)
                                    {

                                        object[] o = M1Fleet.Data.DataManager.GetReportEntries(sDevExportNumber);
                                        ArrayList alFiltered = new ArrayList();
                                        int nRow = 0;
                                        Hashtable htReportsList = M1Fleet.Data.DataManager.GetReportsList();
                                        // GetReports supplies the Report and IsAlert columns used
                                        // to build the alert part of the clause.
                                        DataTable dtReportsList = M1Fleet.Data.DataManager.GetReports();
                                        string sWhere = string.Empty;
                                        // Alert types added to the type clause so far.
                                        int nAlerts = 0;
                                        // The type clause depends on Exclude Info Reports
                                        // (ckbShowAll) and the radio buttons. Unchecked with Show
                                        // All adds nothing. Unchecked with Show Alerts begins with
                                        // Report entries and an "or". Checked excludes Report and
                                        // ReportingIsTurned, with a trailing "and" when Show
                                        // Alerts adds the alert types.
                                        if (ckbShowAll.Checked == false && rdbShowAlerts.Checked == true)
                                        {
                                            sWhere += " MessageType like 'Report' or";
                                        }
                                        else if (ckbShowAll.Checked == true && rdbShowAlerts.Checked == true)
                                        {
                                            sWhere += " MessageType not like 'Report' and MessageType not like 'ReportingIsTurned' and";
                                        }
                                        else if (ckbShowAll.Checked == true && rdbShowAll.Checked == true)
                                        {
                                            sWhere += " MessageType not like 'Report' and MessageType not like 'ReportingIsTurned'";
                                        }


                                        // With more than one report type, only rows with IsAlert
                                        // "True" are added, and only the first of them without a
                                        // leading "or". With exactly one row, that row is added
                                        // whatever its IsAlert value. With no alert type, alerts
                                        // only keeps no report, as the report grid shows none.
                                        if (rdbShowAlerts.Checked)
                                        {
                                            for (int i = 0; i < dtReportsList.Rows.Count; i++)
                                            {
                                                if (dtReportsList.Rows.Count > 1)
                                                {
                                                    // Quotes in a report name are doubled, so the name
                                                    // stays inside its quoted literal.
                                                    string sReportName = dtReportsList.Rows[i]["Report"].ToString().Replace("'", "''");
                                                    if (bool.Parse(dtReportsList.Rows[i]["IsAlert"].ToString()))
                                                    {
                                                        // The condition is true only for the first alert,
                                                        // which gets no leading "or". For the rows Zone
                                                        // (alert), Speeding (not an alert) and Trip (alert),
                                                        // the part becomes " MessageType like 'Zone' or
                                                        // MessageType like 'Trip'".
                                                        if (nAlerts++ == 0)
                                                        {
                                                            sWhere += " MessageType like '" + sReportName + "'";
                                                        }
                                                        else if (i > 0 && i != dtReportsList.Rows.Count - 1)
                                                        {
                                                            sWhere += " or MessageType like '" + sReportName + "'";
                                                        }
                                                        else if (i == dtReportsList.Rows.Count - 1)
                                                        {
                                                            sWhere += " or MessageType like '" + sReportName + "'";
                                                        }
                                                    }
                                                }
                                                else if (dtReportsList.Rows.Count == 1)
                                                {
                                                    string sReportName = dtReportsList.Rows[0]["Report"].ToString().Replace("'", "''");
                                                    sWhere += " MessageType like '" + sReportName + "'";
                                                }

                                            }
                                            // When no row matches IsAlert 'true', the whole
                                            // clause, any prefix included, is replaced by "
                                            // false". A date clause can still be joined after it.
                                            if (dtReportsList.Select("IsAlert = 'true'").Length == 0)
                                            {
                                                sWhere = " false";
                                            }

                                        }

                                        // Debug.WriteLine is compiled only into debug builds and
                                        // does not affect the export.
                                        System.Diagnostics.Debug.WriteLine(sWhere);
                                        if (sWhere.Length > 0)
                                        {

                                            // The parentheses keep the type clause together before
                                            // the date clause is joined with "and", as in "(
                                            // MessageType not like 'Report' and MessageType not
                                            // like 'ReportingIsTurned') and (DateCreated >= ...)".
                                            sWhere = "(" + sWhere + ")";
                                        }
                                        if (ckbFilterDate.Checked)
                                        {
                                            DateTime datetimeStart;
                                            DateTime datetimeEnd;
                                            // The pickers are read directly and cut to whole days
                                            // here, so these bounds do not depend on the
                                            // ValueChanged handlers or on m_bFilterDate.
                                            datetimeStart = dtStartDate.Value;
                                            datetimeEnd = dtEndDate.Value;

                                            datetimeStart = new DateTime(datetimeStart.Year, datetimeStart.Month, datetimeStart.Day, 0, 0, 0);
                                            datetimeEnd = new DateTime(datetimeEnd.Year, datetimeEnd.Month, datetimeEnd.Day, 23, 59, 0);

                                            if (sWhere.Length <= 0)
                                            {
                                                // In a DateTime custom format the digits are copied
                                                // as literals and the colons become the en-US time
                                                // separator, while MMM dd yyyy is filled in. A
                                                // picked day therefore gives a literal such as
                                                // #00:00:00 Mar 05 and the year#. Both bounds are
                                                // inclusive.
                                                sWhere += " (DateCreated >= #" + datetimeStart.ToString("00:00:00 MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "# "
                                               + "and DateCreated <= #" + datetimeEnd.ToString("23:59:00 MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "#)";
                                            }
                                            else
                                            {
                                                sWhere += " and (DateCreated >= #" + datetimeStart.ToString("00:00:00 MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "# "
                                                + "and DateCreated <= #" + datetimeEnd.ToString("23:59:00 MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "#)";
                                            }

                                        }
                                        // Returns this device's rows that match sWhere; an empty
                                        // sWhere is passed when no filter applies. The result must
                                        // have the columns MessageID, MessageType, Message and
                                        // DateCreated read below.
                                        dtDataTable = M1Fleet.Data.DataManager.GetReportFilteredEntries(sDevExportNumber, sWhere);

                                        int nProgressIni = 0;
                                        int nProcessTotal = 0;
                                        int nProgress1 = 0;
                                        int nCounterAll = 0;
                                        // Rows are written in the order returned, one sheet row
                                        // each: ID in A, type in B, the wrapped message in C and
                                        // DateCreated in E.
                                        foreach (DataRow dr in dtDataTable.Rows)
                                        {
                                            nCounterAll++;
                                            nProcessTotal++;
                                            string sRemoteDate1 = string.Empty;
                                            string sMessage1 = dr["Message"].ToString();
                                            nRowNumber++;
                                            oSheet.Cells[nRowNumber, 1] = dr["MessageID"].ToString();
                                            oSheet.Cells[nRowNumber, 2] = dr["MessageType"].ToString();
                                            oSheet.Cells[nRowNumber, 3] = dr["Message"].ToString();
                                            Range rn3 = oSheet.get_Range(oSheet.Cells[nRowNumber, 3], oSheet.Cells[nRowNumber, 3]);
                                            rn3.WrapText = true;
                                            rn3.ColumnWidth = 75;
                                            oSheet.Cells[nRowNumber, 5] = dr["DateCreated"].ToString();
                                            Range rn5 = oSheet.get_Range(oSheet.Cells[nRowNumber, 5], oSheet.Cells[nRowNumber, 5]);
                                            rn5.ColumnWidth = 17;


                                            Range rnal = oSheet.get_Range(oSheet.Cells[nRowNumber, 1], oSheet.Cells[nRowNumber, 5]);
                                            rnal.VerticalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                                            // Shading restarts with each device: odd rows are
                                            // white and even rows are shaded.
                                            if (nCounterAll % 2 == 0)
                                            {
                                                rnal.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(236, 233, 216));
                                            }
                                            else
                                            {
                                                rnal.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(255, 255, 255));
                                            }

                                            if (nCounterAll == o.Length - 1)
                                            {
                                                rnal.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                                nRowNumber++;
                                            }

                                            // progressBar1 tracks rows within the current device;
                                            // the 3rd of 12 rows shows 25. pbProgress moves only
                                            // when the next device starts.
                                            nProgressIni++;
                                            nProgress1 = (int)(((float)nProgressIni / (float)dtDataTable.Rows.Count) * 100);
                                            if (progressBar1.InvokeRequired)
                                            {
                                                progressBar1.Invoke(dxSetProgressIndividual, new object[] { nProgress1, sLabelTemp });
                                            }
                                            else
                                            {
                                                SetIndividualProgress(nProgress1, sLabelTemp);
                                            }

                                        }


                                    }
                                }

                            }


                            // This is also true when the fetch was skipped, because dtDataTable is
                            // then the empty table made above.
                            if (dtDataTable.Rows.Count == 0)
                            {
                                nRowNumber++;
                                if (htLanguage.Contains("Reports"))
                                {
                                    oSheet.Cells[nRowNumber, 1] =
                                        string.Format("0 {0}", htLanguage["Reports"].ToString());
                                }
                                else
                                {
                                    oSheet.Cells[nRowNumber, 1] =
                                        string.Format("0 {0}", "Reports");
                                }
                                Range r8 = oSheet.get_Range(oSheet.Cells[nRowNumber, 1], oSheet.Cells[nRowNumber, 5]);
                                r8.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                                r8.VerticalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                                r8.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                r8.Font.Italic = true;
                                r8.Merge(true);
                                nRowNumber++;

                            }

                            // Counts finished devices. pbProgress is set from this count when the
                            // next device starts, so the third of four devices starts at 50.
                            nCounter++;


                        }
                    }
                }

                // The save happens only after every group has been written. Missing.Value leaves
                // the other SaveAs options at Excel's defaults.
                oBookTmp.SaveAs(sFilePath,
                    Microsoft.Office.Interop.Excel.XlFileFormat.xlXMLSpreadsheet,
                    misvalue, misvalue, false, false,
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    misvalue, misvalue, misvalue, misvalue, misvalue);

                // Excel stays running and visible with the saved workbook, and the dialog is then
                // closed on the UI thread through dxCloseForm.
                objApp.Visible = true;
                if (this.InvokeRequired)
                {
                    this.Invoke(dxCloseForm);
                }
                else
                {
                    CloseForm();
                }
            }
            catch (Exception ex)
            {
                // An abort from FormClosing also lands here and is logged. The runtime then raises
                // the abort again to end the thread.
                Logger.Write(ex.Message + " Stack Trace: " + ex.StackTrace.ToString());
            }
        }
        #endregion

        #region Export CSV
        /// <summary>
        /// Writes one CSV line per report for each device in m_dtDevices, in table order and
        /// without group headers. Each device's rows come from GetReportFilteredEntries with the
        /// same clause as ExportExcelThread1. TMReport parses each message, info reports are
        /// dropped, and the parsed fields fill the columns. The writer is closed before the form is
        /// closed through Invoke.
        /// </summary>
        private void ExportCSVThread()
        {
            // Creates or overwrites the file. It is closed also when the export fails.
            StreamWriter sw = null;
            try
            {
                // The path constructor writes UTF-8 without a byte order mark.
                sw = new StreamWriter(sFilePath);

                int nCounter = 0;

                if (m_dtDevices != null)
                {
                    // The header order has to match the field order written for each report below.
                    sw.Write("\"DateTime\",");
                    sw.Write("\"DeviceName\",");
                    sw.Write("\"DeviceNumber\",");
                    sw.Write("\"ReportType\",");
                    sw.Write("\"LandMark\",");
                    sw.Write("\"EndLandMark\",");
                    sw.Write("\"Latitude\",");
                    sw.Write("\"Longitutde\",");
                    sw.Write("\"EndLatitude\",");
                    sw.Write("\"EndLongitude\",");
                    sw.Write("\"Direction\",");
                    sw.Write("\"Distance\",");
                    sw.Write("\"TripStartTime\",");
                    sw.Write("\"TripEndTime\",");
                    sw.Write("\"TripTime\",");
                    sw.Write("\"MaxSpeed\",");
                    sw.Write("\"AvgSpeed\",");
                    sw.Write("\"Speed\",");
                    sw.Write("\r\n");

                    // Unlike the Excel export, entries are fetched for every device, including one
                    // with an empty or shared number.
                    foreach (DataRow drDevice in m_dtDevices.Rows)
                    {
                        string sLabelTemp = string.Format(sLblTag + ": {0}", drDevice["Name"].ToString());
                        // nCounter grows with each written report line, so this ratio compares
                        // lines with devices and can go past 100. SetProgress caps it at 100.
                        int nProgress = (int)(((float)nCounter / (float)m_dtDevices.Rows.Count) * 100);

                        if (pbProgress.InvokeRequired)
                        {
                            pbProgress.Invoke(dxSetProgress, new object[] { nProgress, sLabelTemp });
                        }
                        else
                        {
                            SetProgress(nProgress, sLabelTemp);
                        }


                        String sDevExportNumber = drDevice["Number"].ToString();

                        object[] o = M1Fleet.Data.DataManager.GetReportEntries(sDevExportNumber);
                        ArrayList alFiltered = new ArrayList();
                        int nRow = 0;
                        Hashtable htReportsList = M1Fleet.Data.DataManager.GetReportsList();
                        DataTable dtReportsList = M1Fleet.Data.DataManager.GetReports();
                        string sWhere = string.Empty;
                        // Alert types added to the type clause so far.
                        int nAlerts = 0;

                        // The report-type clause, the alert part and the date part are built
                        // exactly as in ExportExcelThread1; see the comments there.
                        if (ckbShowAll.Checked == false && rdbShowAlerts.Checked == true)
                        {
                            sWhere += " MessageType like 'Report' or";
                        }
                        else if (ckbShowAll.Checked == true && rdbShowAlerts.Checked == true)
                        {
                            sWhere += " MessageType not like 'Report' and MessageType not like 'ReportingIsTurned' and";
                        }
                        else if (ckbShowAll.Checked == true && rdbShowAll.Checked == true)
                        {
                            sWhere += " MessageType not like 'Report' and MessageType not like 'ReportingIsTurned'";
                        }

                        if (rdbShowAlerts.Checked)
                        {
                            for (int i = 0; i < dtReportsList.Rows.Count; i++)
                            {
                                if (dtReportsList.Rows.Count > 1)
                                {
                                    string sReportName = dtReportsList.Rows[i]["Report"].ToString().Replace("'", "''");
                                    if (bool.Parse(dtReportsList.Rows[i]["IsAlert"].ToString()))
                                    {
                                        if (nAlerts++ == 0)
                                        {
                                            sWhere += " MessageType like '" + sReportName + "'";
                                        }
                                        else if (i > 0 && i != dtReportsList.Rows.Count - 1)
                                        {
                                            sWhere += " or MessageType like '" + sReportName + "'";
                                        }
                                        else if (i == dtReportsList.Rows.Count - 1)
                                        {
                                            sWhere += " or MessageType like '" + sReportName + "'";
                                        }
                                    }
                                }
                                else if (dtReportsList.Rows.Count == 1)
                                {
                                    string sReportName = dtReportsList.Rows[0]["Report"].ToString().Replace("'", "''");
                                    sWhere += " MessageType like '" + sReportName + "'";
                                }

                            }
                            if (dtReportsList.Select("IsAlert = 'true'").Length == 0)
                            {
                                sWhere = " false";
                            }

                        }

                        System.Diagnostics.Debug.WriteLine(sWhere);
                        if (sWhere.Length > 0)
                        {
                            sWhere = "(" + sWhere + ")";
                        }
                        if (ckbFilterDate.Checked)
                        {
                            DateTime datetimeStart;
                            DateTime datetimeEnd;
                            datetimeStart = dtStartDate.Value;
                            datetimeEnd = dtEndDate.Value;

                            datetimeStart = new DateTime(datetimeStart.Year, datetimeStart.Month, datetimeStart.Day, 0, 0, 0);
                            datetimeEnd = new DateTime(datetimeEnd.Year, datetimeEnd.Month, datetimeEnd.Day, 23, 59, 0);

                            if (sWhere.Length <= 0)
                            {
                                sWhere += " (DateCreated >= #" + datetimeStart.ToString("00:00:00 MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "# "
                               + "and DateCreated <= #" + datetimeEnd.ToString("23:59:00 MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "#)";
                            }
                            else
                            {
                                sWhere += " and (DateCreated >= #" + datetimeStart.ToString("00:00:00 MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "# "
                                + "and DateCreated <= #" + datetimeEnd.ToString("23:59:00 MMM dd yyyy", CultureInfo.CreateSpecificCulture("en-US")) + "#)";
                            }

                        }
                        // The clause selects this device's rows. Each row must hold Message and
                        // DateCreated.
                        DataTable dtLog = M1Fleet.Data.DataManager.GetReportFilteredEntries(sDevExportNumber, sWhere);


                        int nProgressIni = 0;
                        int nProcessTotal = 0;

                        foreach (DataRow dr in dtLog.Rows)
                        {
                            // A new TMReport is made for each row. ProcessFromSms fills it from
                            // the message text, and the stored time is then set on it.
                            TMReport oReport = new TMReport();
                            oReport.pHTLanguages = MessageParser._lfData;
                            oReport.ProcessFromSms(dr["Message"].ToString());
                            // DataRow lookup by name falls back to a case-insensitive match, so
                            // "datecreated" reads DateCreated. The text is parsed with this
                            // thread's culture, which this method never sets.
                            oReport.pSmsDateTime = DateTime.Parse(dr["datecreated"].ToString());


                            #region Skip Some Reports
                            // Info reports are always skipped in CSV, whatever "Exclude
                            // Info Reports" is set to.
                            if ((oReport.pReportType == EReportType.Info)
                                )
                            {
                                continue;
                            }

                            #endregion

                            // Every field is written inside double quotes and followed by a comma,
                            // except where the line ends.
                            sw.Write("\"" + oReport.pSmsDateTime.ToString() + "\",");
                            sw.Write("\"" + drDevice["Name"].ToString() + "\",");
                            sw.Write("\"" + drDevice["Number"].ToString() + "\",");
                            sw.Write("\"" + oReport.pReportType.ToString() + "\",");
                            // Writes the first two landmarks, the columns LandMark and EndLandMark
                            // hold no more. A single landmark is padded with an empty EndLandMark,
                            // and with none both cells are empty.
                            if (oReport.pLandmarks.Count > 0)
                            {
                                foreach (string s in oReport.pLandmarks.GetRange(0, Math.Min(2, oReport.pLandmarks.Count)))
                                {

                                    sw.Write("\"" + s + "\",");

                                }
                                if (oReport.pLandmarks.Count == 1)
                                {
                                    sw.Write("\"" + string.Empty + "\",");
                                }

                            }
                            else
                            {
                                sw.Write("\"" + string.Empty + "\",");
                                sw.Write("\"" + string.Empty + "\",");
                            }
                            // Latitude comes from index 1 and longitude from index 0. The values
                            // are read from the end of the SMS, so with four the start point is at
                            // 3 and 2 and the end point at 1 and 0. Two values leave the end cells
                            // empty, and fewer leave all four empty.
                            if (oReport.pCoordinates.Length > 2)
                            {

                                sw.Write("\"" + oReport.pCoordinates[3] + "\"" + ",");
                                sw.Write("\"" + oReport.pCoordinates[2] + "\"" + ",");
                                sw.Write("\"" + oReport.pCoordinates[1] + "\"" + ",");
                                sw.Write("\"" + oReport.pCoordinates[0] + "\"" + ",");
                            }
                            else
                            {
                                if (oReport.pCoordinates.Length == 2)
                                {
                                    sw.Write("\"" + oReport.pCoordinates[1] + "\"" + ",");
                                    sw.Write("\"" + oReport.pCoordinates[0] + "\"" + ",");
                                    sw.Write("\"" + string.Empty + "\"" + ",");
                                    sw.Write("\"" + string.Empty + "\"" + ",");
                                }
                                else
                                {
                                    sw.Write("\"" + string.Empty + "\"" + ",");
                                    sw.Write("\"" + string.Empty + "\"" + ",");
                                    sw.Write("\"" + string.Empty + "\"" + ",");
                                    sw.Write("\"" + string.Empty + "\"" + ",");
                                }

                            }
                            // Direction, distance, the trip times and the speeds are written as
                            // the report gives them. AvgSpeed ends the line unless a speed
                            // follows.
                            sw.Write("\"" + oReport.pDirection + "\"" + ",");
                            sw.Write("\"" + oReport.pDistance + "\"" + ",");
                            sw.Write("\"" + oReport.pStartTime + "\"" + ",");
                            sw.Write("\"" + oReport.pEndTime + "\"" + ",");
                            sw.Write("\"" + oReport.pTripTime + "\"" + ",");
                            sw.Write("\"" + oReport.pMaxSpeed + "\"" + ",");
                            sw.Write("\"" + oReport.pAvgSpeed + "\"" + "");


                            // Speed is appended only when it is not empty, so lines without a
                            // speed have one field fewer than the header.
                            if (oReport.pSpeed.Length > 0)
                            {
                                sw.Write(",");
                                sw.Write("\"" + oReport.pSpeed + "\"" + "");
                            }


                            sw.Write("\r\n");


                            // Counts written lines, and the device bar above reads this count.
                            nCounter++;
                            nProgressIni++;

                            // Rows skipped as Info do not move the bar. With 10 rows of which 2
                            // are Info, the bar stops at 80 for that device.
                            int nProgress1 = (int)(((float)nProgressIni / (float)dtLog.Rows.Count) * 100);

                            if (progressBar1.InvokeRequired)
                            {
                                progressBar1.Invoke(dxSetProgressIndividual, new object[] { nProgress1, sLabelTemp });
                            }
                            else
                            {
                                SetIndividualProgress(nProgress1, sLabelTemp);
                            }

                        }



                    }
                }

                // Closing here flushes the file before the form closes. The Close in finally then
                // finds nothing left to do.
                sw.Close();

                if (this.InvokeRequired)
                {
                    this.Invoke(dxCloseForm);
                }
                else
                {
                    CloseForm();
                }
            }
            catch (Exception ex)
            {
                // As in the Excel export, errors are only logged and the form stays open.
                Logger.Write(ex.Message + " Stack Trace: " + ex.StackTrace.ToString());
            }
            finally
            {
                // Also reached after an error or an abort, so the file is closed in those cases
                // too.
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        #endregion


        /// <summary>
        /// Moves only progressBar1, and sProgress is not shown; the status line keeps the text from
        /// the last SetProgress call. The callers divide by the row count, so values stay within 0
        /// to 100.
        /// </summary>
        private void SetIndividualProgress(int nValue, string sProgress)
        {
            progressBar1.Value = nValue;
        }

        /// <summary>
        /// Aborts t only when its state is exactly Running. A worker that closes the form itself is
        /// waiting inside Invoke at that moment and is not aborted. Closing through the title bar
        /// during an export aborts a running worker, and the Excel and CSV workers catch and log
        /// the abort.
        /// </summary>
        private void FrmExportFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (t != null)
            {
                if (t.ThreadState == System.Threading.ThreadState.Running)
                {
                    t.Abort();
                }
            }
        }
    }
}

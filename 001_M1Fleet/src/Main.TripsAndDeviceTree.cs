/*
 * Maps a device's trips and manages the device tree on the main form. MapAllTrips reads the
 * device's report entries and keeps those that pass the date filter and the type choices in
 * ckbShowAll, rdbShowAll and rdbShowAlerts. For each kept trip with a start and an end point, it
 * gathers the positions logged between them. The MapTool setting then decides the output: either a
 * coordinate string passed to the ShowTrip script in webBrowser1, or a KML line file that is
 * opened at the end. FillDeviceList rebuilds the tree, and selecting a device node sets
 * m_sSelectedDeviceID, which the trip, sensor and live-track handlers read. The group menu
 * handlers change groups and then rebuild the tree and the group combo box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using mCore;
using M1Fleet.Comms;
using System.Globalization;
using System.Drawing;
using M1Fleet.Data;

namespace M1Fleet
{
    using MessageType = M1Fleet.Comms.MessageType;
    public partial class Main : Form
    {
        /// <summary>
        /// Runs two passes over the device's report entries. The first pass filters them and
        /// numbers the survivors. The second pass draws every survivor that yields four coordinates
        /// as one trip, on whichever map target MapTool selects.
        /// </summary>
        public void MapAllTrips(string sDeviceID)
        {
            // Each entry is a string[]. Index 1 holds the message text, index 3 is overwritten
            // below with a running count, index 4 goes to GetTripEntriesWrongDate and index 5
            // holds the add date.
            Object[] oMessages = M1Fleet.Data.DataManager.GetReportEntries(sDeviceID);

            // Holds the entries that survive both the date filter and the type filter, in their
            // original order.
            ArrayList alShowOnlySelectedType = new ArrayList();
            int iResults = 0;
            foreach (Object oMessage in oMessages)
            {
                string[] sMessage = (string[])oMessage;

                if (m_bFilterDate)
                {
                    string s = sMessage[1];
                    string sDate = string.Empty;
                    string sMessageCore = string.Empty;

                    // Splitting on ": " and ", " leaves the message core at index 1 and the device
                    // time stamp in the last piece. The loop below reads only the pieces between
                    // those two.
                    string[] sDump = s.Split(new string[] { ": ", ", " }, StringSplitOptions.None);
                    string sCoodinates = string.Empty;

                    for (int i = 1; i < sDump.Length - 1; i++)
                    {
                        if (i == 1)
                        {
                            sMessageCore = sDump[i];
                        }
                        else
                        {
                            double d;
                            if (double.TryParse(sDump[i], out d))
                            {
                                // A numeric piece is appended only if its double text is longer
                                // than ten characters or it parses as an Int32. Non-numeric pieces
                                // are appended with a trailing ", ".
                                if (d.ToString().Length > 10)
                                    sCoodinates = sCoodinates + d.ToString();

                                int ii;
                                if (Int32.TryParse(sDump[i], out ii))
                                    sCoodinates = sCoodinates + ii.ToString();
                            }
                            else if (i > 1)
                            {
                                sCoodinates = sCoodinates + sDump[i] + ", ";
                            }
                        }
                    }
                    // Drops the trailing ", " left by the last appended piece, but only when the
                    // string is longer than ten characters.
                    if (sCoodinates.Length > 10)
                        sCoodinates = sCoodinates.Substring(0, sCoodinates.Length - 2);

                    // iYear starts at the current year. If the add date in index 5 fails to parse,
                    // TryParse sets dDate to DateTime.MinValue (1 January), while iYear keeps the
                    // current year.
                    DateTime dDate = DateTime.Now;
                    DateTime dParsedDate = DateTime.Now;
                    int iYear = dDate.Year;

                    if (DateTime.TryParse(sMessage[5].ToString(), out dDate))//5 index
                    {
                        iYear = dDate.Year;//default should be message add_date year
                    }

                    bool bParsed = false;
                    // The last piece is parsed with the en-US culture, so month names and field
                    // order are read the same way on every machine.
                    if (DateTime.TryParse(sDump[sDump.Length - 1].ToString(), CultureInfo.CreateSpecificCulture("en-US"), DateTimeStyles.None, out dParsedDate))
                    {
                        // A device date later in the year than the add date belongs to the year
                        // before, so the year is stepped back by one. Example: add date 1 Jan
                        // 2017, device time "Dec 31 23:50" gives 31 Dec 2016.
                        if (dParsedDate.Month > dDate.Month || dParsedDate.Month == dDate.Month && dParsedDate.Day > dDate.Day)
                        {
                            iYear = iYear - 1;
                        }

                        // A parsed value of exactly 1 January 00:00:00 is replaced by the add
                        // date's month, day and time. bParsed is set so that the label is built
                        // from that value and not from the raw text.
                        if (dParsedDate.Month == 1 && dParsedDate.Day == 1 && dParsedDate.Hour == 0 && dParsedDate.Minute == 0 && dParsedDate.Second == 0)
                        {
                            bParsed = true;
                            dParsedDate = new DateTime(dDate.Year, dDate.Month, dDate.Day, dDate.Hour, dDate.Minute, dDate.Second);
                        }
                    }
                    else
                    {
                        // If the device time can't be parsed, the add date's month, day and time
                        // are used, and iYear stays as computed from the add date.
                        dParsedDate = dDate;
                    }
                    // Whichever branch ran, the year is forced to iYear. Only month, day and time
                    // come from the parsed value.
                    dParsedDate = new DateTime(iYear, dParsedDate.Month, dParsedDate.Day, dParsedDate.Hour, dParsedDate.Minute, dParsedDate.Second);

                    if (!bParsed)
                        sDate = sDump[sDump.Length - 1].ToString().Trim() + " " + iYear.ToString() + " - " + sMessageCore;
                    else
                        sDate = dParsedDate.ToString("mm:HH MMM dd") + " " + iYear.ToString() + " - " + sMessageCore;

                    if (m_bFilterDate)
                    {
                        // The range check is inclusive: an entry at exactly the start or end
                        // filter time is kept, and anything outside the range is skipped.
                        if (m_datetimeStartFilter > dParsedDate || m_datetimeEndFilter < dParsedDate)
                        {
                            continue;
                        }
                    }
                }

                M1Fleet.Comms.MessageType mType = M1Fleet.Comms.MessageParser.GetMessageType(sMessage[1]);
                System.Diagnostics.Debug.WriteLine(sMessage[1]);
                // With ckbShowAll checked, Report, ReportingIsTurned, Settings, Status and Version
                // messages are dropped before the radio checks. With it unchecked, every type
                // reaches the radio checks.
                if (!(ckbShowAll.Checked && (mType == M1Fleet.Comms.MessageType.Report || mType == M1Fleet.Comms.MessageType.ReportingIsTurned || mType == M1Fleet.Comms.MessageType.Settings ||
                    mType == M1Fleet.Comms.MessageType.Status || mType == M1Fleet.Comms.MessageType.Version)))
                {
                    // sMessage[3] is overwritten in the array returned by the data manager, so the
                    // kept entries are numbered 1, 2, 3 and so on in order.
                    if (rdbShowAll.Checked)
                    {
                        iResults++;
                        sMessage[3] = iResults.ToString();
                        alShowOnlySelectedType.Add(oMessage);
                    }
                    if (rdbShowAlerts.Checked)
                    {
                        // The report flags are read again for each message. bool.Parse accepts
                        // only "True" or "False" in any case and throws on other text. Example: a
                        // Zone message with htt["Zone"] equal to "False" matches no branch and is
                        // dropped.
                        Hashtable htt = M1Fleet.Data.DataManager.GetReportsList();

                        if (bool.Parse(htt["Zone"].ToString()) && mType == M1Fleet.Comms.MessageType.Zone)
                        {
                            iResults++;
                            sMessage[3] = iResults.ToString();
                            alShowOnlySelectedType.Add(oMessage);
                        }
                        else if (bool.Parse(htt["Trip"].ToString()) && mType == M1Fleet.Comms.MessageType.Trip)
                        {
                            iResults++;
                            sMessage[3] = iResults.ToString();
                            alShowOnlySelectedType.Add(oMessage);
                        }
                        else if (bool.Parse(htt["SOS"].ToString()) && mType == M1Fleet.Comms.MessageType.SOS)
                        {
                            iResults++;
                            sMessage[3] = iResults.ToString();
                            alShowOnlySelectedType.Add(oMessage);
                        }
                        else if (bool.Parse(htt["Power"].ToString()) && mType == M1Fleet.Comms.MessageType.Power)
                        {
                            iResults++;
                            sMessage[3] = iResults.ToString();
                            alShowOnlySelectedType.Add(oMessage);
                        }
                        else if (bool.Parse(htt["Ignition"].ToString()) && mType == M1Fleet.Comms.MessageType.Ignition)
                        {
                            iResults++;
                            sMessage[3] = iResults.ToString();
                            alShowOnlySelectedType.Add(oMessage);
                        }
                        else if (bool.Parse(htt["Find"].ToString()) && mType == M1Fleet.Comms.MessageType.Find)
                        {
                            iResults++;
                            sMessage[3] = iResults.ToString();
                            alShowOnlySelectedType.Add(oMessage);
                        }
                        else if (bool.Parse(htt["Alarm"].ToString()) && mType == M1Fleet.Comms.MessageType.Alarm)
                        {
                            iResults++;
                            sMessage[3] = iResults.ToString();
                            alShowOnlySelectedType.Add(oMessage);
                        }
                    }
                }
            }

            // From here on, oMessages holds only the filtered and numbered entries.
            oMessages = alShowOnlySelectedType.ToArray();

            KMLLine kml = null;
            XmlTextWriter xwMapsKml = null;

            string sMapFilePath = string.Empty;

            // Any MapTool value other than exactly "Google Map" selects KML output.
            // BeginCreateMapsLine sets sMapFilePath by ref, and that path is opened after the
            // loop.
            if (M1Fleet.Data.DataManager.GetApplicationConfig("MapTool") != "Google Map")
            {
                kml = new KMLLine();
                xwMapsKml = kml.BeginCreateMapsLine(ref sMapFilePath);
            }

            foreach (Object oMessage in oMessages)
            {
                string[] sMessage = (string[])oMessage;
                string s = sMessage[1];
                string[] sDump = s.Split(new string[] { ": ", ", " }, StringSplitOptions.None);
                // Only entries with exactly four coordinate values are treated as trips. The KML
                // branch shows the layout: values 0 and 1 are the end point, values 2 and 3 the
                // start point.
                string[] sCoordinates = getCoordinates(sDump);

                if (sCoordinates.Length == 4)
                {
                    MessageType msgType = MessageParser.GetMessageType(s);

                    // In the browser branch each trip becomes one ShowTrip call. The string passed
                    // to it lists each pair second value first.
                    if (M1Fleet.Data.DataManager.GetApplicationConfig("MapTool") == "Google Map")
                    {
                        //Going To sDate1 From sDate2
                        string sDate1 = s.Substring(s.IndexOf(strStart + " ") + strStart.Length + 1, 5);
                        string sDate2 = s.Substring(s.IndexOf(strEnd + " ") + strEnd.Length + 1, 5);

                        // sDate1 and sDate2 are the five characters that follow strStart plus a
                        // space and strEnd plus a space. They are parsed as times of day below.
                        DateTime dDate1 = DateTime.Now;
                        DateTime dDate2 = DateTime.Now;
                        DateTime dDate3 = DateTime.Now;

                        //Parsing sDate1 and sDate2
                        if (DateTime.TryParse(sMessage[5], out dDate3))//5 index
                        {
                            // Nothing is drawn for this trip unless the add date and both times
                            // parse.
                            if (DateTime.TryParse(sDate1, out dDate1) && DateTime.TryParse(sDate2, out dDate2))
                            {
                                // A start later in the day than the end means the trip
                                // crossed midnight, so the start is moved to the day before the
                                // add date. Example: "22:40" to "00:15" with add date 5 Mar gives
                                // 4 Mar 22:40 to 5 Mar 00:15.
                                if (dDate1.TimeOfDay > dDate2.TimeOfDay)
                                {
                                    dDate1 = new DateTime(dDate3.Year, dDate3.Month, dDate3.Day, dDate1.Hour, dDate1.Minute, 0).AddDays(-1);
                                }
                                else
                                {
                                    dDate1 = new DateTime(dDate3.Year, dDate3.Month, dDate3.Day, dDate1.Hour, dDate1.Minute, 0);
                                }

                                // The end time is always placed on the add date's day. Only the
                                // start time can be moved back a day.
                                dDate2 = new DateTime(dDate3.Year, dDate3.Month, dDate3.Day, dDate2.Hour, dDate2.Minute, 0);

                                // Fetches the positions this device logged between the computed
                                // start and end times.
                                Object[] oTripMessages = M1Fleet.Data.DataManager.GetTripEntries(m_sSelectedDeviceID, dDate1, dDate2);

                                // bFilterDateCheckApplied lets the fallback query run at most
                                // once. bLoopInLoop is true on the first pass, so every two-value
                                // entry is used. It is false on the retry, so only entries from
                                // the one matching the start point onward are used.
                                bool bFilterDateCheckApplied = false;
                                bool bLoopInLoop = true;

                                string sCoordinatesoFAllRecords;
                                ArrayList alTripCoordinates;
                                // The loop body runs at most twice: once for the time-window query
                                // and once more only if the fallback query returns rows.
                                while (true)
                                {
                                    sCoordinatesoFAllRecords = string.Empty;
                                    bool blFoundInLoop = false;
                                    string sOldMessage = string.Empty;
                                    alTripCoordinates = new ArrayList();
                                    // Entries are walked from the last index to the first. The
                                    // string and the list are rebuilt from empty on each pass.
                                    for (int i = (oTripMessages.Length - 1); i >= 0; i--)
                                    {
                                        string[] sTripMessage = (string[])oTripMessages[i];

                                        string sTrip = sTripMessage[1];
                                        string[] sDump1 = sTrip.Split(new string[] { ": ", ", " }, StringSplitOptions.None);

                                        string[] sCoordinates1 = getCoordinates(sDump1);

                                        // Entries that don't yield exactly two coordinates are
                                        // skipped entirely.
                                        if (sCoordinates1.Length == 2)
                                        {
                                            // when there are 2 coordinates in that key
                                            if (sCoordinates1[0] == sCoordinates[2] && sCoordinates1[1] == sCoordinates[3])
                                            {
                                                // The match is exact string equality with the trip's
                                                // start pair, so "51.50" and "51.5" don't match.
                                                // Once a match is found, every later entry in the
                                                // walk is used even on the retry pass.
                                                blFoundInLoop = true;

                                                sOldMessage = createMessage(m_sSelectedDeviceID, sDump, 0, MessageType.Trip);

                                                // Each pair is added second value first. Example:
                                                // the pair ("a","b") appends "b,a," to the string
                                                // and b then a to the float list.
                                                for (int j = (sCoordinates1.Length - 1); j >= 0; j--)
                                                {
                                                    alTripCoordinates.Add(float.Parse(sCoordinates1[j], CultureInfo.InvariantCulture));
                                                    sCoordinatesoFAllRecords = sCoordinatesoFAllRecords + sCoordinates1[j] + ",";
                                                }
                                            }
                                            else
                                            {
                                                // Non-matching entries are used after a match has
                                                // been seen, or always on the first pass.
                                                if (blFoundInLoop || bLoopInLoop)
                                                {
                                                    for (int j = (sCoordinates1.Length - 1); j >= 0; j--)
                                                    {
                                                        alTripCoordinates.Add(float.Parse(sCoordinates1[j], CultureInfo.InvariantCulture));
                                                        sCoordinatesoFAllRecords = sCoordinatesoFAllRecords + sCoordinates1[j] + ",";
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // With no positions, the start pair is appended and the
                                    // fallback query is tried once, using index 4 and dDate2. The
                                    // continue restarts the pass, which discards what was
                                    // appended. If the fallback is also empty, only the start pair
                                    // remains.
                                    if (oTripMessages.Length == 0)
                                    {
                                        sCoordinatesoFAllRecords = sCoordinatesoFAllRecords + sCoordinates[3] + ",";
                                        sCoordinatesoFAllRecords = sCoordinatesoFAllRecords + sCoordinates[2] + ",";

                                        if (!bFilterDateCheckApplied)
                                        {
                                            bFilterDateCheckApplied = true;

                                            bLoopInLoop = false;

                                            oTripMessages = M1Fleet.Data.DataManager.GetTripEntriesWrongDate(m_sSelectedDeviceID, sMessage[4], dDate2);

                                            if (oTripMessages.Length > 0)
                                                continue;
                                        }
                                    }
                                    break;
                                }

                                //till now fill the coordinates
                                alTripCoordinates.Add(float.Parse(sCoordinates[1], CultureInfo.InvariantCulture));
                                alTripCoordinates.Add(float.Parse(sCoordinates[0], CultureInfo.InvariantCulture));
                                sCoordinatesoFAllRecords = sCoordinatesoFAllRecords + sCoordinates[1] + ",";
                                sCoordinatesoFAllRecords = sCoordinatesoFAllRecords + sCoordinates[0];

                                // Ensures the string starts with the start pair. Example: if the
                                // walk began with some other position, "s3,s2," is prepended. If
                                // the matching entry came first, the string already starts with it
                                // and nothing is added.
                                if (!sCoordinatesoFAllRecords.StartsWith(sCoordinates[3] + "," + sCoordinates[2]))
                                {
                                    sCoordinatesoFAllRecords = sCoordinates[3] + "," + sCoordinates[2] + "," + sCoordinatesoFAllRecords;
                                }

                                // The pin icons are the green and red pushpin files under the
                                // MarkerIconHttpLocation app setting.
                                string sMarkerPin1 = Path.Combine(ConfigurationManager.AppSettings["MarkerIconHttpLocation"].ToString(), "grn-pushpin.png");
                                string sMarkerPin2 = Path.Combine(ConfigurationManager.AppSettings["MarkerIconHttpLocation"].ToString(), "red-pushpin.png");

                                // Without a loaded document, this trip is not drawn, but the loop
                                // goes on to the next trip.
                                if (webBrowser1.Document != null)
                                {
                                    string sColor = M1Fleet.Data.DataManager.GetApplicationConfig("TripPathColor");

                                    //Get Message #1 and Message #2
                                    string sBalloonDetailsMessage1 = createMessage(m_sSelectedNode, sDump, 2, MessageType.Trip);
                                    string sBalloonDetailsMessage2 = createMessage(m_sSelectedNode, sDump, 0, MessageType.Trip);

                                    // The clear-marker button becomes visible once any trip has
                                    // been sent to the map.
                                    btnClearMapMarker.Visible = true;
                                    // The setting is compared in lower case with "true". It picks
                                    // the last ShowTrip argument: "1" when it matches, "0"
                                    // otherwise.
                                    if (M1Fleet.Data.DataManager.GetApplicationConfig("OpenBallonInMap").ToLower() == "true")
                                    {
                                        // ShowTrip receives the coordinate string, two balloon
                                        // texts, the vehicle name twice, the green and red pin
                                        // icons, the path color and the balloon flag, in that
                                        // order.
                                        webBrowser1.Document.InvokeScript("ShowTrip", new object[] { sCoordinatesoFAllRecords, sBalloonDetailsMessage1, sBalloonDetailsMessage2, txtVehicleName.Text, txtVehicleName.Text, sMarkerPin1, sMarkerPin2, sColor, "1" });
                                    }
                                    else
                                    {
                                        webBrowser1.Document.InvokeScript("ShowTrip", new object[] { sCoordinatesoFAllRecords, sBalloonDetailsMessage1, sBalloonDetailsMessage2, txtVehicleName.Text, txtVehicleName.Text, sMarkerPin1, sMarkerPin2, sColor, "0" });
                                    }

                                    // The map tab is selected after each trip drawn, so it is
                                    // already showing when the loop ends.
                                    tabControl1.SelectTab("tabMap");
                                }
                            }
                        }
                    }
                    else
                    {
                        // Coordinates are parsed with the invariant culture, so a period is always
                        // the decimal separator.
                        KMLCoordinates endPoint = new KMLCoordinates(Convert.ToDouble(sCoordinates[0], CultureInfo.InvariantCulture), Convert.ToDouble(sCoordinates[1], CultureInfo.InvariantCulture));

                        KMLCoordinates startpoint = new KMLCoordinates(Convert.ToDouble(sCoordinates[2], CultureInfo.InvariantCulture), Convert.ToDouble(sCoordinates[3], CultureInfo.InvariantCulture));

                        // The point list begins with the start point, and the end point is added
                        // after the search. Even when the dates fail to parse, the line still runs
                        // from start to end.
                        List<KMLCoordinates> lstTripCoordinates = new List<KMLCoordinates>();
                        lstTripCoordinates.Add(startpoint);

                        //Going To sDate1 From sDate2
                        string sDate1 = s.Substring(s.IndexOf(strStart + " ") + strStart.Length + 1, 5);
                        string sDate2 = s.Substring(s.IndexOf(strEnd + " ") + strEnd.Length + 1, 5);

                        DateTime dDate1 = DateTime.Now;
                        DateTime dDate2 = DateTime.Now;
                        DateTime dDate3 = DateTime.Now;

                        //Parsing sDate1 and sDate2
                        if (DateTime.TryParse(sMessage[5], out dDate3))// message add date
                        {
                            // The same midnight-crossing rule as the browser branch moves the
                            // start time back a day.
                            if (DateTime.TryParse(sDate1, out dDate1) && DateTime.TryParse(sDate2, out dDate2))
                            {
                                if (dDate1.TimeOfDay > dDate2.TimeOfDay)
                                {
                                    dDate1 = new DateTime(dDate3.Year, dDate3.Month, dDate3.Day, dDate1.Hour, dDate1.Minute, 0).AddDays(-1);
                                }
                                else
                                {
                                    dDate1 = new DateTime(dDate3.Year, dDate3.Month, dDate3.Day, dDate1.Hour, dDate1.Minute, 0);
                                }

                                dDate2 = new DateTime(dDate3.Year, dDate3.Month, dDate3.Day, dDate2.Hour, dDate2.Minute, 0);

                                Object[] oTripMessages = M1Fleet.Data.DataManager.GetTripEntries(m_sSelectedDeviceID, dDate1, dDate2);

                                bool bFilterDateCheckApplied = false;
                                bool bLoopInLoop = true;

                                while (true)
                                {
                                    string sCoordinatesoFAllRecords = string.Empty;
                                    bool blFoundInLoop = false;
                                    string sOldMessage = string.Empty;
                                    for (int i = (oTripMessages.Length - 1); i >= 0; i--)
                                    {
                                        string[] sTripMessage = (string[])oTripMessages[i];

                                        string sTrip = sTripMessage[1];
                                        string[] sDump1 = sTrip.Split(new string[] { ": ", ", " }, StringSplitOptions.None);

                                        string[] sCoordinates1 = getCoordinates(sDump1);

                                        // The entry that matches the start point is not added as a
                                        // point, because the start point is already first in the
                                        // list. Only its message is built.
                                        if (sCoordinates1.Length == 2)
                                        {
                                            // when there are 2 coordinates in that key
                                            if (sCoordinates1[0] == sCoordinates[2] && sCoordinates1[1] == sCoordinates[3])
                                            {
                                                blFoundInLoop = true;

                                                // In the KML branch the coordinate string is
                                                // assembled but never used. Only the points in
                                                // lstTripCoordinates reach the file.
                                                sOldMessage = createMessage3(m_sSelectedNode, sDump1, 0, MessageType.Trip);

                                                sCoordinatesoFAllRecords = sCoordinatesoFAllRecords + sCoordinates[2] + ",";
                                                sCoordinatesoFAllRecords = sCoordinatesoFAllRecords + sCoordinates[3] + ",";
                                            }
                                            else
                                            {
                                                if (blFoundInLoop || bLoopInLoop)
                                                {
                                                    if (sCoordinates1.Length == 2)
                                                    {
                                                        // Points are added in stored order (first value,
                                                        // then second), unlike the reversed order used in
                                                        // the browser branch.
                                                        lstTripCoordinates.Add(new KMLCoordinates(Convert.ToDouble(sCoordinates1[0], CultureInfo.InvariantCulture), Convert.ToDouble(sCoordinates1[1], CultureInfo.InvariantCulture)));
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // This is the same single fallback query as in the browser
                                    // branch, restarting the pass when it returns rows.
                                    if (oTripMessages.Length == 0)
                                    {
                                        sCoordinatesoFAllRecords = sCoordinatesoFAllRecords + sCoordinates[3] + ",";
                                        sCoordinatesoFAllRecords = sCoordinatesoFAllRecords + sCoordinates[2] + ",";

                                        if (!bFilterDateCheckApplied)
                                        {
                                            bFilterDateCheckApplied = true;

                                            bLoopInLoop = false;

                                            oTripMessages = M1Fleet.Data.DataManager.GetTripEntriesWrongDate(m_sSelectedDeviceID, sMessage[4], dDate2);

                                            if (oTripMessages.Length > 0)
                                                continue;
                                        }
                                    }
                                    break;
                                }
                            }
                        }

                        lstTripCoordinates.Add(endPoint);

                        string sStartDesc = string.Empty;
                        string sEndDesc = string.Empty;

                        // Coords must be set before AddTripLines, which writes this trip into the
                        // writer shared by all trips.
                        kml.Coords = lstTripCoordinates;
                        // createMessage_Line returns the line text and fills the start and end
                        // descriptions through the ref arguments.
                        string sKMLMessage = createMessage_Line(m_sSelectedNode, sDump, 0, msgType, ref sStartDesc, ref sEndDesc);
                        kml.AddTripLines(xwMapsKml, txtVehicleName.Text, sKMLMessage, sStartDesc, sEndDesc);
                    }
                }
            }

            // ShowManager is invoked once after all trips, even when none were drawn.
            if (webBrowser1.Document != null)
                webBrowser1.Document.InvokeScript("ShowManager");

            // The KML writer exists only on the non-browser path. It is closed first, then
            // Process.Start opens the file with the program registered for its type.
            if (xwMapsKml != null && kml != null)
            {
                kml.EndCreateMapsLine(xwMapsKml);
                Process.Start(sMapFilePath);
            }
        }

        /// <summary>
        /// Maps the trips of the device most recently selected in the tree.
        /// </summary>
        private void btnMapAllTrips_Click(object sender, EventArgs e)
        {
            MapAllTrips(m_sSelectedDeviceID);
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            notifyIcon1.Visible = false;
            // Hides the tray icon and closes myMtx before the other processes are looked up.
            myMtx.Close();

            // Collects processes under both names. The break means only the first one found is
            // killed.
            Process[] processes = Process.GetProcessesByName("M1FleetEventLogChecker.vshost").Concat(Process.GetProcessesByName("M1FleetEventLogChecker")).ToArray();
            foreach (Process proc in processes)
            {
                if (proc.ProcessName == "M1FleetEventLogChecker.vshost" || proc.ProcessName == "M1FleetEventLogChecker")
                {
                    proc.Kill();
                    break;
                }
            }
            // Mono's Application.Exit raises FormClosing again; the nested call does not exit again.
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }

        /// <summary>
        /// Only shows a warning. The sensor checkbox keeps whatever state the user gave it.
        /// </summary>
        private void Sensor_CheckedChanged(object sender, EventArgs e)
        {
            M1Fleet.Data.Device device = DataManager.GetRegisteredDevice(m_sSelectedDeviceID);
            if (device.FirmwareVersion != null)
            {
                if (device.FirmwareVersion.Length > 0)
                {
                    // The first four characters of the firmware version (all of a shorter one)
                    // are read as a number with a decimal point, whatever the culture.
                    if (Double.Parse(device.FirmwareVersion.Substring(0, Math.Min(4, device.FirmwareVersion.Length)), CultureInfo.InvariantCulture) < 1.4)
                    {
                        MessageBox.Show(strIncompatibleSettingsFirmware, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the event log and the database to "Send" files, overwriting older copies, so the
        /// upload dialog works on copies. The copies are deleted after the modal dialog closes. If
        /// anything throws before that, the copies stay on disk.
        /// </summary>
        private void sendLogsToPelvotraSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sFilePath = Path.Combine(Application.CommonAppDataPath, "M1FleetEvent.log");
            string sFilePath1 = Path.Combine(Application.CommonAppDataPath, "SendM1FleetEvent.log");

            File.Copy(sFilePath, sFilePath1, true);

            string sDBFilePath = Path.Combine(Application.CommonAppDataPath, "M1Fleet.mdb");
            string sDBFilePath1 = Path.Combine(Application.CommonAppDataPath, "SendM1Fleet.mdb");

            File.Copy(sDBFilePath, sDBFilePath1, true);

            DBEventLogUploader uploader = new DBEventLogUploader();
            uploader.EventFilePath = sFilePath1;
            uploader.DBFilePath = sDBFilePath1;
            new FrmUploadFiles { DBEventLogUploader = uploader }.ShowDialog(this);

            File.Delete(sFilePath1);
            File.Delete(sDBFilePath1);
        }
        public void FillDeviceList()
        {
            // Without this, Mono selects each node in turn as Clear removes the selected one, and
            // on the Reports tab every device so selected has its reports marked read.
            tvDeviceList.SelectedNode = null;
            // m_tnNodesChecked is cleared together with the nodes, so it never refers to nodes of
            // an earlier tree.
            tvDeviceList.Nodes.Clear();
            m_tnNodesChecked.Clear();
            // iNoOfGreen is passed by ref to every GetIconIndex call in both passes below, so its
            // value carries from one device to the next.
            Int32 iNoOfGreen = 2;
            Int32 iNoOfRed = 0;
            Utility utility = new Utility();
            m_dtGroups = M1Fleet.Data.DataManager.GetGroups();
            m_dtDevices = M1Fleet.Data.DataManager.GetDevices();

            // Two working columns are added to the table just loaded: the icon index, and a sort
            // key derived from it.
            m_dtDevices.Columns.Add(new DataColumn("ImageIndex", typeof(Int32)));
            m_dtDevices.Columns.Add(new DataColumn("SortValue"));

            Int32 iMsgCount = 0;
            foreach (DataRow dtDevicesRow in m_dtDevices.Rows)
            {
                // pbAlerts is shown if any device has Alert set. It is not hidden here when none
                // do.
                if (bool.Parse(dtDevicesRow["Alert"].ToString()))
                {
                    pbAlerts.Visible = true;
                }
                if (dtDevicesRow["Number"].ToString() == "+15550100000")
                {
                    System.Diagnostics.Debug.WriteLine(dtDevicesRow["Number"].ToString());
                }
                int iImageIndex = utility.GetIconIndex(dtDevicesRow["Number"].ToString(), dtDevicesRow["Status"].ToString(), dtDevicesRow["Icon"].ToString().ToUpper(), iMsgCount, ref iNoOfGreen);
                dtDevicesRow["ImageIndex"] = iImageIndex;
                // The sort key comes from the icon's image-list key: keys containing "2." get 2,
                // keys containing "3." get 1, and all others get 0. Example: a key "X3.PNG" gets
                // 1. Sorting is ascending, so 0 comes first and 2 last.
                if (imageList2.Images.Keys[iImageIndex].ToString().ToUpper().Contains("2."))
                {
                    dtDevicesRow["SortValue"] = 2;
                }
                else if (imageList2.Images.Keys[iImageIndex].ToString().ToUpper().Contains("3."))
                {
                    dtDevicesRow["SortValue"] = 1;
                }
                else
                {
                    dtDevicesRow["SortValue"] = 0;
                }
            }
            // Commits the added values so the rows count as unchanged before the Select calls.
            m_dtDevices.AcceptChanges();

            TreeNode tnSelect = null;

            foreach (DataRow dtGroupsRow in m_dtGroups.Rows)
            {
                TreeNode tnGroup = new TreeNode(dtGroupsRow["Grp_Description"].ToString());
                // The "Group:<id>" tag is what the rename and delete handlers parse back into a
                // group id.
                tnGroup.Tag = "Group:" + dtGroupsRow["Grp_ID"].ToString();

                // Each group's devices are sorted by SortValue, then by Name.
                DataRow[] drDevices = m_dtDevices.Select("Grp_ID = " + dtGroupsRow["Grp_ID"].ToString(), "SortValue, Name");
                foreach (DataRow dr in drDevices)
                {
                    iMsgCount = 0;
                    // getLabelString sets iMsgCount by ref, so the count is reset to 0 before each
                    // device.
                    TreeNode tnDevice = new TreeNode(getLabelString(dr["Number"].ToString(), dr["Name"].ToString(), ref iMsgCount));

                    // Grouped devices use the icon index computed in the first pass with a message
                    // count of 0.
                    tnDevice.ImageIndex = int.Parse(dr["ImageIndex"].ToString());
                    tnDevice.Tag = "Device:" + dr["Number"].ToString();
                    tnDevice.ToolTipText = dr["Name"].ToString() + " (" + dr["Number"].ToString() + ")";
                    tnDevice.SelectedImageIndex = tnDevice.ImageIndex;

                    tnGroup.Nodes.Add(tnDevice);

                    // m_sSelectedNode is compared with device names ignoring case. If several
                    // devices match, the last one wins.
                    if (m_sSelectedNode.Length > 0)
                    {
                        if (dr["Name"].ToString().ToUpper() == m_sSelectedNode.ToUpper())
                        {
                            tnSelect = tnDevice;
                        }
                    }
                }
                tvDeviceList.Nodes.Add(tnGroup);
            }

            // Devices with group id -1 or no group are added at the top level, after all group
            // nodes, in the same sort order.
            DataRow[] drDevices1 = m_dtDevices.Select("Grp_ID = -1 or Grp_ID is null", "SortValue, Name");
            foreach (DataRow dr in drDevices1)
            {

                iMsgCount = 0;
                TreeNode tnDevice = new TreeNode(getLabelString(dr["Number"].ToString(), dr["Name"].ToString(), ref iMsgCount));
                // Unlike grouped devices, ungrouped ones recompute the icon using the message
                // count just returned by getLabelString.
                tnDevice.ImageIndex = utility.GetIconIndex(dr["Number"].ToString(), dr["Status"].ToString(), dr["Icon"].ToString().ToUpper(), iMsgCount, ref iNoOfGreen);
                tnDevice.Tag = "Device:" + dr["Number"].ToString();
                tnDevice.ToolTipText = dr["Name"].ToString() + " (" + dr["Number"].ToString() + ")";
                tnDevice.SelectedImageIndex = tnDevice.ImageIndex;

                tvDeviceList.Nodes.Add(tnDevice);

                if (m_sSelectedNode.Length > 0)
                {
                    if (dr["Name"].ToString().ToUpper() == m_sSelectedNode.ToUpper())
                    {
                        tnSelect = tnDevice;
                    }
                }
            }

            // Setting SelectedNode raises AfterSelect, which reloads the data of the device that
            // was selected before the rebuild.
            if (tnSelect != null)
            {
                tvDeviceList.SelectedNode = tnSelect;
            }
        }
        private void tvDeviceList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click first selects the node, because the menu handlers act on
            // tvDeviceList.SelectedNode. Device nodes get contextMenuStrip1 and all other nodes
            // get contextMenuStrip2.
            if (e.Button == MouseButtons.Right)
            {
                tvDeviceList.SelectedNode = e.Node;
                if (e.Node.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    contextMenuStrip1.Show(tvDeviceList, new Point(e.X, e.Y));
                }
                else
                {
                    contextMenuStrip2.Show(tvDeviceList, new Point(e.X, e.Y));
                }
            }
        }
        private void tvDeviceList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                m_sSelectedNodeTag = e.Node.Tag.ToString().ToUpper();
            }

            // The tab control is enabled only while a device node is selected.
            if (!e.Node.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
            {
                tabControl1.Enabled = false;
            }
            else
            {
                tabControl1.Enabled = true;
            }

            // Only leaf nodes load data. A group with no devices is also a leaf, but its tag
            // disables the tabs.
            if (e.Node.Nodes.Count == 0)
            {
                if (!e.Node.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                {
                    tabControl1.Enabled = false;
                }
                else
                {
                    // The device number is taken from the upper-cased tag, so m_sSelectedDeviceID
                    // is always in upper case.
                    string sDeviceNumber = e.Node.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                    M1Fleet.Data.Device dev = DataManager.GetRegisteredDevice(sDeviceNumber);

                    m_sSelectedDeviceID = sDeviceNumber;
                    DataTable dt = M1Fleet.Data.DataManager.GetLatestVersionSms(sDeviceNumber);
                    if (dt.Rows.Count > 0)
                    {
                        Dictionary<string, string> verMsg;
                        // A Version message writes firmware, directory-file, language-file and
                        // IMEI values to the registered device. verMsg must contain all four keys,
                        // or the indexer throws a KeyNotFoundException.
                        MessageType mType = MessageParser.GetMessageType(dt.Rows[0]["Message"].ToString(), out verMsg);
                        if (mType == MessageType.Version)
                        {
                            Hashtable ht = new Hashtable();
                            ht["Number"] = dt.Rows[0]["Number"].ToString();
                            ht["Firmwareversion"] = verMsg["FirmwareVersion"];
                            ht["Ldversion"] = verMsg["LocationDirectoryFileVersion"];
                            ht["LfVersion"] = verMsg["LanguageFileVersion"];
                            ht["IMEI"] = verMsg["IMEI"];
                            M1Fleet.Data.DataManager.UpdateRegisteredDevice(ht);
                        }

                        // The update check runs with the latest message text whatever its type,
                        // and reports to lblUpdateDevice.
                        WelvadorCDeviceUpdateChecker dataCheckUpdate = new WelvadorCDeviceUpdateChecker()
                        {
                            pDisplayUpdateControl = lblUpdateDevice,
                            pVersionString = dt.Rows[0]["Message"].ToString()
                        };
                        dataCheckUpdate.CheckDeviceUpdateServer();
                    }
                    else
                    {
                        // The update group is hidden when the device has no version message.
                        grpDeviceUpdate.Visible = false;
                    }
                    M1Fleet.Data.Device device = DataManager.GetRegisteredDevice(sDeviceNumber);
                    if (device != null)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Paging restarts at the first page before LoadData, and setPageNumber
                        // then refreshes the page display.
                        currentPage = 0;
                        currentTotalPage = 0;
                        LoadData(sDeviceNumber, 33, device);
                        setPageNumber();
                        // m_sSelectedNode stores the node's label text, which FillDeviceList later
                        // compares with device names.
                        m_sSelectedNode = e.Node.Text.ToString();
                        if (tabControl1.SelectedTab == tabReport)
                        {
                            // Reports are marked read only while the Reports tab is showing. The
                            // label is then rebuilt so its count matches.
                            M1Fleet.Data.DataManager.MarkMessagesAsRead(device.DeviceNumber);
                            Int32 i = 0;
                            // Apostrophes are doubled for the DataTable filter literal. Example:
                            // a'b becomes 'a''b'.
                            DataRow[] dtDevicesRow = m_dtDevices.Select("Number = '" + (device.DeviceNumber ?? string.Empty).Replace("'", "''") + "'");
                            if (dtDevicesRow.Length == 1)
                            {
                                e.Node.Text = getLabelString(sDeviceNumber, dtDevicesRow[0]["Name"].ToString(), ref i);
                            }
                        }
                        FillFuelRecords(sDeviceNumber);
                        // The cursor goes back to the default only if loading finishes without an
                        // exception.
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps m_alNumberLiveTrack, a list of upper-case device numbers, in step with the check
        /// boxes.
        /// </summary>
        private void tvDeviceList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                foreach (TreeNode tn in e.Node.Nodes)
                {
                    // A group's check state is copied to each child node, and each child's number
                    // is then added to or removed from the list.
                    tn.Checked = e.Node.Checked;
                    if (tn.Checked)
                    {
                        if (tn.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                        {
                            string sNumber = tn.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                            m_alNumberLiveTrack.Add(sNumber);
                        }
                    }
                    else
                    {
                        if (tn.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                        {
                            string sNumber = tn.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);

                            // Removal stops at the first matching entry, so only one copy of a
                            // number is removed each time.
                            for (int i = 0; i < m_alNumberLiveTrack.Count; i++)
                            {
                                if (m_alNumberLiveTrack[i].ToString().ToUpper() == sNumber.ToUpper())
                                {
                                    m_alNumberLiveTrack.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (e.Node.Checked)
                {
                    if (e.Node.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                    {
                        string sNumber = e.Node.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);
                        m_alNumberLiveTrack.Add(sNumber);
                    }
                }
                else
                {
                    if (e.Node.Tag.ToString().ToUpper().StartsWith("DEVICE:"))
                    {
                        string sNumber = e.Node.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty);

                        for (int i = 0; i < m_alNumberLiveTrack.Count; i++)
                        {
                            if (m_alNumberLiveTrack[i].ToString().ToUpper() == sNumber.ToUpper())
                            {
                                m_alNumberLiveTrack.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }
        }

        public void FillComboGroup()
        {
            m_dtGroups = M1Fleet.Data.DataManager.GetGroups();
            DataRow drow = m_dtGroups.NewRow();
            // The blank row uses id -1, the same id FillDeviceList treats as "no group". After
            // sorting by id, it comes before every group with a non-negative id.
            drow["Grp_ID"] = -1;
            drow["Grp_Description"] = string.Empty;
            m_dtGroups.Rows.Add(drow);
            m_dtGroups.AcceptChanges();

            m_dtGroups.DefaultView.Sort = "Grp_ID";
            // The view is bound before ValueMember and DisplayMember are set. SelectedValue is
            // assigned only after all three.
            cboGroups.DataSource = m_dtGroups.DefaultView;
            cboGroups.ValueMember = "Grp_ID";
            cboGroups.DisplayMember = "Grp_Description";
            // The box keeps showing the group of the device shown in the panel.
            Device dev = DataManager.GetRegisteredDevice(srcDeviceNumber);
            if (dev != null)
                cboGroups.SelectedValue = (long)dev.GroupID;
        }
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The group id is parsed from the tag after removing "Group:" exactly. On a device
            // node's tag, int.Parse would throw. The tree is not rebuilt in this handler.
            FrmGroupRename frmRename = new FrmGroupRename()
            {
                OldName = tvDeviceList.SelectedNode.Text,
                GroupID = int.Parse(tvDeviceList.SelectedNode.Tag.ToString().Replace("Group:", string.Empty))
            };
            frmRename.ShowDialog(this);
        }
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TreeNode tnRemove = tvDeviceList.SelectedNode;
            // The prefix check ignores case, while the Replace below needs "Group:" exactly, as
            // FillDeviceList writes it. For device nodes nothing happens.
            if (tnRemove.Tag.ToString().ToUpper().StartsWith("GROUP:"))
            {
                M1Fleet.Data.DataManager.DeleteGroup(int.Parse(tnRemove.Tag.ToString().Replace("Group:", string.Empty)));
                // After the delete, the tree and the group combo box are both rebuilt, so neither
                // still shows the removed group.
                FillDeviceList();
                FillComboGroup();
            }
        }

        private void newGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the add-group dialog modally. The tree is not refreshed in this handler.
            FrmAddGroup frmGroup = new FrmAddGroup();
            frmGroup.ShowDialog(this);
        }
        private void addGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same add-group dialog as newGroupToolStripMenuItem_Click, again modally
            // and without refreshing the tree.
            FrmAddGroup frmGroup = new FrmAddGroup();
            frmGroup.ShowDialog(this);
        }

    }
}

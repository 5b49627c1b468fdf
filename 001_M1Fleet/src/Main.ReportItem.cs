/*
 * Builds the Report controls that show one received SMS in the main form, and holds a few
 * form-level helpers. CreateReportItem splits the message on ': ' and ', ', takes piece 0 as the
 * device name and piece 1 as the timestamp, and joins the middle pieces into the report text. It
 * then picks icons, globe visibility and bold blue text spans by searching the lowered message for
 * keyword fields kept on Main. HideGlobe and ShowGlobe switch the globe icon and the hand cursor
 * together. Form1_Load wires the schedule timers, grid and tree events, date filters and the first
 * device selection. The ten-second schedule checker and the scheduled task manager share the
 * tSchedules field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using M1Fleet.Comms;
using M1Fleet.Data;
using M1Fleet;

using System.ServiceProcess;
using System.Threading;

using System.Text.RegularExpressions;

using Pelvotra.M1.Scheduler;
using System.Xml.Xsl;
using System.Globalization;


namespace M1Fleet
{
    public partial class Main : Form
    {
        #region Primary Methods

        #region Create Report Item
        /// <summary>
        /// Returns a Report control for one message, or null when showAll is false and the type is
        /// Report. A non-empty messageType must be an exact MessageType member name, because
        /// Enum.Parse throws on anything else. In the show-all path messageID must convert to an
        /// int. The show-all path sets globe visibility, the map tooltip and highlighted spans for
        /// each keyword case. The other path builds a lighter report, colors only the coordinate
        /// spans and attaches the copy-tooltip handler.
        /// </summary>
        private Report CreateReportItem(string number, string message, string messageType, bool showAll, string messageID)
        {
            #region An SMS was received
            // When no type name is passed, the type is inferred from the message text. Otherwise
            // the given name wins, even if the text would suggest another type.
            MessageType msgType

                = (messageType == string.Empty || messageType == null || messageType.Length < 0)
                ? MessageParser.GetMessageType(message)
                : (MessageType)Enum.Parse(typeof(MessageType), messageType);
            #endregion An SMS was received


            #region Create a new Report Item
            // showAll selects the full rendering below. When it is false, Report-type messages are
            // dropped in the else branch.
            if (showAll)
            {
                #region Show All
                //New Message
                string[] Lines = message.Split(new string[] { ": ", ", " }, 
                    StringSplitOptions.None);
                // The number of coordinate strings returned here chooses the highlighting block: 2
                // for one position, 4 for a trip with two positions.
                string[] coordinates = getCoordinates(Lines);
                string msgstring = string.Empty;
                string timestamp = string.Empty;
                // Piece 0 and the last piece are left out of the loop, and index 1 is kept apart
                // as the timestamp. Example: 'Car: 10:05, moving, 12.5, 01/02' gives pieces Car,
                // 10:05, moving, 12.5 and 01/02, with 10:05 as the timestamp.
                for (int i = 1; i < Lines.Length - 1; i++)
                {
                    if (i == 1)
                    {
                        timestamp = Lines[i];
                    }
                    else
                    {
                        double x;
                        // Numbers are parsed with the invariant culture. A value whose default
                        // string form is longer than ten characters is appended as that string,
                        // and a piece that also parses as an int is appended with no separator. In
                        // the example, 12.5 parses as a double whose text has only four
                        // characters, and it fails int.TryParse, so nothing is appended for it.
                        if (double.TryParse(Lines[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x))
                        {
                            if (x.ToString().Length > 10)
                                msgstring += x.ToString();
                            int y;
                            if (int.TryParse(Lines[i], out y))
                                msgstring += y.ToString();
                        }
                        else
                        {
                            // Text pieces keep a trailing ', ', so the joined report text reads
                            // like the original list. In the example msgstring becomes 'moving, '.
                            if (i > 1)
                                msgstring += Lines[i] + ", ";
                        }
                    }                    
                }

                string tmpMarker = string.Empty;
                // The marker icon is chosen from the timestamp plus the joined text before the
                // trailing separator is trimmed. An empty result means no find marker, and that is
                // tested again near the end.
                tmpMarker = util.GetFindMarkerIcon(MessageParser.GetMarkerType(timestamp + " " + msgstring));

                // The trailing ', ' is cut only when the text is longer than ten characters.
                // 'moving, ' has eight characters, so it keeps its separator.
                if (msgstring.Length > 10)
                    msgstring = msgstring.Substring(0, msgstring.Length - 2);
                Report report = new Report();
                report.RawMessage = Lines;
                report.ReportText = msgstring;
                // The date-time text is the last piece, then ' - ', then the timestamp. The
                // example gives '01/02 - 10:05'.
                report.DateTimeText = Lines[Lines.Length - 1].ToString() + " - " + timestamp;
                report.ReportCoordinates = coordinates;
                report.DeviceSource = number;
                report.DeviceName = Lines[0];
                // The globe starts visible with a hand cursor, and the later keyword branches may
                // hide it again.
                report.ReportGlobeIcon.Visible = true;
                report.ReportIconPictureBox.Cursor = Cursors.Hand;


                report.ReportMarkerIconPath = tmpMarker;


                // This moves the globe right after the date-time control for firmware,
                // trip-started and trip-report messages. The marker block further down sets the
                // globe's location again for every report.
                if (message.ToLower().Contains(strFirmwareVersion.ToLower()) || message.ToLower().Contains(strTripStarted.ToLower()) || message.ToLower().Contains(strTripReport.ToLower()))
                    report.ReportGlobeIcon.Left = report.ReportDateTimeControl.Left + report.ReportDateTimeControl.Width + 2;

                // The first keyword found picks the icon variant (1, 2 or 3) passed to
                // GetReportIconPath. Nearest-location messages use the Find icon whatever their
                // parsed type is. Some keyword fields are lowered before the search and others are
                // compared as they are stored.
                if (message.ToLower().Contains(strIgnitionOn))
                    report.ImageLoc = util.GetReportIconPath(msgType, 1);
                else if (message.ToLower().Contains(strIgnitionOff))
                    report.ImageLoc = util.GetReportIconPath(msgType, 2);
                else if (message.ToLower().Contains(strReporting))
                    report.ImageLoc = util.GetReportIconPath(msgType, 3);
                else if (message.ToLower().Contains(strParsedSettings.ToLower()))
                    report.ImageLoc = util.GetReportIconPath(msgType, 3);    //PeriodicReporting
                else if (message.ToLower().Contains(strNearestLocations))
                    report.ImageLoc = util.GetReportIconPath(MessageType.Find, 1);
                else
                    report.ImageLoc = util.GetReportIconPath(msgType, 1);
                //anchored to the top, left and right so that the report resizes and stretches with the panel
                report.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
                // Convert.ToInt32 throws on non-numeric text and returns 0 for a null string.
                report.MessageID = Convert.ToInt32(messageID);
                report.ReportText_ToolTip = message;
                // A new ToolTip is created for each report. The icon's tip starts empty and gets
                // mapToolTipText only in the coordinate blocks below.
                ToolTip btnToolTip1 = new ToolTip();
                btnToolTip1.SetToolTip(report.ReportIconPictureBox, "");
                int atPosition = -1;
                int nextComma = -1;
                Font selectionFont;
                #region Message with 1 set of GPS Coordinates

                // A type cannot equal Trip and Report at the same time, so the type test passes
                // for every type. The coordinate count alone decides whether this block runs.
                if (coordinates.Length == 2 & (msgType != MessageType.Trip | msgType != MessageType.Report))
                {
                    // Nearest-location and reporting messages get no globe even when they carry a
                    // position. The first test reads the date-time control, not the message.
                    if (report.ReportDateTimeControl.Text.Contains(strNearestLocations))
                        HideGlobe(report);
                    else if (message.ToLower().Contains(strReporting))
                        HideGlobe(report);
                    btnToolTip1.SetToolTip(report.ReportIconPictureBox, mapToolTipText);

                    #region Coloring of the AT Portion of the report
                    // The span starts at ' '+strAT+' ' in the lowered text. If that is absent, it
                    // starts at ' '+strOF, searched in the original case.
                    atPosition = msgstring.ToLower().IndexOf(" " + strAT + " ");
                    if (atPosition == -1)
                        atPosition = msgstring.IndexOf(" " + strOF);

                    nextComma = -1;
                    if (atPosition != -1)
                    {
                        string nOriginal = "";
                        // A match at index 0 drops the first two characters. Any other match keeps
                        // the tail from the match onward.
                        if (atPosition == 0)
                        {
                            nOriginal = msgstring.Substring(2, msgstring.Length - 2);
                        }
                        else
                        {
                            nOriginal = msgstring.Substring(atPosition, msgstring.Length - atPosition);
                        }

                        // Of the tail's comma-separated pieces, the last one that is exactly two
                        // characters long marks the end. That end is its first index in the
                        // lowered text plus two.
                        string[] splitLo = nOriginal.Split(new String[] { ", " }, StringSplitOptions.None);

                        foreach (string lo in splitLo)
                        {
                            if (lo.Length == 2)
                                nextComma = msgstring.ToLower().IndexOf(lo);
                        }

                        // With no two-character piece, the span ends at the next comma after the
                        // match, or at the end of the text when there is none.
                        if (nextComma == -1)
                            nextComma = msgstring.ToLower().IndexOf(",", atPosition);
                        else
                            nextComma += 2;

                        if (nextComma == -1)
                            nextComma = msgstring.Length;
                    }
                    // Worked case: a match at 6 and an end at 17 give a selection start of 9
                    // (three characters past the match) and a length of 17 - 9 = 8.
                    if (atPosition > -1 & nextComma > -1)
                    {
                        atPosition += 3;
                        nextComma -= atPosition;
                        // TextBox.Select takes a start and a length, so the end index is turned
                        // into a length first.
                        report.ReportTextBox.Select(atPosition, nextComma);
                        selectionFont = new
                            Font(report.ReportTextBox.Font, FontStyle.Bold);
                        report.ReportTextBox.SelectionFont = selectionFont;
                        report.ReportTextBox.SelectionColor = Color.Blue;
                    }
                    else
                    {
                        // For Find messages with no span yet, strAT is searched without a leading
                        // space. If it is absent, IndexOf gives -1 and the start becomes 2.
                        if (msgType == MessageType.Find)
                        {
                            atPosition = msgstring.IndexOf(strAT + " ");
                            nextComma = msgstring.Length;

                            atPosition += 3;
                            nextComma -= atPosition;
                            report.ReportTextBox.Select(atPosition, nextComma);
                            selectionFont = new
                                Font(report.ReportTextBox.Font, FontStyle.Bold);
                            report.ReportTextBox.SelectionFont = selectionFont;
                            report.ReportTextBox.SelectionColor = Color.Blue;

                            // Splitting on bare commas leaves each later piece with its leading
                            // space. Pieces that contain strAT become bold blue, and the others
                            // are reset to regular black.
                            string[] splitLo = report.ReportText.Split(new char[] { ',' });
                            foreach (string lo in splitLo)
                            {
                                if (lo.Contains(strAT + " "))
                                {
                                    // Each strAT piece takes its start from the first strAT in the
                                    // whole report text, not from its own position.
                                    atPosition = report.ReportText.IndexOf(strAT + " ") + (strAT + " ").Length;
                                    nextComma = atPosition + lo.Length - 1;

                                    report.ReportTextBox.Select(atPosition, nextComma);
                                    selectionFont = new
                                        Font(report.ReportTextBox.Font, FontStyle.Bold);
                                    report.ReportTextBox.SelectionFont = selectionFont;
                                    report.ReportTextBox.SelectionColor = Color.Blue;
                                }
                                else
                                {
                                    // Other pieces are found by their first occurrence in the box.
                                    // A repeated piece therefore always recolors its first copy.
                                    atPosition = report.ReportTextBox.Text.IndexOf(lo.ToString());
                                    nextComma = atPosition + lo.ToString().Length;
                                    report.ReportTextBox.Select(atPosition, nextComma);
                                    selectionFont = new
                                        Font(report.ReportTextBox.Font, FontStyle.Regular);
                                    report.ReportTextBox.SelectionFont = selectionFont;
                                    report.ReportTextBox.SelectionColor = Color.Black;
                                }
                            }

                            if (message.ToLower().Contains(strNearestLocations))
                                HideGlobe(report);
                            else if (message.ToLower().Contains(strReporting))
                                HideGlobe(report);

                            // An old-position note is set back to regular black after the blue
                            // span has been applied.
                            if (message.ToLower().Contains(strOldPosition))
                            {
                                atPosition = report.ReportTextBox.Text.IndexOf(strOldPosition);
                                nextComma = atPosition + strOldPosition.Length;
                                report.ReportTextBox.Select(atPosition, nextComma);
                                selectionFont = new
                                    Font(report.ReportTextBox.Font, FontStyle.Regular);
                                report.ReportTextBox.SelectionFont = selectionFont;
                                report.ReportTextBox.SelectionColor = Color.Black;
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                //4 Coordinates
                if (coordinates.Length == 4 & msgType == MessageType.Trip)
                {
                    // Trips with two coordinate pairs keep the globe unless the message lists
                    // nearest locations, and both legs get highlighted.
                    if (message.ToLower().Contains(strNearestLocations))
                        HideGlobe(report);
                    else
                    {
                        report.ReportGlobeIcon.Visible = true;
                        report.ReportIconPictureBox.Cursor = Cursors.Hand;
                    }

                    btnToolTip1.SetToolTip(report.ReportIconPictureBox, mapToolTipText);

                    #region Coloring of the AT Portions of the report
                    // Splitting on ', '+strEnd separates the two legs, and coloring happens only
                    // when there are exactly two parts. finalStep moves the second leg's indexes
                    // back into the full text: it is the first leg's length plus 5. Example: a
                    // first leg of 20 characters with a second-leg match at 6 and an end at 14
                    // gives a start of 6+3+25 = 34 and a length of 39 - 34 = 5.
                    string[] modifiedMsg = msgstring.Split(new String[] { ", " + strEnd }, StringSplitOptions.None);
                    int finalStep = 0;
                    if (modifiedMsg.Length == 2)
                    {
                        foreach (string item in modifiedMsg)
                        {
                            atPosition = item.IndexOf(" " + strAT);
                            if (atPosition == -1)
                                atPosition = item.IndexOf(" " + strOF);

                            nextComma = -1;
                            if (atPosition != -1)
                            {
                                // The tail is cut from the whole msgstring, but with an index
                                // measured inside the current leg.
                                string nOriginal = msgstring.Substring(atPosition, msgstring.Length - atPosition);
                                string[] splitLo = nOriginal.Split(new String[] { ", " }, StringSplitOptions.None);

                                foreach (string lo in splitLo)
                                {
                                    if (lo.Length == 2)
                                    {
                                        nextComma = msgstring.ToLower().IndexOf(lo);
                                    }
                                }

                                // If no two-character piece is found, the span ends at ',
                                // '+strTripTime. Either found end gets 2 added. Only when both
                                // searches fail do the next comma, or then the leg's end, mark the
                                // end.
                                if (nextComma == -1)
                                    nextComma = item.IndexOf(", " + strTripTime);

                                if (nextComma == -1)
                                    nextComma = item.IndexOf(",", atPosition);
                                else
                                    nextComma += 2;

                                if (nextComma == -1)
                                    nextComma = item.Length;
                            }

                            if (atPosition > -1 & nextComma > -1)
                            {
                                atPosition = atPosition + 3 + finalStep;
                                nextComma = nextComma + finalStep;
                                nextComma -= atPosition;
                                report.ReportTextBox.Select(atPosition, nextComma);
                                selectionFont = new
                                    Font(report.ReportTextBox.Font, FontStyle.Bold);
                                report.ReportTextBox.SelectionFont = selectionFont;
                                report.ReportTextBox.SelectionColor = Color.Blue;
                            }
                            finalStep = item.Length + 5;
                        }
                    }
                    #endregion
                    
                }
                else if (msgType == MessageType.ReportingIsTurned)
                    HideGlobe(report);
                else if (report.ReportDateTimeControl.Text.ToLower().Contains(strPeriodicFind))
                    HideGlobe(report);
                else if (report.ReportText.Contains(strParameter))
                    HideGlobe(report);
                else if (report.ReportDateTimeControl.Text.ToLower().Contains(strFirmwareVersion))
                    HideGlobe(report);
                else if (report.ReportDateTimeControl.Text.ToLower().Contains(strWithAuthority))
                    HideGlobe(report);
                else if (report.ReportDateTimeControl.Text.ToLower().Contains(strParsedLock))
                    HideGlobe(report);
                else if (report.ReportDateTimeControl.Text.ToLower().Contains(strParsedName))
                    HideGlobe(report);
                else
                    HideGlobe(report);

                // This keyword chain has the final say on the globe. The else-chain just above
                // hides the globe in each of its branches, so only a four-coordinate Trip reaches
                // this point with the globe as earlier code left it. A disable message hides the
                // globe and takes the Report icon, and each listed event keyword shows the globe
                // again.
                if (message.ToLower().Contains(strDisable))
                {
                    HideGlobe(report);
                    report.ImageLoc = util.GetReportIconPath(MessageType.Report, 1);
                }
                else if (message.ToLower().Contains(strIgnitionOn))
                    ShowGlobe(report);
                else if (message.ToLower().Contains(strIgnitionOff))
                    ShowGlobe(report);
                else if (message.ToLower().Contains(strParked))
                    ShowGlobe(report);
                else if (message.ToLower().Contains(strAlarmDetected))
                    ShowGlobe(report);
                else if (message.ToLower().Contains(strTripReport))
                    ShowGlobe(report);
                else if (message.ToLower().Contains(strStopped))
                    ShowGlobe(report);
                else if (message.ToLower().Contains(strTripStarted))
                    ShowGlobe(report);
                else if (message.ToLower().Contains(strMotionAlarm))
                    ShowGlobe(report);
                else if (message.ToLower().Contains(strMoving))
                    ShowGlobe(report);
                else if (message.ToLower().Contains(strZoneCrossing))
                    ShowGlobe(report);
                else if (message.ToLower().Contains(strLowPower))
                    ShowGlobe(report);

                // With a marker path, the find marker goes after the date-time label and the globe
                // after the marker. Without one, the globe sits right after the date-time control.
                // The 2-pixel gaps keep the icons apart.
                if (tmpMarker != string.Empty)
                {
                    report.ShowFindMarker = true;
                    report.FindMarkerImageLocation = tmpMarker;

                    report.FindMarker.Location = new Point(report.DateTimeLabel.Location.X + report.DateTimeLabel.Width + 2, report.FindMarker.Location.Y);

                    report.ReportGlobeIcon.Location = new Point(report.FindMarker.Location.X + report.FindMarker.Width + 2, report.ReportGlobeIcon.Location.Y);                
                }
                else
                {
                    report.ReportGlobeIcon.Location = new Point(report.ReportDateTimeControl.Location.X + report.ReportDateTimeControl.Width + 2, report.ReportGlobeIcon.Location.Y);                                
                }

                // For a nearest-location list, the whole text is made bold blue first and the
                // globe is hidden. Then each place's lead-in, up to and including the direction
                // word with strOF, or the strAT, is set back to regular black, so only the place
                // names stay blue.
                if (report.ReportDateTimeControl.Text.ToLower().Contains(strNearestLocations))
                {
                    atPosition = 0;
                    nextComma = 0;
                    atPosition = 0;
                    nextComma = report.ReportTextBox.Text.Length - 1;
                    report.ReportTextBox.Select(atPosition, nextComma);
                    selectionFont = new
                        Font(report.ReportTextBox.Font, FontStyle.Bold);
                    report.ReportTextBox.SelectionFont = selectionFont;
                    report.ReportTextBox.SelectionColor = Color.Blue;

                    report.ReportGlobeIcon.Visible = false;
                    report.ReportIconPictureBox.Cursor = Cursors.Default;

                    string leadIn = "";
                    // The loop starts at 2, past the device name and the timestamp, and it
                    // includes the last piece.
                    for (int i = 2; i < Lines.Length; i++)
                    {
                        atPosition = 0;

                        // Each offset is added to the keyword's index, so the lead-in length
                        // covers the keyword and the characters right after it.
                        if (Lines[i].ToString().Contains(strAT + " "))
                            nextComma = Lines[i].ToString().Substring(0, Lines[i].ToString().IndexOf(strAT + " ") + 3).Length;
                        else if (Lines[i].ToString().Contains(" " + strN + " " + strOF))
                            nextComma = Lines[i].ToString().Substring(0, Lines[i].ToString().IndexOf(" " + strN + " ") + 5).Length;
                        else if (Lines[i].ToString().Contains(" " + strS + " " + strOF))
                            nextComma = Lines[i].ToString().Substring(0, Lines[i].ToString().IndexOf(" S ") + 5).Length;
                        else if (Lines[i].ToString().Contains(" " + strE + " " + strOF))
                            nextComma = Lines[i].ToString().Substring(0, Lines[i].ToString().IndexOf(" " + strE + " ") + 5).Length;
                        else if (Lines[i].ToString().Contains(" " + strW + " " + strOF))
                            nextComma = Lines[i].ToString().Substring(0, Lines[i].ToString().IndexOf(" " + strW + " ") + 5).Length;
                        else if (Lines[i].ToString().Contains(" " + strNE + " " + strOF))
                            nextComma = Lines[i].ToString().Substring(0, Lines[i].ToString().IndexOf(" " + strNE + " ") + 6).Length;
                        else if (Lines[i].ToString().Contains(" " + strNW + " " + strOF))
                            nextComma = Lines[i].ToString().Substring(0, Lines[i].ToString().IndexOf(" " + strNW + " ") + 6).Length;
                        else if (Lines[i].ToString().Contains(" " + strSE + " " + strOF))
                            nextComma = Lines[i].ToString().Substring(0, Lines[i].ToString().IndexOf(" " + strSE + " ") + 6).Length;
                        else if (Lines[i].ToString().Contains(" " + strSW + " " + strOF))
                            nextComma = Lines[i].ToString().Substring(0, Lines[i].ToString().IndexOf(" " + strSW + " ") + 6).Length;
                        else if (Lines[i].ToString() == strOldPosition)
                            nextComma = M1Fleet.Comms.MessageParser._lfData["46"].ToString().Length - 1;
                        else
                            nextComma = Lines[i].ToString().Length - 1;

                        // leadIn is the piece's first nextComma characters. It locates the piece
                        // in the box when the piece has no strAT.
                        leadIn = Lines[i].ToString().Substring(0, nextComma);

                        if (Lines[i].ToString().Contains(strAT + " "))
                            atPosition = report.ReportTextBox.Text.IndexOf(Lines[i].ToString());
                        else
                            atPosition = report.ReportTextBox.Text.IndexOf(leadIn);

                        // Pieces that are not found in the text box are left uncolored.
                        if (atPosition > -1)
                        {
                            
                            report.ReportTextBox.Select(atPosition, nextComma);
                            selectionFont = new
                                Font(report.ReportTextBox.Font, FontStyle.Regular);
                            report.ReportTextBox.SelectionFont = selectionFont;
                            report.ReportTextBox.SelectionColor = Color.Black;
                        }
                    }
                }


                #region Coloring of the NOs
                // Trip-started messages with one coordinate pair and no ' '+strKM+' ' get the same
                // per-piece coloring as Find messages above.
                if (message.ToLower().Contains(strTripStarted))
                {
                    if (!message.ToLower().Contains(" " + strKM + " "))
                    {
                        if (coordinates.Length == 2 & msgType == MessageType.Trip)
                        {
                            atPosition = 0;
                            nextComma = 0;

                            string[] splitLo = report.ReportText.Split(new char[] { ',' });
                            foreach (string lo in splitLo)
                            {
                                if (lo.Contains(strAT + " "))
                                {
                                    atPosition = report.ReportText.IndexOf(strAT + " ") + (strAT + " ").Length;
                                    nextComma = atPosition + lo.Length - 1;

                                    report.ReportTextBox.Select(atPosition, nextComma);
                                    selectionFont = new
                                        Font(report.ReportTextBox.Font, FontStyle.Bold);
                                    report.ReportTextBox.SelectionFont = selectionFont;
                                    report.ReportTextBox.SelectionColor = Color.Blue;
                                }
                                else
                                {
                                    atPosition = report.ReportTextBox.Text.IndexOf(lo.ToString());
                                    nextComma = atPosition + lo.ToString().Length;
                                    report.ReportTextBox.Select(atPosition, nextComma);
                                    selectionFont = new
                                        Font(report.ReportTextBox.Font, FontStyle.Regular);
                                    report.ReportTextBox.SelectionFont = selectionFont;
                                    report.ReportTextBox.SelectionColor = Color.Black;
                                }
                            }
                        }
                    }
                }
                #endregion
                #endregion Show All
                // The show-all report is returned without the copy-tooltip handler that the other
                // path attaches.
                return report;
            }
            #region Exception for ShowAll
            else
            {
                // Without showAll, Report-type messages produce no control, and the caller
                // receives null.
                if (msgType != MessageType.Report)
                {
                    //New Message
                    string[] Lines = message.Split(new string[] { ": ", ", " },
                        StringSplitOptions.None);
                    string[] coordinates = getCoordinates(Lines);
                    string msgstring = string.Empty;
                    string timestamp = string.Empty;
                    // The parsing matches the show-all loop, except that a numeric piece is
                    // appended only when it parses as an int.
                    for (int i = 1; i < Lines.Length - 1; i++)
                    {
                        if (i == 1)
                            timestamp = Lines[i];

                        double x;
                        if (i != 1 && double.TryParse(Lines[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x))
                        {
                            int y;
                            if (int.TryParse(Lines[i], out y))
                                msgstring += y.ToString();
                        }
                        else if (i > 1)
                            msgstring = msgstring + Lines[i] + ", ";
                    }

                    string tmpMarker = string.Empty;
                    tmpMarker = util.GetFindMarkerIcon(MessageParser.GetMarkerType(timestamp + " " + msgstring));

                    if (msgstring.Length > 10)
                        msgstring = msgstring.Substring(0, msgstring.Length - 2);
                    Report report = new Report();
                    report.RawMessage = Lines;
                    report.ReportText = msgstring;
                    report.DateTimeText = Lines[Lines.Length - 1].ToString() + " - " + timestamp;
                    report.ReportCoordinates = coordinates;
                    report.DeviceSource = number;
                    report.DeviceName = Lines[0];


                    report.ReportMarkerIconPath = tmpMarker;


                    // Unlike the show-all path, this path has no nearest-location icon case, and
                    // the globe stays in its default state.
                    if (message.ToLower().Contains(strIgnitionOn))
                        report.ImageLoc = util.GetReportIconPath(msgType, 1);
                    else if (message.ToLower().Contains(strIgnitionOff))
                        report.ImageLoc = util.GetReportIconPath(msgType, 2);
                    else if (message.ToLower().Contains(strReporting))
                        report.ImageLoc = util.GetReportIconPath(msgType, 3);
                    else if (message.ToLower().Contains(strParsedSettings.ToLower()))
                        report.ImageLoc = util.GetReportIconPath(msgType, 3);    //PeriodicReporting
                    else
                        report.ImageLoc = util.GetReportIconPath(msgType, 1);
                    //anchored to the top, left and right so that the report resizes and stretches with the panel
                    report.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
                    // MessageID is not set on this path, so it keeps the Report control's own
                    // default.
                    report.ReportText_ToolTip = message;

                    #region Message with 1 set of GPS Coordinates

                    // The type test passes for every type here too. strAT is searched without a
                    // leading space and in the original case.
                    if (coordinates.Length == 2 & (msgType != MessageType.Trip | msgType != MessageType.Report))
                    {
                        int atPosition = msgstring.IndexOf(strAT + " ");
                        if (atPosition == -1)
                            atPosition = msgstring.IndexOf(strOF + " ");

                        int nextComma = -1;
                        if (atPosition != -1)
                        {
                            string nOriginal = msgstring.Substring(atPosition, msgstring.Length - atPosition);

                            string[] splitLo = nOriginal.Split(new String[] { ", " }, StringSplitOptions.None);

                            foreach (string lo in splitLo)
                            {
                                if (lo.Length == 2)
                                    nextComma = msgstring.ToLower().IndexOf(lo);
                            }

                            if (nextComma == -1)
                                nextComma = msgstring.ToLower().IndexOf(",", atPosition);
                            else
                                nextComma += 2;

                            if (nextComma == -1)
                                nextComma = msgstring.Length;
                        }
                        // The same start-plus-three and end-to-length steps as the show-all path
                        // turn the found indexes into a Select call.
                        if (atPosition > -1 & nextComma > -1)
                        {
                            atPosition += 3;
                            nextComma -= atPosition;
                            report.ReportTextBox.Select(atPosition, nextComma);
                            Font selectionFont = new
                                Font(report.ReportTextBox.Font, FontStyle.Bold);
                            report.ReportTextBox.SelectionFont = selectionFont;
                            report.ReportTextBox.SelectionColor = Color.Blue;
                        }

                    }
                    #endregion

                    #region Message with 2 sets of GPS Coordinates

                    // The two-leg coloring matches the show-all path. The tip goes on the form's
                    // shared btnToolTip instead of a tooltip made for this report.
                    if (coordinates.Length == 4 & msgType == MessageType.Trip)
                    {
                        if (message.Contains(strNearestLocations))
                            report.ReportGlobeIcon.Visible = false;
                        else
                            report.ReportGlobeIcon.Visible = true;
                        report.ReportIconPictureBox.Cursor = Cursors.Hand;
                        btnToolTip.SetToolTip(report.ReportIconPictureBox, mapToolTipText);

                        #region Coloring of the AT Portions of the report
                        string[] modifiedMsg = msgstring.Split(new String[] { ", " + strEnd }, StringSplitOptions.None);
                        int finalStep = 0;
                        if (modifiedMsg.Length == 2)
                        {
                            foreach (string item in modifiedMsg)
                            {
                                int atPosition = item.IndexOf(" " + strAT);
                                if (atPosition == -1)
                                    atPosition = item.IndexOf(" " + strOF);

                                int nextComma = -1;
                                if (atPosition != -1)
                                {
                                    string nOriginal = msgstring.Substring(atPosition, msgstring.Length - atPosition);
                                    string[] splitLo = nOriginal.Split(new String[] { ", " }, StringSplitOptions.None);

                                    foreach (string lo in splitLo)
                                    {
                                        if (lo.Length == 2)
                                        {
                                            nextComma = msgstring.ToLower().IndexOf(lo);
                                        }
                                    }

                                    if (nextComma == -1)
                                        nextComma = item.IndexOf(", " + strTripTime);

                                    if (nextComma == -1)
                                        nextComma = item.IndexOf(",", atPosition);
                                    else
                                        nextComma += 2;

                                    if (nextComma == -1)
                                        nextComma = item.Length;
                                }

                                if (atPosition > -1 & nextComma > -1)
                                {
                                    atPosition = atPosition + 3 + finalStep;
                                    nextComma = nextComma + finalStep;
                                    nextComma -= atPosition;
                                    report.ReportTextBox.Select(atPosition, nextComma);
                                    Font selectionFont = new
                                        Font(report.ReportTextBox.Font, FontStyle.Bold);
                                    report.ReportTextBox.SelectionFont = selectionFont;
                                    report.ReportTextBox.SelectionColor = Color.Blue;
                                }
                                // The next leg's indexes are shifted by this leg's length plus 5
                                // for the separator.
                                finalStep = item.Length + 5;
                            }
                        }
                        #endregion
                    }
                    #endregion
                    if (tmpMarker != string.Empty)
                    {
                        report.ShowFindMarker = true;
                        report.FindMarkerImageLocation = tmpMarker;

                        report.FindMarker.Location = new Point(report.DateTimeLabel.Location.X + report.DateTimeLabel.Width + 2, report.FindMarker.Location.Y);

                        report.ReportGlobeIcon.Location = new Point(report.FindMarker.Location.X + report.FindMarker.Width + 2, report.ReportGlobeIcon.Location.Y);
                    }
                    else
                    {
                        report.ReportGlobeIcon.Location = new Point(report.ReportDateTimeControl.Location.X + report.ReportDateTimeControl.Width + 2, report.ReportGlobeIcon.Location.Y);
                    }

                    // Only this path hooks btnCopyToolTip_Click, which copies a button's Tag text
                    // to the clipboard.
                    report.ReportCopyToolTip += new EventHandler(btnCopyToolTip_Click);

                    return report;
                }
                else
                {
                    return null;
                }
            }
            #endregion
            #endregion
        }
        #endregion

        #region Report Helpers
        #region hide or show globe
        /// <summary>
        /// A hidden globe goes with the default cursor, so the icon no longer looks clickable.
        /// </summary>
        private void HideGlobe(Report rep)
        {
            rep.ReportGlobeIcon.Visible = false;
            rep.ReportIconPictureBox.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A visible globe goes with the hand cursor, marking the icon as clickable for the map.
        /// </summary>
        private void ShowGlobe(Report rep)
        {
            rep.ReportGlobeIcon.Visible = true;
            rep.ReportIconPictureBox.Cursor = Cursors.Hand;
        }
        #endregion
        
        #region btnCopyToolTip_Click
        /// <summary>
        /// The sender must be a Button with a non-null Tag. Its text goes to the clipboard through
        /// a temporary TextBox's Copy.
        /// </summary>
        private void btnCopyToolTip_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            TextBox txt = new TextBox();
            txt.Text = b.Tag.ToString();
            txt.SelectAll();
            txt.Copy(); // clipboard
        }
        #endregion
        #endregion

        #region Internal Methods
        internal void RefreshDeviceslist()
        {
        }

        /// <summary>
        /// The status text is built from two localized strings around the quoted device number.
        /// </summary>
        public void ManuallyRefreshNewDevice(Device dev)
        {
            setApplicationStatus(string.Format(DataManager.GetApplicationResources(
            ConfigurationData.ApplicationLanguage, "New device with Phone Number") + " '{0}' " +
            DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "has been added")
                , dev.DeviceNumber));
        }
        /// <summary>
        /// Reads the unread count and also returns it through MsgCount, even when it is zero.
        /// Example: a count of 3 for 'Van' gives 'Van (3)', and a count of 0 gives just 'Van'.
        /// </summary>
        private string getLabelString(string DeviceNumber, string DeviceName, ref int MsgCount)
        {
            int iToReadCount = DataManager.GetMessageCount(DeviceNumber);
            MsgCount = iToReadCount;
            if (iToReadCount > 0)
                return string.Format("{0} ({1})", DeviceName, iToReadCount);
            else
                return DeviceName;
        }
        /// <summary>
        /// SetToRead becomes the string "true" when there are unread messages and null otherwise.
        /// The label is formatted as in the other overload.
        /// </summary>
        private string getLabelString(string DeviceNumber, string DeviceName, ref string SetToRead)
        {
            int iToReadCount = DataManager.GetMessageCount(DeviceNumber);
            if (iToReadCount > 0)
            {
                SetToRead = "true";
                return string.Format("{0} ({1})", DeviceName, iToReadCount);
            }
            else
            {
                SetToRead = null;
                return DeviceName;
            }
        }
        private void tmg_Checked(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Tree nodes are matched by the Tag strings 'Group:&lt;id&gt;' and 'Device:&lt;id&gt;'. A
        /// grouped device is looked for only under its group's top-level node, and an ungrouped one
        /// only among top-level nodes. Nothing is selected when no node matches. Every visited node
        /// needs a non-null Tag.
        /// </summary>
        public void SetSearchedDevice(string deviceID)
        {
            Device d = DataManager.GetRegisteredDevice(deviceID);
            TreeNode tParent;
            if (d.GroupID > -1)
            {
                foreach (object oParent in tvDeviceList.Nodes)
                {
                    tParent = (TreeNode)oParent;
                    if (tParent.Tag.ToString() == "Group:" + d.GroupID.ToString())
                    {
                        foreach (TreeNode tChild in tParent.Nodes)
                        {
                            if (tChild.Tag.ToString() == "Device:" + deviceID)
                            {
                                tvDeviceList.SelectedNode = tChild;
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (object oParent in tvDeviceList.Nodes)
                {
                    tParent = (TreeNode)oParent;
                    if (tParent.Tag.ToString().StartsWith("Device:") && tParent.Tag.ToString() == "Device:" + deviceID)
                    {
                        tvDeviceList.SelectedNode = tParent;
                        return;
                    }
                }
            }
        }
        #endregion			

        #endregion

        /// <summary>
        /// Polls every ten seconds and asks the task manager to re-arm when dated tasks exist.
        /// </summary>
        private System.Timers.Timer tScheduleChecker;
        private WelvadorScheduledTaskManager tSchedules;
        private DCloseCheckForm dCloseFormCheck;
        private InvokeHideToolTip DHideToolTip;
        private DSetProgressCheck SetProgressFrmCheck;
        /// <summary>
        /// The text shown on a report icon's tooltip when the report carries coordinates.
        /// </summary>
        private string mapToolTipText;

        #region Schedule Checker
        /// <summary>
        /// The null check covers calls made before Form1_Load creates the task manager.
        /// </summary>
        public void ReInitializeTimer()
        {
            if (tSchedules != null)
            {
                tSchedules.InitializeTimer();
            }
        }
        /// <summary>
        /// The task manager's timer is re-initialized whenever the date-filtered task table has any
        /// rows. An empty table leaves it as it is.
        /// </summary>
        private void CheckSchedule()
        {
            DataTable dtSched = DataManager.GetScheduledTasksFilterByDate();

            if (dtSched.Rows.Count > 0)
            {
                if (tSchedules != null)
                {
                    tSchedules.InitializeTimer();
                }
            }
        }
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless a SynchronizingObject
        /// is set. CheckSchedule touches only data access and the task manager.
        /// </summary>
        private void tScheduleChecker_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            CheckSchedule();
        }
        #endregion
      
        #region Form Load
        /// <summary>
        /// The order of steps matters. The task manager gets its OnElapsed handler before its timer
        /// is initialized. Grid and tree events are wired before FillComboGroup runs. The first
        /// node is selected afterwards, and assigning SelectedNode raises AfterSelect through the
        /// handler wired above.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            #region Schedule Reload Check
            tScheduleChecker = new System.Timers.Timer();
            tScheduleChecker.Elapsed += new System.Timers.ElapsedEventHandler(tScheduleChecker_Elapsed);
            // The interval is in milliseconds, so 10000 is ten seconds between schedule checks.
            tScheduleChecker.Interval = Convert.ToInt32("10000");
            tScheduleChecker.Start();

            #endregion

            // The manager receives the form, and its elapsed event reports each executed task
            // through the status handler below.
            tSchedules = new WelvadorScheduledTaskManager(this);
            tSchedules.OnElapsed += new OnScheduledTimeElapsed(tSchedules_OnElapsed);

            tSchedules.InitializeTimer();

            dCloseFormCheck = new DCloseCheckForm(CloseCheckForm);

            // The parser's static path is set here, before any message is parsed.
            MessageParser._AppPath = ConfigurationData.AppPath;

            // The tray icon stays hidden during setup and is shown again once the filters are set.
            notifyIcon1.Visible = false;
            ShowInTaskbar = true;


            DHideToolTip = new InvokeHideToolTip(HideToolTip);


            #region Progress Check Form Control
            SetProgressFrmCheck = new DSetProgressCheck(SetCheckFormProgress);

            #endregion Progress Check Form Control

            // A failure while loading control URLs is shown to the user, and loading goes on.
            try
            {
                loadControlURLs();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            tabControl1.SelectTab("tabWhatsNew");

            #region Tree View and Grid Events

            dgReports.CellMouseEnter += new DataGridViewCellEventHandler(dgReports_CellMouseEnter);
            dgReports.CellMouseLeave += new DataGridViewCellEventHandler(dgReports_CellMouseLeave);
            dgReports.CellDoubleClick += new DataGridViewCellEventHandler(dgReports_CellDoubleClick);
            dgReports.CellClick += new DataGridViewCellEventHandler(dgReports_CellClick);
            dgReports.CellPainting += new DataGridViewCellPaintingEventHandler(dgReports_CellPainting);

            // Rows grow to fit their content, and cells default to a bold version of the grid
            // font.
            dgReports.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgReports.DefaultCellStyle.Font = new Font(dgReports.Font, FontStyle.Bold);
            // Mono binds the grid again when its handle is made, showing the hidden data columns
            // again; the handle is made here, before the first fill.
            IntPtr hGrid = dgReports.Handle;

            #endregion
            #region Nodes
            tvDeviceList.AfterSelect += new TreeViewEventHandler(tvDeviceList_AfterSelect);
            tvDeviceList.AfterCheck += new TreeViewEventHandler(tvDeviceList_AfterCheck);
            tvDeviceList.DrawNode += new DrawTreeNodeEventHandler(tvDeviceList_DrawNode);
            #endregion

            // Set default date filter.
            dtStartDate.Value = DateTime.Now;

            // The start filter is midnight of the start day, as dtStartDate_ValueChanged sets it.
            m_datetimeStartFilter = dtStartDate.Value.Date;
            // The end filter keeps the picker's full value, time of day included, unlike the start
            // filter.
            m_datetimeEndFilter = dtEndDate.Value;
            ckbFilterDate.Checked = m_bFilterDate;


            notifyIcon1.Visible = true;

            //Initial Loading of Devices and Data.
            FillComboGroup();

            // Selects the first child of the first top-level node when it has children, and
            // otherwise the top-level node itself. An empty tree leaves nothing selected.
            if (tvDeviceList.Nodes.Count > 0)
            {
                if (tvDeviceList.Nodes[0].Nodes.Count > 0)
                {
                    tvDeviceList.SelectedNode = tvDeviceList.Nodes[0].Nodes[0];
                }
                else
                {
                    tvDeviceList.SelectedNode = tvDeviceList.Nodes[0];
                }
            }

            // The alert and live-tracking images are loaded before DisplayLiveTracking runs.
            m_imgAlert = ConfigurationData.GetSysImageIcon("alert_list.png");

            m_imgSatelliteOn = ConfigurationData.GetSysImageIcon("livetracking.png");
            m_imgSatelliteOff = ConfigurationData.GetSysImageIcon("livetracking_off.png");

            DisplayLiveTracking();

        }
        #endregion

        #region tSchedule Form Control
        /// <summary>
        /// Only the task name is reported, and the ID, command, result and item are ignored.
        /// Example: a task named 'Daily' gives the status 'Scheduled Tasks (Daily) executed'.
        /// </summary>
        private void tSchedules_OnElapsed(string sTaskID, string sTaskName, string sCommand, string sResult, Pelvotra.M1.Scheduler.IScheduledItem st)
        {
            util_NewApplicationStatusReceived(this, new string[]{"Scheduled Tasks (" +
                sTaskName + ") executed"});
        }
        #endregion

    }
}

/*
 * Handles the events of the dgReports report grid. It shows and hides tooltips and copies a row's
 * full message to the clipboard. On a double-click it plots the row's report or trip, either as
 * script calls into the embedded webBrowser1 page or as a KML file handed to an external map
 * program. For trips, the double-click parses start and end times from the message, fetches the
 * device's stored entries for that window through DataManager, and tries GetTripEntriesWrongDate
 * once if the first fetch is empty. Each coordinate gets the configured latitude and longitude
 * offsets before use. The settings, date-filter and search handlers update the shared paging and
 * filter fields, then reload the selected device's reports with LoadData and setPageNumber.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Resources;
using System.Text;
using System.Globalization;
using System.Security.Principal;
using ZedGraph;
using M1Fleet.Comms;
using M1Fleet.Data;

namespace M1Fleet
{
  /// <summary>
  /// Class to handle data table for grid
  /// </summary>
  public partial class Main : System.Windows.Forms.Form
  {
    /// <summary>
    /// The "Message Copied" tooltip created by CellClick. Any previous one is hidden and set to
    /// null before a new one is made, and again when the mouse leaves the copy column, so at most
    /// one is shown.
    /// </summary>
    private ToolTip tpCopy = null;
    /// <summary>
    /// Tooltip tied to the globe column and column 0. The mouse-leave handler hides it and clears
    /// it to null.
    /// </summary>
    private ToolTip tpDisplayOnMap = null;

    /// <summary>
    /// Handler for CellMouseLeave for displaying tooltip
    /// If the column is the "FULL - full message" column, the
    /// tooltip will be hidden from the screen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgReports_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
    {
      // The cursor is reset whenever the mouse leaves any cell, whatever the column.
      dgReports.Cursor = Cursors.Default;
      // Column 1 is handled by position, not by name, so reordering the grid columns changes which
      // tooltip this branch closes.
      if (e.ColumnIndex == 1) // this is the message column
      {
        if (tpFull != null)
        {
          tpFull.Hide(dgReports);
          // Clearing the field after Hide makes a second leave on the same column do nothing, and
          // lets the next show build a fresh tooltip.
          tpFull = null;
        }
      }
      else if ( e.ColumnIndex == dgReports.Columns[c_sColReportDisplayButtonCopy].Index) // this is the document icon column
      {
        if (tpCopy != null)
        {
          tpCopy.Hide(dgReports);
          tpCopy = null;
        }
      }
      else if ( e.ColumnIndex == dgReports.Columns[c_sColReportDisplayIconGlobe].Index || e.ColumnIndex == 0 ) // this is the globe icon column
      {
        if (tpDisplayOnMap != null)
        {
          tpDisplayOnMap.Hide(dgReports);
          tpDisplayOnMap = null;
        }
      }     
    }
    /// <summary>
    /// Handler for CellMouseMove
    /// This hides the "Message Copied" tooltip
    /// Not subscribed: Form1_Load hooks the grid's tooltip events without it, and a hide on
    /// every move would take the copy tooltips away as soon as they show.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgReports_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (tpCopy != null)
      {
        tpCopy.Hide(dgReports);
        tpCopy = null;
      }
    }
    /// <summary>
    /// Handler for CellDoubleClick
    /// This shows the report or the trip of the row on the map
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgReports_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // A negative row index comes from a header cell, which has no data to plot.
      if (e.RowIndex < 0)
      {
        return;
      }
      // The coordinates cell holds comma-separated numbers in pairs of longitude then latitude.
      // For example, "101.5,3.1" splits into two entries (a single report), and
      // "101.5,3.1,101.2,3.0" splits into four (a trip).
      string sCoordinates = dgReports.Rows[e.RowIndex].Cells[c_sColCoordinates].Value.ToString();
      string[] arCoordinates = sCoordinates.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

      // An empty coordinates cell gives an empty array, and the double-click does nothing.
      if (arCoordinates.Length > 0)
      {
        if ( arCoordinates.Length >= 2 )
        {
          // A row whose globe cell has no value is treated as not mappable, so nothing is plotted
          // for it.
          if (dgReports.Rows[e.RowIndex].Cells[c_sColReportDisplayIconGlobe].Value == null)
          {
            return;
          }
        }

        // These configured offsets are added to every coordinate before it reaches a map.
        decimal latitude = ConfigurationData.AdjustLatitude;
        decimal longitude = ConfigurationData.AdjustLongitude;
        string strFullMessage = dgReports.Rows[e.RowIndex].Cells[c_sColReportFullMessage].Value.ToString();
        // The items feed the createMessage helpers. For example, "Speed: 40, Dir: N" splits into
        // "Speed", "40", "Dir", "N".
        string[] arMessageItems = strFullMessage.Split(new string[] { ": ", ", " }, StringSplitOptions.None);

        MessageType messageType = MessageType.Report;

        // More than two entries marks a trip. Entries 0 and 1 build the end point and entries 2
        // and 3 the begin point, so a trip needs at least four entries.
        if (arCoordinates.Length > 2)
        {
          messageType = MessageType.Trip;

          // Even positions are longitudes and get the longitude offset, odd positions latitudes
          // and the latitude offset. A last position at an even index (an odd count) also gets the
          // latitude offset, so with an odd count it is treated as a latitude.
          for (int c = 0; c < arCoordinates.Length; c++)
          {
            if ((c % 2) == 0)
            {
              // The adjusted values are written back with the current culture's ToString. Later
              // text comparisons use values formatted the same way. With a latitude offset of 0.1
              // and a longitude offset of 0.2, "101.5,3.1,101.2,3.0" becomes 101.7, 3.2, 101.4,
              // 3.1.
              decimal value = decimal.Parse(arCoordinates[c], NumberStyles.Any, CultureInfo.InvariantCulture);
              value = value + longitude;
              arCoordinates[c] = value.ToString();
              if (c != arCoordinates.Length - 1)
              {
                decimal value2 = decimal.Parse(arCoordinates[c + 1], NumberStyles.Any, CultureInfo.InvariantCulture);
                value2 = value2 + latitude;
                arCoordinates[c + 1] = value2.ToString();
              }
            }
            if (c == arCoordinates.Length - 1 && (c % 2) == 0)
            {
              decimal value = decimal.Parse(arCoordinates[c], NumberStyles.Any, CultureInfo.InvariantCulture);
              value = value + latitude;
              arCoordinates[c] = value.ToString();
            }
          }

          // If Consolo is set to Google Maps
          if (DataManager.GetApplicationConfig("MapTool") == "Google Map")
          {
            KMLCoordinates endCoordinates = new KMLCoordinates(System.Convert.ToDouble(arCoordinates[0]), System.Convert.ToDouble(arCoordinates[1]));
            KMLCoordinates beginCoordinates = new KMLCoordinates(System.Convert.ToDouble(arCoordinates[2]), System.Convert.ToDouble(arCoordinates[3]));
            List<KMLCoordinates> lstIntCoordinates = new List<KMLCoordinates>();

            // Takes the five characters after the start label and a space, for example "23:40".
            // The same is done for the end label. The full message must contain both labels.
            string strStartTime = strFullMessage.Substring(strFullMessage.IndexOf(strStart + " ") + strStart.Length + 1, 5); //get start time hour:minute
            string strEndTime = strFullMessage.Substring(strFullMessage.IndexOf(strEnd + " ") + strEnd.Length + 1, 5);       //get end time hour:minute

            // The begin point goes in first. Intermediate points follow in the entry loop, and the
            // end point is appended last, so the list runs from begin to end.
            lstIntCoordinates.Add(beginCoordinates);

            DateTime startTime = DateTime.Now;
            DateTime endTime = DateTime.Now;
            DateTime datetimeFromList = DateTime.Now;

            // The row's date cell supplies the calendar day. If it fails to parse, this block and
            // its return are skipped, and the row falls through to the marker code below.
            if (DateTime.TryParse(dgReports.Rows[e.RowIndex].Cells[c_sColReportDateTime].Value.ToString(), out datetimeFromList))
            {
              // If either time fails to parse, nothing is drawn, and the method still returns at
              // the end of the outer block.
              if ( DateTime.TryParse(strStartTime, out startTime) && DateTime.TryParse(strEndTime, out endTime) )
              {
                //A trip that starts later in the day than it ends went past midnight
                //and has started on the day before the report date.
                if ( startTime.TimeOfDay > endTime.TimeOfDay )
                {
                  // Example: start 23:40, end 00:15, report day D. The start becomes 23:40 on day
                  // D-1 and the end 00:15 on day D.
                  startTime = datetimeFromList.Date.AddDays(-1).AddHours(startTime.Hour).AddMinutes(startTime.Minute);
                }
                else
                {
                  startTime = new DateTime(datetimeFromList.Year, datetimeFromList.Month, datetimeFromList.Day, startTime.Hour, startTime.Minute, 0);
                }

                endTime = new DateTime(datetimeFromList.Year, datetimeFromList.Month, datetimeFromList.Day, endTime.Hour, endTime.Minute, 0);

                // Each element is a string array whose item 1 is the stored message text, as the
                // loop below reads it.
                object[] entries = DataManager.GetTripEntries(m_sSelectedDeviceID, startTime, endTime);
                //if no trip entries are found, they are read once more with the entries stored under the wrong date
                bool bRun = false;
                bool bFirstTimeRun = true;
                string sNameOfRecordedCoord = string.Empty;
                string strMessage = string.Empty;
                // The loop runs at most twice. The second pass happens only when the first fetch
                // returned nothing and the fallback returned something, so lstIntCoordinates is
                // still empty when that pass starts.
                while (true)
                {
                  sNameOfRecordedCoord = string.Empty;
                  bool bSetCoutdownForNextCoordinate = false;
                  strMessage = string.Empty;
                  ArrayList lstOfCoordinates = new ArrayList();
                  // Entries are walked from the last element back to the first, and points are
                  // added in that order.
                  for (int c = entries.Length - 1; c >= 0; c--)
                  {
                    //returns: ID, Message
                    string[] arrItems = (string[])entries[c];
                    string sMessage = arrItems[1];
                    string[] arEntryMessageItems = sMessage.Split(new string[] { ": ", ", " }, StringSplitOptions.None);
                    // Only entries from which getCoordinates returns exactly one pair take part in
                    // the trip path.
                    string[] coordinates = getCoordinates(arEntryMessageItems);
                    if (coordinates.Length == 2)
                    {
                      // Each entry gets the same offsets and the same string form as the row's
                      // coordinates, so the begin-point test below can compare the text directly.
                      decimal value = decimal.Parse(coordinates[0], NumberStyles.Any, CultureInfo.InvariantCulture);
                      value = value + longitude;
                      coordinates[0] = value.ToString();
                      decimal value2 = decimal.Parse(coordinates[1], NumberStyles.Any, CultureInfo.InvariantCulture);
                      value2 = value2 + latitude;
                      coordinates[1] = value2.ToString();

                      // On this path a match sets the flag to bRun. So on the first pass,
                      // bFirstTimeRun alone admits points. On the fallback pass, only the points
                      // walked after the begin match are admitted.
                      if (coordinates[0] == arCoordinates[2] && coordinates[1] == arCoordinates[3]) //same as the begin coordinates of the trip
                      {
                        bSetCoutdownForNextCoordinate = bRun;
                        // The popup text comes from the matching entry. If that gives an empty
                        // string, the row's own message is used instead.
                        strMessage = createMessage3(m_sSelectedNode, arEntryMessageItems, 0, MessageType.Trip); //this is for the popup message only
                        if (!(strMessage.Length > 0))
                        {
                          strMessage = createMessage(m_sSelectedNode, arMessageItems, 0, messageType);
                        }
                        sNameOfRecordedCoord += arCoordinates[3] + ",";
                        sNameOfRecordedCoord += arCoordinates[2] + ",";
                      }
                      else
                      {
                        if ( bSetCoutdownForNextCoordinate || bFirstTimeRun )
                        {
                          // The point keeps the offset-adjusted values computed above.
                          lstIntCoordinates.Add(new KMLCoordinates(System.Convert.ToDouble(coordinates[0]), System.Convert.ToDouble(coordinates[1])));
                          for (int x = coordinates.Length - 1; x >= 0; x--)
                          {
                            if ((x % 2) == 0)
                            {
                              decimal value3 = decimal.Parse(coordinates[x], NumberStyles.Any);
                              value3 = value3 + latitude;
                              coordinates[x] = value3.ToString();
                            }
                            else
                            {
                              decimal value3 = decimal.Parse(coordinates[x], NumberStyles.Any);
                              value3 = value3 + longitude;
                              coordinates[x] = value3.ToString();
                            }
                            lstOfCoordinates.Add(float.Parse(coordinates[x]));
                            sNameOfRecordedCoord += coordinates[x] + ",";
                          }
                        }
                      }
                    }
                  }
                  lstOfCoordinates.Add(float.Parse(arCoordinates[1]));
                  lstOfCoordinates.Add(float.Parse(arCoordinates[0]));

                  //detect first time issue (12:00am)
                  if ( entries.Length == 0 )
                  {
                    sNameOfRecordedCoord += arCoordinates[3] + ",";
                    sNameOfRecordedCoord += arCoordinates[2] + ",";
                    if (!bRun)
                    {
                      bRun = true;
                      bFirstTimeRun = false;
                      entries = DataManager.GetTripEntriesWrongDate(m_sSelectedDeviceID,
                                                                    dgReports.Rows[e.RowIndex].Cells[c_sColReportDBID].Value.ToString(),
                                                                    endTime);
                      if (entries.Length > 0)
                      {
                        // Another pass is run only if the fallback found entries. Otherwise the
                        // loop ends with the begin and end points only.
                        continue;
                      }
                    }
                  }
                  break;
                }
                sNameOfRecordedCoord += arCoordinates[1] + ",";
                sNameOfRecordedCoord += arCoordinates[0];
                sNameOfRecordedCoord = ((sNameOfRecordedCoord.StartsWith(arCoordinates[3] + "," + arCoordinates[2])) ? sNameOfRecordedCoord :
                                                                                                                      arCoordinates[3] + "," +
                                                                                                                      arCoordinates[2] + "," +
                                                                                                                      sNameOfRecordedCoord);

                // Both icons default to files under the configured MarkerIconHttpLocation setting.
                string sStartIcon = System.IO.Path.Combine(System.Configuration.ConfigurationManager.AppSettings["MarkerIconHttpLocation"].ToString(), "grn-pushpin.png");
                string sEndIcon = System.IO.Path.Combine(System.Configuration.ConfigurationManager.AppSettings["MarkerIconHttpLocation"].ToString(), "red-pushpin.png");
                // Any marker type other than PELVOTRA uses the public map pushpin icons instead of
                // the configured icon location.
                if (DataManager.GetApplicationConfig("MarkerType").ToUpper() != "PELVOTRA")
                {
                  sStartIcon = "http://maps.google.com/mapfiles/ms/micons/grn-pushpin.png";
                  sEndIcon = "http://maps.google.com/mapfiles/ms/micons/red-pushpin.png";
                }

                // The end point goes last, so the path finishes at the trip's end.
                lstIntCoordinates.Add(endCoordinates);
                sNameOfRecordedCoord = string.Empty;
                // The path string is rebuilt from the points as Latitude then Longitude in
                // invariant culture. For example, two points give "3.2,101.7,3.1,101.4,", and the
                // trailing comma is removed below.
                for (int i = 0; i <= lstIntCoordinates.Count - 1; i++)
                {
                  sNameOfRecordedCoord = sNameOfRecordedCoord + lstIntCoordinates[i].Latitude.ToString(CultureInfo.InvariantCulture) + "," + lstIntCoordinates[i].Longitude.ToString(CultureInfo.InvariantCulture) + ",";
                }
                if (sNameOfRecordedCoord.EndsWith(","))
                {
                  sNameOfRecordedCoord = sNameOfRecordedCoord.Remove(sNameOfRecordedCoord.LastIndexOf(","));
                }

                // Without a loaded page nothing is drawn, but the method still returns.
                if (webBrowser1.Document != null)
                {
                  string sPathColor = DataManager.GetApplicationConfig("TripPathColor");
                  if (!(strMessage.Length > 0))
                  {
                    strMessage = createMessage3(m_sSelectedNode, arMessageItems, 0, messageType);
                  }
                  btnClearMapMarker.Visible = true;
                  // The two calls differ only in the last argument: "1" when OpenBallonInMap is
                  // "true", "0" otherwise. The other arguments are the path, the message texts
                  // built with indices 2 and 0, the vehicle name twice, the two icons and the path
                  // colour.
                  if (DataManager.GetApplicationConfig("OpenBallonInMap").ToLower() == "true")
                    webBrowser1.Document.InvokeScript("ShowTrip", new object[] { sNameOfRecordedCoord,
                                                                                 createMessage(m_sSelectedNode, arMessageItems, 2, MessageType.Trip),
                                                                                 createMessage(m_sSelectedNode, arMessageItems, 0, MessageType.Trip),
                                                                                 txtVehicleName.Text, txtVehicleName.Text,
                                                                                 sStartIcon, sEndIcon, sPathColor, "1" });
                  else
                    webBrowser1.Document.InvokeScript("ShowTrip", new object[] { sNameOfRecordedCoord,
                                                                                 createMessage(m_sSelectedNode, arMessageItems, 2, MessageType.Trip),
                                                                                 createMessage(m_sSelectedNode, arMessageItems, 0, MessageType.Trip),
                                                                                 txtVehicleName.Text, txtVehicleName.Text,
                                                                                 sStartIcon, sEndIcon, sPathColor, "0" });
                  tabControl1.SelectTab("tabMap");
                }
              }
              // This return keeps the single-marker code below from also running for a trip once
              // the row's date has parsed.
              return;
            }
          }
        }

        // Reached by single reports, by trips whose MapTool is not "Google Map", and by trips
        // whose row date did not parse. Only even counts are handled. Each pair is read as
        // longitude at i and latitude at i+1, so "101.5,3.1" gives lng 101.5 and lat 3.1.
        if ( arCoordinates.Length >= 2 && (arCoordinates.Length % 2) == 0)
        {
          for (int i = 0; i < arCoordinates.Length; i += 2)
          {
            decimal lat = 0.00m;
            decimal lng = 0.00m;

            // A double quote marks degree-minute-second text, which ConvertCoordinate turns into a
            // decimal.
            if (arCoordinates[i].Contains("\""))
            {
              lat = this.ConvertCoordinate(arCoordinates[i + 1]);
              lng = this.ConvertCoordinate(arCoordinates[i]);
            }
            else
            {
              try
              {
                lat = decimal.Parse(arCoordinates[i + 1], NumberStyles.Any, CultureInfo.InvariantCulture);
                lng = decimal.Parse(arCoordinates[i], NumberStyles.Any, CultureInfo.InvariantCulture);
              }
              catch(Exception ex)
              {
                // After a parse failure the error text is shown, and both values stay at zero,
                // plus the offsets on the map path.
                MessageBox.Show(ex.Message);
              }
            }

            if (DataManager.GetApplicationConfig("MapTool") == "Google Map")
            {
              btnClearMapMarker.Visible = true;
            }

            if (webBrowser1.Document != null)
            {
              // The parsed message type chooses the marker icon together with key words in the
              // message.
              MessageType reportType = MessageParser.GetMessageType(strFullMessage);
              string messageIconFilename = string.Empty;
              string sIconLocation = System.Configuration.ConfigurationManager.AppSettings["MarkerIconHttpLocation"].ToString();
              
              #region Set Marker Icon to Use for Google Map
              // The order of the chain matters. Ignition-on, ignition-off and nearest-location
              // text are checked before the message type, so a message containing one of them gets
              // that icon whatever its type.
              if (strFullMessage.ToLower().Contains(strIgnitionOn)) messageIconFilename = System.IO.Path.Combine(sIconLocation, "report_ignition.png");
                else if (strFullMessage.ToLower().Contains(strIgnitionOff)) messageIconFilename = System.IO.Path.Combine(sIconLocation, "report_ignition_off.png");
                  else if (strFullMessage.ToLower().Contains(strNearestLocations)) messageIconFilename = System.IO.Path.Combine(sIconLocation, "report_find.png");
                    else if (reportType == MessageType.SOS) messageIconFilename = System.IO.Path.Combine(sIconLocation, "report_sos.png");
                      else if (reportType == MessageType.Find)
                      {
                        // For a moving Find message, the direction is the trimmed text in front of
                        // the speed label inside the comma-separated part that holds it. A part
                        // reading "NE" followed by the speed label picks the north-east icon. If
                        // no direction matches, the file name stays empty.
                        if ( strFullMessage.ToLower().Contains(strMoving) && strFullMessage.ToLower().Contains(strWithSpeed) )
                        {
                          string[] strMoveDirection = strFullMessage.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                          foreach( string strMD in strMoveDirection )
                          {
                            if (strMD.ToLower().Contains(strWithSpeed))
                            {
                              string s = strMD.Remove(strMD.ToLower().IndexOf(strWithSpeed)).Trim();
                              if (s.ToLower() == strN.ToLower())
                              {
                                messageIconFilename = System.IO.Path.Combine( sIconLocation, "report_north.png" );
                              }
                              else if (s.ToLower() == strNE.ToLower())
                              {
                                messageIconFilename = System.IO.Path.Combine( sIconLocation, "report_northeast.png" );
                              }
                              else if (s.ToLower() == strE.ToLower())
                              {
                                messageIconFilename = System.IO.Path.Combine( sIconLocation, "report_east.png" );
                              }
                              else if (s.ToLower() == strSE.ToLower())
                              {
                                messageIconFilename = System.IO.Path.Combine( sIconLocation, "report_southeast.png" );
                              }
                              else if (s.ToLower() == strNW.ToLower())
                              {
                                messageIconFilename = System.IO.Path.Combine( sIconLocation, "report_northwest.png" );
                              }
                              else if (s.ToLower() == strS.ToLower())
                              {
                                messageIconFilename = System.IO.Path.Combine( sIconLocation, "report_south.png" );
                              }
                              else if (s.ToLower() == strSW.ToLower())
                              {
                                messageIconFilename = System.IO.Path.Combine( sIconLocation, "report_southwest.png" );
                              }
                              else if (s.ToLower() == strW.ToLower())
                              {
                                messageIconFilename = System.IO.Path.Combine( sIconLocation, "report_west.png" );
                              }
                            }
                          }
                        }
                        else
                        {
                          // A Find message without both moving and speed words uses the find icon.
                          messageIconFilename = System.IO.Path.Combine(sIconLocation, "report_find.png");
                        }
                      }                      
                      else if (reportType == MessageType.Speeding)
                        messageIconFilename = System.IO.Path.Combine(sIconLocation, "report_speeding.png");
                        else if (reportType == MessageType.Zone)
                          messageIconFilename = System.IO.Path.Combine(sIconLocation, "zonerev40X40.png");
                          else if (reportType == MessageType.Sensor && strFullMessage.ToLower().Contains(sON.ToLower()))
                            messageIconFilename = System.IO.Path.Combine(sIconLocation, "report_sen-on.png");
                            else if (reportType == MessageType.Sensor && strFullMessage.ToLower().Contains(sOFF.ToLower()))
                              messageIconFilename = System.IO.Path.Combine(sIconLocation, "report_sen-off.png");
                              else
                              {
                                // Any type not matched above uses the find icon.
                                messageIconFilename = System.IO.Path.Combine(sIconLocation, "report_find.png");
                              }
              #endregion

              // As for trips, any marker type other than PELVOTRA replaces the chosen icon with the
              // public blue dot.
              if (DataManager.GetApplicationConfig("MarkerType").ToUpper() != "PELVOTRA")
              {
                messageIconFilename = "http://maps.google.com/mapfiles/ms/micons/blue-dot.png";
              }

              // The offsets are added only for the embedded map. Other map tools get the values as
              // parsed.
              if (DataManager.GetApplicationConfig("MapTool") == "Google Map")
              {
                lat += latitude;
                lng += longitude;

                btnClearMapMarker.Visible = true;
                if (DataManager.GetApplicationConfig("OpenBallonInMap").ToLower() == "true")
                  webBrowser1.Document.InvokeScript("addDefaultPelvotraMarker", new object[] { lat, lng, createMessage3(m_sSelectedNode, arMessageItems, i, messageType), (m_sSelectedNode), messageIconFilename, "1" });
                else
                  webBrowser1.Document.InvokeScript("addDefaultPelvotraMarker", new object[] { lat, lng, createMessage3(m_sSelectedNode, arMessageItems, i, messageType), (m_sSelectedNode), messageIconFilename, "0" });

                // The map pans to each marker in turn, so with several pairs the last marker ends
                // up centred.
                webBrowser1.Document.InvokeScript("pan", new object[] { lat, lng });
              }
            }
          }
          // After the markers, the MapTool value decides the next step. "Google Earth" builds a
          // KML file, and any other value only switches to the map tab.
          string sMapTool = DataManager.GetApplicationConfig("MapTool");
          if ( sMapTool == "Google Earth" )
          {
            // Google Earth counts as installed only when a key under the machine AppID list equals
            // the configured executable name.
            string[] subKeys = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Classes").OpenSubKey("AppID").GetSubKeyNames();
            int nKey = 0;
            bool bFound = false;
            for ( nKey = 0; nKey < subKeys.Length; nKey++ ) 
            {
              // The comparison is exact and case-sensitive against the MapTool_ExecFilename
              // setting.
              if(subKeys[nKey].ToString() == DataManager.GetApplicationConfig("MapTool_ExecFilename"))
              {
                bFound = true;
                break;
              }
            }
            if (!bFound)
            {
              // All three texts are looked up as resources in the configured application language.
              // The map tab is then selected.
              MessageBox.Show(DataManager.GetApplicationResources( ConfigurationData.ApplicationLanguage , "Please install Google Earth first to enable viewing of the report" ) + ".\r\n" +
                              DataManager.GetApplicationResources( ConfigurationData.ApplicationLanguage , "Visit http://earth.google.com for a free download of this tool" ) + ".", 
                              DataManager.GetApplicationResources( ConfigurationData.ApplicationLanguage , "Google Earth Not Found" ),
                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              tabControl1.SelectTab("tabMap");
            }
            else
            {
              // The report tab stays selected while the KML file is written and opened.
              tabControl1.SelectTab("tabReport");
              string fileName = "";
              // Fewer than three entries means a single report, saved as one point. fileName is
              // passed by reference and receives the written file's path.
              if (arCoordinates.Length < 3)
              {
                KMLCoordinates markerCoord = new KMLCoordinates(System.Convert.ToDouble(arCoordinates[0], CultureInfo.InvariantCulture), System.Convert.ToDouble(arCoordinates[1], CultureInfo.InvariantCulture));
                Comms.KMLPoint point = new Comms.KMLPoint(markerCoord, "M1 Fleet", "sample desc");
                point.Save(ref fileName, m_sSelectedNode, createMessage2(m_sSelectedNode, arMessageItems, 0, messageType), arCoordinates[0].ToString(),
                                                           arCoordinates[1].ToString(), "0", "1");
              }
              else
              {
                // A trip in a KML file uses the same time window and fetch as the embedded-map
                // path. Here a begin-point match always sets the flag to true, on either pass.
                KMLCoordinates endCoordinates = new KMLCoordinates(System.Convert.ToDouble(arCoordinates[0]), 
                                                                   System.Convert.ToDouble(arCoordinates[1]));
                
                KMLCoordinates beginCoordinates = new KMLCoordinates(System.Convert.ToDouble(arCoordinates[2]), 
                                                                     System.Convert.ToDouble(arCoordinates[3]));

                List<KMLCoordinates> lstIntCoordinates = new List<KMLCoordinates>();
                lstIntCoordinates.Add(beginCoordinates);

                //each time the user clicks on a report the values are getting bigger, thus needed to set as a local variable rather than global/class variable
                string strStartTime = strFullMessage.Substring(strFullMessage.IndexOf(strStart + " ") + strStart.Length + 1, 5); //get start time hour:minute
                string strEndTime = strFullMessage.Substring(strFullMessage.IndexOf(strEnd + " ") + strEnd.Length + 1, 5);       //get end time hour:minute

                DateTime startTime = DateTime.Now;
                DateTime endTime = DateTime.Now;
                DateTime datetimeFromList = DateTime.Now;
                // Unlike the embedded-map path, a failed date or time parse here still produces a
                // line, made only of the begin and end points.
                if (DateTime.TryParse(dgReports.Rows[e.RowIndex].Cells[c_sColReportDateTime].Value.ToString(), out datetimeFromList))
                {
                  if (DateTime.TryParse(strStartTime, out startTime) && DateTime.TryParse(strEndTime, out endTime))
                  {
                    //A trip that starts later in the day than it ends went past midnight
                    //and has started on the day before the report date.
                    if (startTime.TimeOfDay > endTime.TimeOfDay)
                    {
                      startTime = datetimeFromList.Date.AddDays(-1).AddHours(startTime.Hour).AddMinutes(startTime.Minute);
                    }
                    else
                    {
                      startTime = new DateTime(datetimeFromList.Year, datetimeFromList.Month, datetimeFromList.Day, startTime.Hour, startTime.Minute, 0);
                    }
                     
                    endTime = new DateTime(datetimeFromList.Year, datetimeFromList.Month, datetimeFromList.Day, endTime.Hour, endTime.Minute, 0);
                    
                    object[] entries = DataManager.GetTripEntries(m_sSelectedDeviceID, startTime, endTime);
                    //if no trip entries are found, they are read once more with the entries stored under the wrong date
                    bool bRun = false;
                    bool bFirstTimeRun = true;
                    string sNameOfRecordedCoord = string.Empty;
                    while (true)
                    {
                      sNameOfRecordedCoord = string.Empty;
                      bool bSetCoutdownForNextCoordinate = false;
                      string strMessage = string.Empty;
                      for (int c = entries.Length - 1; c >= 0; c--)
                      {
                        //returns: ID, Message
                        string[] arrItems = (string[])entries[c];
                        string sMessage = arrItems[1];
                        string[] arEntryMessageItems = sMessage.Split(new string[] { ": ", ", " }, StringSplitOptions.None);
                        string[] coordinates = getCoordinates(arEntryMessageItems);
                        if (coordinates.Length == 2)
                        {
                          decimal value = decimal.Parse(coordinates[0], NumberStyles.Any, CultureInfo.InvariantCulture);
                          value = value + longitude;
                          coordinates[0] = value.ToString();
                          decimal value2 = decimal.Parse(coordinates[1], NumberStyles.Any, CultureInfo.InvariantCulture);
                          value2 = value2 + latitude;
                          coordinates[1] = value2.ToString();
                          if (coordinates[0] == arCoordinates[2] && coordinates[1] == arCoordinates[3]) //same as the begin coordinates of the trip
                          {
                            bSetCoutdownForNextCoordinate = true;
                            strMessage = createMessage3(m_sSelectedNode, arEntryMessageItems, 0, MessageType.Trip); //this is for the popup message only
                            sNameOfRecordedCoord += arCoordinates[2] + ",";
                            sNameOfRecordedCoord += arCoordinates[3] + ",";
                          }
                          else
                          {
                            if ( bSetCoutdownForNextCoordinate || bFirstTimeRun  )
                            {
                              //this will push the first strCoordinates to enable start trip point in google maps
                              if (coordinates.Length == 2)
                              {
                                lstIntCoordinates.Add(new KMLCoordinates(System.Convert.ToDouble(coordinates[0]), System.Convert.ToDouble(coordinates[1])));
                              }
                            }
                          }
                        }
                      }

                      //detect first time issue (12:00am)
                      if ( entries.Length == 0 )
                      {
                        sNameOfRecordedCoord += arCoordinates[3] + ",";
                        sNameOfRecordedCoord += arCoordinates[2] + ",";
                        if (!bRun)
                        {
                          bRun = true;
                          bFirstTimeRun = false;
                          entries = DataManager.GetTripEntriesWrongDate(m_sSelectedDeviceID,
                                                                        dgReports.Rows[e.RowIndex].Cells[c_sColReportDBID].Value.ToString(),
                                                                        endTime);
                          if (entries.Length > 0)
                          {
                            continue;
                          }
                        }
                      }
                      break;
                    }

                    sNameOfRecordedCoord = ((sNameOfRecordedCoord.StartsWith(arCoordinates[3] + "," + arCoordinates[2])) ? sNameOfRecordedCoord :
                                                                                                                          arCoordinates[3] + "," +
                                                                                                                          arCoordinates[2] + "," +
                                                                                                                          sNameOfRecordedCoord);
                  }
                }

                // The end point is appended after the intermediate points, and the list is then
                // reversed.
                lstIntCoordinates.Add(endCoordinates);

                List<KMLCoordinates> newList = new List<KMLCoordinates>();
                // Example: [begin, p1, p2, end] becomes [end, p2, p1, begin] before it is given to
                // KMLLine.
                for (int i = lstIntCoordinates.Count - 1; i >= 0; i--)
                {
                  newList.Add(lstIntCoordinates[i]);
                }

                Comms.KMLLine kmlLine = new Comms.KMLLine(newList);
                string sBallonMessageStart = "";
                string sBallonMessageEnd = "";

                // Arguments are evaluated left to right. createMessage_Line fills both balloon
                // strings by reference before they are read as the later arguments.
                kmlLine.SavePointLine(ref fileName, txtVehicleName.Text, createMessage_Line(m_sSelectedNode, arMessageItems, 0, messageType, ref sBallonMessageStart, ref sBallonMessageEnd),
                                  sBallonMessageStart, sBallonMessageEnd);
              }
              // fileName holds the file path filled in by Save or SavePointLine, and opening it
              // hands it to the program registered for it.
              System.Diagnostics.Process.Start(fileName);
            }
          }
          else
          {
            // With any MapTool other than "Google Earth", the markers drawn above are shown by
            // switching to the map tab.
            tabControl1.SelectTab("tabMap");
          }
        }
      }
    }

    /// <summary>
    /// Handler for CellClick
    /// If the column is the "FULL - copy message" column, this copies
    /// the message in the "FULL" column to the clipboard
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgReports_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // Only data-row clicks in the copy column act. Clicks in any other cell do nothing here.
      if (e.RowIndex >= 0 && e.ColumnIndex == dgReports.Columns[c_sColReportDisplayButtonCopy].Index)
      {
        if (tpCopy != null)
        {
          tpCopy.Hide(dgReports);
          tpCopy = null;
        }
        // A temporary TextBox is used to place the full message on the clipboard through
        // select-all and Copy.
        TextBox txt = new TextBox();
        txt.Text = dgReports.Rows[e.RowIndex].Cells[c_sColReportFullMessage].Value.ToString();
        txt.SelectAll();
        txt.Copy();
        tpCopy = new ToolTip();
        // The tooltip is shown just under the clicked cell. Its Y position is moved down by the
        // cell's height, measured from the visible part of the cell.
        Rectangle recPos = dgReports.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
        Debug.WriteLine(Control.MousePosition.X.ToString());
        recPos.Y += recPos.Height;

        tpCopy.Show("Message Copied",
                      dgReports,
                      recPos.X,
                      recPos.Y);

      }
    }
    /// <summary>
    /// Handler for CellFormatting
    /// This adds a tooltip on all the cells in the document icon column
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgReports_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      // Mono's grid cannot format an empty (DBNull) image cell; null shows no image as on Windows.
      if (e.Value == DBNull.Value) e.Value = null;
      // The tooltip text is set each time a copy-column cell is formatted, so rows added later get
      // it too.
      if (e.ColumnIndex == dgReports.Columns[c_sColReportDisplayButtonCopy].Index)
      {
        dgReports.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "Copy to ClipBoard";
      }
    }
    private void dgReports_Scroll(object sender, ScrollEventArgs e)
    {
      // Only logs the new scroll position to the debug output.
      Debug.WriteLine(e.NewValue);
    }
    /// <summary>
    /// Add a data table to the grid
    /// </summary>
    /// <param name="DataSource"></param>
    private void AddDataSource(object DataSource)
    {
      // Replaces the grid's data source; the grid rebinds to the new object.
      dgReports.DataSource = DataSource;
    }

    /// <summary>
    /// Add a column to the grid
    /// </summary>
    /// <param name="dgc">An object that holds data for a specific column</param>
    private void AddDGColumn(DataGridViewColumn dgc)
    {
      // The column is appended after the existing ones, so its index is the current column count.
      dgReports.Columns.Add(dgc);
    }

    /// <summary>
    /// Show or Hide DataGrid Column
    /// </summary>
    /// <param name="dgc"></param>
    /// <param name="Visible"></param>
    private void ShowHideDGColumn(DataGridViewColumn dgc, bool Visible)
    {
      // Hiding keeps the column in the collection, so index lookups such as Columns[name].Index
      // still work.
      dgc.Visible = Visible;
    }

    /// <summary>
    /// The settings dialog is modal, so everything below runs after it closes.
    /// </summary>
    private void AppSettings_Click(object sender, System.EventArgs e)
    {
      FrmAppSettings fApp = new FrmAppSettings();
      fApp.ShowDialog(this);

      // A changed language file reruns the database check and reloads the selected device from its
      // first page.
      if (fApp.LanguageFileChanged)
      {
        databaseCheck_Click(this, e);

        if (tvDeviceList.SelectedNode != null)
        {
          // The tag is upper-cased and the "DEVICE:" prefix removed, so a tag of "device:ab1"
          // gives "AB1".
          string deviceId = (tvDeviceList.SelectedNode.Tag.ToString().ToUpper().Replace("DEVICE:", string.Empty));
          Device device = DataManager.GetRegisteredDevice(deviceId);
          m_sSelectedDeviceID = deviceId;

          if (device != null)
          {
            Cursor = Cursors.WaitCursor;
            currentPage = 0;
            currentTotalPage = 0;
            LoadData(deviceId, 33, device);
            setPageNumber();
            m_sSelectedNode = tvDeviceList.SelectedNode.Text.ToString();
            // Messages are marked read and the node label is refreshed only while the report tab
            // is showing.
            if (tabControl1.SelectedTab == tabReport)
            {
              DataManager.MarkMessagesAsRead(device.DeviceNumber);
              int nUnreadCount = 0;
              // Single quotes are doubled for the DataTable filter syntax, so "A'B" becomes
              // "A''B". The label is only updated when exactly one row matches.
              DataRow[] rows = m_dtDevices.Select("Number = '" + device.DeviceNumber.ToString().Replace("'", "''") + "'");
              if (rows.Length == 1)
              {
                tvDeviceList.SelectedNode.Text = getLabelString(deviceId, rows[0]["Name"].ToString(), ref nUnreadCount);
              }
            }

            Cursor = Cursors.Default;
          }
        }
      }

      alarmTimer.Stop();
      // The setting is in seconds and the timer in milliseconds, so "30" gives 30000. A
      // non-numeric setting makes Int32.Parse throw.
      alarmTimer.Interval = (Int32.Parse(DataManager.GetApplicationConfig("AlarmInterval")) * 1000);
      string sAlarmChime = DataManager.GetApplicationConfig("AlarmChime");
      // An empty chime setting keeps the previous sound location. A value such as "X" points to
      // ".\Sound\X.wav".
      if (sAlarmChime != string.Empty)
      {
        sp.SoundLocation = ".\\Sound\\" + sAlarmChime + ".wav";
      }
      alarmTimer.Start();

      // check if ballon settings changed
      if (fApp.BaloonSettingsChanged && webBrowser1.Document != null)
      {
        if (DataManager.GetApplicationConfig("OpenBallonInMap").ToLower() == "true")
          webBrowser1.Document.InvokeScript("ShowEw");
        else
          webBrowser1.Document.InvokeScript("HideEw");
      }
    }    
    /// <summary>
    /// For the date filter checkbox in the event of check changed.
    /// This enables or disables the start date and end date controls
    /// and reloads the reports.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ckbFilterDate_CheckedChanged(object sender, EventArgs e)
    {
      // Turning the filter on or off enables or disables the date pickers and the date-only
      // buttons, then reloads the selected device from page 0.
      m_bFilterDate = ckbFilterDate.Checked;
      currentPage = 0;

      if (ckbFilterDate.Checked)
      {
        btnMapAllTrips.Enabled = true;
        dtEndDate.Enabled = true;
        dtStartDate.Enabled = true;
        btnSearchReports.Enabled = true;
      }
      else
      {
        btnMapAllTrips.Enabled = false;
        dtStartDate.Enabled = false;
        dtEndDate.Enabled = false;
        btnSearchReports.Enabled = false;
      }

      Device device = DataManager.GetRegisteredDevice(m_sSelectedDeviceID);
      LoadData(m_sSelectedDeviceID, 33, device);
      setPageNumber();
    }

    private void dtStartDate_ValueChanged(object sender, EventArgs e)
    {
      m_datetimeStartFilter = dtStartDate.Value;
      // The start filter is set to midnight of the chosen day. The end picker is moved to 23:59 on
      // the same day, which raises dtEndDate_ValueChanged and so sets the end filter as well.
      m_datetimeStartFilter = new DateTime(dtStartDate.Value.Year, dtStartDate.Value.Month, dtStartDate.Value.Day, 0, 0, 0);
      DateTime dtEnd = new DateTime(dtStartDate.Value.Year, dtStartDate.Value.Month, dtStartDate.Value.Day, 23, 59, 0);
      dtEndDate.Value = dtEnd;
    }
    private void dtEndDate_ValueChanged(object sender, EventArgs e)
    {
      // An end date earlier than the start is raised to the start. Setting Value raises this
      // handler again, and that call passes the check. Example: start on day D and end picked on
      // D-2 gives an end filter of D at 23:59.
      if (dtEndDate.Value < dtStartDate.Value)
      {
        dtEndDate.Value = dtStartDate.Value;
      }

      // The end filter always covers the whole of the chosen day up to 23:59.
      m_datetimeEndFilter = new DateTime(dtEndDate.Value.Year, dtEndDate.Value.Month, dtEndDate.Value.Day, 23, 59, 0);
    }

    /// <summary>
    /// To search reports based on date
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSearchReports_Click(object sender, EventArgs e)
    {
      // The search reloads page data with the current filter values; the date filter fields are
      // set by the picker handlers above, from the first page.
      currentPage = 0;
      Device device = DataManager.GetRegisteredDevice(m_sSelectedDeviceID);
      LoadData(m_sSelectedDeviceID, 33, device);
      setPageNumber();
    }
  }
}

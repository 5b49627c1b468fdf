/*
 * Turns raw device text messages into four results: a message type, a list of decimal coordinate
 * strings, a comma-ended list of place names called highlights, and a send time. Each constructor
 * first runs SetParsedStrings, which copies words from the static MessageParser tables into static
 * fields. The parsing code then searches message text for those words, chiefly strAT, strOF and
 * the compass words. ProcessMsgIntoDataRow writes its results into columns of a DataRow and takes
 * the row's DateCreated as the receive time, while GetNewMessageProcessedStrings returns them in a
 * four-slot array and uses the clock instead. Both split the message on ": " and ",", hand the
 * pieces to getCoordinates, gather the text pieces into a sensors string and give a month-and-day
 * stamp a year. The word fields are static, so every instance shares them and each construction
 * rewrites them.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Globalization;

using M1Fleet.Comms;

namespace M1Fleet
{
    /// <summary>
    /// The parsing methods read instance state only from _htLanguages, the month-name table; the
    /// words they match live in static fields shared by all instances.
    /// </summary>
    public class WelvadorCMessageManager
    {
        #region FirmwareDevs

        /// <summary>
        /// The five strParsed words come from the command table, lowered and with their first and
        /// last characters removed; the int fields below hold the cut lengths.
        /// </summary>
        public static string strParsedSettings;
        public static string strParsedLock;
        public static string strParsedName;
        public static string strParsedHelp;
        public static string strParsedZone;

        /// <summary>
        /// Starts as the empty string and stays so when the table has no non-null "184" entry,
        /// unlike the other word fields, which are null until SetParsedStrings runs.
        /// </summary>
        public static string strSensor = string.Empty;

        /// <summary>
        /// Each ignition word is two lowered table entries joined by one space; the second entry is
        /// the one later stored unlowered in strOn or strOff.
        /// </summary>
        public static string strIgnitionOn;
        public static string strIgnitionOff;
        public static string strReporting;

        /// <summary>
        /// Stored lowered because it is matched against lowered text: the raw message in the trip
        /// blocks, and the lowered first or location piece in the near-string blocks.
        /// </summary>
        public static string strNearestLocations;
        /// <summary>
        /// strAT and strOF keep the table's case, and IndexOf and Contains match case-sensitively,
        /// so message text must use the same case. Their lengths are added to found indexes to step
        /// past the word and one more character.
        /// </summary>
        public static string strAT;
        public static string strOF;
        /// <summary>
        /// Compared by equality against a whole piece in the near-string scans, not searched inside
        /// it.
        /// </summary>
        public static string strOldPosition;
        public static string strEnd;
        public static string strStart;

        public static string strTripTime;
        public static string strPeriodicFind;
        public static string strParameter;
        public static string strFirmwareVersion;

        public static string strWithAuthority;
        public static string strDisable;
        public static string strDetected;
        public static string strParked;
        public static string strAlarmDetected;
        public static string strTripReport;
        public static string strStopped;
        public static string strTripStarted;
        public static string strMotionAlarm;
        public static string strMoving;
        public static string strZoneCrossing;
        public static string strLowPower;
        public static string strSpeedLimit;
        public static string strKM;

        /// <summary>
        /// Matched in the near-string scans as space, word, space, then strOF, tried in the order
        /// N, S, E, W, NE, NW, SE, SW; the first match decides the prefix length.
        /// </summary>
        public static string strN;
        public static string strS;
        public static string strE;
        public static string strW;
        public static string strNE;
        public static string strNW;
        public static string strSE;
        public static string strSW;
        public static string strOn;
        public static string strOff;

        /// <summary>
        /// Unlike the other words, sON and sOFF come from the application resources for the
        /// configured language, not from the MessageParser tables.
        /// </summary>
        public static string sON;
        public static string sOFF;

        private TreeNodeUpdate DTreeNodeUpdate;

        /// <summary>
        /// Month-name table read with keys "1" to "12"; the key whose value equals a stamp's month
        /// word gives the month number. It is set by the one-argument constructor, or by
        /// GetNewMessageProcessedStrings from MessageParser._lfData when still null.
        /// </summary>
        private Hashtable _htLanguages;

        /// <summary>
        /// Each holds its entry's length minus two, the count of characters between the first and
        /// last ones.
        /// </summary>
        private static int intSettings;
        private static int intLock;
        private static int intName;
        private static int intHelp;
        private static int intZone;

        /// <summary>
        /// Every lookup ends in ToString, so each entry read without a null test must exist when an
        /// instance is built. Only "184" and "33" are tested first; when one of them is absent, its
        /// field keeps its previous value.
        /// </summary>
        public void SetParsedStrings()
        {
            // Example: a seven-character entry "xabcdex" gives a length of 5, and Substring(1, 5)
            // of the lowered text yields "abcde". An entry under two characters gives a negative
            // length, and Substring throws ArgumentOutOfRangeException.
            intSettings = M1Fleet.Comms.MessageParser._lfDataCommand["25"].ToString().Length - 2;
            strParsedSettings = M1Fleet.Comms.MessageParser._lfDataCommand["25"].ToString().ToLower().Substring(1, intSettings);
            intLock = M1Fleet.Comms.MessageParser._lfDataCommand["15"].ToString().Length - 2;
            strParsedLock = M1Fleet.Comms.MessageParser._lfDataCommand["15"].ToString().ToLower().Substring(1, intLock);
            intName = M1Fleet.Comms.MessageParser._lfDataCommand["18"].ToString().Length - 2;
            strParsedName = M1Fleet.Comms.MessageParser._lfDataCommand["18"].ToString().ToLower().Substring(1, intName);
            intHelp = M1Fleet.Comms.MessageParser._lfDataCommand["39"].ToString().Length - 2;
            strParsedHelp = M1Fleet.Comms.MessageParser._lfDataCommand["39"].ToString().ToLower().Substring(1, intHelp);
            intZone = M1Fleet.Comms.MessageParser._lfDataCommand["34"].ToString().Length - 2;
            strParsedZone = M1Fleet.Comms.MessageParser._lfDataCommand["34"].ToString().ToLower().Substring(1, intZone);

            strIgnitionOn = M1Fleet.Comms.MessageParser._lfData["130"].ToString().ToLower() + " " + M1Fleet.Comms.MessageParser._lfData["29"].ToString().ToLower();
            strIgnitionOff = M1Fleet.Comms.MessageParser._lfData["130"].ToString().ToLower() + " " + M1Fleet.Comms.MessageParser._lfData["30"].ToString().ToLower();
            strReporting = M1Fleet.Comms.MessageParser._lfData["31"].ToString().ToLower();

            strNearestLocations = M1Fleet.Comms.MessageParser._lfData["141"].ToString().ToLower();
            strAT = M1Fleet.Comms.MessageParser._lfData["27"].ToString();
            strOF = M1Fleet.Comms.MessageParser._lfData["25"].ToString();
            strOldPosition = M1Fleet.Comms.MessageParser._lfData["46"].ToString();
            strEnd = M1Fleet.Comms.MessageParser._lfData["97"].ToString();
            strStart = M1Fleet.Comms.MessageParser._lfData["96"].ToString();

            strTripTime = M1Fleet.Comms.MessageParser._lfData["61"].ToString();
            strTripTime = M1Fleet.Comms.MessageParser._lfData["61"].ToString();
            strPeriodicFind = M1Fleet.Comms.MessageParser._lfData["55"].ToString();
            strParameter = M1Fleet.Comms.MessageParser._lfData["73"].ToString();
            strFirmwareVersion = M1Fleet.Comms.MessageParser._lfData["144"].ToString().ToLower();

            strWithAuthority = M1Fleet.Comms.MessageParser._lfData["51"].ToString().ToLower();
            strDisable = M1Fleet.Comms.MessageParser._lfData["78"].ToString().ToLower();

            // Tested for null because this entry may be absent; strSensor then keeps the empty
            // string or its earlier value.
            if(M1Fleet.Comms.MessageParser._lfData["184"]!=null)
                strSensor = M1Fleet.Comms.MessageParser._lfData["184"].ToString().ToLower();

            strOn = M1Fleet.Comms.MessageParser._lfData["29"].ToString();
            strOff = M1Fleet.Comms.MessageParser._lfData["30"].ToString();

            // When entry "33" is absent, strDetected keeps its earlier value, which is null before
            // any successful run.
            if (M1Fleet.Comms.MessageParser._lfData["33"] != null)
                strDetected = M1Fleet.Comms.MessageParser._lfData["33"].ToString().ToLower();
            strParked = M1Fleet.Comms.MessageParser._lfData["44"].ToString().ToLower();
            strAlarmDetected = M1Fleet.Comms.MessageParser._lfData["41"].ToString().ToLower();
            strTripReport = M1Fleet.Comms.MessageParser._lfData["112"].ToString().ToLower();
            strStopped = M1Fleet.Comms.MessageParser._lfData["45"].ToString().ToLower();
            strTripStarted = M1Fleet.Comms.MessageParser._lfData["154"].ToString().ToLower();
            strMotionAlarm = M1Fleet.Comms.MessageParser._lfData["83"].ToString().ToLower();
            strMoving = M1Fleet.Comms.MessageParser._lfData["43"].ToString().ToLower();
            strZoneCrossing = M1Fleet.Comms.MessageParser._lfData["92"].ToString().ToLower();
            strLowPower = M1Fleet.Comms.MessageParser._lfData["133"].ToString().ToLower();
            strSpeedLimit = M1Fleet.Comms.MessageParser._lfData["34"].ToString().ToLower();
            strKM = M1Fleet.Comms.MessageParser._lfData["21"].ToString().ToLower();

            strN = M1Fleet.Comms.MessageParser._lfData["13"].ToString();
            strS = M1Fleet.Comms.MessageParser._lfData["17"].ToString();
            strE = M1Fleet.Comms.MessageParser._lfData["15"].ToString();
            strW = M1Fleet.Comms.MessageParser._lfData["19"].ToString();
            strNE = M1Fleet.Comms.MessageParser._lfData["14"].ToString();
            strNW = M1Fleet.Comms.MessageParser._lfData["20"].ToString();
            strSE = M1Fleet.Comms.MessageParser._lfData["16"].ToString();
            strSW = M1Fleet.Comms.MessageParser._lfData["18"].ToString();

            sON = Data.DataManager.GetApplicationResources(Data.ConfigurationData.ApplicationLanguage, "ON");
            sOFF = Data.DataManager.GetApplicationResources(Data.ConfigurationData.ApplicationLanguage, "OFF");
        }

        #endregion

        private string m_sMessageFull = string.Empty;

        /// <summary>
        /// SetParsedStrings runs before ht is stored, so a failing lookup throws before the table
        /// is kept.
        /// </summary>
        public WelvadorCMessageManager(Hashtable ht)
        {
            SetParsedStrings();
            _htLanguages = ht;
        }

        /// <summary>
        /// Parameterless constructor used for setting strings in DataManager.AddReportEntry
        /// </summary>
        public WelvadorCMessageManager()
        {
            // Leaves _htLanguages null, so month lookups in ProcessMsgIntoDataRow throw inside
            // their try and fall back to DateCreated. GetNewMessageProcessedStrings fills the
            // table itself.
            SetParsedStrings();
        }

        /// <summary>
        /// Reads the row's DateCreated as the receive time, then overwrites it with the resolved
        /// send time. It also writes MessageType, Coordinates and Highlights, and sets CanMap to
        /// false for a four-coordinate trip whose raw text names nearest locations, so the row must
        /// have these columns. Because DateCreated is replaced, running this twice on one row uses
        /// the first result as the new receive time.
        /// </summary>
        public void ProcessMsgIntoDataRow(string sRawMsg, ref DataRow dr)
        {
            #region 0 - Error checking
            if (dr == null)
            {
                throw new Exception("Parameter Datarow cannot be null.");
            }
            #endregion

            StringBuilder messageShort = new StringBuilder(255);

            // txtHighlight gathers place text from each block below in turn, and every entry ends
            // in a comma.
            string txtHighlight = string.Empty;
            #region 1 - Set the message type
            // Set the message type: a version reply is Version, as on receipt, and any other is
            // typed by its text.
            System.Collections.Generic.Dictionary<string, string> verMsg;
            MessageType messageType = MessageParser.GetMessageType(sRawMsg, out verMsg);
            if (messageType == MessageType.Report) messageType = MessageParser.GetMessageType(sRawMsg);

            // Stored as the enum name text, not as a number.
            dr["MessageType"] = messageType.ToString();

            #endregion

            // StringSplitOptions.None keeps empty pieces. Example: "ID: Moving AT Main
            // St,1.5,2.5,11:46 April 11" gives ["ID", "Moving AT Main St", "1.5", "2.5", "11:46
            // April 11"]. Index 0 is the part before ": ", index 1 the first text and the last
            // piece the time stamp; the colon in "11:46" is not followed by a space, so it does
            // not split.
            string[] words = sRawMsg.Split(new string[] { ": ", "," }, StringSplitOptions.None);

            #region 2 - Save Coordinates

            // Save coordinates in message
            string[] saCoordinates = getCoordinates(words);
            // getCoordinates scans from the end, so the example above stores "2.5,1.5,": reverse
            // order, each value followed by a comma, and an empty string when there are no
            // coordinates.
            StringBuilder sbCoordinates = new StringBuilder(25);
            foreach (string sCoord in saCoordinates)
                sbCoordinates.Append(sCoord + ",");
            dr["Coordinates"] = sbCoordinates.ToString();
            #endregion

            #region 3 - Process DateTime

            // strDate receives words[1]. strSensors gathers the middle pieces and skips index 0
            // and the last piece, the stamp.
            string strDate = string.Empty;
            string strSensors = string.Empty;

            // split messages into parts between commas
            // we need to do this to identify the out going date
            for (int i = 1; i < words.Length - 1; i++)
            {
                #region Capture Source and Message

                if (i == 1)
                {
                    strDate = words[i];
                }
                else if (double.TryParse(words[i], out double n))
                {
                    // A number is added only when its double text is longer than ten characters or
                    // it parses as an int, and it gets no separator: "1.5" adds nothing and "12"
                    // adds "12". Coordinates therefore drop out of the sensors text, while text
                    // pieces are joined with ", ". Parsing uses the current culture.
                    if (n.ToString().Length > 10)
                        strSensors += n.ToString();
                    if (int.TryParse(words[i], out int iValue))
                        strSensors += iValue.ToString();
                }
                else
                {
                    // Not a number, assume its message text.
                    strSensors = strSensors + words[i] + ", ";
                }
                #endregion
            }

            // Remove last ", " 
            if (strSensors.Length > 10)
                strSensors = strSensors.Substring(0, strSensors.Length - 2);

            // DateTime.TryParse sets its out value to DateTime.MinValue on failure. An unparsable
            // DateCreated therefore leaves outGoingDate at 1 January of year 1 while iYear stays
            // at the current year. A failed stamp parse leaves tempDate at MinValue, with zero
            // seconds.
            DateTime outGoingDate = DateTime.Now;
            DateTime tempDate = DateTime.Now;

            DateTime DateCreated = DateTime.Now;
            int iYear = DateCreated.Year;
            if (DateTime.TryParse(dr["DateCreated"].ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AssumeLocal, out outGoingDate))
                iYear = outGoingDate.Year;

            bool bParse = false;
            // The stamp is parsed with the invariant culture. A result of exactly 1 January at
            // midnight sets bParse and is replaced by the receive time cut to whole seconds; any
            // other parsed value goes on to the year check below.
            if (DateTime.TryParse(words[words.Length - 1].ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
            {
                if (tempDate.Month == 1 && tempDate.Day == 1 && tempDate.Hour == 0 && tempDate.Minute == 0 && tempDate.Second == 0) // this should only happen for error messages
                {
                    bParse = true;
                    tempDate = new DateTime(outGoingDate.Year, outGoingDate.Month, outGoingDate.Day, outGoingDate.Hour, outGoingDate.Minute, outGoingDate.Second);
                }
            }
            else
            {
                // When invariant parsing fails, a stamp of three space-separated parts is read as
                // time, month word and day. Example: "11:46 April 11", with the table's "4" entry
                // equal to "April", gives month 4, day 11, 11:46 and zero seconds from the failed
                // parse. An unmatched month word keeps the current month.
                string[] arrDate = words[words.Length - 1].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (arrDate.Length == 3)
                {
                    // Sample of time "11:46 April 11"
                    // Show time as hh:mm MmmmMonth dd
                    try
                    {
                        string[] arrDateTimeHour = arrDate[0].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

                        // Note that this value holds only Hours and Minutes.
                        string strHour = arrDateTimeHour[0];
                        string strMinute = arrDateTimeHour[1];

                        // note that the month hold the language translation of its numeric value.
                        string strMonthTran = arrDate[1];

                        int intMonth = DateTime.Now.Month;
                        for (int i = 1; i < 13; i++)
                        {
                            // Any of these throws and lands in the catch: a missing key making
                            // ToString throw, a non-numeric hour, minute or day in int.Parse, a
                            // time without a colon, or an impossible date such as day 31 in month
                            // 4. The catch uses DateCreated when it parses and otherwise leaves
                            // tempDate as it was.
                            if (_htLanguages[i.ToString()].ToString() == strMonthTran)
                            {
                                intMonth = i;
                                break;
                            }
                        }

                        string strDay = arrDate[2].ToString();
                        tempDate = new DateTime(iYear, intMonth, int.Parse(strDay), int.Parse(strHour), int.Parse(strMinute), tempDate.Second);
                    }
                    catch (Exception ex)
                    {
                        // use the date received
                        if (DateTime.TryParse(dr["DateCreated"].ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AssumeLocal, out outGoingDate))
                            tempDate = outGoingDate;
                    }
                }
                else
                {
                    // use the date received
                    if (DateTime.TryParse(dr["DateCreated"].ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AssumeLocal, out outGoingDate))
                        tempDate = outGoingDate;
                }
            }

            // Final check to ensure the send date is not later than the receive time; such a date
            // is of the year before.
            if (tempDate.Month > outGoingDate.Month)
            {
                // Only month and day are compared, and every branch rebuilds the year from iYear.
                // Example: a message received on 3 January 2024 and stamped "23:50 December 31"
                // has month 12, above 1, so it becomes 31 December 2023. A stamp on the receive
                // day with a later hour stays in 2024.
                tempDate = new DateTime(iYear - 1, tempDate.Month, tempDate.Day, tempDate.Hour, tempDate.Minute, tempDate.Second);
            }
            else if (tempDate.Month == outGoingDate.Month && tempDate.Day > outGoingDate.Day)
            {
                tempDate = new DateTime(iYear - 1, tempDate.Month, tempDate.Day, tempDate.Hour, tempDate.Minute, tempDate.Second);
            }
            else
            {
                // Any year the parse produced is replaced by iYear here.
                tempDate = new DateTime(iYear, tempDate.Month, tempDate.Day, tempDate.Hour, tempDate.Minute, tempDate.Second);
            }

            if (!bParse)
            {
                messageShort.Append(words[words.Length - 1].ToString().Trim() + " " + iYear.ToString() + " - " + strDate);
            }
            else
            {
                messageShort.Append(tempDate.ToString("mm:HH MMM dd") + " " + iYear.ToString() + " - " + strDate);
            }
            #endregion

            #region 4a - Process Coordinates - have exactly 2 coordinates!
            // With two coordinates, the place is cut from strSensors after the first strAT or
            // strOF found; SOS messages search from the end instead.
            if (saCoordinates.Length == 2 & (messageType != MessageType.Trip | messageType != MessageType.Report))
            {
                // First isolate the location part of the string.
                bool bAT = true;

                int firstIndex = -1;
                if (strSensors.IndexOf(" " + strAT + " ") >= 0)
                {
                    if (messageType != MessageType.SOS)
                    {
                        firstIndex = strSensors.IndexOf(strAT + " ");

                        // A missing " OF" has index -1, so any "AT " found here is dropped as
                        // well. Example: "Moving AT Main St" drops the AT, finds no " OF" below,
                        // and reaches the fallback, which yields "Main St,".
                        if (firstIndex > strSensors.IndexOf(" " + strOF))
                        {
                            firstIndex = -1;
                            bAT = false;
                        }
                    }
                    else
                    {
                        // Special case for SOS - find LAST "AT "
                        firstIndex = strSensors.LastIndexOf(strAT + " ");
                        if (strSensors.LastIndexOf(" " + strOF) > firstIndex)
                        {
                            firstIndex = -1;
                            bAT = false;
                        }
                    }
                }

                if (firstIndex == -1)
                {
                    bAT = false;

                    if (messageType != MessageType.SOS)
                    {
                        firstIndex = strSensors.IndexOf(" " + strOF);
                    }
                    else
                    {
                        firstIndex = strSensors.LastIndexOf(" " + strOF);
                    }
                }

                int lastIndex = -1;

                if (firstIndex != -1)
                {
                    // The cut ends at the first comma after the word, or at the end of the text.
                    lastIndex = strSensors.ToLower().IndexOf(",", firstIndex);

                    if (lastIndex == -1)
                        lastIndex = strSensors.Length;
                }

                if (firstIndex > -1 & lastIndex > -1)
                {
                    if (bAT)
                    {
                        // After "AT " the start lands on the place's first letter. The " OF" index
                        // points at the leading space, so the start lands on the space after OF.
                        // Example: in "Parked N OF Main St, Alarm", " OF" is at 8 and the comma at
                        // 19; the start is 11, and the highlight is " Main St," with that space.
                        firstIndex = firstIndex + strAT.Length + 1;
                    }
                    else
                    {
                        firstIndex = firstIndex + strOF.Length + 1;
                    }
                    lastIndex -= firstIndex;

                    // remove double space = two words in success
                    string temp = strSensors.Substring(firstIndex, lastIndex) + ",";
                    // When the cut text holds a double space, only the text after the first double
                    // space is kept; for example, " Main  St," becomes "St,".
                    if (!temp.Contains("  "))
                    {
                        txtHighlight += strSensors.Substring(firstIndex, lastIndex) + ",";
                    }
                    else
                    {
                        txtHighlight += temp.Substring(temp.IndexOf("  ") + 2);
                    }
                }
                else
                {
                    // Fallback: each comma piece containing "AT " adds the text after its first
                    // "AT ". The leading space that ", " leaves on a piece falls outside the cut.
                    firstIndex = strSensors.IndexOf(strAT + " ");
                    lastIndex = strSensors.Length;
                    if (firstIndex != -1)
                    {
                        char[] delim = { ',' };
                        string[] arr = strSensors.Split(delim);

                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (arr[i].Contains(strAT + " "))
                            {
                                firstIndex = arr[i].IndexOf(strAT + " ") + (strAT + " ").Length;
                                lastIndex = firstIndex + arr[i].Length - 1;
                                txtHighlight = txtHighlight + arr[i].Substring(firstIndex) + ",";
                            }
                        }
                    }
                }
            }
            #endregion

            #region 4b - Process Space Segments- say 4 coordinates good

            // Four coordinates on a trip. A raw message holding strNearestLocations marks the row
            // unmappable, but parsing goes on. strSensors is split on ", ", and when there are at
            // least three segments, only the first two are searched, for " AT" before " OF".
            if (saCoordinates.Length == 4 & messageType == MessageType.Trip)
            {
                // Here we should look for approch error in the messages.
                if (sRawMsg.ToLower().Contains(strNearestLocations))
                {
                    // Break processing as we cannot resolve reference coordinates
                    dr["CanMap"] = false;
                }

                // Parse out the highlights.
                string[] segments = strSensors.Split(new string[] { ", " }, StringSplitOptions.None);

                int iSegments = 0;

                // This would be same for English version and non English version.
                int indexOfLength = 0;
                // Example: "Trip, Start AT Depot, End OF Mall" gives three segments. "Trip" has
                // neither word; in "Start AT Depot", " AT" is at 5 and the start 8 is the space
                // after AT, so it adds " Depot,". The loop then stops before "End OF Mall".
                if (segments.Length > 2)
                {
                    int iDepth = 0;
                    foreach (string word in segments)
                    {
                        if (iDepth > 1)
                        {
                            break;
                        }
                        iDepth++;
                        bool bOFScheduled = true;
                        int firstIndex = word.IndexOf(" " + strAT); // scheduled positioning is, message type 55, which do not have OF
                        if (firstIndex == -1)
                        {
                            bOFScheduled = false;
                            firstIndex = word.IndexOf(" " + strOF);
                        }

                        int lastIndex = -1;
                        if (firstIndex != -1)
                        {
                            lastIndex = word.Length;
                        }

                        if (firstIndex > -1 & lastIndex > -1)
                        {
                            if (bOFScheduled)
                            {
                                firstIndex = firstIndex + strAT.Length + 1;
                            }
                            else
                            {
                                firstIndex = firstIndex + strOF.Length + 1;
                            }
                            lastIndex = (lastIndex + indexOfLength) - firstIndex;
                            txtHighlight = txtHighlight + word.Substring(firstIndex) + ",";
                            iSegments++;
                        }

                        indexOfLength = word.Length + 5;
                    }
                }
            }

            #endregion

            #region 4c - Process near strings
            /// Process near strings
            if (strDate.ToLower().Contains(strNearestLocations))
            {
                // Runs when the lowered words[1] holds strNearestLocations. Every piece from index
                // 2 to the end, the stamp included, adds the text after its first " AT " or else "
                // OF ". The start lands on the space after the word, so "2 km N OF Main St" adds "
                // Main St,", and pieces with neither word add nothing.
                int firstIndex = 0;
                int lastIndex = 0;

                firstIndex = 0;

                lastIndex = strSensors.Length - 1;

                string parsedValue = "";

                for (int i = 2; i < words.Length; i++)
                {
                    // lastIndex measures the prefix through the matched word, for parsedValue. In
                    // "2 km N OF Main St", the " N " index 4 plus 5 gives the nine characters "2
                    // km N OF".
                    firstIndex = -1;

                    if (words[i].ToString().Contains(strAT + " "))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(strAT + " ") + 3).Length;
                    else if (words[i].ToString().Contains(" " + strN + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strN + " ") + 5).Length;
                    else if (words[i].ToString().Contains(" " + strS + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" S " + "") + 5).Length;
                    else if (words[i].ToString().Contains(" " + strE + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strE + " ") + 5).Length;
                    else if (words[i].ToString().Contains(" " + strW + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strW + " ") + 5).Length;
                    else if (words[i].ToString().Contains(" " + strNE + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strNE + " ") + 6).Length;
                    else if (words[i].ToString().Contains(" " + strNW + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strNW + " ") + 6).Length;
                    else if (words[i].ToString().Contains(" " + strSE + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strSE + " ") + 6).Length;
                    else if (words[i].ToString().Contains(" " + strSW + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strSW + " ") + 6).Length;
                    else if (words[i].ToString() == strOldPosition)
                        lastIndex = MessageParser._lfData["46"].ToString().Length - 1;
                    else
                        lastIndex = words[i].ToString().Length - 1;

                    DateTime dateValue = DateTime.Now;
                    try
                    {
                        if (DateTime.TryParse(words[i].ToString(), out dateValue))
                        {
                            dateValue = Convert.ToDateTime(words[i].ToString());
                        }
                        else
                        {
                            firstIndex = -1;
                        }
                    }
                    catch
                    {
                        firstIndex = -1;
                    }

                    parsedValue = words[i].ToString().Substring(0, lastIndex);


                    if (words[i].ToString().Contains(" " + strAT + " "))
                    {
                        firstIndex = words[i].ToString().IndexOf(" " + strAT + " ") + strAT.Length + 1;
                    }
                    else if (words[i].ToString().Contains(" " + strOF + " "))
                    {
                        firstIndex = words[i].ToString().IndexOf(" " + strOF + " ") + strOF.Length + 1;
                    }

                    if (firstIndex > -1)
                    {
                        txtHighlight = txtHighlight + words[i].Substring(firstIndex) + ",";

                    }
                }
            }
            #endregion

            #region Workaround: trip messages not added to messages list
            // Applies when the lowered raw message holds strTripStarted, lacks strKM between
            // spaces, and the message is a trip with two coordinates. Each comma piece containing
            // "AT " then adds the text after its first "AT "; for example, " Trip started AT
            // Depot" adds "Depot,".
            if (sRawMsg.ToLower().Contains(strTripStarted))
            {
                if (!sRawMsg.ToLower().Contains(" " + strKM + " "))
                {
                    if (saCoordinates.Length == 2 & messageType == MessageType.Trip)
                    {
                        int firstIndex = 0;
                        int lastIndex = 0;

                        char[] delim = { ',' };
                        string[] arr = strSensors.Split(delim);

                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (arr[i].Contains(strAT + " "))
                            {
                                // The place is the rest of this piece after its AT.
                                firstIndex = arr[i].IndexOf(strAT + " ") + (strAT + " ").Length;
                                lastIndex = arr[i].Length - firstIndex;
                                txtHighlight = txtHighlight + arr[i].Substring(firstIndex, lastIndex) + ",";
                            }
                            else
                            {
                                firstIndex = strSensors.IndexOf(arr[i].ToString());
                                lastIndex = firstIndex - arr[i].ToString().Length;
                            }
                        }
                    }
                }
            }
            #endregion

            // DateCreated is written in the current culture, the same culture used to read it at
            // the start.
            dr["Highlights"] = txtHighlight;
            dr["DateCreated"] = tempDate.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Method 'GetNewMessageProcessedStrings' is used to process M1 messages received from
        /// the M1 device and returns a string array: index 0 holds the message type,
        /// index 1 the coordinates, index 2 the highlighted locations and index 3 the date of the message.
        /// </summary>
        /// <param name="sRawMsg">Message string to be processed</param>
        public string[] GetNewMessageProcessedStrings(string sRawMsg)
        {
            // Without a stored table, month words are looked up in MessageParser._lfData under
            // keys "1" to "12". The instance keeps that table for later calls.
            if (_htLanguages == null)
            {
                _htLanguages = MessageParser._lfData;
            }

            string[] retVal = new string[4];

            string txtHighlight = string.Empty;
            // Uses the single-argument GetMessageType directly, with no version-reply step.
            MessageType messageType = MessageParser.GetMessageType(sRawMsg);

            retVal[0] = messageType.ToString();
            string[] words = sRawMsg.Split(new string[] { ": ", "," }, StringSplitOptions.None);

            // Coordinates come out in reverse message order, each followed by a comma.
            string[] saCoordinates = getCoordinates(words);
            string sCoordinates = string.Empty;
            foreach (string sCoord in saCoordinates)
                sCoordinates += sCoord + ",";
            retVal[1] = sCoordinates;

            StringBuilder messageShort = new StringBuilder(255);
            string strLocation = string.Empty;
            string strSensors = string.Empty;

            // split messages into parts between commas
            // we need to do this to identify the out going date
            for (int i = 0; i < words.Length - 1; i++)
            {
                #region Capture Source and Message

                // Index 0, the part before ": ", becomes strLocation. A text piece at index 1 is
                // skipped by the i > 1 test, so for "ID: Moving AT Main St,1.5,2.5,11:46 April 11"
                // the sensors text stays empty; only a number at index 1 can enter it.
                if (i == 0)
                {
                    strLocation = words[i];
                }
                else if (double.TryParse(words[i], out double n))
                {
                    if (n.ToString().Length > 10)
                        strSensors += n.ToString();
                    if (int.TryParse(words[i], out int iValue))
                        strSensors += iValue.ToString();
                }
                else if (i > 1)
                {
                    // Not a number, assume its message text.
                    strSensors = strSensors + words[i] + ", ";
                }
                #endregion
            }

            // Remove last ", " 
            if (strSensors.Length > 10)
                strSensors = strSensors.Substring(0, strSensors.Length - 2);

            // The reference time is the clock, not a row date, and iYear is the current year.
            DateTime outGoingDate = DateTime.Now;
            DateTime tempDate = DateTime.Now;

            int iYear = outGoingDate.Year;

            bool bParse = false;
            // A failed parse leaves tempDate at MinValue. Three-part stamps are read as in the row
            // method, and every failure falls back to the current time.
            if (DateTime.TryParse(words[words.Length - 1].ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDate))
            {
                if (tempDate.Month == 1 && tempDate.Day == 1 && tempDate.Hour == 0 && tempDate.Minute == 0 && tempDate.Second == 0) // this should only happen for error messages
                {
                    bParse = true;
                    tempDate = new DateTime(outGoingDate.Year, outGoingDate.Month, outGoingDate.Day, outGoingDate.Hour, outGoingDate.Minute, outGoingDate.Second);
                }
            }
            else
            {
                string[] arrDate = words[words.Length - 1].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (arrDate.Length == 3)
                {
                    // Sample of time "11:46 April 11"
                    // Show time as hh:mm MmmmMonth dd
                    try
                    {
                        string[] arrDateTimeHour = arrDate[0].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

                        // Note that this value holds only Hours and Minutes.
                        string strHour = arrDateTimeHour[0];
                        string strMinute = arrDateTimeHour[1];

                        // note that the month hold the language translation of its numeric value.
                        string strMonthTran = arrDate[1];

                        int intMonth = DateTime.Now.Month;
                        for (int i = 1; i < 13; i++)
                        {
                            if (_htLanguages[i.ToString()].ToString() == strMonthTran)
                            {
                                intMonth = i;
                                break;
                            }
                        }

                        string strDay = arrDate[2].ToString();
                        tempDate = new DateTime(iYear, intMonth, int.Parse(strDay), int.Parse(strHour), int.Parse(strMinute), tempDate.Second);
                    }
                    catch (Exception ex)
                    {
                        tempDate = outGoingDate;
                    }
                }
                else
                {
                    tempDate = outGoingDate;
                }
            }

            // Final check to ensure local date time is not greater than current date time.
            if (tempDate.Month > DateTime.Now.Month)
            {
                // The stamp is compared with today. On 5 March, a stamp "09:00 March 7" has the
                // same month and a later day, so it becomes 7 March of last year.
                tempDate = new DateTime(iYear - 1, tempDate.Month, tempDate.Day, tempDate.Hour, tempDate.Minute, tempDate.Second);
            }
            else if (tempDate.Month == DateTime.Now.Month && tempDate.Day > DateTime.Now.Day)
            {
                tempDate = new DateTime(iYear - 1, tempDate.Month, tempDate.Day, tempDate.Hour, tempDate.Minute, tempDate.Second);
            }
            else
            {
                tempDate = new DateTime(iYear, tempDate.Month, tempDate.Day, tempDate.Hour, tempDate.Minute, tempDate.Second);
            }

            if (!bParse)
            {
                messageShort.Append(words[words.Length - 1].ToString().Trim() + " " + iYear.ToString() + " - " + strLocation);
            }
            else
            {
                messageShort.Append(tempDate.ToString("mm:HH MMM dd") + " " + iYear.ToString() + " - " + strLocation);
            }

            #region Process IF NOT DESIGNED FOR TRIP OR REPORT MESSAGE TYPES
            if (saCoordinates.Length == 2 & (messageType != MessageType.Trip | messageType != MessageType.Report))
            {
                // First isolate the location part of the string.
                bool bAT = true;

                int firstIndex = -1;
                if (strSensors.IndexOf(" " + strAT + " ") >= 0)
                {
                    if (messageType != MessageType.SOS)
                    {
                        firstIndex = strSensors.IndexOf(strAT + " ");
                        // A missing " OF" has index -1, so any "AT " found is dropped here.
                        // Example: the non-SOS text "SOS AT Home, Moving AT Main St" reaches the
                        // fallback, which adds "Home," and "Main St,".
                        if (firstIndex > strSensors.IndexOf(" " + strOF))
                        {
                            firstIndex = -1;
                            bAT = false;
                        }
                    }
                    else
                    {
                        // Special case for SOS - find LAST "AT "
                        firstIndex = strSensors.LastIndexOf(strAT + " ");
                        // For SOS the last "AT " is kept unless a " OF" follows it. In "SOS AT
                        // Home, Moving AT Main St", the last "AT " is at 20 and no comma follows,
                        // so the cut from 23 to the end gives "Main St,".
                        if (strSensors.LastIndexOf(" " + strOF) > firstIndex)
                        {
                            firstIndex = -1;
                            bAT = false;
                        }
                    }
                }

                if (firstIndex == -1)
                {
                    bAT = false;

                    if (messageType != MessageType.SOS)
                    {
                        firstIndex = strSensors.IndexOf(" " + strOF);
                    }
                    else
                    {
                        firstIndex = strSensors.LastIndexOf(" " + strOF);
                    }
                }

                int lastIndex = -1;

                if (firstIndex != -1)
                {
                    lastIndex = strSensors.ToLower().IndexOf(",", firstIndex);

                    if (lastIndex == -1)
                        lastIndex = strSensors.Length;
                }

                if (firstIndex > -1 & lastIndex > -1)
                {
                    if (bAT)
                    {
                        firstIndex = firstIndex + strAT.Length + 1;
                    }
                    else
                    {
                        firstIndex = firstIndex + strOF.Length + 1;
                    }
                    lastIndex -= firstIndex;

                    // remove double space = two words in success
                    string temp = strSensors.Substring(firstIndex, lastIndex) + ",";
                    if (!temp.Contains("  "))
                    {
                        txtHighlight += strSensors.Substring(firstIndex, lastIndex) + ",";
                    }
                    else
                    {
                        txtHighlight += temp.Substring(temp.IndexOf("  ") + 2);
                    }
                }
                else
                {
                    // Each comma piece containing "AT " adds its text after the first "AT ", so
                    // several places can be collected from one message.
                    firstIndex = strSensors.IndexOf(strAT + " ");
                    lastIndex = strSensors.Length;
                    if (firstIndex != -1)
                    {
                        char[] delim = { ',' };
                        string[] arr = strSensors.Split(delim);

                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (arr[i].Contains(strAT + " "))
                            {
                                firstIndex = arr[i].IndexOf(strAT + " ") + (strAT + " ").Length;
                                lastIndex = firstIndex + arr[i].Length - 1;
                                txtHighlight = txtHighlight + arr[i].Substring(firstIndex) + ",";
                            }
                        }
                    }
                }
            }
            #endregion

            #region PROCESS IF DESIGNED FOR TRIP MESSAGE TYPES
            // The same first-two-segment search as the row method's trip block, without a CanMap
            // mark, since there is no row.
            if (saCoordinates.Length == 4 & messageType == MessageType.Trip) // we expect 4 coordinates in the mssage
            {
                // Parse out the highlights.
                string[] segments = strSensors.Split(new string[] { ", " }, StringSplitOptions.None);

                int iSegments = 0;

                // This would be same for English version and non English version.
                int indexOfLength = 0;
                if (segments.Length > 2)
                {
                    int iDepth = 0;
                    foreach (string word in segments)
                    {
                        if (iDepth > 1)
                        {
                            break;
                        }
                        iDepth++;
                        bool bOFScheduled = true;
                        int firstIndex = word.IndexOf(" " + strAT); // scheduled positioning is, message type 55, which do not have OF
                        if (firstIndex == -1)
                        {
                            bOFScheduled = false;
                            firstIndex = word.IndexOf(" " + strOF);
                        }

                        int lastIndex = -1;
                        if (firstIndex != -1)
                        {
                            lastIndex = word.Length;
                        }

                        if (firstIndex > -1 & lastIndex > -1)
                        {
                            if (bOFScheduled)
                            {
                                firstIndex = firstIndex + strAT.Length + 1;
                            }
                            else
                            {
                                firstIndex = firstIndex + strOF.Length + 1;
                            }
                            lastIndex = (lastIndex + indexOfLength) - firstIndex;
                            txtHighlight = txtHighlight + word.Substring(firstIndex) + ",";
                            iSegments++;
                        }

                        indexOfLength = word.Length + 5;
                    }
                }
            }
            #endregion

            #region Process near strings
            /// Process near strings
            // strLocation will hold the part of the message that lists the location of where that event has happened at.
            if (strLocation.ToLower().Contains(strNearestLocations))
            {
                // The trigger here is words[0], the part before ": ", not words[1]. The scan of
                // pieces from index 2 onward matches the row method's.
                int firstIndex = 0;
                int lastIndex = 0;

                firstIndex = 0;
                lastIndex = strSensors.Length - 1;
                string parsedValue = "";

                // Start processing after second comma char
                for (int i = 2; i < words.Length; i++)
                {
                    // In "3 km NE OF Depot", the " NE " index 4 plus 6 gives the ten-character
                    // prefix "3 km NE OF" for parsedValue, and the " OF " search below adds "
                    // Depot,".
                    firstIndex = -1;

                    if (words[i].ToString().Contains(strAT + " "))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(strAT + " ") + 3).Length;
                    else if (words[i].ToString().Contains(" " + strN + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strN + " ") + 5).Length;
                    else if (words[i].ToString().Contains(" " + strS + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" S " + "") + 5).Length;
                    else if (words[i].ToString().Contains(" " + strE + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strE + " ") + 5).Length;
                    else if (words[i].ToString().Contains(" " + strW + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strW + " ") + 5).Length;
                    else if (words[i].ToString().Contains(" " + strNE + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strNE + " ") + 6).Length;
                    else if (words[i].ToString().Contains(" " + strNW + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strNW + " ") + 6).Length;
                    else if (words[i].ToString().Contains(" " + strSE + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strSE + " ") + 6).Length;
                    else if (words[i].ToString().Contains(" " + strSW + " " + strOF))
                        lastIndex = words[i].ToString().Substring(0, words[i].ToString().IndexOf(" " + strSW + " ") + 6).Length;
                    else if (words[i].ToString() == strOldPosition)
                        lastIndex = MessageParser._lfData["46"].ToString().Length - 1;
                    else
                        lastIndex = words[i].ToString().Length - 1;

                    DateTime dateValue = DateTime.Now;
                    try
                    {
                        if (DateTime.TryParse(words[i].ToString(), out dateValue))
                        {
                            dateValue = Convert.ToDateTime(words[i].ToString());
                        }
                        else
                        {
                            firstIndex = -1;
                        }
                    }
                    catch
                    {
                        firstIndex = -1;
                    }

                    parsedValue = words[i].ToString().Substring(0, lastIndex);


                    if (words[i].ToString().Contains(" " + strAT + " "))
                    {
                        firstIndex = words[i].ToString().IndexOf(" " + strAT + " ") + strAT.Length + 1;
                    }
                    else if (words[i].ToString().Contains(" " + strOF + " "))
                    {
                        firstIndex = words[i].ToString().IndexOf(" " + strOF + " ") + strOF.Length + 1;
                    }

                    if (firstIndex > -1)
                    {
                        txtHighlight = txtHighlight + words[i].Substring(firstIndex) + ",";

                    }
                }
            }
            #endregion

            #region Workaround: trip messages not added to messages list
            // Same trip-started pass as in the row method: pieces holding "AT " add their tail
            // after it, provided strKM is absent and the message is a trip with two coordinates.
            if (sRawMsg.ToLower().Contains(strTripStarted))
            {
                if (!sRawMsg.ToLower().Contains(" " + strKM + " "))
                {
                    if (saCoordinates.Length == 2 & messageType == MessageType.Trip)
                    {
                        int firstIndex = 0;
                        int lastIndex = 0;

                        char[] delim = { ',' };
                        string[] arr = strSensors.Split(delim);

                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (arr[i].Contains(strAT + " "))
                            {
                                firstIndex = arr[i].IndexOf(strAT + " ") + (strAT + " ").Length;
                                lastIndex = arr[i].Length - firstIndex;
                                txtHighlight = txtHighlight + arr[i].Substring(firstIndex, lastIndex) + ",";
                            }
                            else
                            {
                                firstIndex = strSensors.IndexOf(arr[i].ToString());
                                lastIndex = firstIndex - arr[i].ToString().Length;
                            }
                        }
                    }
                }
            }
            #endregion

            // Slot 2 holds the comma-ended highlights and slot 3 the resolved time written in the
            // current culture.
            retVal[2] = txtHighlight;
            retVal[3] = tempDate.ToString(System.Globalization.CultureInfo.CurrentCulture);


            return retVal;
        }

        /// <summary>
        /// Walks the pieces from last to first, so results come out reversed. A piece is kept when
        /// it contains a double-quote character or parses as a decimal, is not an int, and its
        /// trimmed text contains "."; "1.5" is kept, while "12" and "abc" are not.
        /// </summary>
        public static string[] getCoordinates(string[] vals)
        {
            System.Collections.ArrayList ret = new System.Collections.ArrayList();

            int pos = 0;
            for (int i = vals.Length - 1; i>=0; i--)
            {
                // The branch depends on the current culture's currency decimal separator. When it
                // is not ".", parsing uses en-US with NumberStyles.Any so that "1.5" still parses.
                // When it is ".", trimmed pieces containing ":" or a space are skipped first, so
                // stamps like "11:46 April 11" and place text never reach parsing.
                if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator != ".")
                {
                    if (vals[i].Contains("\"") || decimal.TryParse(vals[i].ToString().Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), out decimal d)) // TryParse culture "en-US" makes sure that we have "." as decimal seperator
                    {
                        if (!int.TryParse(vals[i].ToString().Trim(), out int di))
                        {
                            // The "." test also drops pieces that pass only through the quote test
                            // but hold no point.
                            if (vals[i].ToString().Trim().Contains("."))
                            {
                                ret.Add(vals[i].ToString().Trim());
                                pos++;
                            }
                        }
                    }
                }
                else
                {
                    if (vals[i].Trim().Contains(":") || vals[i].Trim().Contains(" "))
                        continue; // skip text parts and the time of the message
                    if (vals[i].Contains("\"") || decimal.TryParse(vals[i].ToString().Trim(), out decimal d))
                    {
                        if (!int.TryParse(vals[i].ToString().Trim(), out int di)) // skip parsing integers - UTM has some integers in the messages
                        {
                            if (vals[i].ToString().Trim().Contains(".")) // skip parsing integers
                            {
                                ret.Add(vals[i].ToString().Trim());
                                pos++;
                            }
                        }
                    }
                }

            }

            // Converts the ArrayList to a string array; input with no matching pieces gives an
            // empty array.
            return (string[])ret.ToArray(System.Type.GetType("System.String"));
        }
    }
}

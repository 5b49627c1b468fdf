/*
 * Classifies and parses text replies from a tracking device by testing whether they contain
 * phrases loaded from a language file. The static constructor sets the application path and loads
 * the file into three static tables. Each parsing method then looks up phrases by numeric string
 * keys, lower-cases both sides and picks the first matching case, so the order of the checks
 * decides the result. Version replies are split into named fields instead, and the language-file
 * loader saves a substitute file name through DataManager when the configured file is missing.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

using Microsoft.Win32;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using M1Fleet.Data;

#endregion

namespace M1Fleet.Comms
{
    public class MessageParser
    {
        #region Custom_messages

        /// <summary>
        /// Filled from language-file lines holding '|': the text before the first '|' is the key
        /// and the text after it is the value, so a line "44|abc" stores key "44" → "abc". A
        /// missing key returns null, and the unguarded ToString calls on it throw
        /// NullReferenceException.
        /// </summary>
        public static Hashtable _lfData = new Hashtable();

        //commands (for config and such
        public static Hashtable _lfDataCommand = new Hashtable();

        /// <summary>
        /// Filled from the same colon lines as _lfDataCommand, but with double quotes removed. It
        /// is never recreated, and a key already present keeps its first value, so reloading a
        /// different file does not change existing entries.
        /// </summary>
        public static Hashtable _lfDataCommandNamesLong = new Hashtable();

        #endregion

        #region Branding

        /// <summary>
        /// Starts empty; the getter also maps null to empty, so LoadLanguageFile can call Trim and
        /// Substring on _AppPath.
        /// </summary>
        private static string locPath = string.Empty;
        private static RegistryKey rkApp;
        public static string _AppPath
        {
            get
            {
                if (locPath != null)
                    return locPath;
                else
                    return string.Empty;
            }
            set
            {
                locPath = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Runs once before the first use of any member. Debug.WriteLine needs key "44" to be
        /// present; without it ToString throws here, and the class then fails with
        /// TypeInitializationException.
        /// </summary>
        static MessageParser()
        {
            _AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            LoadLanguageFile();
            Debug.WriteLine(_lfData["44"].ToString());
        }
        #endregion

        #region Static_methods

        /// <summary>
        /// Tests phrases 43, 44 and 45 in that order, and the first one found wins, so a reply
        /// holding both 43 and 45 is Moving.
        /// </summary>
        public static FindMarkerType GetMarkerType(string msg)
        {
            // The reply and phrases 43 to 45 are both lower-cased, so the match ignores case.
            string cParser = msg.ToLower();

            if (cParser.Contains(_lfData["43"].ToString().ToLower()))
            {
                return FindMarkerType.Moving;
            }
            else if (cParser.Contains(_lfData["44"].ToString().ToLower()))
            {
                return FindMarkerType.Parked;
            }
            else if (cParser.Contains(_lfData["45"].ToString().ToLower()))
            {
                return FindMarkerType.Stopped;
            }
            else
                return FindMarkerType.None;
        }

        /// <summary>
        /// The enum name is the configuration key, e.g. MessageType.Speeding looks up "Speeding"; a
        /// null result counts as not an alert.
        /// </summary>
        public static bool IsAlert(MessageType msgType)
        {
            var res = DataManager.GetReportAlertConfig(msgType.ToString());
            if (res != null)
                return (bool)res;
            else
                return false;
        }

        /// <summary>
        /// Every recognised setting adds a flag and sometimes a value to the returned table. Items
        /// are matched against the long command names in a fixed order, and the first one that
        /// matches wins.
        /// </summary>
        public static Hashtable ParseSetting(string sMsgText)
        {
            //remove the reporting is turned on part first
            Hashtable ht = new Hashtable();

            string th = _lfData["60"].ToString();
            // Drops everything before the first occurrence of phrase 60, then every occurrence of
            // that phrase followed by ':'. If phrase 60 is absent, IndexOf returns -1 and
            // Substring throws ArgumentOutOfRangeException.
            string text = sMsgText.Substring(sMsgText.IndexOf(th)).Replace(th + ":", string.Empty);

            string[] items = text.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i];
                if (item.ToLower().Contains(_lfDataCommandNamesLong["3"].ToString().ToLower()))
                {
                    ht["Alert"] = true;
                }
                else if (item.ToLower().Contains(_lfDataCommandNamesLong["9"].ToString().ToLower()))
                {
                    // The parenthesised pair contains a comma, so the comma split cut it into two
                    // items, and they are rejoined here. Example: items "X (10" and "5)" give "X
                    // (10,5)"; the last space-separated token "(10,5)" becomes "10,5", so Time is
                    // "10" and Distance is "5". If this is the last item, items[i + 1] throws. The
                    // loop does not skip the rejoined item, so it is also tested in the next pass.
                    string st = item + "," + items[i + 1];
                    string[] st2 = st.Split(' ');
                    ht["PeriodicFind"] = true;
                    string t2 = st2[st2.Length - 1].Replace("(", string.Empty).Replace(")", string.Empty);
                    string[] timeDistance = t2.Split(',');
                    ht["Time"] = timeDistance[0];
                    // A "-" means no value, so the key is left out of the table rather than
                    // stored.
                    if (timeDistance[1] != "-")
                    {
                        ht["Distance"] = timeDistance[1];
                    }
                }
                else if (item.ToLower().Contains(_lfDataCommandNamesLong["10"].ToString().ToLower()))
                {
                    ht["Ignition"] = true;
                }
                else if (item.ToLower().Contains(_lfDataCommandNamesLong["21"].ToString().ToLower()))
                {
                    ht["Power"] = true;
                }
                else if (item.ToLower().Contains(_lfDataCommandNamesLong["26"].ToString().ToLower()))
                {
                    ht["Speed"] = true;
                    // Keeps the text inside the parentheses, e.g. "X (80)" gives "80". An item
                    // without '(' makes Substring throw.
                    string t = item.Substring(item.IndexOf('(')).Replace(")", string.Empty).Replace("(", string.Empty);
                    ht["MaxSpeed"] = t;
                }
                else if (item.ToLower().Contains(_lfDataCommandNamesLong["31"].ToString().ToLower()))
                {
                    ht["Trip"] = true;
                }
                else if (item.ToLower().Contains(_lfDataCommandNamesLong["34"].ToString().ToLower()))
                {
                    string st = item + "," + items[i + 1];
                    string[] st2 = st.Split(' ');
                    ht["Zone"] = true;
                    // Unlike the Time case, this takes everything after the first "(", so spaces
                    // inside the pair are kept. Example: "Y (200,A)" gives ZoneDistance "200" and
                    // ZoneName "A".
                    string t = st.Substring(st.IndexOf("(") + 1).Replace("(", string.Empty).Replace(")", string.Empty);
                    string[] timeDistance = t.Split(',');
                    ht["ZoneDistance"] = timeDistance[0];
                    if (timeDistance[1] != "-")
                    {
                        ht["ZoneName"] = timeDistance[1];
                    }
                }
                else if (item.ToLower().Contains(_lfDataCommandNamesLong["46"].ToString().ToLower()))
                {
                    // This key is lower-case, unlike the others, so readers must use exactly
                    // "sensor".
                    ht["sensor"] = true;
                }
            }
            return ht;
        }

        public static bool IsStatus(string sMessage)
        {
            if (sMessage.ToLower().Contains(_lfDataCommandNamesLong["27"].ToString().ToLower()))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Phrase 31 alone means ReportingIsTurned; if 154 or 112 is also present, the message goes
        /// on to the ordered checks, where it usually ends as Trip. When nothing matches, the
        /// default ReportingIsTurned is returned.
        /// </summary>
        public static MessageType GetMessageType(string msg)
        {
            MessageType mType = MessageType.ReportingIsTurned;
            string cParser = msg.ToLower();

            if (cParser.Contains(_lfData["31"].ToString().ToLower()) && (!cParser.Contains(_lfData["154"].ToString().ToLower()) && !cParser.Contains(_lfData["112"].ToString().ToLower())))
            {
                mType = MessageType.ReportingIsTurned;
                return mType;
            }
            else
            {
                //main reason for two keys for reporting is that there are special characters in one (a with umlaut)
                if (_lfData["28819"] != null) if (cParser.Contains(_lfData["28819"].ToString().ToLower())) return MessageType.ReportingIsTurned;
                if (_lfData["28820"] != null) if (cParser.Contains(_lfData["28820"].ToString().ToLower())) return MessageType.ReportingIsTurned;
                // The checks run in priority order: alarm, trip, ignition, zone, power, speeding,
                // SOS, stopped. A reply containing both phrase 83 and phrase 92 is therefore
                // Alarm.
                if (cParser.Contains(_lfData["83"].ToString().ToLower()) || cParser.Contains(_lfData["84"].ToString().ToLower())) return MessageType.Alarm;
                else if (cParser.Contains(_lfData["154"].ToString().ToLower()) || cParser.Contains(_lfData["112"].ToString().ToLower())) return MessageType.Trip;
                else if (cParser.Contains(_lfData["130"].ToString().ToLower()) && !cParser.ToLower().Contains(_lfDataCommand["25"].ToString().ToLower().Replace("\"", string.Empty)) && !cParser.ToLower().Contains("status")) return MessageType.Ignition;
                else if (cParser.Contains(_lfData["92"].ToString().ToLower())) return MessageType.Zone;
                else if (cParser.Contains(_lfData["133"].ToString().ToLower())) return MessageType.Power;
                else if (cParser.Contains(_lfData["34"].ToString().ToLower())) return MessageType.Speeding;
                else if (cParser.Contains(_lfData["41"].ToString().ToLower()) || cParser.Contains(_lfData["42"].ToString().ToLower())) return MessageType.SOS;
                else if (cParser.Contains(_lfData["45"].ToString().ToLower())) return MessageType.Stopped;
                else
                {
                    // Sensor needs both 184 and 33. The Find test on the next line runs afterwards
                    // and overrides it when one of its phrases is also present.
                    if (_lfData["184"] != null) if (cParser.Contains(_lfData["184"].ToString().ToLower()) && cParser.Contains(_lfData["33"].ToString().ToLower())) mType = MessageType.Sensor;
                    if (cParser.Contains(_lfData["43"].ToString().ToLower()) || cParser.Contains(_lfData["44"].ToString().ToLower()) || cParser.Contains(_lfData["45"].ToString().ToLower()) || cParser.Contains(_lfData["141"].ToString().ToLower())) mType = MessageType.Find;
                    return mType;
                }
            }
        }

        /// <summary>
        /// A version reply returns Version with data filled. Any other reply returns Report with
        /// data null, without going through the phrase checks.
        /// </summary>
        public static MessageType GetMessageType(string message, out Dictionary<string, string> data)
        {
            data = ParseVersion(message);
            if (data != null)
            {
                if (data["IMEI"] == null)
                    return GetMessageType(message);

                return MessageType.Version;
            }
            return MessageType.Report;
        }

        /// <summary>
        /// Matches the English word "version" anywhere in the reply, ignoring case, rather than a
        /// language-file phrase.
        /// </summary>
        public static bool IsVersion(string smsReply)
        {
            if (smsReply.ToLower().IndexOf("version") != -1)
                return true;
            else
                return false;
        }

        public static Dictionary<string, string> ParseVersion(string response)
        {
            Dictionary<string, string> ht = new Dictionary<string, string>();
            if (IsVersion(response))
            {
                // Expects at least five ", " separated fields: name/firmware, location directory
                // file, language file, an unused fourth, and IMEI.
                string[] full = response.Split(new string[] { ", " }, StringSplitOptions.None);

                // A null result is mapped to MessageType.Report by the GetMessageType overload.
                if (full.Length < 5)
                {
                    //would have expected a full version string but fewer fields were returned
                    return null;
                }

                //e.g.: M1 GSM , Version: 0000.48.07C
                string firmware = full[0];
                // FirmwareVersion is the third ": " piece, so the first field needs two
                // separators; "A: B: C" gives Name "A" and FirmwareVersion "C". With fewer,
                // indexing throws IndexOutOfRangeException. Fields 1, 2 and 4 each need one ": ".
                string[] firm = firmware.Split(new string[] { ": " }, StringSplitOptions.None);
                ht["Name"] = firm[0];
                ht["FirmwareVersion"] = firm[2];


                string locationDirFileVersion = full[1];
                string[] locDirFile = locationDirFileVersion.Split(new string[] { ": " }, StringSplitOptions.None);
                ht["LocationDirectoryFileVersion"] = locDirFile[1];


                string languageFileVersion = full[2];
                string[] langFile = languageFileVersion.Split(new string[] { ": " }, StringSplitOptions.None);
                ht["LanguageFileVersion"] = langFile[1];

                string imei = full[4];
                string[] imeiString = imei.Split(new string[] { ": " }, StringSplitOptions.None);
                ht["IMEI"] = imeiString[1];

                return ht;
            }
            return null;
        }
        #endregion

        #region Language_file_processing

        /// <summary>
        /// Tries the configured file in _AppPath, then in the assembly's directory, then searches
        /// there for a similar *.LF file. A backslash is added between the directory and the file
        /// name only when the path does not already end with one.
        /// </summary>
        public static void LoadLanguageFile()
        {
            try
            {
                string sLFPath = "";

                if (_AppPath.Trim() == string.Empty)
                    _AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                if (_AppPath.Substring(_AppPath.Length - 1, 1) == "\\")
                    sLFPath = _AppPath + ConfigurationData.LanguageFile;
                else
                    sLFPath = _AppPath + "\\" + ConfigurationData.LanguageFile;

                //not found, so go to the assembly's own directory
                if (!File.Exists(sLFPath))
                {
                    _AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                    if (_AppPath.Substring(_AppPath.Length - 1, 1) == "\\")
                        sLFPath = _AppPath + ConfigurationData.LanguageFile;
                    else
                        sLFPath = _AppPath + "\\" + ConfigurationData.LanguageFile;
                }

                if (!File.Exists(sLFPath)) //fallback to get correct file by language
                {
                    // The configured name must split into at least three space-separated words,
                    // and files are matched on the second word only. Example: "A B C.LF" picks the
                    // first *.LF file whose name contains "b", ignoring case. If none matches, the
                    // missing path is kept, and opening it throws FileNotFoundException, which is
                    // then logged.
                    string[] split = ConfigurationData.LanguageFile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Length < 3)
                    {
                        // This is not a FileNotFoundException, so it passes the catch below; when
                        // it is thrown during the static constructor, it surfaces as
                        // TypeInitializationException.
                        throw new Exception("Language file cannot be found. Manually change the database to point to a specific language file.");
                    }
                    DirectoryInfo dirs = new DirectoryInfo(_AppPath);
                    FileInfo[] files = dirs.GetFiles("*.LF");
                    foreach (FileInfo file in files)
                    {
                        //only check these values
                        if (file.Name.ToLower().Contains(split[1].ToLower()))
                        {
                            sLFPath = Path.Combine(_AppPath, file.Name);
                            //change the value and try with it
                            DataManager.SetApplicationConfig("LanguageFile", file.Name);
                            break;
                        }
                    }
                }


                var objStreamReader = new StreamReader(sLFPath, true);

                //unless the file is detected as UTF-16, read it as ISO-8859-1
                if (objStreamReader.CurrentEncoding != Encoding.Unicode)
                {
                    objStreamReader = new StreamReader(sLFPath, Encoding.GetEncoding("ISO-8859-1"));
                }

                string stLine;
                // The reader is opened above, so a file that cannot be found leaves the previous
                // tables in place.
                _lfData = new Hashtable();
                _lfDataCommand = new Hashtable();

                while (!objStreamReader.EndOfStream) //not such a fast weay to parse text
                {
                    stLine = objStreamReader.ReadLine();
                    // The '|' test comes first, so a line holding both separators goes to _lfData.
                    // Only the first two pieces are used: "12|a|b" stores "a". An empty value is
                    // stored as one space, but a value of spaces only trims to an empty string,
                    // which Contains finds in every message.
                    if (stLine.IndexOf('|') != -1)
                    {
                        //parse
                        string[] arrSplit = stLine.Split('|');

                        if (arrSplit[0] != null & arrSplit[1] != null)
                        {
                            if (arrSplit[1].ToString().Length > 0)
                            {
                                _lfData[arrSplit[0].ToString().Trim()] = arrSplit[1].ToString().Trim();
                            }
                            else
                            {
                                _lfData[arrSplit[0].ToString().Trim()] = " ";
                            };
                        }

                        continue;
                    }
                    else if (stLine.IndexOf(':') != -1)
                    {
                        // Every ':' splits the line, so "25:a:b" stores "a". Lines with neither
                        // separator are ignored.
                        string[] arrSplit = stLine.Split(':');

                        if (arrSplit[0] != null & arrSplit[1] != null)
                            _lfDataCommand[arrSplit[0].ToString().Trim()] = arrSplit[1].ToString().Trim();

                        if (!_lfDataCommandNamesLong.ContainsKey(arrSplit[0].ToString().Trim()))
                        {
                            _lfDataCommandNamesLong[arrSplit[0].ToString().Trim()] = arrSplit[1].ToString().Trim().Replace("\"", string.Empty);
                        }

                        continue;
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                // Only a missing file is logged here; the tables keep their previous contents and
                // other exceptions reach the caller.
                Logger.Write("Error loading the Language File. Error Message: " + ex.Message + "\n Stack Trace: \n" + ex.StackTrace);
            }
        }
        #endregion
    } //end of class
}

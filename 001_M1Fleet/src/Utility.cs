/*
 * Wraps a CommManager and a ConfigurationData, relaying CommManager's message, modem-status and
 * communication-status events to this object's own subscribers. It caches four modem identity
 * strings when constructed and again after Connect. It also builds outgoing command strings from
 * key/value pairs and converts degree/minute/second coordinates to signed, rounded decimals. It
 * maps device activity (from DataManager) and status strings to icon indexes, icon file paths and
 * numeric status codes, and picks report and marker icon files under the Img folder below the
 * startup path. Main.ht has to be set before construction because the constructor copies it, and
 * Dispose passes straight through to CommManager.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.ServiceProcess;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using M1Fleet.Data;
using M1Fleet.Comms;

namespace M1Fleet
{
    public class Utility : IDisposable
    {
        private CommManager commManager;
        private ConfigurationData configData;

        /// <summary>
        /// Backing delegates for the three custom events below; the private relay handlers invoke
        /// these fields directly instead of going through the event.
        /// </summary>
        private MessageReceivedEventHandler messageReceived = null;
        private StatusUpdateEventHandler modemStatusReceived = null;
        private StatusUpdateEventHandler applicationStatusReceived = null;

        public Hashtable htLanguage;

        /// <summary>
        /// The add and remove accessors are marked Synchronized, so each one locks on this instance
        /// and concurrent subscribe and unsubscribe calls cannot lose a handler during the delegate
        /// combine.
        /// </summary>
        public event MessageReceivedEventHandler NewMessageReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                messageReceived += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                messageReceived -= value;
            }
        }

        public event StatusUpdateEventHandler NewModemStatusReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                modemStatusReceived += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                modemStatusReceived -= value;
            }
        }

        public event StatusUpdateEventHandler NewApplicationStatusReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                applicationStatusReceived += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                applicationStatusReceived -= value;
            }
        }


        /// <summary>
        /// Relative image folder, used only by SetAppStatus; the other path methods build from
        /// Application.StartupPath instead.
        /// </summary>
        private string path = ".\\Img\\";

        /// <summary>
        /// The same Main.ht table goes to both the CommManager and htLanguage, so Main.ht must
        /// already be filled when this runs; the three handlers are attached before the GSM_
        /// properties are read.
        /// </summary>
        public Utility()
        {
            configData = new ConfigurationData();

            commManager = new CommManager();
            commManager.htLanguage = Main.ht;
            htLanguage = Main.ht;
            commManager.MessageReceived += new MessageReceivedEventHandler(commManager_MessageReceived);
            commManager.ModemStatusUpdate += new StatusUpdateEventHandler(commManager_ModemStatusUpdate);
            commManager.CommunicationStatusUpdate += new StatusUpdateEventHandler(commManager_CommunicationStatusUpdate);

            // These cached copies stay as read here until Connect reads them again or a caller
            // overwrites them through the setters.
            UtilCurr_OwnNumber = commManager.GSM_OwnNumber;
            UtilCurr_Model = commManager.GSM_Model;
            UtilCurr_Manufacturer = commManager.GSM_Manufacturer;
            UtilCurr_About = commManager.GSM_About;
        }

        public void CheckMessage()
        {
            commManager.GetMessages();
        }

        /// <summary>
        /// Forwards communication-status updates unchanged to NewApplicationStatusReceived
        /// subscribers, with the original sender and arguments.
        /// </summary>
        private void commManager_CommunicationStatusUpdate(object sender, string[] args)
        {
            applicationStatusReceived(sender, args);
        }

        public void Connect()
        {
            commManager.Connect();
            // Reads the four GSM_ values again after connecting, so the cached copies reflect the
            // modem state after Connect instead of at construction.
            UtilCurr_OwnNumber = commManager.GSM_OwnNumber;
            UtilCurr_Model = commManager.GSM_Model;
            UtilCurr_Manufacturer = commManager.GSM_Manufacturer;
            UtilCurr_About = commManager.GSM_About;
        }

        string _ownNumber = string.Empty;
        public string UtilCurr_OwnNumber {
            get { return _ownNumber; }
            set { _ownNumber = value; }
        }

        string _model = string.Empty;
        public string UtilCurr_Model {
            get { return _model; }
            set { _model = value; }
        }

        string _manufacturer = string.Empty;
        public string UtilCurr_Manufacturer
        {
            get { return _manufacturer; }
            set { _manufacturer = value; }
        }

        string _about = string.Empty;
        public string UtilCurr_About {
            get { return _about; }
            set { _about = value; }
        }

        /// <summary>
        /// Forwards modem-status updates to NewModemStatusReceived subscribers; any exception from
        /// a handler is rethrown to CommManager's raising code.
        /// </summary>
        private void commManager_ModemStatusUpdate(object sender, string[] args)
        {
            try
            {
                modemStatusReceived(sender, args);
            }
            catch (Exception ex) 
            {
                throw ex;
            }
        }

        public ConfigurationData ConfigData
        {
            get
            {
                return configData;
            }
        }

        public void Dispose()
        {
            commManager.Dispose();
        }

        /// <summary>
        /// Public, so besides serving as the CommManager handler it can be called directly to push
        /// sender and arguments to NewMessageReceived subscribers.
        /// </summary>
        public void commManager_MessageReceived(object sender, string[] args)
        {
            messageReceived(sender, args);
        }

        public void SendMessage(string number, string message)
        {
            commManager.SendMessage(number, message);
        }

        /// <summary>
        /// Returns CommManager.SendMessageReturnResult unchanged; what each integer means is
        /// decided there.
        /// </summary>
        public int SendMessageResult(string number, string message)
        {
            return commManager.SendMessageReturnResult(number, message);
        }

        public bool isModemAvailable(string strAction)
        {
            return commManager.CheckIfModemIsFound(strAction);
        }

        public void GetMessagesManually(bool isSending)
        {
            commManager.GetMessages2(isSending);
        }

        /// <summary>
        /// Degrees plus minutes/60 plus seconds/3600, negated only for dir exactly "S" or "W"
        /// (case-sensitive), then rounded to five decimals. Example: 14, 30, 36, "S" gives 14 + 0.5
        /// + 0.01 = 14.51, returned as -14.51; with "s" it stays 14.51.
        /// </summary>
        public decimal Convert(decimal deg, decimal min, decimal sec, string dir)
        {
            decimal val;
            val = deg + (min / 60) + (sec / 3600);
            if (dir == "S" || dir == "W") val *= -1;
            val = round100000(val);
            return val;
        }

        /// <summary>
        /// Scales by 100000, rounds to a whole number and scales back, leaving five decimal places.
        /// Math.Round on a decimal rounds midpoints to even, so 1.234565 becomes 123456.5, then
        /// 123456, then 1.23456.
        /// </summary>
        public decimal round100000(decimal v)
        {
            v *= 100000;
            v = Math.Round(v);
            v /= 100000;
            return v;
        }



        public void DisplayDeviceStatus()
        {
        }

        public void DisplayApplicationStatus()
        {
        }

        /// <summary>
        /// Each key produces one segment ending in '&gt;', in the dictionary's enumeration order,
        /// and the final '&gt;' is trimmed. An empty dictionary gives an empty string. Example:
        /// {"Zone":"A|5","Interval":"60"} gives "Zone,A,5&gt;Interval,60". "PeriodicFind" and
        /// "TripStart" match case-sensitively, while the sensor and zone keys match in any case.
        /// </summary>
        public string GenerateMessage(Dictionary<string, string> data)
        {
            StringBuilder str = new StringBuilder();
            foreach (string key in data.Keys)
            {
                if (key == "PeriodicFind")
                {
                    // The value is split on '|'. A second part of "OFF" or "0" (any case) is
                    // blanked. A first part other than OFF is written after it, so "30|M" gives
                    // "FIND,M,30>" and "30|0" gives "FIND,,30>". Unless the first part is OFF, the
                    // value needs a '|', because the second part is indexed without a length
                    // check.
                    string[] strFindOptions = data[key].Split('|');
                    if (strFindOptions.Length > 1)
                    {
                        if (strFindOptions[1].ToUpper() == "OFF" ||
                            strFindOptions[1].ToUpper() == "0")
                        {
                            strFindOptions[1] = string.Empty;
                        }
                    }
                    if (strFindOptions[0].ToString().ToUpper() != "OFF")
                        str.AppendFormat("FIND,{0},{1}>", strFindOptions[1], strFindOptions[0]);
                    else
                        str.AppendFormat("FIND,OFF>");
                }
                else if (key == "TripStart")
                {
                    // Compares the whole value case-sensitively, so "off" or "Off" still produce
                    // "SET,TripStart,1>"; only exactly "OFF" gives 0.
                    if (data[key].ToString() != "OFF")
                        str.AppendFormat("SET,{0},1>", key);
                    else
                        str.AppendFormat("SET,{0},0>", key);
                }
                else if (key.ToLower() == "sensoron")
                {
                    // The key matches in any case, but the emitted name is always written as
                    // SensorOn, and the value is passed through untouched.
                    str.AppendFormat("SET,SensorOn,{0}>", data[key].ToString());
                }
                else if (key.ToLower() == "sensoroff")
                {
                    str.AppendFormat("SET,SensorOff,{0}>", data[key].ToString());
                }
                else if (key.ToLower() == "sensor")
                {
                    // Only "on" or "off" in any case produce a segment; any other value adds
                    // nothing for this key, not even a '>'.
                    if (data[key].ToLower() == "on")
                    {
                        str.Append("Sensor,On>");
                    }
                    else if (data[key].ToLower() == "off")
                    {
                        str.Append("Sensor,Off>");
                    }
                }
                else if (key.ToLower() == "zone")
                {
                    // The key is written as given. "A|5" gives "Zone,A,5>", while "A|" and "A"
                    // both give "Zone,A>". Parts after the second '|' are ignored.
                    string[] val = data[key].Split('|');
                    if (val.Length > 1)
                    {
                        if (val[1].Length > 0)
                        {
                            str.AppendFormat("{0},{1},{2}>", key, val[0], val[1]);
                        }
                        else
                        {
                            str.AppendFormat("{0},{1}>", key, val[0]);
                        }
                    }
                    else
                    {
                        str.AppendFormat("{0},{1}>", key, val[0]);
                    }
                }
                else
                {
                    // Every other key is sent as "key,value>" with no validation of either part.
                    str.AppendFormat("{0},{1}>", key, data[key]);
                }
            }
            if (str.Length > 0)
            {
                // Because each appended segment ends in '>', removing one character leaves '>'
                // only between segments.
                str.Remove(str.Length - 1, 1); //remove last char ">"
            }
            return str.ToString();
        }

        /// <summary>
        /// Both msgCount branches give identical results, so only activity and status matter.
        /// Status must equal "Normal|Normal|Normal" exactly to count as normal. Active and normal
        /// gives App_Status 2 and icon type 2. Inactive and normal gives App_Status 3 and type 1.
        /// Any other status gives App_Status 1 and type 0, whether the device is active or not.
        /// Example: an inactive "BOAT" with a normal status returns 5.
        /// </summary>
        public int GetIconIndex(string sDeviceNumber, string sStatus, string sIconType, int msgCount, ref int App_Status)
        {
            if (DataManager.isDeviceActive(sDeviceNumber))
            {
                if (msgCount > 0)
                {
                    if (sStatus == "Normal|Normal|Normal")
                    {
                        App_Status = 2; // online|normal
                        return GetIconIndexType(sIconType, App_Status);//normal
                    }
                    else
                    {
                        App_Status = 1; // online
                        return GetIconIndexType(sIconType, 0);//active
                    }
                }
                else
                {
                    if (sStatus == "Normal|Normal|Normal")
                    {
                        App_Status = 2; // online|normal
                        return GetIconIndexType(sIconType, App_Status);//normal
                    }
                    else
                    {
                        App_Status = 1; // online
                        return GetIconIndexType(sIconType, 0);//active
                    }
                }
            }
            else
            {
                if (sStatus == "Normal|Normal|Normal")
                {
                    App_Status = 3; // offline|normal
                    return GetIconIndexType(sIconType, 1);//inactive
                }
                else
                {
                    App_Status = 1; // online
                    return GetIconIndexType(sIconType, 0);//active
                }
            }
        }

        /// <summary>
        /// Each of the six names (matched in any case) owns three consecutive indexes. The kth name
        /// in CAR, BOAT, BRIEFCASE, FAMILY, MOTORCYCLE, TRUCK order starts at 3k+1, and type 0–2 is
        /// added to it, so TRUCK with type 2 gives 16+2 = 18. An unknown name, or a type outside
        /// 0–2, falls through to 2. A null sIconType throws from ToUpper.
        /// </summary>
        public int GetIconIndexType(string sIconType, int type)
        {
            #region icon index CAR
            if (sIconType.ToUpper() == "CAR")
            {
                switch (type)
                {
                    case 0:
                        return 1; //car regular
                    case 1:
                        return 2; //car regular1
                    case 2:
                        return 3; //car regular2
                }
            }
            #endregion
            #region icon index BOAT
            else if (sIconType.ToUpper() == "BOAT")
            {
                switch (type)
                {
                    case 0:
                        return 4; //boat regular
                    case 1:
                        return 5; //boat regular1
                    case 2:
                        return 6; //boat regular2
                }
            }
            #endregion
            #region icon index BRIEFCASE
            else if (sIconType.ToUpper() == "BRIEFCASE")
            {
                switch (type)
                {
                    case 0:
                        return 7; //briefcase regular
                    case 1:
                        return 8; //briefcase regular1
                    case 2:
                        return 9; //briefcase regular2
                }
            }
            #endregion
            #region icon index FAMILY
            else if (sIconType.ToUpper() == "FAMILY")
            {
                switch (type)
                {
                    case 0:
                        return 10; //family regular
                    case 1:
                        return 11; //family regular1
                    case 2:
                        return 12; //family regular2
                }
            }
            #endregion
            #region icon index MOTORCYCLE
            else if (sIconType.ToUpper() == "MOTORCYCLE")
            {
                switch (type)
                {
                    case 0:
                        return 13; //motorcycle regular
                    case 1:
                        return 14; //motorcycle regular1
                    case 2:
                        return 15; //motorcycle regular2
                }
            }
            #endregion
            #region icon index TRUCK
            else if (sIconType.ToUpper() == "TRUCK")
            {
                switch (type)
                {
                    case 0:
                        return 16; //truck regular
                    case 1:
                        return 17; //truck regular1
                    case 2:
                        return 18; //truck regular2
                }
            }
            #endregion
            else
            {
                return 2;
            }
            return 2;
        }

        /// <summary>
        /// Builds StartupPath\Img\ plus dev.Icon plus a suffix. Active with no messages and a
        /// normal status gives "3.png" (App_Status 2). Inactive and normal gives "2.png"
        /// (App_Status 3). Every other case gives ".png" with App_Status 1. Example: Icon "car",
        /// inactive, normal gives "...\Img\car2.png". Unlike GetIconIndex, an active device with
        /// messages gets App_Status 1 even when its status is normal.
        /// </summary>
        public string GetIconPath(Device dev, int msgCount, ref int App_Status)
        {
            string sStartUpPath = Application.StartupPath + "\\Img\\";
            string sTmpPath = sStartUpPath + dev.Icon;

            if (DataManager.isDeviceActive(dev.DeviceNumber))
            {
                if (msgCount > 0)
                {
                    sTmpPath = sTmpPath + ".png";
                    App_Status = 1; // online
                }
                else
                {
                    if (dev.Status == "Normal|Normal|Normal")
                    {
                        sTmpPath = sTmpPath + "3.png";
                        App_Status = 2; // online|normal
                    }
                    else
                    {
                        sTmpPath = sTmpPath + ".png";
                        App_Status = 1; // online
                    }
                }
            }
            else
            {
                if (dev.Status == "Normal|Normal|Normal")
                {
                    sTmpPath = sTmpPath + "2.png";
                    App_Status = 3; // offline|normal
                }
                else
                {
                    sTmpPath = sTmpPath + ".png";
                    App_Status = 1; // online
                }
            }
            return sTmpPath;
        }

        /// <summary>
        /// Returns only a status code: 1 for an active device with messages, and 2 or 3 otherwise
        /// as described below. The sTmpPath string built from the relative path field is never
        /// returned.
        /// </summary>
        public int SetAppStatus(Device dev, int msgCount)
        {
            int nApp_Status = 2; // online|normal
            string sTmpPath = path + dev.Icon;

            if (DataManager.isDeviceActive(dev.DeviceNumber))
            {
                if (msgCount > 0)
                    nApp_Status = 1; // online
                else
                {
                    // The assignment inside the concatenation is what sets nApp_Status to 2 or 1.
                    // The path change is only a side effect.
                    sTmpPath = sTmpPath + (nApp_Status = ((dev.Status == "Normal|Normal|Normal") ? 2 : 1));
                }
            }
            else
            {
                // An inactive device always gets 3 here, even when its status is not normal;
                // GetIconPath gives 1 in that case.
                nApp_Status = 3; // offline
            }
            return nApp_Status;
        }

        #region Report icon depending on message history type
        /// <summary>
        /// Maps each listed message type to a fixed file directly under StartupPath\Img\. Sensor
        /// always maps to the "on" icon, and any type not listed, such as ReportingIsTurned,
        /// returns an empty string.
        /// </summary>
        public string GetReportIconPath(Comms.MessageType type)
        {
            string sStartUpPath = Application.StartupPath + "\\Img\\";
            switch (type)
            {
                case M1Fleet.Comms.MessageType.Report:
                    return sStartUpPath + "report.png";
                case M1Fleet.Comms.MessageType.Alarm:
                    return sStartUpPath + "report_alarm.png";
                case M1Fleet.Comms.MessageType.Alert:
                    return sStartUpPath + "report_alert.png";
                case M1Fleet.Comms.MessageType.SOS:
                    return sStartUpPath + "report_sos.png";
                case M1Fleet.Comms.MessageType.Find:
                    return sStartUpPath + "report_find.png";
                case M1Fleet.Comms.MessageType.Zone:
                    return sStartUpPath + "report_zone.png";
                case M1Fleet.Comms.MessageType.Trip:
                    return sStartUpPath + "report_trip.png";
                case M1Fleet.Comms.MessageType.Ignition:
                    return sStartUpPath + "report_ignition.png";
                case M1Fleet.Comms.MessageType.Power:
                    return sStartUpPath + "report_power.png";
                case M1Fleet.Comms.MessageType.Speeding:
                    return sStartUpPath + "report_speeding.png";
                case M1Fleet.Comms.MessageType.Sensor:
                    return sStartUpPath + "report_sen-on.png";                
            }
            return string.Empty;

            
        }

        private static string strStartUpPath = Application.StartupPath;

        /// <summary>
        /// Unlike the one-argument overload, this resolves files inside the folder named by the
        /// SystemIconsFolder app setting below Img. That setting must exist, since ToString is
        /// called on the lookup result. If the setting is an absolute path, Path.Combine returns it
        /// alone and the Img prefix is dropped. iType refines the choice: 3 falls back to
        /// report.png for most types. Example: Find with iType 15 gives
        /// "&lt;StartupPath&gt;\Img\&lt;folder&gt;\report_east.png".
        /// </summary>
        public string GetReportIconPath(Comms.MessageType type, int iType)
        {
            string sIconFolder = System.Configuration.ConfigurationManager.AppSettings["SystemIconsFolder"].ToString();
            string sStartUpPath = Application.StartupPath + "\\Img\\";
            sStartUpPath = System.IO.Path.Combine(sStartUpPath, sIconFolder);
            // The trailing backslash is needed because file names are appended by plain
            // concatenation rather than by Path.Combine.
            sStartUpPath = sStartUpPath + "\\";

            switch (type)
            {
                case M1Fleet.Comms.MessageType.Sensor:
                    // Only iType 2 (on) and 3 (off) choose a sensor icon; any other value breaks
                    // out of the switch and returns an empty string.
                    if (iType == 2) {
                        return sStartUpPath + "report_sen-on.png";
                    }
                    else if (iType == 3) {
                        return sStartUpPath + "report_sen-off.png";
                    }
                    break;
                case M1Fleet.Comms.MessageType.ReportingIsTurned:
                    return sStartUpPath + "report.png";
                case M1Fleet.Comms.MessageType.Report:
                    return sStartUpPath + "report.png";
                case M1Fleet.Comms.MessageType.Alarm:
                    if (iType == 3) return sStartUpPath + "report.png";
                    return sStartUpPath + "report_alarm.png";
                case M1Fleet.Comms.MessageType.Alert:
                    return sStartUpPath + "report_alert.png";
                case M1Fleet.Comms.MessageType.SOS:
                    if (iType == 3) return sStartUpPath + "report.png";
                    return sStartUpPath + "report_sos.png";
                case M1Fleet.Comms.MessageType.Find:
                    if (iType == 3) return sStartUpPath + "report.png";
                    // Values 13 to 20 step clockwise through the eight compass points starting at
                    // north; every other Find value except 3 gets report_find.png.
                    if (iType == 13) return sStartUpPath + "report_north.png";
                    if (iType == 14) return sStartUpPath + "report_northeast.png";
                    if (iType == 15) return sStartUpPath + "report_east.png";
                    if (iType == 16) return sStartUpPath + "report_southeast.png";
                    if (iType == 17) return sStartUpPath + "report_south.png";
                    if (iType == 18) return sStartUpPath + "report_southwest.png";
                    if (iType == 19) return sStartUpPath + "report_west.png";
                    if (iType == 20) return sStartUpPath + "report_northwest.png";
                    return sStartUpPath + "report_find.png";
                case M1Fleet.Comms.MessageType.Zone:
                    if (iType == 3) return sStartUpPath + "report.png";
                    return sStartUpPath + "report_zone.png";
                case M1Fleet.Comms.MessageType.Trip:
                    if (iType == 3) return sStartUpPath + "report.png";
                    return sStartUpPath + "report_trip.png";
                case M1Fleet.Comms.MessageType.Ignition:
                    // Ignition uses iType 1 and 2 for its two icons and sends every other value,
                    // including 3, to report.png.
                    if (iType == 1) return sStartUpPath + "report_ignition.png";
                    else if (iType == 2) return sStartUpPath + "report_ignition_off.png";
                    return sStartUpPath + "report.png";
                case M1Fleet.Comms.MessageType.Power:
                    if (iType == 3) return sStartUpPath + "report.png";
                    return sStartUpPath + "report_power.png";
                case M1Fleet.Comms.MessageType.Speeding:
                    if (iType == 3) return sStartUpPath + "report.png";
                    return sStartUpPath + "report_speeding.png";
            }
            return string.Empty;


        } 
        #endregion

        /// <summary>
        /// Resolves the folder the same way as the two-argument GetReportIconPath, so it needs the
        /// same SystemIconsFolder setting. Only Moving, Parked and Stopped map to a file; any other
        /// marker type returns an empty string.
        /// </summary>
        public string GetFindMarkerIcon(Comms.FindMarkerType markerType)
        {
            string sIconFolder = System.Configuration.ConfigurationManager.AppSettings["SystemIconsFolder"].ToString();
            string sStartUpPath = Application.StartupPath + "\\Img\\";
            sStartUpPath = System.IO.Path.Combine(sStartUpPath, sIconFolder);
            sStartUpPath = sStartUpPath + "\\";
            switch (markerType)
            {
                case FindMarkerType.Moving:
                    return sStartUpPath + "movement_moving.png";
                case FindMarkerType.Parked:
                    return sStartUpPath + "movement_parked.png";
                case FindMarkerType.Stopped:
                    return sStartUpPath + "movement_stopped.png";
            }

            return string.Empty;
        }
    }
}

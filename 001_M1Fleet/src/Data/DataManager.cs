using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace M1Fleet.Data
{
    /// <summary>
    /// All reads and writes of the M1Fleet.mdb database (SQLite). Every call opens its own
    /// connection, so the worker threads (modem, scheduler, database check) can use it too.
    /// Values always travel as parameters.
    /// </summary>
    public static class DataManager
    {
        #region Connection

        /// <summary>
        /// Set by SetConnectionString. The busy timeout (seconds) lets a writer wait for another
        /// thread's write instead of failing.
        /// </summary>
        public static string connString = string.Empty;

        /// <summary>
        /// The database always lives in this version's common data folder, where Program writes
        /// or copies it; the program folder passed in is not where the file is.
        /// </summary>
        public static void SetConnectionString(string appDir)
        {
            connString = "Data Source=" + Path.Combine(Application.CommonAppDataPath, "M1Fleet.mdb") + ";Version=3;Default Timeout=30";
        }

        private static SqliteCommand CreateCommand(SqliteConnection conn, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// Runs a statement whose values are @p0, @p1 … in the order given.
        /// </summary>
        private static int Execute(string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection(connString))
            {
                conn.Open();
                using (SqliteCommand cmd = CreateCommand(conn, sql, values))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        private static object Scalar(string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection(connString))
            {
                conn.Open();
                using (SqliteCommand cmd = CreateCommand(conn, sql, values))
                {
                    object res = cmd.ExecuteScalar();
                    return res == DBNull.Value ? null : res;
                }
            }
        }

        private static DataTable Query(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            using (SqliteConnection conn = new SqliteConnection(connString))
            {
                conn.Open();
                using (SqliteCommand cmd = CreateCommand(conn, sql, values))
                using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }

        #endregion

        #region Application config and resources

        /// <summary>
        /// Null when the key has no row.
        /// </summary>
        public static string GetApplicationConfig(string key)
        {
            object res = Scalar("SELECT ConfigValue FROM ApplicationConfig WHERE ConfigKey = @p0", key);
            return res == null ? null : res.ToString();
        }

        public static void SetApplicationConfig(string key, string value)
        {
            Execute("INSERT OR REPLACE INTO ApplicationConfig (ConfigKey, ConfigValue) VALUES (@p0, @p1)", key, value);
        }

        /// <summary>
        /// The keys are the English texts, so a text with no stored translation is shown as is.
        /// </summary>
        public static string GetApplicationResources(string lang, string key)
        {
            object res = Scalar("SELECT ResourceValue FROM ApplicationResources WHERE Language = @p0 AND ResourceKey = @p1", lang, key);
            return res == null ? key : res.ToString();
        }

        /// <summary>
        /// Only the stored rows; callers test Contains before using an entry.
        /// </summary>
        public static Hashtable GetApplicationResources(string lang)
        {
            Hashtable ht = new Hashtable();
            foreach (DataRow dr in Query("SELECT ResourceKey, ResourceValue FROM ApplicationResources WHERE Language = @p0", lang).Rows)
            {
                ht[dr["ResourceKey"].ToString()] = dr["ResourceValue"].ToString();
            }
            return ht;
        }

        /// <summary>
        /// Text to key. Where two keys share a text, the later row wins.
        /// </summary>
        public static Hashtable GetApplicationResources_Reverse(string lang)
        {
            Hashtable ht = new Hashtable();
            foreach (DictionaryEntry de in GetApplicationResources(lang))
            {
                ht[de.Value] = de.Key;
            }
            return ht;
        }

        public static string GetApplicationResources_DistinctValue(string lang, string key)
        {
            return GetApplicationResources(lang, key);
        }

        public static void SetApplicationResources(string lang, string key, string value)
        {
            Execute("INSERT OR REPLACE INTO ApplicationResources (Language, ResourceKey, ResourceValue) VALUES (@p0, @p1, @p2)", lang, key, value);
        }

        /// <summary>
        /// The languages that have stored texts, one row a language.
        /// </summary>
        public static DataTable GetLanguages()
        {
            return Query("SELECT DISTINCT Language FROM ApplicationResources");
        }

        /// <summary>
        /// The texts of the application language.
        /// </summary>
        public static Hashtable GetLanguageResources()
        {
            return GetApplicationResources(ConfigurationData.ApplicationLanguage);
        }

        #endregion

        #region Devices

        private static readonly string[] s_boolColumns = { "Alert", "SOS", "AlarmOn", "Trip", "TripStart", "PeriodicFind", "Zone", "Ignition", "Power", "Speed", "Sensor", "SensorOn", "SensorOff", "SleepMode" };
        private static readonly string[] s_intColumns = { "Grp_ID", "App_Status", "Time", "Distance", "MaxSpeed", "MaxFuelCapacity", "FuelConsumptionRate" };
        private static readonly string[] s_textColumns = { "Number", "Name", "Password", "Icon", "Status", "IMEI", "Firmwareversion", "Ldversion", "LfVersion", "ZoneDistance", "ZoneName" };

        public static DataTable GetDevices()
        {
            return Query("SELECT * FROM Devices ORDER BY Name");
        }

        public static IList GetRegisteredDevices()
        {
            ArrayList list = new ArrayList();
            foreach (DataRow dr in GetDevices().Rows)
            {
                list.Add(ToDevice(dr));
            }
            return list;
        }

        /// <summary>
        /// Null when no device has this number.
        /// </summary>
        public static Device GetRegisteredDevice(string number)
        {
            DataTable dt = Query("SELECT * FROM Devices WHERE Number = @p0", number);
            return dt.Rows.Count == 0 ? null : ToDevice(dt.Rows[0]);
        }

        private static Device ToDevice(DataRow dr)
        {
            Device dev = new Device();
            dev.RecordNumber = Convert.ToInt32(dr["ID"]);
            dev.DeviceNumber = dr["Number"].ToString();
            dev.Name = dr["Name"].ToString();
            dev.PINCode = dr["Password"].ToString();
            dev.Icon = dr["Icon"].ToString();
            dev.GroupID = (int)dr["Grp_ID"];
            dev.Status = dr["Status"].ToString();
            dev.IMEI = dr["IMEI"].ToString();
            dev.FirmwareVersion = dr["Firmwareversion"].ToString();
            dev.LocationDirectoryFileVersion = dr["Ldversion"].ToString();
            dev.LanguageFileVersion = dr["LfVersion"].ToString();
            dev.Alert = (bool)dr["Alert"];
            dev.Sos = (bool)dr["SOS"];
            dev.SetAlarmOn = (bool)dr["AlarmOn"];
            dev.Trip = (bool)dr["Trip"];
            dev.TripStart = (bool)dr["TripStart"];
            dev.PeriodicFind = (bool)dr["PeriodicFind"];
            dev.PeriodicTime = (int)dr["Time"];
            dev.PeriodicDistance = (int)dr["Distance"];
            dev.Zone = (bool)dr["Zone"];
            dev.ZoneDistance = dr["ZoneDistance"].ToString();
            dev.ZoneName = dr["ZoneName"].ToString();
            dev.Ignition = (bool)dr["Ignition"];
            dev.PowerReporting = (bool)dr["Power"];
            dev.SpeedReporting = (bool)dr["Speed"];
            dev.MaxSpeed = (int)dr["MaxSpeed"];
            dev.Sensor = (bool)dr["Sensor"];
            dev.SensorOn = (bool)dr["SensorOn"];
            dev.SensorOff = (bool)dr["SensorOff"];
            dev.SleepMode = (bool)dr["SleepMode"];
            dev.MaxFuelCapacity = (int)dr["MaxFuelCapacity"];
            dev.FuelConsumptionRate = (int)dr["FuelConsumptionRate"];
            dev.DateCreated = (DateTime)dr["DateCreated"];
            return dev;
        }

        /// <summary>
        /// Updates the device whose number is data["Number"]. An "Alert" entry here is a pending
        /// alert from an incoming message.
        /// </summary>
        public static void UpdateRegisteredDevice(Hashtable data)
        {
            UpdateDevice(data, Convert.ToString(data["Number"]), "Alert");
        }

        /// <summary>
        /// Updates the device registered under number; data may change the number itself. Here an
        /// "Alert" entry is the alarm setting read from a status reply (MessageParser.ParseSetting).
        /// </summary>
        public static void UpdateRegisteredDevice(Hashtable data, string number)
        {
            UpdateDevice(data, number, "AlarmOn");
        }

        /// <summary>
        /// Keys match the Devices columns case-insensitively ("time" is Time, "sensor" is Sensor);
        /// "Group" is Grp_ID. Keys that are not columns are skipped. Text such as "" for a number
        /// column is stored as 0.
        /// </summary>
        private static void UpdateDevice(Hashtable data, string number, string alertColumn)
        {
            string sets = string.Empty;
            ArrayList values = new ArrayList();
            foreach (DictionaryEntry de in data)
            {
                string column = ColumnOf(de.Key.ToString());
                if (column == "Alert")
                    column = alertColumn;
                if (column == null)
                    continue;
                object value = de.Value;
                if (Array.IndexOf(s_boolColumns, column) >= 0)
                {
                    bool b;
                    value = value is bool ? (bool)value : (bool.TryParse(Convert.ToString(value), out b) && b);
                }
                else if (Array.IndexOf(s_intColumns, column) >= 0)
                {
                    int n;
                    value = int.TryParse(Convert.ToString(value), out n) ? n : 0;
                }
                else
                {
                    value = Convert.ToString(value);
                }
                values.Add(value);
                sets += (sets.Length > 0 ? ", " : string.Empty) + column + " = @p" + (values.Count - 1);
            }
            if (sets.Length == 0)
                return;
            values.Add(number);
            Execute("UPDATE Devices SET " + sets + " WHERE Number = @p" + (values.Count - 1), values.ToArray());
        }

        private static string ColumnOf(string key)
        {
            if (string.Equals(key, "Group", StringComparison.OrdinalIgnoreCase))
                return "Grp_ID";
            foreach (string[] columns in new string[][] { s_boolColumns, s_intColumns, s_textColumns })
            {
                foreach (string column in columns)
                {
                    if (string.Equals(column, key, StringComparison.OrdinalIgnoreCase))
                        return column;
                }
            }
            return null;
        }

        /// <summary>
        /// Saves the device under its (possibly new) number. A number that is not registered yet
        /// is added, which is how a new device is registered.
        /// </summary>
        public static void UpdateRegisteredDevice(Device dev, string oldNumber)
        {
            if (GetRegisteredDevice(oldNumber) == null)
                Execute("INSERT INTO Devices (Number, DateCreated) VALUES (@p0, @p1)", oldNumber, DateTime.Now);
            Execute("UPDATE Devices SET Number = @p0, Name = @p1, Password = @p2, Icon = @p3, Grp_ID = @p4, Status = @p5, "
                + "IMEI = @p6, Firmwareversion = @p7, Ldversion = @p8, LfVersion = @p9, Alert = @p10, SOS = @p11, AlarmOn = @p12, "
                + "Trip = @p13, TripStart = @p14, PeriodicFind = @p15, Time = @p16, Distance = @p17, Zone = @p18, ZoneDistance = @p19, "
                + "ZoneName = @p20, Ignition = @p21, Power = @p22, Speed = @p23, MaxSpeed = @p24, Sensor = @p25, SensorOn = @p26, "
                + "SensorOff = @p27, SleepMode = @p28, MaxFuelCapacity = @p29, FuelConsumptionRate = @p30 WHERE Number = @p31",
                dev.DeviceNumber, dev.Name, dev.PINCode, dev.Icon ?? "Car", dev.GroupID, dev.Status ?? "Normal|Normal|Normal",
                dev.IMEI, dev.FirmwareVersion, dev.LocationDirectoryFileVersion, dev.LanguageFileVersion, dev.Alert, dev.Sos, dev.SetAlarmOn,
                dev.Trip, dev.TripStart, dev.PeriodicFind, dev.PeriodicTime, dev.PeriodicDistance, dev.Zone, dev.ZoneDistance,
                dev.ZoneName, dev.Ignition, dev.PowerReporting, dev.SpeedReporting, dev.MaxSpeed, dev.Sensor, dev.SensorOn,
                dev.SensorOff, dev.SleepMode, dev.MaxFuelCapacity, dev.FuelConsumptionRate, oldNumber);
        }

        /// <summary>
        /// Removes the device; its stored messages stay.
        /// </summary>
        public static void UnRegisterDevice(string number)
        {
            Execute("DELETE FROM Devices WHERE Number = @p0", number);
        }

        /// <summary>
        /// Empty when the number is not registered.
        /// </summary>
        public static string GetDeviceName(string number)
        {
            return Convert.ToString(Scalar("SELECT Name FROM Devices WHERE Number = @p0", number));
        }

        /// <summary>
        /// Scheduled tasks keep device names; empty when no device has this name.
        /// </summary>
        public static string GetDeviceNumber(string name)
        {
            return Convert.ToString(Scalar("SELECT Number FROM Devices WHERE Name = @p0", name));
        }

        /// <summary>
        /// App_Status 1 (online) and 2 (online and normal) are active; 3 (offline, the starting
        /// value) is not.
        /// </summary>
        public static bool isDeviceActive(string number)
        {
            object res = Scalar("SELECT App_Status FROM Devices WHERE Number = @p0", number);
            return res != null && Convert.ToInt32(res) != 3;
        }

        public static void UpdateAppStatus(string number, int status)
        {
            Execute("UPDATE Devices SET App_Status = @p0 WHERE Number = @p1", status, number);
        }

        public static void SetAlert(string number)
        {
            Execute("UPDATE Devices SET Alert = 1 WHERE Number = @p0", number);
        }

        public static void ClearAlerts(string number)
        {
            Execute("UPDATE Devices SET Alert = 0, SOS = 0 WHERE Number = @p0", number);
        }

        public static void UpdateDeviceFuelInfo(int maxFuelCapacity, int fuelRate, string number)
        {
            Execute("UPDATE Devices SET MaxFuelCapacity = @p0, FuelConsumptionRate = @p1 WHERE Number = @p2", maxFuelCapacity, fuelRate, number);
        }

        #endregion

        #region Groups

        public static DataTable GetGroups()
        {
            return Query("SELECT Grp_ID, Grp_Description FROM DeviceGroups ORDER BY Grp_Description");
        }

        /// <summary>
        /// column is Grp_ID or Grp_Description; any other name matches nothing.
        /// </summary>
        public static bool isGroupExists(string column, string value)
        {
            if (column != "Grp_ID" && column != "Grp_Description")
                return false;
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM DeviceGroups WHERE " + column + " = @p0", value)) > 0;
        }

        public static void AddGroup(string name)
        {
            Execute("INSERT INTO DeviceGroups (Grp_Description) VALUES (@p0)", name);
        }

        public static void RenameGroup(int id, string name)
        {
            Execute("UPDATE DeviceGroups SET Grp_Description = @p0 WHERE Grp_ID = @p1", name, id);
        }

        /// <summary>
        /// The group's devices become ungrouped (-1), so they stay in the device list.
        /// </summary>
        public static void DeleteGroup(int id)
        {
            Execute("UPDATE Devices SET Grp_ID = -1 WHERE Grp_ID = @p0", id);
            Execute("DELETE FROM DeviceGroups WHERE Grp_ID = @p0", id);
        }

        #endregion

        #region Messages

        /// <summary>
        /// Stores a received SMS unread. Its type, coordinates, highlights and device send time
        /// come from WelvadorCMessageManager, as the database check computes them; a Version reply
        /// keeps the type given. If the text cannot be processed, the given type and the receive
        /// time are stored.
        /// </summary>
        public static void AddReportEntry(string number, string text, string msgType)
        {
            string type = msgType;
            string coordinates = string.Empty;
            string highlights = string.Empty;
            DateTime created = DateTime.Now;
            try
            {
                string[] processed = new WelvadorCMessageManager().GetNewMessageProcessedStrings(text);
                if (msgType != "Version")
                    type = processed[0];
                coordinates = processed[1];
                highlights = processed[2];
                created = DateTime.Parse(processed[3]);
            }
            catch
            {
            }
            Execute("INSERT INTO Messages (Number, Message, MessageType, DateCreated, Coordinates, Highlights) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                number, text, type, created, coordinates, highlights);
        }

        /// <summary>
        /// Newest first. Each entry is a string[] {Number, Message, MessageType, "" (callers
        /// write a running number there), MessageID, DateCreated}.
        /// </summary>
        public static object[] GetReportEntries(string number)
        {
            DataTable dt = Query("SELECT Number, Message, MessageType, MessageID, DateCreated FROM Messages WHERE Number = @p0 ORDER BY DateCreated DESC, MessageID DESC", number);
            object[] entries = new object[dt.Rows.Count];
            for (int i = 0; i < entries.Length; i++)
            {
                DataRow dr = dt.Rows[i];
                entries[i] = new string[] { dr["Number"].ToString(), dr["Message"].ToString(), dr["MessageType"].ToString(), string.Empty, dr["MessageID"].ToString(), dr["DateCreated"].ToString() };
            }
            return entries;
        }

        /// <summary>
        /// Newest first. filter is a DataTable expression (MessageType like …, DateCreated >=
        /// #…#); an empty one keeps every row, and one that does not parse keeps none.
        /// </summary>
        public static DataTable GetReportFilteredEntries(string number, string filter)
        {
            DataTable dt = Query("SELECT MessageID, Message, MessageType, Coordinates, Highlights, DateCreated FROM Messages WHERE Number = @p0 ORDER BY DateCreated DESC, MessageID DESC", number);
            if (filter == null || filter.Trim().Length == 0)
                return dt;
            DataView dv = new DataView(dt);
            try
            {
                dv.RowFilter = filter;
            }
            catch (Exception)
            {
                return dt.Clone();
            }
            return dv.ToTable();
        }

        /// <summary>
        /// The device's messages received from start to end, newest first, as string[] {MessageID,
        /// Message}.
        /// </summary>
        public static object[] GetTripEntries(string number, DateTime start, DateTime end)
        {
            return ToIdAndMessage(Query("SELECT MessageID, Message FROM Messages WHERE Number = @p0 AND DateCreated >= @p1 AND DateCreated <= @p2 ORDER BY DateCreated DESC, MessageID DESC", number, start, end));
        }

        /// <summary>
        /// For a trip whose points were stored under another date: the messages stored before
        /// messageId in the day up to end, newest first, as string[] {MessageID, Message}.
        /// </summary>
        public static object[] GetTripEntriesWrongDate(string number, string messageId, DateTime end)
        {
            return ToIdAndMessage(Query("SELECT MessageID, Message FROM Messages WHERE Number = @p0 AND MessageID < @p1 AND DateCreated >= @p2 ORDER BY DateCreated DESC, MessageID DESC", number, long.Parse(messageId), end.AddDays(-1)));
        }

        private static object[] ToIdAndMessage(DataTable dt)
        {
            object[] entries = new object[dt.Rows.Count];
            for (int i = 0; i < entries.Length; i++)
            {
                entries[i] = new string[] { dt.Rows[i]["MessageID"].ToString(), dt.Rows[i]["Message"].ToString() };
            }
            return entries;
        }

        public static DataTable GetMessagesByMsgType(string number, string msgType, DateTime from, DateTime to)
        {
            return Query("SELECT MessageID, Number, Message, MessageType, DateCreated FROM Messages WHERE Number = @p0 AND MessageType = @p1 AND DateCreated >= @p2 AND DateCreated <= @p3 ORDER BY DateCreated", number, msgType, from, to);
        }

        /// <summary>
        /// At most one row: the newest Version reply of the device.
        /// </summary>
        public static DataTable GetLatestVersionSms(string number)
        {
            return Query("SELECT Message, Number FROM Messages WHERE Number = @p0 AND MessageType = 'Version' ORDER BY DateCreated DESC, MessageID DESC LIMIT 1", number);
        }

        /// <summary>
        /// The number of unread messages.
        /// </summary>
        public static int GetMessageCount(string number)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Messages WHERE Number = @p0 AND IsRead = 0", number));
        }

        public static void MarkMessagesAsRead(string number)
        {
            Execute("UPDATE Messages SET IsRead = 1 WHERE Number = @p0 AND IsRead = 0", number);
        }

        public static void SaveOutboundMessage(string number, string text)
        {
            Execute("INSERT INTO OutboundMessages (Number, Message, DateCreated) VALUES (@p0, @p1, @p2)", number, text, DateTime.Now);
        }

        #endregion

        #region Report types

        /// <summary>
        /// Report name to "True" or "False" (whether it counts as an alert).
        /// </summary>
        public static Hashtable GetReportsList()
        {
            Hashtable ht = new Hashtable();
            foreach (DataRow dr in GetReports().Rows)
            {
                ht[dr["Report"].ToString()] = dr["IsAlert"].ToString();
            }
            return ht;
        }

        public static DataTable GetReports()
        {
            return Query("SELECT Report, IsAlert FROM Reports");
        }

        public static void SetReportAlertConfig(string reportType, bool isAlert)
        {
            Execute("UPDATE Reports SET IsAlert = @p0 WHERE Report = @p1", isAlert, reportType);
        }

        /// <summary>
        /// The boxed IsAlert of the report type, or null when the type has no row.
        /// </summary>
        public static object GetReportAlertConfig(string reportType)
        {
            return Scalar("SELECT IsAlert FROM Reports WHERE Report = @p0", reportType);
        }

        #endregion

        #region Scheduled tasks

        /// <summary>
        /// The user's tasks; the database backup task has its own dialog.
        /// </summary>
        public static DataTable GetScheduledTasks()
        {
            return Query("SELECT * FROM ScheduledTasks WHERE task_name <> 'BACKUPDB' ORDER BY task_id");
        }

        /// <summary>
        /// With true, only the enabled tasks (the backup task included); with false, all of them.
        /// </summary>
        public static DataTable GetScheduledTasks(bool enabledOnly)
        {
            return Query("SELECT * FROM ScheduledTasks WHERE enabled = 1 OR @p0 = 0 ORDER BY task_id", enabledOnly ? 1 : 0);
        }

        public static DataTable GetScheduledTasks(string taskId)
        {
            return Query("SELECT * FROM ScheduledTasks WHERE task_id = @p0", long.Parse(taskId));
        }

        /// <summary>
        /// Enabled tasks whose next run time has passed, that is, tasks no timer has taken yet.
        /// </summary>
        public static DataTable GetScheduledTasksFilterByDate()
        {
            return Query("SELECT * FROM ScheduledTasks WHERE enabled = 1 AND nextrundatetime <= @p0", DateTime.Now);
        }

        public static DataTable GetBackupTask()
        {
            return Query("SELECT * FROM ScheduledTasks WHERE task_name = 'BACKUPDB'");
        }

        /// <summary>
        /// Callers pass 1 January of year 1 as "never run", which is stored as no date.
        /// </summary>
        public static void InsertNewSchedule(string name, int type, DateTime start, string devices, string hourlyParam, string dailyParam,
            string weeklyParam, string monthlyParam, DateTime created, DateTime lastRun, DateTime nextRun, string taskType, string command, bool enabled)
        {
            Execute("INSERT INTO ScheduledTasks (task_name, type, startdatetime, devices, hourlyparam, dailyparam, weeklyparam, monthlyparam, "
                + "date_created, lastrundatetime, nextrundatetime, task_type, command, enabled) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)",
                name, type, start, devices, hourlyParam, dailyParam, weeklyParam, monthlyParam, created, NullIfNever(lastRun), nextRun, taskType, command, enabled ? 1 : 0);
        }

        public static void UpdateSchedule(string taskId, string name, int type, DateTime start, string devices, string hourlyParam, string dailyParam,
            string weeklyParam, string monthlyParam, DateTime created, DateTime lastRun, DateTime nextRun, string taskType, string command, bool enabled)
        {
            Execute("UPDATE ScheduledTasks SET task_name = @p0, type = @p1, startdatetime = @p2, devices = @p3, hourlyparam = @p4, dailyparam = @p5, "
                + "weeklyparam = @p6, monthlyparam = @p7, date_created = @p8, lastrundatetime = @p9, nextrundatetime = @p10, task_type = @p11, "
                + "command = @p12, enabled = @p13 WHERE task_id = @p14",
                name, type, start, devices, hourlyParam, dailyParam, weeklyParam, monthlyParam, created, NullIfNever(lastRun), nextRun, taskType, command, enabled ? 1 : 0, long.Parse(taskId));
        }

        private static object NullIfNever(DateTime date)
        {
            return date.Year == 1 ? (object)DBNull.Value : date;
        }

        public static void UpdateNewSchedule(string taskId, DateTime nextRun)
        {
            Execute("UPDATE ScheduledTasks SET nextrundatetime = @p0 WHERE task_id = @p1", nextRun, long.Parse(taskId));
        }

        /// <summary>
        /// Records a run: lastrun_result is 1 when it succeeded and 2 when it failed.
        /// </summary>
        public static void UpdateNewSchedule(string taskId, DateTime lastRun, DateTime nextRun, bool succeeded)
        {
            Execute("UPDATE ScheduledTasks SET lastrundatetime = @p0, nextrundatetime = @p1, lastrun_result = @p2 WHERE task_id = @p3",
                lastRun, nextRun, succeeded ? 1 : 2, long.Parse(taskId));
        }

        public static void DeleteSched(string taskId)
        {
            Execute("DELETE FROM ScheduledTasks WHERE task_id = @p0", long.Parse(taskId));
        }

        #endregion

        #region Fuel

        public static DataTable GetDeviceFuelRecords(string number)
        {
            return Query("SELECT fuel_transact_id, datetime_fueled, fuel_amount FROM DeviceFuelRecords WHERE Number = @p0 ORDER BY datetime_fueled", number);
        }

        public static void AddDeviceFuelRecord(DateTime fueled, float amount, string number)
        {
            Execute("INSERT INTO DeviceFuelRecords (Number, datetime_fueled, fuel_amount) VALUES (@p0, @p1, @p2)", number, fueled, (double)amount);
        }

        public static void UpdateDeviceFuelRecord(DateTime fueled, int amount, string recordId)
        {
            Execute("UPDATE DeviceFuelRecords SET datetime_fueled = @p0, fuel_amount = @p1 WHERE fuel_transact_id = @p2", fueled, (double)amount, long.Parse(recordId));
        }

        public static void DeleteDeviceFuelRecord(string recordId)
        {
            Execute("DELETE FROM DeviceFuelRecords WHERE fuel_transact_id = @p0", long.Parse(recordId));
        }

        #endregion

        #region Modem

        /// <summary>
        /// The port ("Auto Detect", "No Modem" or a port name) and the serial settings, stored as
        /// Modem_* keys; a setting that is missing or unknown takes the enum's first value.
        /// </summary>
        public static ModemData GetModemData()
        {
            ModemData data = new ModemData();
            data.Port = GetApplicationConfig("Modem_Port") ?? string.Empty;
            data.BaudRate = ConfigEnum<mCore.BaudRate>("Modem_BaudRate");
            data.Parity = ConfigEnum<mCore.Parity>("Modem_Parity");
            data.DataBits = ConfigEnum<mCore.DataBits>("Modem_DataBits");
            data.StopBits = ConfigEnum<mCore.StopBits>("Modem_StopBits");
            data.FlowControl = ConfigEnum<mCore.FlowControl>("Modem_FlowControl");
            data.MsgMemory = ConfigEnum<mCore.MessageMemory>("Modem_MsgMemory");
            return data;
        }

        private static T ConfigEnum<T>(string key) where T : struct
        {
            T value;
            return Enum.TryParse(GetApplicationConfig(key), out value) ? value : default(T);
        }

        public static void SaveModemData(ModemData data)
        {
            SetApplicationConfig("Modem_Port", data.Port);
            SetApplicationConfig("Modem_BaudRate", data.BaudRate.ToString());
            SetApplicationConfig("Modem_Parity", data.Parity.ToString());
            SetApplicationConfig("Modem_DataBits", data.DataBits.ToString());
            SetApplicationConfig("Modem_StopBits", data.StopBits.ToString());
            SetApplicationConfig("Modem_FlowControl", data.FlowControl.ToString());
            SetApplicationConfig("Modem_MsgMemory", data.MsgMemory.ToString());
        }

        /// <summary>
        /// Keeps the port the last connection attempt used for the next one.
        /// </summary>
        public static void SaveNearestModemPort(string port)
        {
            SetApplicationConfig("Modem_Port", port);
        }

        #endregion
    }
}

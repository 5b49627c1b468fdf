-- Template database of M1 Fleet. The build runs this script through sqlite3 into M1Fleet.mdb and
-- embeds the file as M1Fleet.Resources.M1Fleet.mdb; Program.cs writes it out on a fresh start.
-- Declared types decide the .NET types Mono.Data.Sqlite gives the callers: INT -> Int32,
-- INTEGER -> Int64, BOOLEAN -> Boolean, DATETIME -> DateTime, DOUBLE -> Double.
-- Booleans and ints are NOT NULL because FrmDBUpgrade writes their values unquoted.

CREATE TABLE ApplicationConfig (ConfigKey TEXT PRIMARY KEY, ConfigValue TEXT);

CREATE TABLE ApplicationResources (Language TEXT NOT NULL, ResourceKey TEXT NOT NULL,
  ResourceValue TEXT, PRIMARY KEY (Language, ResourceKey));

CREATE TABLE DeviceGroups (Grp_ID INTEGER PRIMARY KEY AUTOINCREMENT, Grp_Description TEXT NOT NULL);

CREATE TABLE Devices (ID INTEGER PRIMARY KEY AUTOINCREMENT, Number TEXT NOT NULL UNIQUE,
  Name TEXT, Password TEXT, Icon TEXT NOT NULL DEFAULT 'Car', Grp_ID INT NOT NULL DEFAULT -1,
  Status TEXT NOT NULL DEFAULT 'Normal|Normal|Normal', App_Status INT NOT NULL DEFAULT 3,
  Alert BOOLEAN NOT NULL DEFAULT 0, SOS BOOLEAN NOT NULL DEFAULT 0, AlarmOn BOOLEAN NOT NULL DEFAULT 0,
  IMEI TEXT, Firmwareversion TEXT, Ldversion TEXT, LfVersion TEXT,
  Trip BOOLEAN NOT NULL DEFAULT 0, TripStart BOOLEAN NOT NULL DEFAULT 0,
  PeriodicFind BOOLEAN NOT NULL DEFAULT 0, Time INT NOT NULL DEFAULT 0, Distance INT NOT NULL DEFAULT 0,
  Zone BOOLEAN NOT NULL DEFAULT 0, ZoneDistance TEXT, ZoneName TEXT,
  Ignition BOOLEAN NOT NULL DEFAULT 0, Power BOOLEAN NOT NULL DEFAULT 0, Speed BOOLEAN NOT NULL DEFAULT 0,
  MaxSpeed INT NOT NULL DEFAULT 0, Sensor BOOLEAN NOT NULL DEFAULT 0, SensorOn BOOLEAN NOT NULL DEFAULT 0,
  SensorOff BOOLEAN NOT NULL DEFAULT 0, SleepMode BOOLEAN NOT NULL DEFAULT 0,
  MaxFuelCapacity INT NOT NULL DEFAULT 0, FuelConsumptionRate INT NOT NULL DEFAULT 0,
  DateCreated DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);

CREATE TABLE Messages (MessageID INTEGER PRIMARY KEY AUTOINCREMENT, Number TEXT NOT NULL,
  Message TEXT, MessageType TEXT, DateCreated DATETIME NOT NULL, Coordinates TEXT, Highlights TEXT,
  CanMap BOOLEAN NOT NULL DEFAULT 1, IsRead BOOLEAN NOT NULL DEFAULT 0);
CREATE INDEX IX_Messages_Number ON Messages (Number, DateCreated);

CREATE TABLE Reports (Report TEXT PRIMARY KEY, IsAlert BOOLEAN NOT NULL DEFAULT 0);

CREATE TABLE ScheduledTasks (task_id INTEGER PRIMARY KEY AUTOINCREMENT, task_name TEXT NOT NULL,
  type INT NOT NULL DEFAULT 1, startdatetime DATETIME, devices TEXT, hourlyparam TEXT, dailyparam TEXT,
  weeklyparam TEXT, monthlyparam TEXT, date_created DATETIME, lastrundatetime DATETIME,
  nextrundatetime DATETIME, lastrun_result INT, task_type TEXT NOT NULL DEFAULT '0', command TEXT,
  enabled INT NOT NULL DEFAULT 1);

CREATE TABLE DeviceFuelRecords (fuel_transact_id INTEGER PRIMARY KEY AUTOINCREMENT,
  Number TEXT NOT NULL, datetime_fueled DATETIME NOT NULL, fuel_amount DOUBLE NOT NULL);

CREATE TABLE OutboundMessages (ID INTEGER PRIMARY KEY AUTOINCREMENT, Number TEXT NOT NULL,
  Message TEXT, DateCreated DATETIME NOT NULL);

-- The SMS texts of the smart-track buttons depend on the device and are set in SmartTrackConfig;
-- an empty text is not sent.
-- DBVersion is the assembly version, so a template that is already in place is not upgraded again.
INSERT INTO ApplicationConfig (ConfigKey, ConfigValue) VALUES
 ('DBVersion', '2.2.0.0'),
 ('ApplicationLanguage', 'en'),
 ('LanguageFile', 'M1 English Language.LF'),
 ('ReportDisplayLimit', '10'),
 ('AlarmInterval', '30'),
 ('AlarmChime', 'Alarm'),
 ('ApplicationLogo', ''),
 ('ApplicationBgLogo', ''),
 ('MapTool', 'Google Map'),
 ('MapTool_ExecFilename', ''),
 ('MarkerType', 'Pelvotra'),
 ('OpenBallonInMap', 'true'),
 ('TripPathColor', '#FF0000'),
 ('RunAtStartup', 'False'),
 ('DeleteLogFileDaily', 'False'),
 ('LogFile_LastEntry', '2000-01-01'),
 ('SmartTrack_IconCmd1', 'smart_track1.png'),
 ('SmartTrack_IconCmd2', 'smart_track2.png'),
 ('SmartTrack_IconCmd3', 'smart_track3.png'),
 ('SmartTrack_NameCmd1', 'Stolen'),
 ('SmartTrack_NameCmd2', 'Immobilize'),
 ('SmartTrack_NameCmd3', 'Monitor'),
 ('SmartTrack_SendCmd1', ''),
 ('SmartTrack_SendCmd2', ''),
 ('SmartTrack_SendCmd3', ''),
 ('SmartTrack_SendOffCmd1', ''),
 ('SmartTrack_SendOffCmd2', ''),
 ('SmartTrack_SendOffCmd3', ''),
 ('AdjustLatitude', '0'),
 ('AdjustLongitude', '0'),
 ('ModemTimeout', '30000'),
 ('QueueMessages', 'True'),
 ('WhatsNewURL', 'http://localhost/m1fleet/whatsnew.html'),
 ('RegisterCommand', 'REGISTER,_pincode_'),
 ('RegisterCommand2', 'VERSION'),
 ('StolenCommands', ''),
 ('ImmobilizeCommands', ''),
 ('MonitorCommands', ''),
 ('Modem_Port', 'Auto Detect'),
 ('Modem_BaudRate', 'BaudRate_115200'),
 ('Modem_Parity', 'None'),
 ('Modem_DataBits', 'Eight'),
 ('Modem_StopBits', 'One'),
 ('Modem_FlowControl', 'None'),
 ('Modem_MsgMemory', 'SIM'),
 ('Color_DeviceListHeaderColor', '#4F81BD'),
 ('Color_DeviceListHeaderForeColor', '#FFFFFF'),
 ('Color_DeviceListHeaderBorderColor', '#385D8A'),
 ('Color_DeviceListItemForeColor', '#000000'),
 ('Color_DeviceListItemHighlightForeColor', '#C00000'),
 ('Color_ReportAndDeviceHighlight', '#DCE6F1'),
 ('Color_LandMarkHighlightForeColor', '#1F497D');

-- Main.SetLanguage reads these English texts without a check once the table has rows; a missing
-- one stops Main before its icon and time combos are filled. AlarmConfiguration and
-- SmartTrackConfig take their titles from them. Main reads 'Checking for Messages' for every
-- status line it logs.
INSERT INTO ApplicationResources (Language, ResourceKey, ResourceValue) VALUES
 ('en', 'Sensor On', 'Sensor On'), ('en', 'Sensor Off', 'Sensor Off'), ('en', 'Help', 'Help'),
 ('en', 'Tools', 'Tools'), ('en', 'Find', 'Find'), ('en', 'Find Near', 'Find Near'),
 ('en', 'Send Message', 'Send Message'), ('en', 'Reregister', 'Reregister'), ('en', 'Delete', 'Delete'),
 ('en', 'Clear Alerts', 'Clear Alerts'), ('en', 'Clear Map Markers', 'Clear Map Markers'),
 ('en', 'My Pelvotra''s', 'My Pelvotra''s'), ('en', 'Configure Alarms', 'Configure Alarms'),
 ('en', 'Smart Track Commands Setup', 'Smart Track Commands Setup'), ('en', 'Browse', 'Browse'),
 ('en', 'Button 1', 'Button 1'), ('en', 'Button 2', 'Button 2'), ('en', 'Button 3', 'Button 3'),
 ('en', 'SmartTrack_NameCmd1', 'Stolen'), ('en', 'SmartTrack_NameCmd2', 'Immobilize'), ('en', 'SmartTrack_NameCmd3', 'Monitor'),
 ('en', 'Checking for Messages', 'Checking for Messages');

-- Every caller bool.Parses these eight entries without a check, so all of them must exist.
INSERT INTO Reports (Report, IsAlert) VALUES
 ('Alarm', 1), ('SOS', 1), ('Zone', 1), ('Speeding', 1), ('Power', 1),
 ('Ignition', 0), ('Trip', 0), ('Find', 0);

-- FrmBackupSchedule edits this BACKUPDB row and inserts one only when none exists. It starts
-- disabled: a daily copy at 11:59 PM into the common data folder (an empty command) once it is
-- saved from that dialog.
INSERT INTO ScheduledTasks (task_name, type, startdatetime, devices, hourlyparam, dailyparam,
  weeklyparam, monthlyparam, date_created, lastrundatetime, nextrundatetime, lastrun_result,
  task_type, command, enabled) VALUES
 ('BACKUPDB', 1, '2000-01-01 23:59:00', '', '1', '11:59 PM', '', '', '2000-01-01 23:59:00', NULL,
  '2000-01-01 23:59:00', NULL, '0', '', 0);


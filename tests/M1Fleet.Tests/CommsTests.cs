/*
 * Drives the SMS side of the fleet program against a modem whose port is a temp folder. Start
 * resets the database, points Modem_Port at a fresh folder and registers one device. It then wires
 * Utility's status and message events into shared lists and blocks until the modem's connect
 * answer arrives. Tests write inbox.txt lines, poll with CheckMessage or send, then read back the
 * database, the device record and outbox.txt. CommManager works on its own threads, so the helpers
 * poll with short sleeps and WaitIdle parks those threads before a test ends, while MessageParser
 * tests call its static parsing directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using M1Fleet.Comms;
using M1Fleet.Data;
using Pelvotra.M1Web.System;
using Xunit;

namespace M1Fleet.Tests
{
    /// <summary>
    /// The modem and SMS jobs through Utility and CommManager, with the stand-in modem in a temp
    /// folder (inbox.txt / outbox.txt), and the parsing rules of MessageParser with the shipped
    /// language file.
    /// </summary>
    public class CommsTests
    {
        /// <summary>
        /// One number serves as the registered device's number and as the sender on every inbox
        /// line, so each incoming text is matched to Truck 1.
        /// </summary>
        private const string Number = "+4791234567";
        // Unit name, header, landmark, direction and speed, latitude, longitude, send time.
        private const string StoppedReport = "Truck 1: Stopped, at Oscarsgate 5, N with speed 0 km/h, 59.91234, 10.75210, 07:22 Feb 13";

        /// <summary>
        /// Filled by event handlers that can run on CommManager's threads, so every read and write
        /// here takes a lock on the list itself.
        /// </summary>
        private readonly List<string> m_status = new List<string>();
        /// <summary>
        /// Each entry is the argument array of one NewMessageReceived event; the tests expect the
        /// sender's number at index 0.
        /// </summary>
        private readonly List<string[]> m_received = new List<string[]>();
        /// <summary>
        /// Manual-reset, so once set by the first connect answer it stays set, and a later wait in
        /// the same test returns at once.
        /// </summary>
        private readonly ManualResetEvent m_modemAnswered = new ManualResetEvent(false);
        /// <summary>
        /// A new GUID-named folder per test keeps inbox.txt and outbox.txt from one test out of the
        /// next.
        /// </summary>
        private string m_modemDir;

        private Utility Start(bool existingFolder, string queueMessages = "True")
        {
            // The database is reset first because the config values and the device row written
            // below are stored in it.
            TestDatabase.Fresh();
            DataManager.SetApplicationConfig("QueueMessages", queueMessages);
            m_modemDir = Path.Combine(Path.GetTempPath(), "m1fleet-modem-" + Guid.NewGuid().ToString("N"));
            // With existingFolder false the folder is left missing, so the modem's Connect fails;
            // the path is still saved as the port so the failure status can name it.
            if (existingFolder)
                Directory.CreateDirectory(m_modemDir);
            DataManager.SetApplicationConfig("Modem_Port", m_modemDir);
            Device dev = new Device();
            dev.DeviceNumber = Number;
            dev.Name = "Truck 1";
            dev.PINCode = "1234";
            // Registers Truck 1 under Number with PIN 1234; the register test reads this PIN back
            // to build REGISTER,1234.
            DataManager.UpdateRegisteredDevice(dev, Number);

            Utility util = new Utility();
            util.NewModemStatusReceived += (s, a) =>
            {
                lock (m_status) m_status.Add(a[0]);
                // Either answer releases the connect wait, so Start returns for a missing folder
                // as well as a working one.
                if (a[0].Contains("Modem Connected") || a[0].Contains("Modem Not Connected"))
                    m_modemAnswered.Set();
            };
            util.NewApplicationStatusReceived += (s, a) => { lock (m_status) m_status.Add(a[0]); };
            util.NewMessageReceived += (s, a) => m_received.Add(a);
            util.Connect();
            // Connect returns before the modem answers; if no connected or not-connected status
            // comes within five seconds the test fails here.
            Assert.True(m_modemAnswered.WaitOne(5000));
            WaitIdle(util);
            return util;
        }

        /// <summary>
        /// Waits until CommManager's connect and send threads are back in their waits, so nothing
        /// they do afterwards reaches the next test's database.
        /// </summary>
        private static void WaitIdle(Utility util)
        {
            WaitIdle(Reflect.Field<CommManager>(util, "commManager"));
        }

        private static void WaitIdle(CommManager cm)
        {
            foreach (string name in new[] { "mdmConnect", "messenger" })
            {
                Thread thread = Reflect.Field<Thread>(cm, name);
                // Polls up to 250 times at 20 ms, about five seconds, and stops early once the
                // thread is blocked in a wait, sleep or join or was never started. On timeout it
                // simply returns, so a busy thread does not fail the test at this point.
                for (int i = 0; i < 250 && (thread.ThreadState & ThreadState.WaitSleepJoin) == 0 && (thread.ThreadState & ThreadState.Unstarted) == 0; i++)
                    Thread.Sleep(20);
            }
        }

        private void Inbox(params string[] texts)
        {
            // Each text becomes one line of number, tab and text, ending in a newline, which the
            // inbox refresh splits at the first tab. For example, Inbox("FIND") writes
            // "+4791234567\tFIND\n". The file is overwritten, so only the given texts are waiting.
            File.WriteAllText(Path.Combine(m_modemDir, "inbox.txt"), string.Join("", Array.ConvertAll(texts, t => Number + "\t" + t + "\n")));
        }

        private string[] WaitForOutbox(int lines)
        {
            // Up to 100 polls of 20 ms, about two seconds, for the send thread to append enough
            // lines; the last read is returned either way, so the caller's assertion shows what
            // did arrive.
            for (int i = 0; i < 100 && TestModem.Outbox(m_modemDir).Length < lines; i++)
                Thread.Sleep(20);
            return TestModem.Outbox(m_modemDir);
        }

        private bool StatusArrives(string prefix)
        {
            // Polls for about two seconds, holding the lock only during each check so that
            // handlers on other threads can add entries between polls.
            for (int i = 0; i < 100; i++)
            {
                lock (m_status)
                {
                    if (m_status.Exists(s => s.StartsWith(prefix)))
                        return true;
                }
                Thread.Sleep(20);
            }
            return false;
        }

        private static DataRow OnlyMessage()
        {
            // An empty filter returns every stored report for Number, so a count of exactly one
            // means the message was stored once.
            DataTable dt = DataManager.GetReportFilteredEntries(Number, string.Empty);
            Assert.Equal(1, dt.Rows.Count);
            return dt.Rows[0];
        }

        // Connecting the modem.
        [Fact]
        public void Connect_ModemFolder_ReportsConnectedAndKeepsPort()
        {
            Start(true);

            // The connected status carries the modem object's Manufacturer and Model in
            // parentheses.
            Assert.Contains(m_status, s => s.StartsWith("Modem Connected (Stand-in Folder modem)"));
            Assert.True(StatusArrives("Successfully connected to port " + m_modemDir));
            // The configured port stays saved as it was after a successful connect.
            Assert.Equal(m_modemDir, DataManager.GetApplicationConfig("Modem_Port"));
        }

        [Fact]
        public void Connect_MissingFolder_ReportsNotConnected()
        {
            Start(false);

            // A missing folder must produce no connected status at all, only the failure naming
            // the folder path.
            Assert.DoesNotContain(m_status, s => s.StartsWith("Modem Connected"));
            Assert.True(StatusArrives("Failed to connect to port " + m_modemDir));
        }

        /// <summary>
        /// Uses a bare CommManager with no Utility and no device, so these tests see only the raw
        /// modem and communication status events, in arrival order.
        /// </summary>
        private CommManager ConnectWithPort(string port)
        {
            TestDatabase.Fresh();
            DataManager.SetApplicationConfig("Modem_Port", port);
            CommManager cm = new CommManager();
            // Any modem status releases the wait, including the not-connected status that a failed
            // or skipped connect reports.
            cm.ModemStatusUpdate += (s, a) => { lock (m_status) m_status.Add(a[0]); m_modemAnswered.Set(); };
            cm.CommunicationStatusUpdate += (s, a) => { lock (m_status) m_status.Add(a[0]); };

            cm.Connect();

            Assert.True(m_modemAnswered.WaitOne(5000));
            return cm;
        }

        [Fact]
        public void Connect_NoModemSetting_SkipsDetection()
        {
            CommManager cm = ConnectWithPort("No Modem");

            Assert.True(StatusArrives("COM Port is set to No Modem"), string.Join(" / ", m_status));
            // The exact two-entry array shows that no port was tried: only the not-connected
            // status and the skip notice arrive.
            Assert.Equal(new[] { "Modem Not Connected", "COM Port is set to No Modem" }, m_status.ToArray());
            WaitIdle(cm);
        }

        // A failed cycle answers once and waits for the next Connect instead of retrying at once;
        // auto detect goes on past a port that does not connect to its own failure report.
        [Theory]
        [InlineData("", "Failed to connect to port Modem not configured")]
        [InlineData("Auto Detect", "Failed to connect to port Auto Detect")]
        public void Connect_NoPortOrNoModemFound_ReportsOnceAndWaits(string port, string failure)
        {
            CommManager cm = ConnectWithPort(port);

            Assert.True(StatusArrives(failure), string.Join(" / ", m_status));
            WaitIdle(cm);
            // The extra 200 ms after idle gives any immediate retry time to show up; a second copy
            // of the failure text would break Assert.Single.
            Thread.Sleep(200);
            lock (m_status) Assert.Single(m_status, s => s == failure);
        }

        // The poll timer's Utility.CheckMessage turns an inbox SMS into a report; a trip
        // start gets its place from the piece that holds the at phrase.
        [Theory]
        [InlineData(StoppedReport, "Stopped", "Oscarsgate 5,")]
        [InlineData("Truck 1: Trip started, ignition on, at Oscarsgate 5, 59.91234, 10.75210, 07:22 Feb 13", "Trip", "Oscarsgate 5,Oscarsgate 5,")]
        public void CheckMessage_StoresReportOfRightTypeAndClearsInbox(string report, string type, string highlights)
        {
            Utility util = Start(true);
            Inbox(report);

            // CheckMessage is called directly, so its work is finished before the assertions below
            // run.
            util.CheckMessage();

            DataRow row = OnlyMessage();
            Assert.Equal(report, row["Message"]);
            Assert.Equal(type, row["MessageType"]);
            // Coordinates are stored longitude first, each followed by a comma: 59.91234 and
            // 10.75210 in the text become "10.75210,59.91234,".
            Assert.Equal("10.75210,59.91234,", row["Coordinates"]);
            Assert.Equal(highlights, row["Highlights"]);
            DateTime sent = (DateTime)row["DateCreated"];
            // The text carries no year, so the check takes the stored year and only requires Feb
            // 13 07:22 and a time within the past year.
            Assert.Equal(new DateTime(sent.Year, 2, 13, 7, 22, 0), sent);
            Assert.True(sent <= DateTime.Now && sent > DateTime.Now.AddYears(-1));
            Assert.Equal(1, DataManager.GetReportFilteredEntries(Number, "MessageType like '" + type + "'").Rows.Count);
            // An emptied inbox.txt shows that the poll cleared the modem's messages after storing
            // them.
            Assert.Equal(string.Empty, File.ReadAllText(Path.Combine(m_modemDir, "inbox.txt")));
            Assert.Equal(Number, m_received[0][0]);
            Assert.Contains(m_status, s => s.StartsWith("Messages Received"));
        }

        [Fact]
        public void CheckMessage_ModemNotConnected_LeavesInbox()
        {
            Utility util = Start(false);
            // The folder is created only after Connect has failed, so a readable inbox sits beside
            // a modem that is still disconnected.
            Directory.CreateDirectory(m_modemDir);
            Inbox(StoppedReport);

            util.CheckMessage();

            Assert.Equal(0, DataManager.GetReportFilteredEntries(Number, string.Empty).Rows.Count);
            Assert.NotEqual(string.Empty, File.ReadAllText(Path.Combine(m_modemDir, "inbox.txt")));
        }

        // An alert type (Reports.IsAlert) flags the device; SOS also sets its own flag.
        [Theory]
        [InlineData("Truck 1: Motion alarm detected, at Oscarsgate 5, 59.91234, 10.75210, 07:22 Feb 13", "Alarm", true, false)]
        [InlineData("Truck 1: Alarm detected, panic button activated, at Oscarsgate 5, 59.91234, 10.75210, 07:22 Feb 13", "SOS", true, true)]
        [InlineData(StoppedReport, "Stopped", false, false)]
        public void CheckMessage_AlertTypeSetsDeviceAlert(string text, string type, bool alert, bool sos)
        {
            Utility util = Start(true);
            Inbox(text);

            util.CheckMessage();

            Assert.Equal(type, OnlyMessage()["MessageType"]);
            Device dev = DataManager.GetRegisteredDevice(Number);
            Assert.Equal(alert, dev.Alert);
            Assert.Equal(sos, dev.Sos);
        }

        [Fact]
        public void CheckMessage_AlertConfigTurnedOff_DoesNotFlagDevice()
        {
            Utility util = Start(true);
            // Switching the Alarm type off as an alert must leave the device unflagged even though
            // the message is still classed as Alarm.
            DataManager.SetReportAlertConfig("Alarm", false);
            Inbox("Truck 1: Motion alarm detected, at Oscarsgate 5, 59.91234, 10.75210, 07:22 Feb 13");

            util.CheckMessage();

            Assert.False(DataManager.GetRegisteredDevice(Number).Alert);
        }

        // A queued send ends in the modem's outbox and in OutboundMessages.
        [Fact]
        public void SendMessageResult_QueuedSendReachesOutboxAndOutboundMessages()
        {
            Utility util = Start(true);

            // A queued send is expected to return 1 at once, before the send thread has written
            // anything.
            Assert.Equal(1, util.SendMessageResult(Number, "FIND"));

            Assert.Equal(new[] { Number + "\tFIND" }, WaitForOutbox(1));
            WaitIdle(util);
            Assert.True(StatusArrives("SMS sent to queue Truck 1 (" + Number + ")"));
            // The count comes back as a long, hence 1L.
            Assert.Equal(1L, TestSql.Run("SELECT COUNT(*) FROM OutboundMessages WHERE Number = '" + Number + "' AND Message = 'FIND'"));
        }

        [Fact]
        public void SendMessage_DirectSendWithoutQueue_WritesOutbox()
        {
            // With QueueMessages set to "False" the send goes straight to the modem, so outbox.txt
            // is read without waiting.
            Utility util = Start(true, "False");

            util.SendMessage(Number, "VERSION");

            Assert.Equal(new[] { Number + "\tVERSION" }, File.ReadAllLines(Path.Combine(m_modemDir, "outbox.txt")));

            // A send that the modem refuses is reported as failed, not as sent.
            Reflect.Field<mCore.SMS>(Reflect.Field<CommManager>(util, "commManager"), "oGsmModem").Disconnect();
            // Clearing first makes the last status the answer to this send alone; the disconnected
            // modem object throws "Modem is not connected" from SendSMS.
            lock (m_status) m_status.Clear();
            util.SendMessage(Number, "VERSION");
            lock (m_status) Assert.StartsWith("SMS failed to Truck 1", m_status[m_status.Count - 1]);
        }

        // Re-register sends the register command with the PIN, then RegisterCommand2.
        [Fact]
        public void RegisterDeviceBySMS_SendsRegisterCommandsInOrder()
        {
            Utility util = Start(true);
            // GetUninitializedObject creates Main without running any constructor, so no form
            // setup happens; only its util field is filled in.
            Main main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
            // Public and NonPublic flags together find the util field whichever way it is
            // declared.
            typeof(Main).GetField("util", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).SetValue(main, util);
            Device dev = DataManager.GetRegisteredDevice(Number);

            main.RegisterDevice_BySMS("send", dev, ConfigurationData.RegisterCommand.Replace("_pincode_", dev.PINCode));

            // REGISTER with _pincode_ replaced by 1234 must come first, then VERSION as the second
            // command.
            Assert.Equal(new[] { Number + "\tREGISTER,1234", Number + "\tVERSION" }, WaitForOutbox(2));
            WaitIdle(util);
        }

        // Version replies: the firmware data reach the device, the row stays Version.
        [Fact]
        public void CheckMessage_VersionReplyUpdatesDeviceVersions()
        {
            Utility util = Start(true);
            // A full version reply, ending with GSM and IMEI parts, is the case that updates the
            // device.
            Inbox("Truck 1: firmware version: 0000.48.07C, LD: 1.02, LF: 2.01, GSM: 10.00, IMEI: 356000000000001");

            util.CheckMessage();

            Assert.Equal("Version", OnlyMessage()["MessageType"]);
            Device dev = DataManager.GetRegisteredDevice(Number);
            Assert.Equal("0000.48.07C", dev.FirmwareVersion);
            Assert.Equal("1.02", dev.LocationDirectoryFileVersion);
            Assert.Equal("2.01", dev.LanguageFileVersion);
            Assert.Equal("356000000000001", dev.IMEI);
        }

        // A message that the poll cannot handle in full does not keep the inbox: the report before
        // it is stored once, and a version reply without IMEI is stored as a report.
        [Theory]
        [InlineData("Truck 1: firmware version: 0000.48.07C, LD: 1.02, LF: 2.01", 2)]
        [InlineData("Truck 1: Status: ignition on, 07:22 Feb 13", 1)]
        public void CheckMessage_AfterMessageThatFails_ClearsInboxAndStoresNothingTwice(string text, int stored)
        {
            Utility util = Start(true);
            Inbox(StoppedReport, text);

            // Polling twice shows whether the first poll emptied the inbox; a message left behind
            // would be stored again and raise the row count.
            util.CheckMessage();
            util.CheckMessage();

            // With the version reply lacking IMEI, both lines are stored, giving 2; with the
            // status line only the stopped report is stored, giving 1.
            Assert.Equal(stored, DataManager.GetReportFilteredEntries(Number, string.Empty).Rows.Count);
            Assert.Equal(string.Empty, File.ReadAllText(Path.Combine(m_modemDir, "inbox.txt")));
        }

        // A new-message notification of the modem is stored and raised like a polled message.
        [Fact]
        public void NewMessageNotification_VersionReplyWithoutImei_StoredAndRaised()
        {
            Utility util = Start(true);
            mCore.SMS modem = Reflect.Field<mCore.SMS>(Reflect.Field<CommManager>(util, "commManager"), "oGsmModem");

            // The event's delegate is read by reflection and invoked directly, because the modem
            // object never raises NewMessageReceived itself.
            Reflect.Field<mCore.SMS.NewMessageReceivedEventHandler>(modem, "NewMessageReceived")(modem,
                new mCore.NewMessageReceivedEventArgs { Phone = Number, TextMessage = "Truck 1: firmware version: 0000.48.07C, LD: 1.02, LF: 2.01" });

            // Without IMEI the reply is not a Version and is stored under the type its reporting
            // phrase gives.
            Assert.Equal("ReportingIsTurned", OnlyMessage()["MessageType"]);
            Assert.Equal(Number, m_received[0][0]);
        }

        // Status replies update the device's report settings (MessageParser.ParseSetting).
        [Fact]
        public void CheckMessage_StatusReplyUpdatesDeviceSettings()
        {
            Utility util = Start(true);
            Inbox("Truck 1: Status, reports: Alarm, Find (10,500), Ignition, Speed (120), Zone (2,Home), 07:22 Feb 13");

            util.CheckMessage();

            Device dev = DataManager.GetRegisteredDevice(Number);
            Assert.True(dev.SetAlarmOn);
            // Alarm in the reports list turns SetAlarmOn on but must not set the device's Alert
            // flag.
            Assert.False(dev.Alert);
            Assert.True(dev.PeriodicFind);
            Assert.Equal(10, dev.PeriodicTime);
            Assert.Equal(500, dev.PeriodicDistance);
            Assert.True(dev.Ignition);
            Assert.True(dev.SpeedReporting);
            Assert.Equal(120, dev.MaxSpeed);
            Assert.True(dev.Zone);
            // Zone distance is kept as text, while the periodic and speed values are numbers.
            Assert.Equal("2", dev.ZoneDistance);
            Assert.Equal("Home", dev.ZoneName);
            Assert.False(dev.PowerReporting);
            Assert.False(dev.Trip);
        }

        [Fact]
        public void ParseSetting_PeriodicFindWithoutDistanceLeavesDistanceOut()
        {
            // In "Find (15,-)" the dash stands for no distance, so no Distance key is added rather
            // than a zero.
            Hashtable ht = MessageParser.ParseSetting("Truck 1: Status, reports: Find (15,-), Power, Trip, Sensor");

            Assert.Equal("15", ht["Time"]);
            Assert.False(ht.ContainsKey("Distance"));
            Assert.True((bool)ht["Power"]);
            Assert.True((bool)ht["Trip"]);
            // The sensor key is lowercase, unlike Power and Trip.
            Assert.True((bool)ht["sensor"]);
            Assert.False(ht.ContainsKey("Alert"));
        }

        [Theory]
        [InlineData("Truck 1: Reporting is turned on: motion alarm", MessageType.ReportingIsTurned)]
        [InlineData("Truck 1: Reporting is turned on: trip report, 07:22 Feb 13", MessageType.Trip)]
        [InlineData("Truck 1: Shield alarm detected, 07:22 Feb 13", MessageType.Alarm)]
        [InlineData("Truck 1: Trip started, at Oscarsgate 5, 07:22 Feb 13", MessageType.Trip)]
        [InlineData("Truck 1: Ignition on, at Oscarsgate 5, 07:22 Feb 13", MessageType.Ignition)]
        [InlineData("Truck 1: Status: ignition on, 07:22 Feb 13", MessageType.ReportingIsTurned)]
        [InlineData("Truck 1: Zone crossing, at Oscarsgate 5, 07:22 Feb 13", MessageType.Zone)]
        [InlineData("Truck 1: Low power, 07:22 Feb 13", MessageType.Power)]
        [InlineData("Truck 1: Speed limit 90 km/h detected, 07:22 Feb 13", MessageType.Speeding)]
        [InlineData("Truck 1: Panic button activated, 07:22 Feb 13", MessageType.SOS)]
        [InlineData("Truck 1: Moving, at Oscarsgate 5, NE with speed 40 km/h, 07:22 Feb 13", MessageType.Find)]
        [InlineData("Truck 1: Nearest locations, 1 km N of Majorstuen, 07:22 Feb 13", MessageType.Find)]
        [InlineData("Truck 1: Sensor on detected, 07:22 Feb 13", MessageType.Sensor)]
        [InlineData("Truck 1: OK", MessageType.ReportingIsTurned)]
        public void GetMessageType_ClassifiesByLanguageFilePhrases(string text, MessageType expected)
        {
            // Each case turns on which phrase of the shipped language file the text holds, not on
            // its position in the message.
            Assert.Equal(expected, MessageParser.GetMessageType(text));
        }

        [Theory]
        [InlineData("Truck 1: Moving, NE with speed 40 km/h, 07:22 Feb 13", FindMarkerType.Moving)]
        [InlineData("Truck 1: PARKED at Oscarsgate 5, 07:22 Feb 13", FindMarkerType.Parked)]
        [InlineData(StoppedReport, FindMarkerType.Stopped)]
        [InlineData("Truck 1: Low power, 07:22 Feb 13", FindMarkerType.None)]
        public void GetMarkerType_ReadsMovementPhrase(string text, FindMarkerType expected)
        {
            Assert.Equal(expected, MessageParser.GetMarkerType(text));

            // A language file may write its phrases with capitals.
            Hashtable phrases = MessageParser._lfData;
            // Swaps in upper-cased copies of every phrase; the same marker must come back, so
            // phrase matching has to ignore case. The original table is restored in finally
            // because _lfData is static and shared by all tests.
            MessageParser._lfData = new Hashtable();
            foreach (DictionaryEntry phrase in phrases)
                MessageParser._lfData[phrase.Key] = phrase.Value.ToString().ToUpper();
            try
            {
                Assert.Equal(expected, MessageParser.GetMarkerType(text));
            }
            finally
            {
                MessageParser._lfData = phrases;
            }
        }

        [Fact]
        public void IsAlert_FollowsReportsTable()
        {
            // IsAlert reads the Reports table, so a fresh database gives the default alert
            // settings that the first three checks rely on.
            TestDatabase.Fresh();

            Assert.True(MessageParser.IsAlert(MessageType.Zone));
            Assert.False(MessageParser.IsAlert(MessageType.Ignition));
            Assert.False(MessageParser.IsAlert(MessageType.Stopped));
            // Turning Ignition on as an alert in the table flips the answer for the same type.
            DataManager.SetReportAlertConfig("Ignition", true);
            Assert.True(MessageParser.IsAlert(MessageType.Ignition));
        }

        [Theory]
        [InlineData("Truck 1: firmware version: 0000.48.07C, LD: 1.02, LF: 2.01, GSM: 10.00, IMEI: 356000000000001", MessageType.Version)]
        [InlineData("Truck 1: Version", MessageType.Report)]
        [InlineData("Truck 1: firmware version: 0000.48.07C, LD: 1.02, LF: 2.01", MessageType.Report)]
        [InlineData(StoppedReport, MessageType.Report)]
        public void GetMessageTypeWithData_OnlyFullVersionReplyIsVersion(string text, MessageType expected)
        {
            Dictionary<string, string> data;

            Assert.Equal(expected, MessageParser.GetMessageType(text, out data));
            // The out dictionary is filled only for a Version result and left null for every
            // report.
            Assert.Equal(expected == MessageType.Version, data != null);
        }

        // The library report reads the shipped language file the way the CSV export hands it on.
        [Fact]
        public void TMReport_WithShippedLanguageFile_ReadsRealisticReport()
        {
            TMReport report = new TMReport();
            // Hands the report the same language table that MessageParser loaded from the shipped
            // file.
            report.pHTLanguages = MessageParser._lfData;
            // The expected pSmsDateTime takes the year 2024 and the 30 seconds from this stamp,
            // and the month, day, hour and minute from the text.
            report.pTimeStamp = new DateTime(2024, 3, 20, 9, 5, 30);

            report.ProcessFromSms(StoppedReport);

            Assert.Equal(EReportType.Stopped, report.pReportType);
            Assert.Equal(new DateTime(2024, 2, 13, 7, 22, 30), report.pSmsDateTime);
            // Coordinates come out longitude first, the same order used in the stored Coordinates
            // column.
            Assert.Equal(new[] { "10.75210", "59.91234" }, report.pCoordinates);
            Assert.Equal(new ArrayList { "Oscarsgate 5" }, report.pLandmarks);
            Assert.Equal("0 km/h", report.pSpeed);
            Assert.Equal("N", report.pDirection);
        }

        // A send while the send thread holds the queue (draining it) waits for it, not a false failure.
        [Fact]
        public void SendMessage_WhileSendThreadHoldsQueue_QueuesWithoutFailure()
        {
            Utility util = Start(true);
            // messengerFlag is the object CommManager locks while it works on the queue, read here
            // by reflection.
            object messengerFlag = Reflect.Field<object>(Reflect.Field<object>(util, "commManager"), "messengerFlag");
            ManualResetEvent held = new ManualResetEvent(false);
            // Another thread holds the lock for 300 ms and sets held while inside it, so the send
            // below starts while the lock is still taken.
            new Thread(() => { lock (messengerFlag) { held.Set(); Thread.Sleep(300); } }).Start();
            held.WaitOne();

            util.SendMessage(Number, "FIND");

            // The send must still reach the outbox once the lock is released, with no failure
            // status in between.
            Assert.Equal(new[] { Number + "\tFIND" }, WaitForOutbox(1));
            WaitIdle(util);
            lock (m_status) Assert.DoesNotContain(m_status, s => s.StartsWith("SMS failed"));
        }
    }
}

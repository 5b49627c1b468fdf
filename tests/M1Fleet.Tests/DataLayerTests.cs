/*
 * Tests the data layer (DataManager) and the forms built on it against a SQLite database that each
 * test prepares with TestDatabase.Fresh. Private controls, fields and event handlers are reached
 * through Reflect, and modal windows are answered inside Ui.WhileModal callbacks. Fixed device SMS
 * texts are stored through AddReportEntry or raw SQL (Exec). They are then read back through
 * DataManager queries, the device tree, the Database Check dialog or the lines of an exported
 * file. The DatabaseCheck and Export helpers each drive one long-running dialog until it closes
 * and hand back what it produced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using M1Fleet.Data;
using Mono.Data.Sqlite;
using Xunit;

namespace M1Fleet.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, which these tests rely on because
    /// they share DataManager's static state (such as connString) and the current database.
    /// </summary>
    [Collection("Database")]
    public class DataLayerTests
    {
        /// <summary>
        /// Device number that serves as the key for the device, its messages and its fuel records;
        /// tests that need a second device use +4790000002.
        /// </summary>
        private const string Number = "+4790000001";

        /// <summary>
        /// Registers a device through UpdateRegisteredDevice, passing the number both inside the
        /// Device and as the second argument; tests pass -1 as group for a device that belongs to
        /// no group.
        /// </summary>
        private static void AddDevice(string number, string name, int group)
        {
            Device dev = new Device();
            dev.DeviceNumber = number;
            dev.Name = name;
            dev.GroupID = group;
            DataManager.UpdateRegisteredDevice(dev, number);
        }

        /// <summary>
        /// Depth-first, pre-order search of the whole tree: a node is tested before its children,
        /// and nodes with a null Tag are skipped but still searched. Tags have the form
        /// "Group:&lt;id&gt;" or "Device:&lt;number&gt;"; the result is null when nothing matches.
        /// </summary>
        private static TreeNode FindNode(TreeNodeCollection nodes, string tag)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Tag != null && n.Tag.ToString() == tag)
                    return n;
                TreeNode child = FindNode(n.Nodes, tag);
                if (child != null)
                    return child;
            }
            return null;
        }

        [Fact]
        public void Groups_AddRenameDelete_ThroughDialogsAndTreeMenu()
        {
            TestDatabase.Fresh();
            Main main = new Main(new Mutex());
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");

            // The OK handler is called directly rather than through ShowDialog, so no modal loop
            // is needed for this step.
            FrmAddGroup add = new FrmAddGroup();
            add.Owner = main;
            Reflect.Field<TextBox>(add, "tbNewName").Text = "Trucks";
            Reflect.Call(add, "btnOk_Click", null, EventArgs.Empty);
            // The database starts without groups, so the new group is expected as the first row.
            DataRow group = DataManager.GetGroups().Rows[0];
            int id = Convert.ToInt32(group["Grp_ID"]);
            Assert.Equal("Trucks", group["Grp_Description"]);
            AddDevice(Number, "Van 1", id);
            main.FillDeviceList();
            // A non-null Parent means the device node sits under its group node rather than at the
            // top level.
            Assert.NotNull(FindNode(tree.Nodes, "Device:" + Number).Parent);

            // The rename handler works on the selected node, so the group node is selected first.
            // The callback then checks that the dialog opens with the current name and submits the
            // new one.
            tree.SelectedNode = FindNode(tree.Nodes, "Group:" + id);
            Ui.WhileModal(() => Reflect.Call(main, "renameToolStripMenuItem_Click", null, EventArgs.Empty), delegate(Form dlg)
            {
                Assert.Equal("Trucks", Reflect.Field<TextBox>(dlg, "tbOldName").Text);
                Reflect.Field<TextBox>(dlg, "tbNewName").Text = "Lorries";
                Reflect.Field<Button>(dlg, "btnOk").PerformClick();
            });
            // The rename must reach both the stored group row and the text of the tree node.
            Assert.Equal("Lorries", DataManager.GetGroups().Rows[0]["Grp_Description"]);
            Assert.Equal("Lorries", FindNode(tree.Nodes, "Group:" + id).Text);

            // The node is looked up again by its tag instead of reusing the earlier reference.
            tree.SelectedNode = FindNode(tree.Nodes, "Group:" + id);
            // Deleting a group removes its row and its tree node but keeps the device, whose node
            // moves back to the top level (Parent is null).
            Reflect.Call(main, "deleteToolStripMenuItem1_Click", null, EventArgs.Empty);
            Assert.Equal(0, DataManager.GetGroups().Rows.Count);
            Assert.Null(FindNode(tree.Nodes, "Group:" + id));
            Assert.Null(FindNode(tree.Nodes, "Device:" + Number).Parent);
        }

        [Fact]
        public void AddGroup_ExistingNameWarnsAndAddsNothing()
        {
            TestDatabase.Fresh();
            DataManager.AddGroup("Trucks");
            FrmAddGroup add = new FrmAddGroup();
            Reflect.Field<TextBox>(add, "tbNewName").Text = "Trucks";

            // Without a callback, Ui.WhileModal returns a list describing the modal windows that
            // appeared. Exactly one entry, "Information", is expected, and the group table must
            // still hold a single row.
            List<string> shown = Ui.WhileModal(() => Reflect.Call(add, "btnOk_Click", null, EventArgs.Empty));

            Assert.Equal(new[] { "Information" }, shown);
            Assert.Equal(1, DataManager.GetGroups().Rows.Count);
        }

        /// <summary>
        /// Sample device SMS texts. Each carries a place, latitude 59.91234 and longitude 10.75210,
        /// and a date without a year ("07:22 Feb 13").
        /// </summary>
        private const string AlarmSms = "Alarm: Motion alarm detected at Oscarsgate 5, 59.91234, 10.75210, NE with speed 40 km/h, 07:22 Feb 13";
        private const string VersionSms = "Van 1: firmware version: 0000.48.07C, LD: 1.02, LF: 2.01, GSM: 10.00, IMEI: 356000000000001";
        private const string FindSms = "Stopped at Oscarsgate 5, 59.91234, 10.75210, 07:25 Feb 13";
        private const string SpeedingSms = "Van 1: Speed limit 90 km/h detected at Oscarsgate 5, 59.91234, 10.75210, NE with speed 95 km/h, 07:22 Feb 13";
        private const string TripStartSms = "Van 1: Trip started, ignition on, at Oscarsgate 5, 59.91234, 10.75210, 07:22 Feb 13";

        /// <summary>
        /// Runs SQL on the database file at path over a connection of its own, bypassing
        /// DataManager and its connString. One call may hold several statements separated by
        /// semicolons.
        /// </summary>
        private static void Exec(string path, string sql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3"))
            {
                conn.Open();
                new SqliteCommand(sql, conn).ExecuteNonQuery();
            }
        }

        [Fact]
        public void Config_SetReadBackAndOverwrite_MissingKeyIsNull()
        {
            TestDatabase.Fresh();

            // Writing the same key twice must leave one value, the last one written; a key never
            // written reads back as null.
            DataManager.SetApplicationConfig("TestKey", "one");
            DataManager.SetApplicationConfig("TestKey", "two");

            Assert.Equal("two", DataManager.GetApplicationConfig("TestKey"));
            Assert.Null(DataManager.GetApplicationConfig("NoSuchKey"));
        }

        [Fact]
        public void Resources_StoredTextOrTheKeyItself()
        {
            TestDatabase.Fresh();
            // A stored text is returned for its language and key. For an unknown key or an unknown
            // language the key itself comes back, and such a lookup does not add the key to the
            // per-language table.
            DataManager.SetApplicationResources("en", "Group Name", "Name of group");

            Assert.Equal("Name of group", DataManager.GetApplicationResources("en", "Group Name"));
            Assert.Equal("Untranslated text", DataManager.GetApplicationResources("en", "Untranslated text"));
            Assert.Equal("Group Name", DataManager.GetApplicationResources("fr", "Group Name"));
            Assert.False(DataManager.GetApplicationResources("en").Contains("Untranslated text"));
        }

        [Fact]
        public void ReportEntry_ComesBackUnderItsTypeFilterOnly()
        {
            TestDatabase.Fresh();
            // These tests load the language data before any AddReportEntry call; the entry's date
            // and coordinates are derived from the SMS text.
            M1Fleet.Comms.MessageParser.LoadLanguageFile();

            DataManager.AddReportEntry(Number, AlarmSms, "Alarm");

            // The second argument is a filter clause on MessageType, DateCreated and similar
            // columns. An empty clause applies no filter, so the query for the other number must
            // still return nothing.
            DataTable alarms = DataManager.GetReportFilteredEntries(Number, "( MessageType like 'Alarm' or MessageType like 'SOS')");
            Assert.Equal(AlarmSms, ((DataRow)Assert.Single(alarms.Rows))["Message"]);
            // The stored Coordinates put the longitude first, then the latitude, each followed by
            // a comma.
            Assert.Equal("10.75210,59.91234,", alarms.Rows[0]["Coordinates"]);
            Assert.Empty(DataManager.GetReportFilteredEntries(Number, " MessageType like 'Trip'").Rows);
            Assert.Empty(DataManager.GetReportFilteredEntries("+4790000002", "").Rows);
            Assert.Equal(1, DataManager.GetMessageCount(Number));
        }

        // A device date has no year: it is the last such day up to today, also with the month
        // names of another device language.
        [Theory]
        [InlineData("07:22 Dec 31")]
        [InlineData("07:22 des 31")]
        public void ReportEntry_DeviceDateTakesTheLastSuchDayUpToToday(string date)
        {
            TestDatabase.Fresh();
            M1Fleet.Comms.MessageParser.LoadLanguageFile();
            // Month 12 is renamed to "des" so that the second case parses, and LoadLanguageFile
            // then restores the language data before the assertion.
            M1Fleet.Comms.MessageParser._lfData["12"] = "des";
            DataManager.AddReportEntry(Number, AlarmSms.Replace("07:22 Feb 13", date), "Alarm");
            M1Fleet.Comms.MessageParser.LoadLanguageFile();

            // Example with today 5 June 2024: tomorrow is in 2024, so the expected date is 31
            // December 2023. With today 31 December 2024, tomorrow is in 2025, so today itself, 31
            // December 2024, is the expected date.
            Assert.Equal(new DateTime(DateTime.Today.AddDays(1).Year - 1, 12, 31, 7, 22, 0), DataManager.GetReportFilteredEntries(Number, "").Rows[0]["DateCreated"]);
        }

        // The date clauses as Main.FillDataGridReports1 and FrmExportFilter write them.
        [Theory]
        [InlineData("HH:mm MMM dd yyyy", "HH:mm MMM dd yyyy")]
        [InlineData("00:00:00 MMM dd yyyy", "23:59:00 MMM dd yyyy")]
        public void ReportFilter_JetDateLiteralsKeepOnlyTheDay(string startFormat, string endFormat)
        {
            TestDatabase.Fresh();
            M1Fleet.Comms.MessageParser.LoadLanguageFile();
            DataManager.AddReportEntry(Number, AlarmSms, "Alarm");
            DataManager.AddReportEntry(Number, AlarmSms.Replace("Feb 13", "Feb 14"), "Alarm");
            // Two entries on consecutive days are stored. Whichever row comes second supplies the
            // day that the filter must select on its own.
            DateTime day = (DateTime)DataManager.GetReportFilteredEntries(Number, "").Rows[1]["DateCreated"];
            // en-US keeps the month abbreviations and the ':' time separator as the filter
            // expects. In the second format "00:00:00" and "23:59:00" are literal text, so, for
            // example, a start of "00:00:00 Feb 14 2024" results.
            System.Globalization.CultureInfo us = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            DateTime start = day.Date;
            DateTime end = day.Date.AddHours(23).AddMinutes(59);

            DataTable dt = DataManager.GetReportFilteredEntries(Number, "( MessageType not like 'Report' and MessageType not like 'ReportingIsTurned') and (DateCreated >= #"
                + start.ToString(startFormat, us) + "# and DateCreated <= #" + end.ToString(endFormat, us) + "#)");

            Assert.Equal(day, ((DataRow)Assert.Single(dt.Rows))["DateCreated"]);
        }

        [Fact]
        public void DBUpgrade_CopiesOldDevicesGroupsMessagesSettingsAndAlerts()
        {
            // Fresh is called twice. The first path becomes the upgrade target, and DataManager
            // works on the second, older one until connString is switched below.
            string newPath = TestDatabase.Fresh();
            string oldPath = TestDatabase.Fresh();
            DataManager.AddGroup("Trucks");
            int group = Convert.ToInt32(DataManager.GetGroups().Rows[0]["Grp_ID"]);
            AddDevice(Number, "Van 1", group);
            // An older version's Messages table, whose flags are left null.
            Exec(oldPath, "DROP TABLE Messages; CREATE TABLE Messages (MessageID INTEGER PRIMARY KEY AUTOINCREMENT, Number TEXT, Message TEXT, MessageType TEXT, DateCreated DATETIME, Coordinates TEXT, Highlights TEXT, CanMap BOOLEAN, IsRead BOOLEAN)");
            // An alarm stored with the type 'Report' and null flags; after the upgrade it must
            // appear as an Alarm with parsed coordinates.
            Exec(oldPath, "INSERT INTO Messages (Number, Message, MessageType, DateCreated) VALUES ('" + Number + "', '" + AlarmSms + "', 'Report', '2024-02-13 07:30:00')");
            DataManager.SetApplicationConfig("ReportDisplayLimit", "25");
            // Ignition is marked as an alert in the old database; the flag must be copied across.
            Exec(oldPath, "UPDATE Reports SET IsAlert = 1 WHERE Report = 'Ignition'");
            DataManager.SetApplicationConfig("DBVersion", "2.1.0.0");
            Exec(oldPath, "INSERT INTO Messages (Number, Message, MessageType, DateCreated) VALUES ('" + Number + "', '" + VersionSms + "', 'Version', '2024-02-13 07:40:00')");
            // The dialog's Load closes the splash that Program shows.
            SplashScreen splash;
            // The splash runs on its own thread; the assertions below require that thread to stop
            // within five seconds.
            Thread thread = MainWindowTests.StartSplash(out splash);
            FrmDBUpgrade upgrade = new FrmDBUpgrade();
            // The dialog's texts come from the language stored in the old database.
            upgrade.HashTableLanguage = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguageFromOldDB(oldPath));
            upgrade.OldDBPath = oldPath;
            upgrade.OldVersion = "2.1.0.0";
            upgrade.NewDBPath = newPath;
            upgrade.NewVersion = "2.2.0.0";

            DialogResult result = DialogResult.None;
            // The upgrade dialog gets its Upgrade button clicked. Any other modal window except
            // the splash is closed so that the upgrade can go on, and ShowDialog's result is kept
            // for the assertion.
            List<string> shown = Ui.WhileModal(() => result = upgrade.ShowDialog(), delegate(Form f)
            {
                if (f == upgrade)
                    Reflect.Field<Button>(upgrade, "btnUpgrade").PerformClick();
                else if (f != splash)
                    f.Close();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.True(thread.Join(5000));
            Assert.Equal(System.Threading.ThreadState.Stopped, thread.ThreadState);
            Assert.True(upgrade.RetainSuccessful);
            // Points DataManager at the upgraded database so that every check below reads the
            // copied data.
            DataManager.connString = "Data Source=" + newPath + ";Version=3";
            Assert.Equal("2.2.0.0", DataManager.GetApplicationConfig("DBVersion"));
            Assert.Equal("25", DataManager.GetApplicationConfig("ReportDisplayLimit"));
            // TestSql.Run returns a single value, which may come back as a long or as another
            // integer type, so it is converted.
            Assert.Equal(1L, Convert.ToInt64(TestSql.Run("SELECT IsAlert FROM Reports WHERE Report = 'Ignition'")));
            Device dev = DataManager.GetRegisteredDevice(Number);
            Assert.Equal("Van 1", dev.Name);
            Assert.Equal(group, dev.GroupID);
            Assert.Equal("Trucks", DataManager.GetGroups().Rows[0]["Grp_Description"]);
            Assert.Single(DataManager.GetLatestVersionSms(Number).Rows);
            DataRow msg = (DataRow)Assert.Single(DataManager.GetReportFilteredEntries(Number, "MessageType like 'Alarm'").Rows);
            Assert.Equal("10.75210,59.91234,", msg["Coordinates"]);
        }

        [Fact]
        public void DatabaseCheck_ReparsesStoredMessages()
        {
            string path = TestDatabase.Fresh();
            Main main = new Main(new Mutex());
            // Four messages are stored raw with the types 'Report' or 'Version', so that the check
            // has to parse each of them.
            Exec(path, "INSERT INTO Messages (Number, Message, MessageType, DateCreated) VALUES ('" + Number + "', '" + AlarmSms + "', 'Report', '2024-02-13 07:30:00')");
            Exec(path, "INSERT INTO Messages (Number, Message, MessageType, DateCreated) VALUES ('" + Number + "', '" + FindSms + "', 'Report', '2024-02-13 07:31:00')");
            Exec(path, "INSERT INTO Messages (Number, Message, MessageType, DateCreated) VALUES ('" + Number + "', '" + VersionSms + "', 'Version', '2024-02-13 07:32:00')");
            Exec(path, "INSERT INTO Messages (Number, Message, MessageType, DateCreated) VALUES ('" + Number + "', '" + TripStartSms + "', 'Report', '2024-02-13 07:33:00')");

            // "100%" is the text of the progress dialog's percent label once the check has
            // finished.
            Assert.Equal("100%", DatabaseCheck(main));
            // After the check, no message keeps the type 'Report'. The alarm, the stop and the
            // trip each get their own type, and the version SMS is found as the latest version.
            DataTable dt = DataManager.GetReportFilteredEntries(Number, "MessageType like 'Report'");
            Assert.Empty(dt.Rows);
            Assert.Single(DataManager.GetReportFilteredEntries(Number, "MessageType like 'Alarm'").Rows);
            Assert.Single(DataManager.GetReportFilteredEntries(Number, "MessageType like 'Stopped'").Rows);
            Assert.Single(DataManager.GetLatestVersionSms(Number).Rows);
            Assert.Equal("Oscarsgate 5,Oscarsgate 5,", ((DataRow)Assert.Single(DataManager.GetReportFilteredEntries(Number, "MessageType like 'Trip'").Rows))["Highlights"]);

            // With no message left, the dialog closes as well.
            Exec(path, "DELETE FROM Messages");
            // With the table empty, the dialog must close by itself within the wait, whatever its
            // label shows.
            Assert.NotEqual("open", DatabaseCheck(main));
        }

        // A stored report keeps the year of its stored date, whatever today is and in whatever
        // culture the check runs.
        [Theory]
        [InlineData("07:22 Dec 31", "")]
        [InlineData("07:22 des 31", "")]
        [InlineData("07:22 Dec 31", "nb-NO")]
        public void DatabaseCheck_KeepsTheYearOfTheStoredDate(string date, string culture)
        {
            string path = TestDatabase.Fresh();
            Main main = new Main(new Mutex());
            // The message is stored with the date 2023-12-31, whose year the check must keep
            // instead of deriving one from today.
            Exec(path, "INSERT INTO Messages (Number, Message, MessageType, DateCreated) VALUES ('" + Number + "', '" + AlarmSms.Replace("07:22 Feb 13", date) + "', 'Alarm', '2023-12-31 07:22:00')");
            M1Fleet.Comms.MessageParser._lfData["12"] = "des";
            // An empty culture name gives the invariant culture. DefaultThreadCurrentCulture
            // applies to threads created after it is set.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo(culture);

            DatabaseCheck(main);
            // Culture and language data are restored before the assertion, so a failed assertion
            // leaves neither of them changed.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null;
            M1Fleet.Comms.MessageParser.LoadLanguageFile();
            Assert.Equal(new DateTime(2023, 12, 31, 7, 22, 0), DataManager.GetReportFilteredEntries(Number, "").Rows[0]["DateCreated"]);
        }

        /// <summary>
        /// Runs Tools > Database Check; returns what its progress dialog shows when it closes, or
        /// null when it closed itself before the test saw it open.
        /// </summary>
        private static string DatabaseCheck(Main main)
        {
            // Form1_Load (needs the program's own config) creates these two delegates this way.
            foreach (string[] d in new[] { new[] { "SetProgressFrmCheck", "SetCheckFormProgress" }, new[] { "dCloseFormCheck", "CloseCheckForm" } })
            {
                // d[0] names a private delegate field of Main and d[1] the method of main it is
                // bound to; CreateDelegate throws if the method does not match the field's
                // delegate type.
                FieldInfo fi = typeof(Main).GetField(d[0], BindingFlags.Instance | BindingFlags.NonPublic);
                fi.SetValue(main, Delegate.CreateDelegate(fi.FieldType, main, d[1]));
            }

            // The progress dialog closes itself at 100 % when the check reaches the last row.
            string shown = null;
            // For up to ten seconds the callback pumps messages while the dialog is still visible.
            // If it is still visible then, "open" is recorded, and the dialog is closed in either
            // case.
            Ui.WhileModal(() => Reflect.Call(main, "databaseCheck_Click", null, EventArgs.Empty), delegate(Form progress)
            {
                DateTime deadline = DateTime.Now.AddSeconds(10);
                while (progress.Visible && DateTime.Now < deadline)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                if (progress.Visible)
                    shown = "open";
                progress.Close();
            });
            // A quick check can close the dialog before the timer above sees it open.
            return shown ?? Reflect.Field<Label>(Reflect.Field<Form>(main, "frmCheck"), "lblPercent").Text;
        }

        /// <summary>
        /// Exports all devices and reports of the database, as the Report tab's Export does for
        /// one, all reports or alerts only; returns the lines of the file.
        /// </summary>
        private static string[] Export(bool csv, bool alertsOnly = false, bool excludeInfo = true)
        {
            // A fresh temporary file name for each export, with the extension chosen by csv; the
            // file is not deleted afterwards.
            string file = Path.Combine(Path.GetTempPath(), "m1fleet-export-" + Guid.NewGuid().ToString("N") + (csv ? ".csv" : ".xls"));
            FrmExportFilter export = new FrmExportFilter();
            export.DevicesGroups = DataManager.GetGroups();
            export.Devices = DataManager.GetDevices();
            export.HashTableLanguage = DataManager.GetApplicationResources("en");
            // Automatic execution runs the export without further input. ShowAll and ShowAlerts
            // are set as opposites, and FilterDate false adds no date clause.
            export.IsAutomaticExecute = true;
            export.IsCSVExport = csv;
            export.FilePath = file;
            export.ShowAll = !alertsOnly;
            export.ShowAlerts = alertsOnly;
            export.FilterDate = false;
            export.ExcludeInfo = excludeInfo;

            // A failed export leaves its window open, which is closed once the export has ended.
            Ui.WhileModal(() => export.ShowDialog(), delegate(Form f)
            {
                // Waits for the export thread held in the field "t" to finish while pumping
                // messages, and only then closes the window.
                while (Reflect.Field<Thread>(export, "t").IsAlive)
                    Application.DoEvents();
                f.Close();
            });

            return File.ReadAllLines(file);
        }

        [Fact]
        public void ExportCsv_WritesOneRowPerReportOfEachDevice()
        {
            TestDatabase.Fresh();
            M1Fleet.Comms.MessageParser.LoadLanguageFile();
            AddDevice(Number, "Van 1", -1);
            DataManager.AddReportEntry(Number, AlarmSms, "Alarm");
            DataManager.AddReportEntry(Number, FindSms, "Find");

            string[] lines = Export(true);
            // A header line plus one line per report. Both report lines are joined before the
            // check, so their order does not matter.
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("\"DateTime\",\"DeviceName\"", lines[0]);
            Assert.Contains("\"Van 1\",\"" + Number + "\",\"Alarm\",\"Oscarsgate 5\"", lines[1] + lines[2]);
        }

        // A report the export cannot read (here an empty SMS) ends it: the file is closed with
        // what was written, and the program goes on.
        [Fact]
        public void ExportCsv_FailedExportClosesItsFile()
        {
            TestDatabase.Fresh();
            M1Fleet.Comms.MessageParser.LoadLanguageFile();
            AddDevice(Number, "Van 1", -1);
            // An empty SMS that the export cannot read; excludeInfo is passed as false for this
            // export.
            DataManager.AddReportEntry(Number, string.Empty, "Report");

            string[] lines = Export(true, false, false);

            Assert.StartsWith("\"DateTime\",\"DeviceName\"", Assert.Single(lines));
        }

        // With the first report type (Alarm) no alert, the alert types still make the filter.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ExportAlertsOnly_KeepsTheAlertTypesWhenTheFirstTypeIsNoAlert(bool csv)
        {
            TestDatabase.Fresh();
            M1Fleet.Comms.MessageParser.LoadLanguageFile();
            AddDevice(Number, "Van 1", -1);
            // Alarm, the first report type, is switched off as an alert, while Speeding is
            // expected to remain one.
            DataManager.SetReportAlertConfig("Alarm", false);
            DataManager.AddReportEntry(Number, AlarmSms, "Alarm");
            DataManager.AddReportEntry(Number, SpeedingSms, "Speeding");

            string[] lines = Export(csv, true);

            // CSV cells are quoted; the Excel output is tab-separated, with the type followed by
            // the SMS.
            Assert.Single(lines, l => l.Contains(csv ? "\"Speeding\"" : "\tSpeeding\t" + SpeedingSms));
            Assert.DoesNotContain(lines, l => l.Contains("Alarm"));
        }

        [Fact]
        public void FuelRecords_AddEditAndSettings_ThroughTheFuelTab()
        {
            TestDatabase.Fresh();
            AddDevice(Number, "Van 1", -1);
            Main main = new Main(new Mutex());
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            tree.SelectedNode = FindNode(tree.Nodes, "Device:" + Number);
            DataGridView grid = Reflect.Field<DataGridView>(main, "dgvDeviceFuelRecords");

            // Add prepares a new record whose date and volume are set before saving; the grid must
            // then show one row.
            Reflect.Call(main, "btnAddDeviceFuelRec_Click", null, EventArgs.Empty);
            Reflect.Field<DateTimePicker>(main, "dtpDateFuelRecord").Value = new DateTime(2024, 2, 13, 8, 0, 0);
            Reflect.Field<NumericUpDown>(main, "nupFuelVolumeRecord").Value = 40;
            Reflect.Call(main, "btnSaveFuelRecord_Click", null, EventArgs.Empty);
            Assert.Equal(1, grid.Rows.Count);

            // Selecting row 0 and raising CellClick on it makes the following edit work on that
            // record. Saving must update it in place, since exactly one record may remain.
            grid.Rows[0].Selected = true;
            Reflect.Call(main, "dgvDeviceFuelRecords_CellClick", grid, new DataGridViewCellEventArgs(1, 0));
            Reflect.Call(main, "btnEditFuelRecord_Click", null, EventArgs.Empty);
            Reflect.Field<NumericUpDown>(main, "nupFuelVolumeRecord").Value = 55;
            Reflect.Call(main, "btnSaveFuelRecord_Click", null, EventArgs.Empty);
            DataRow rec = (DataRow)Assert.Single(DataManager.GetDeviceFuelRecords(Number).Rows);
            Assert.Equal(55.0, Convert.ToDouble(rec["fuel_amount"]));
            Assert.Equal(new DateTime(2024, 2, 13, 8, 0, 0), rec["datetime_fueled"]);

            // Capacity and consumption rate are stored on the device record itself.
            Reflect.Field<NumericUpDown>(main, "nupMaxFuelCapacity").Value = 80;
            Reflect.Field<NumericUpDown>(main, "nupFCRate").Value = 12;
            Reflect.Call(main, "btnSaveFuelInfoSettings_Click", null, EventArgs.Empty);
            Device dev = DataManager.GetRegisteredDevice(Number);
            Assert.Equal(80, dev.MaxFuelCapacity);
            Assert.Equal(12, dev.FuelConsumptionRate);
        }

        // Reports, export, database check and fuel

        [Fact]
        public void ExportExcel_WritesTheReportsOfGroupedAndUngroupedDevices()
        {
            TestDatabase.Fresh();
            M1Fleet.Comms.MessageParser.LoadLanguageFile();
            DataManager.AddGroup("Trucks");
            AddDevice(Number, "Van 1", -1);
            AddDevice("+4790000002", "Truck 1", Convert.ToInt32(DataManager.GetGroups().Rows[0]["Grp_ID"]));
            DataManager.AddReportEntry(Number, AlarmSms, "Alarm");
            DataManager.AddReportEntry("+4790000002", FindSms, "Find");

            string[] lines = Export(false);

            Assert.Single(lines, l => l.Contains("\tAlarm\t" + AlarmSms + "\t"));
            // The report stored with the type "Find" is expected under the type "Stopped" in the
            // export.
            Assert.Single(lines, l => l.Contains("\tStopped\t" + FindSms + "\t"));
        }

        // A report without landmark or with more than two keeps its values in their columns,
        // and a trip puts its start point under Latitude and its end point under EndLatitude.
        [Theory]
        [InlineData("Van 1: moving, 59.92000, 10.76000, N with speed 30 km/h, 07:22 Feb 13", "", "", "59.92000", "", "N")]
        [InlineData("Van 1: Nearest locations, 1 km N of Majorstuen, 2 km S of Sentrum, 3 km E of Bryn, 59.91234, 10.75210, 07:22 Feb 13", " 1 km N of Majorstuen", " 2 km S of Sentrum", "59.91234", "", "")]
        [InlineData("Van 1: Trip report, start 07:00 at Home 12, 59.91150, 10.71150, end 07:30 at Office 12, 59.91250, 10.71250, 07:31 Feb 13", "Home 12", "Office 12", "59.91150", "59.91250", "")]
        public void ExportCsv_ReportKeepsItsCoordinatesInTheirColumnsWhateverItsLandmarks(string sms, string landmark, string endLandmark, string latitude, string endLatitude, string direction)
        {
            TestDatabase.Fresh();
            M1Fleet.Comms.MessageParser.LoadLanguageFile();
            AddDevice(Number, "Van 1", -1);
            DataManager.AddReportEntry(Number, sms, "Find");

            string[] lines = Export(true);

            // Columns are located by header name, so the checks do not depend on column order.
            // Splitting on commas works here because none of the expected cells contains a comma.
            List<string> header = new List<string>(lines[0].Split(','));
            string[] cells = lines[1].Split(',');
            Assert.Equal("\"" + landmark + "\"", cells[header.IndexOf("\"LandMark\"")]);
            Assert.Equal("\"" + endLandmark + "\"", cells[header.IndexOf("\"EndLandMark\"")]);
            Assert.Equal("\"" + latitude + "\"", cells[header.IndexOf("\"Latitude\"")]);
            Assert.Equal("\"" + endLatitude + "\"", cells[header.IndexOf("\"EndLatitude\"")]);
            Assert.Equal("\"" + direction + "\"", cells[header.IndexOf("\"Direction\"")]);
        }

        [Fact]
        public void AddGroup_OkStaysDisabledUntilANameIsTyped()
        {
            TestDatabase.Fresh();
            Main main = new Main(new Mutex());

            // OK is clicked before any name has been typed, then the dialog is closed; no group
            // may have been added.
            Ui.WhileModal(() => Reflect.Call(main, "addGroupToolStripMenuItem_Click", null, EventArgs.Empty), delegate(Form dlg)
            {
                Reflect.Field<Button>(dlg, "btnOk").PerformClick();
                dlg.Close();
            });

            Assert.Equal(0, DataManager.GetGroups().Rows.Count);
        }
    }
}

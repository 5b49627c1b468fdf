using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using M1Fleet.Data;
using Xunit;

namespace M1Fleet.Tests
{
    public class MainWindowTests : IDisposable
    {
        private Main m_loaded;

        /// <summary>
        /// Form1_Load starts the schedule checker and the task manager; they are stopped after the
        /// test, so that they don't run the next test's tasks on its database.
        /// </summary>
        public void Dispose()
        {
            if (m_loaded == null)
                return;
            Reflect.Field<System.Timers.Timer>(m_loaded, "tScheduleChecker").Stop();
            SchedulerTests.StopTimers(Reflect.Field<WelvadorScheduledTaskManager>(m_loaded, "tSchedules"));
        }

        /// <summary>
        /// Starts Main as Program does, on a fresh database holding the given devices; limit is
        /// the ReportDisplayLimit read at start.
        /// </summary>
        private static Main StartMain(int limit, params string[] numbers)
        {
            TestDatabase.Fresh();
            DataManager.SetApplicationConfig("ReportDisplayLimit", limit.ToString());
            foreach (string number in numbers)
            {
                Device dev = new Device();
                dev.DeviceNumber = number;
                dev.Name = "Unit " + number;
                dev.PINCode = "1234";
                DataManager.UpdateRegisteredDevice(dev, number);
            }
            return new Main(new Mutex());
        }

        /// <summary>
        /// Reads and writes numbers as a machine set to the named culture does, for the rest of
        /// the test (xunit gives each test the run's own culture again); null keeps the run's.
        /// </summary>
        private static void UseCulture(string name)
        {
            if (name != null)
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
        }

        private void Load(Main main)
        {
            m_loaded = main;
            // As when the window shows: the tree selects through its handle, and the status bar
            // takes the status lines through BeginInvoke.
            IntPtr handle = main.Handle;
            handle = Reflect.Field<TreeView>(main, "tvDeviceList").Handle;
            handle = Reflect.Field<Control>(main, "statusStrip1").Handle;
            Reflect.Call(main, "Form1_Load", null, EventArgs.Empty);
        }

        /// <summary>
        /// Points the modem stand-in at a new folder and connects it; returns the folder.
        /// </summary>
        private static string ConnectModem(Main main)
        {
            string dir = Path.Combine(Path.GetTempPath(), "m1fleet-modem-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            TestModem.Connect(main, dir);
            return dir;
        }

        /// <summary>
        /// Worker threads report to the window through Invoke, so the test's UI thread pumps
        /// messages while it waits, for up to 5 seconds.
        /// </summary>
        private static void PumpWhile(Func<bool> waiting)
        {
            for (int i = 0; i < 250 && waiting(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Waits for the modem stand-in's outbox to hold the given number of lines.
        /// </summary>
        private static string WaitForOutbox(string dir, int lines)
        {
            PumpWhile(() => TestModem.Outbox(dir).Length < lines);
            return string.Join("\n", TestModem.Outbox(dir));
        }

        private const string FindReply = "Unit 1: moving at Oscarsgate 5, 59.91234, 10.75210, NE with speed 40 km/h, 07:22 Feb 13";
        private const string AlarmReply = "Alarm: Motion alarm detected at Oscarsgate 5, 59.91234, 10.75210, NE with speed 40 km/h, 07:22 Feb 13";

        [Fact]
        public void Startup_FillsDeviceTreeFromDevicesTable()
        {
            Main main = StartMain(10, "+15550001", "+15550002");

            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            Assert.Equal(2, tree.Nodes.Count);
            Assert.Equal("Device:+15550001", tree.Nodes[0].Tag);
            Assert.Equal("Device:+15550002", tree.Nodes[1].Tag);
        }

        [Fact]
        public void SelectDevice_FillsReportGridOnePageAtATime()
        {
            Main main = StartMain(2, "+15550001");
            for (int i = 0; i < 3; i++)
            {
                DataManager.AddReportEntry("+15550001", FindReply, "Find");
            }

            Load(main);
            DataGridView grid = Reflect.Field<DataGridView>(main, "dgReports");
            TextBox page = Reflect.Field<TextBox>(main, "txtCurrPageNumber");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("1/2", page.Text);

            Reflect.Call(main, "btnNext_Click", null, EventArgs.Empty);
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("2/2", page.Text);

            // A fourth report arrives while page 2 is shown: the grid refreshes on page 2, and
            // Next stops there.
            string dir = ConnectModem(main);
            File.WriteAllText(Path.Combine(dir, "inbox.txt"), "+15550001\t" + FindReply + "\n");
            Reflect.Call(Reflect.Field<object>(main, "util"), "CheckMessage");
            Assert.Equal(2, grid.Rows.Count);
            Reflect.Call(main, "btnNext_Click", null, EventArgs.Empty);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("2/2", page.Text);

            // With a fifth report Next reaches page 3; Search starts again from the first page.
            DataManager.AddReportEntry("+15550001", FindReply, "Find");
            Reflect.Call(main, "btnNext_Click", null, EventArgs.Empty);
            Assert.Equal("3/3", page.Text);
            Reflect.Call(main, "btnSearchReports_Click", null, EventArgs.Empty);
            Assert.Equal("1/3", page.Text);

            // A load started off the window's thread fills the window on the window's thread.
            TextBox maxSpeed = Reflect.Field<TextBox>(main, "txtMaxSpeed");
            maxSpeed.Text = "";
            Thread writer = null;
            maxSpeed.TextChanged += delegate { writer = Thread.CurrentThread; };
            System.Reflection.MethodInfo load = typeof(Main).GetMethod("LoadData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(string), typeof(int), typeof(Device) }, null);
            Exception ex = null;
            Thread worker = new Thread(() => { try { load.Invoke(main, new object[] { "+15550001", 33, DataManager.GetRegisteredDevice("+15550001") }); } catch (Exception e) { ex = e.InnerException ?? e; } });
            worker.Start();
            PumpWhile(() => worker.IsAlive);
            Assert.True(ex == null, ex?.ToString());
            Assert.Same(Thread.CurrentThread, writer);
        }

        [Fact]
        public void ReportGrid_PaintsItsReportRows()
        {
            Main main = StartMain(10, "+15550001");
            DataManager.AddReportEntry("+15550001", FindReply, "Find");
            Load(main);
            DataGridView grid = Reflect.Field<DataGridView>(main, "dgReports");

            // The report text cell is painted by Main itself; the header row and the row font must suit it.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
            }
        }

        [Fact]
        public void ReportGrid_ShowsOnlyItsFiveDisplayColumnsWithTheTextWidest()
        {
            Main main = StartMain(10, "+15550001");
            DataManager.AddReportEntry("+15550001", FindReply, "Find");
            Load(main);
            DataGridView grid = Reflect.Field<DataGridView>(main, "dgReports");
            Action check = delegate
            {
                DataGridViewColumn[] shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToArray();
                Assert.Equal(5, shown.Length);
                Assert.Equal("Welvador_DBC_ReportDisplayText", shown.OrderByDescending(c => c.Width).First().Name);
            };

            // The grid's handle is made when the Reports tab is first shown, after the first fill.
            IntPtr handle = grid.Handle;
            check();
            Reflect.Call(main, "btnSearchReports_Click", null, EventArgs.Empty);
            check();
        }

        // The row body: the text between header and send time, without a separator at its end
        // and with a number at its end; a moving report may write its speed phrase in other
        // letters than the language file. The position is left out also where the machine writes
        // decimal commas.
        [Theory]
        [InlineData("Unit 1: moving, at Oscarsgate 5, NE With Speed 40 km/h, 07:22 Feb 13", "at Oscarsgate 5, NE With Speed 40 km/h")]
        [InlineData("Unit 1: Zone crossing, at Home, 07:22 Feb 13", "at Home")]
        [InlineData("Unit 1: Speed limit 90 km/h detected, at Oscarsgate 5, 95, 07:22 Feb 13", "at Oscarsgate 5, 95")]
        [InlineData(FindReply, "NE with speed 40 km/h", "nb-NO")]
        public void ReportGrid_ShowsTheReportBody(string sms, string body, string culture = null)
        {
            UseCulture(culture);
            Main main = StartMain(10, "+15550001");
            DataManager.AddReportEntry("+15550001", sms, "Find");
            Load(main);

            Assert.Equal(body, Reflect.Field<System.Data.DataTable>(main, "m_dtCurrentReportsView").Rows[0]["Welvador_DBC_ReportDisplayText"]);
        }

        [Fact]
        public void ShowAlerts_KeepsOnlyAlertReports()
        {
            Main main = StartMain(10, "+15550001");
            DataManager.AddReportEntry("+15550001", FindReply, "Find");
            DataManager.AddReportEntry("+15550001", AlarmReply, "Alarm");
            Load(main);
            DataGridView grid = Reflect.Field<DataGridView>(main, "dgReports");
            Assert.Equal(2, grid.Rows.Count);

            Reflect.Field<RadioButton>(main, "rdbShowAlerts").Checked = true;
            Reflect.Call(main, "btnSearchReports_Click", null, EventArgs.Empty);

            Assert.Equal(1, grid.Rows.Count);
            Assert.Contains("Motion alarm", grid.Rows[0].Cells["Welvador_DBC_ReportFullMessage"].Value.ToString());
        }

        [Fact]
        public void Find_ReachesModemOutbox()
        {
            Main main = StartMain(10, "+15550001");
            Load(main);
            string dir = ConnectModem(main);

            Reflect.Call(main, "btnFind_Click", null, EventArgs.Empty);

            Assert.Equal("+15550001\tFIND", WaitForOutbox(dir, 1).Trim());
        }

        [Fact]
        public void DeleteDevice_RemovesItFromTreeAndDatabase()
        {
            Main main = StartMain(10, "+15550001", "+15550002");
            Load(main);
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            Assert.Equal("Device:+15550001", tree.SelectedNode.Tag);

            Reflect.Call(main, "deleteToolStripMenuItem_Click", null, EventArgs.Empty);

            Assert.Single(tree.Nodes);
            Assert.Equal("Device:+15550002", tree.Nodes[0].Tag);
            Assert.Null(DataManager.GetRegisteredDevice("+15550001"));
        }

        // Vehicle settings and smart-track toggles

        [Fact]
        public void ApplyVehicleSettings_NewPinIsSentAndSaved()
        {
            Main main = StartMain(10, "+15550001");
            Load(main);
            string dir = ConnectModem(main);

            Reflect.Field<TextBox>(main, "txtPassword").Text = "9999";
            Reflect.Call(main, "btnApply_Click", null, EventArgs.Empty);

            Assert.Contains("+15550001\tpassword,1234,9999", WaitForOutbox(dir, 1));
            Assert.Equal("9999", DataManager.GetRegisteredDevice("+15550001").PINCode);
        }

        [Fact]
        public void ApplyVehicleSettings_NewNumberIsSavedAndReRegistered()
        {
            Main main = StartMain(10, "+15550001");
            Load(main);
            string dir = ConnectModem(main);

            Reflect.Field<TextBox>(main, "txtPhoneNumber").Text = "+15550009";
            Reflect.Call(main, "btnApply_Click", null, EventArgs.Empty);

            string outbox = WaitForOutbox(dir, 2);
            Assert.Contains("+15550009\tREGISTER,1234", outbox);
            Assert.Contains("+15550009\tVERSION", outbox);
            Assert.Null(DataManager.GetRegisteredDevice("+15550001"));
            Assert.Equal("Device:+15550009", Reflect.Field<TreeView>(main, "tvDeviceList").Nodes[0].Tag);
        }

        [Theory]
        [InlineData("btnStolen_Click", "picStolen", 1, "Stolen|Normal|Normal")]
        [InlineData("btnImmobilize_Click", "picImmobilize", 2, "Normal|Immobilize|Normal")]
        [InlineData("btnMonitor_Click", "picMonitor", 3, "Normal|Normal|Monitor")]
        public void SmartTrackButton_TogglesStatusAndSendsOnThenOffCommand(string handler, string pic, int n, string status)
        {
            Main main = StartMain(10, "+15550001");
            DataManager.SetApplicationConfig("SmartTrack_SendCmd" + n, "ON" + n);
            DataManager.SetApplicationConfig("SmartTrack_SendOffCmd" + n, "OFF" + n);
            Load(main);
            string dir = ConnectModem(main);

            Reflect.Call(main, handler, null, EventArgs.Empty);
            Assert.Equal("ON", Reflect.Field<PictureBox>(main, pic).Tag);
            Assert.Equal(status, DataManager.GetRegisteredDevice("+15550001").Status);
            Assert.Contains("+15550001\tON" + n, WaitForOutbox(dir, 1));

            Reflect.Call(main, handler, null, EventArgs.Empty);
            Assert.Equal("OFF", Reflect.Field<PictureBox>(main, pic).Tag);
            Assert.Equal("Normal|Normal|Normal", DataManager.GetRegisteredDevice("+15550001").Status);
            Assert.Contains("+15550001\tOFF" + n, WaitForOutbox(dir, 2));
        }

        [Fact]
        public void Startup_ShowsTheChosenSmartTrackIcon()
        {
            StartMain(10, "+15550001");
            // The shipped 1x1 on.gif stands for an icon chosen in the Smart Track configuration;
            // the default icons are 16x16.
            DataManager.SetApplicationConfig("SmartTrack_IconCmd1", "on.gif");

            Main main = new Main(new Mutex());

            Assert.Equal(1, Reflect.Field<Button>(main, "btnStolen").Image.Width);
        }

        private static void MoveToGroup(string number, string group)
        {
            if (!DataManager.isGroupExists("Grp_Description", group))
            {
                DataManager.AddGroup(group);
            }
            System.Collections.Hashtable data = new System.Collections.Hashtable();
            data["Number"] = number;
            data["Group"] = DataManager.GetGroups().Select("Grp_Description = '" + group + "'")[0]["Grp_ID"].ToString();
            DataManager.UpdateRegisteredDevice(data);
        }

        private static int Lines(string outbox, string line)
        {
            return outbox.Split('\n').Count(l => l.Trim() == line);
        }

        // Device tree upkeep

        [Fact]
        public void SortDevices_RebuildsTreeByName()
        {
            Main main = StartMain(10, "+15550001", "+15550002");
            Load(main);
            Device dev = DataManager.GetRegisteredDevice("+15550002");
            dev.Name = "A unit";
            DataManager.UpdateRegisteredDevice(dev, "+15550002");

            Reflect.Call(main, "sortToolStripMenuItem_Click", null, EventArgs.Empty);

            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            Assert.Equal(new object[] { "Device:+15550002", "Device:+15550001" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Tag).ToArray());
            Assert.Equal("A unit", tree.Nodes[0].Text);
        }

        [Fact]
        public void CheckingNodes_KeepsTheCheckedDeviceList()
        {
            Main main = StartMain(10, "+15550001", "+15550002", "+15550003");
            MoveToGroup("+15550002", "Fleet");
            MoveToGroup("+15550003", "Fleet");
            Load(main);
            Reflect.Call(main, "FillDeviceList");
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            System.Collections.ArrayList list = Reflect.Field<System.Collections.ArrayList>(main, "m_tnNodesChecked");
            TreeNode group = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Fleet");
            Assert.Equal(2, group.Nodes.Count);

            // A group's check reaches its devices.
            group.Checked = true;
            Assert.Equal(new[] { "Device:+15550002", "Device:+15550003" }, list.Cast<TreeNode>().Select(n => n.Tag).ToArray());
            group.Checked = false;
            Assert.Empty(list);

            // Select all takes every device once; the second click unselects them.
            Reflect.Call(main, "btnUnSelect_Click", null, EventArgs.Empty);
            Assert.True(tree.Nodes.Cast<TreeNode>().All(n => n.Checked));
            Assert.Equal(3, list.Cast<TreeNode>().Count(n => n.Tag.ToString().StartsWith("Device:")));
            Reflect.Call(main, "btnUnSelect_Click", null, EventArgs.Empty);
            Assert.DoesNotContain(list.Cast<TreeNode>(), n => n.Tag.ToString().StartsWith("Device:"));
        }

        // Commands to checked devices and to groups

        [Theory]
        [InlineData("findToolStripMenuItem_Click", "FIND")]
        [InlineData("findNearToolStripMenuItem_Click", "FIND,NEAR,5")]
        public void FindOnCheckedDevices_SendsOneLinePerDevice(string handler, string command)
        {
            Main main = StartMain(10, "+15550001", "+15550002", "+15550003");
            Load(main);
            string dir = ConnectModem(main);
            Reflect.Call(main, "btnUnSelect_Click", null, EventArgs.Empty);

            Reflect.Call(main, handler, null, EventArgs.Empty);

            WaitForOutbox(dir, 3);
            Thread.Sleep(100);
            string outbox = WaitForOutbox(dir, 3);
            foreach (string number in new[] { "+15550001", "+15550002", "+15550003" })
            {
                Assert.Equal(1, Lines(outbox, number + "\t" + command));
            }
        }

        [Theory]
        [InlineData("groupFind_Click", "FIND")]
        [InlineData("groupFindNear_Click", "FIND,NEAR,5")]
        [InlineData("groupSendMessage_Click", "TRIP,NOW")]
        public void GroupMenu_SendsToEachDeviceOfTheSelectedGroup(string handler, string command)
        {
            Main main = StartMain(10, "+15550001", "+15550002", "+15550003");
            MoveToGroup("+15550002", "Fleet");
            MoveToGroup("+15550003", "Fleet");
            Load(main);
            Reflect.Call(main, "FillDeviceList");
            string dir = ConnectModem(main);
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Fleet");

            // Send Message asks for its text in a dialog.
            Ui.WhileModal(() => Reflect.Call(main, handler, null, EventArgs.Empty), f =>
            {
                Reflect.Field<TextBox>(f, "tbMessage").Text = command;
                Reflect.Field<Button>(f, "btnSend").PerformClick();
            });

            Assert.Equal(new[] { "+15550002\t" + command, "+15550003\t" + command }, WaitForOutbox(dir, 2).Trim().Split('\n'));
        }

        // Tracking and safety settings

        [Fact]
        public void ApplyDeviceSettings_SendsTrackingThenSafetyBatchAndSaves()
        {
            Main main = StartMain(10, "+15550001");
            System.Collections.Hashtable stored = new System.Collections.Hashtable();
            stored["Number"] = "+15550001";
            stored["time"] = "60";
            DataManager.UpdateRegisteredDevice(stored);
            Load(main);
            string dir = ConnectModem(main);
            CheckBox speed = Reflect.Field<CheckBox>(main, "Speed");
            TextBox maxSpeed = Reflect.Field<TextBox>(main, "txtMaxSpeed");

            Reflect.Field<CheckBox>(main, "Trip").Checked = true;
            speed.Checked = true;
            Assert.True(maxSpeed.Enabled);
            maxSpeed.Text = "80";
            Reflect.Call(main, "btnApplyDevSettings_Click", null, EventArgs.Empty);

            // The periodic find interval (60 minutes, shown as "1 Hour") did not change, so it is not resent.
            Assert.Equal(new[] { "+15550001\tTrip,ON", "+15550001\tSpeed,80" }, WaitForOutbox(dir, 2).Trim().Split('\n'));
            Device dev = DataManager.GetRegisteredDevice("+15550001");
            Assert.True(dev.Trip);
            Assert.True(dev.SpeedReporting);
            Assert.Equal("80", dev.MaxSpeed.ToString());
        }

        // Quick commands

        [Theory]
        [InlineData("btnAlarmOn_Click", "ALARM,ON")]
        [InlineData("btnTripNow_Click", "TRIP,NOW")]
        [InlineData("btnGetInfo_Click", "VERSION")]
        [InlineData("btnGetStatus_Click", "ST")]
        public void QuickCommand_ReachesModemOutbox(string handler, string command)
        {
            Main main = StartMain(10, "+15550001");
            Load(main);
            string dir = ConnectModem(main);

            Reflect.Call(main, handler, null, EventArgs.Empty);

            Assert.Equal("+15550001\t" + command, WaitForOutbox(dir, 1).Trim());
        }

        // Grid helpers

        [Fact]
        public void CopyCell_PutsTheFullReportOnTheClipboard()
        {
            Main main = StartMain(10, "+15550001");
            DataManager.AddReportEntry("+15550001", FindReply, "Find");
            Load(main);
            DataGridView grid = Reflect.Field<DataGridView>(main, "dgReports");
            Clipboard.Clear();

            grid.Rows[0].Cells["Welvador_DBC_ReportDisplayButtonCopy"].Selected = true;
            Reflect.Call(main, "dgReports_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns["Welvador_DBC_ReportDisplayButtonCopy"].Index, 0));

            Assert.Equal(FindReply, Clipboard.GetText());
        }

        // Clear alerts

        [Fact]
        public void ClearAlerts_ClearsCheckedAndSelectedDevices()
        {
            Main main = StartMain(10, "+15550001", "+15550002", "+15550003");
            foreach (string n in new[] { "+15550001", "+15550002", "+15550003" })
            {
                DataManager.SetAlert(n);
            }
            // The tree is filled again, as after a group change, and reads the stored alerts.
            main.FillDeviceList();
            Load(main);
            main.Show();
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            tree.Nodes[1].Checked = true;

            Reflect.Call(main, "clearAlertsToolStripMenuItem_Click", null, EventArgs.Empty);

            System.Data.DataTable devices = DataManager.GetDevices();
            Assert.Equal(new[] { false, false, true }, devices.Rows.Cast<System.Data.DataRow>().OrderBy(r => r["Number"].ToString()).Select(r => (bool)r["Alert"]).ToArray());
            // The third device's alert is still pending: the indicator and the alarm stay on.
            bool shown = Reflect.Field<PictureBox>(main, "pbAlerts").Visible;
            main.Hide();
            Assert.True(shown);
            Assert.True(Reflect.Field<bool>(main, "isAlarmActivated"));
        }
            // Live tracking

        // The second report writes the speed phrase in other letters than the language file; the
        // third arrives on a machine that writes decimal commas.
        [Theory]
        [InlineData(FindReply)]
        [InlineData("Unit 1: moving at Oscarsgate 5, 59.91234, 10.75210, NE With Speed 40 km/h, 07:22 Feb 13")]
        [InlineData(FindReply, "nb-NO")]
        public void LiveTracking_ToggleAndTrackedReportIsStoredOnce(string reply, string culture = null)
        {
            UseCulture(culture);
            Main main = StartMain(10, "+15550001");
            Load(main);
            string dir = ConnectModem(main);
            Reflect.Field<TreeView>(main, "tvDeviceList").Nodes[0].Checked = true;

            Reflect.Call(main, "pbLiveTracking_Click", null, EventArgs.Empty);
            Assert.True(Reflect.Field<bool>(main, "m_bLiveTracking"));

            // The map page is not loaded here: the report is still stored once and the inbox
            // emptied, and its position read without a message.
            File.WriteAllText(Path.Combine(dir, "inbox.txt"), "+15550001\t" + reply + "\n");
            object util = Reflect.Field<object>(main, "util");
            Assert.Empty(Ui.WhileModal(() =>
            {
                Reflect.Call(util, "CheckMessage");
                Reflect.Call(util, "CheckMessage");
            }));
            Assert.Single(DataManager.GetReportEntries("+15550001"));
            Assert.Equal(string.Empty, File.ReadAllText(Path.Combine(dir, "inbox.txt")));

            Reflect.Call(main, "pbLiveTracking_Click", null, EventArgs.Empty);
            Assert.False(Reflect.Field<bool>(main, "m_bLiveTracking"));
        }

        // What Main does after its settings dialogs close

        [Fact]
        public void AppSettings_MainTakesTheNewAlarmInterval()
        {
            Main main = StartMain(10, "+15550001");
            Load(main);

            Ui.WhileModal(() => Reflect.Call(main, "AppSettings_Click", null, EventArgs.Empty), f =>
            {
                Reflect.Field<TextBox>(f, "tbAlarmInterval").Text = "45";
                Reflect.Field<Button>(f, "btnSave").PerformClick();
            });

            Assert.Equal("45", DataManager.GetApplicationConfig("AlarmInterval"));
            Assert.Equal(45000, Reflect.Field<System.Windows.Forms.Timer>(main, "alarmTimer").Interval);
        }

        [Fact]
        public void AlarmConfiguration_FromTheMenuSavesIntervalAndChime()
        {
            Main main = StartMain(10, "+15550001");
            Load(main);

            Ui.WhileModal(() => Reflect.Call(main, "alarmToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                Reflect.Field<TextBox>(f, "txtAlarmInterval").Text = "20";
                Reflect.Field<ComboBox>(f, "cmbAlarmChime").Text = "ring";
                Reflect.Field<Button>(f, "btnSubmit").PerformClick();
            });

            Assert.Equal("20", DataManager.GetApplicationConfig("AlarmInterval"));
            Assert.Equal("ring", DataManager.GetApplicationConfig("AlarmChime"));

            // 0 would stop the next start at the splash: it is refused with a message.
            Ui.WhileModal(() => Reflect.Call(main, "alarmToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                if (!(f is AlarmConfiguration)) { f.Close(); return; }
                Reflect.Field<TextBox>(f, "txtAlarmInterval").Text = "0";
                Reflect.Field<Button>(f, "btnSubmit").PerformClick();
                f.Close();
            });

            Assert.Equal("20", DataManager.GetApplicationConfig("AlarmInterval"));
        }

        [Theory]
        [InlineData(true, "")]
        [InlineData(true, null)]
        [InlineData(false, null)]
        public void Startup_WithoutAnAlarmIntervalRingsEveryFiveSeconds(bool mutex, string interval)
        {
            TestDatabase.Fresh();
            if (interval == null)
                TestSql.Run("DELETE FROM ApplicationConfig WHERE ConfigKey = 'AlarmInterval'");
            else
                DataManager.SetApplicationConfig("AlarmInterval", interval);
            // A user whose registry has no settings key for the logo.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Microsoft\\Windows\\CurrentVersion\\Settings", false);

            Main main = mutex ? new Main(new Mutex()) : new Main();

            Assert.Equal(5000, Reflect.Field<System.Windows.Forms.Timer>(main, "alarmTimer").Interval);
        }

        [Fact]
        public void StatusLine_ReachesTheEventLog()
        {
            Main main = StartMain(10);
            string text = "Message Received - Unknown (+44" + DateTime.Now.Ticks + ")";

            Reflect.Call(main, "updateApplicationStatusText", Reflect.Field<StatusStrip>(main, "statusStrip1"), new[] { text });

            Assert.Contains(text, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "m1fleetevent.log")));
        }

        [Fact]
        public void Load_StartsTheTripFilterAtMidnight()
        {
            Main main = StartMain(10);
            Load(main);

            Assert.Equal(Reflect.Field<DateTimePicker>(main, "dtStartDate").Value.Date, Reflect.Field<DateTime>(main, "m_datetimeStartFilter"));
        }

        // Map page

        [Fact]
        public void MapPage_DefinesEveryFunctionTheProgramCalls()
        {
            // Mono's browser loads no page, so the page is read from the folder the program loads it from.
            string page = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "pelvotra_map.html"));
            // Each function with the number of arguments its callers pass.
            var calls = new Dictionary<string, int> { { "addDefaultPelvotraMarker", 6 }, { "pan", 2 }, { "createMapMarker", 3 }, { "zoomBounds", 0 },
                { "ShowTrip", 9 }, { "ShowManager", 0 }, { "reset", 0 }, { "rstBounds", 0 }, { "setHeight", 1 }, { "ShowEw", 0 }, { "HideEw", 0 } };
            foreach (var call in calls)
            {
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(page, @"function " + call.Key + @"\(([^)]*)\)");
                Assert.True(m.Success, call.Key);
                Assert.Equal(call.Value, m.Groups[1].Value.Trim().Length == 0 ? 0 : m.Groups[1].Value.Split(',').Length);
            }
        }

        // Map All Trips and App Settings without a map page

        // A trip that starts later in the day than it ends went past midnight: its points lie on
        // the day before the report. A machine writing decimal commas reads the SMS's points too.
        [Theory]
        [InlineData("07:00", "07:30", "07:15 Feb 13", "07:31 Feb 13")]
        [InlineData("22:30", "00:30", "23:30 Feb 13", "00:31 Feb 14")]
        [InlineData("07:00", "07:30", "07:15 Feb 13", "07:31 Feb 13", "nb-NO")]
        public void MapAllTrips_InGoogleEarthWritesTheTripsKmlAndOpensIt(string start, string end, string point, string report, string culture = null)
        {
            UseCulture(culture);
            Main main = StartMain(10, "+15550001");
            DataManager.SetApplicationConfig("MapTool", "Google Earth");
            DataManager.AddReportEntry("+15550001", "Unit 1: moving at Kirkegata 2, 59.91777, 10.75888, NE with speed 40 km/h, " + point, "Find");
            DataManager.AddReportEntry("+15550001", "Unit 1: Trip report, start " + start + " at Oscarsgate 5, 59.91234, 10.75210, end " + end + " at Storgata 1, 59.92345, 10.76543, " + report, "Trip");
            Load(main);
            File.Delete(".kml");

            // Mono opens no .kml file here ("Access denied"), so only the file's opening may fail.
            Exception ex = Record.Exception(() => Reflect.Call(main, "btnMapAllTrips_Click", null, EventArgs.Empty));
            Assert.True(ex == null || ex is System.ComponentModel.Win32Exception, ex?.ToString());
            // The line file is written to the working folder under the name ".kml".
            string kml = File.ReadAllText(".kml");
            Assert.Contains("59.91234", kml);
            Assert.Contains("59.91777", kml);
            Assert.Contains("59.92345", kml);

            // In Google Map, without a map page, the trips' positions are read all the same.
            DataManager.SetApplicationConfig("MapTool", "Google Map");
            Reflect.Call(main, "btnMapAllTrips_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Makes Google Earth the map tool. It counts as installed when its file name is a key
        /// under the machine's AppID list (the test run's own, see TestDatabase.Fresh).
        /// </summary>
        private static void UseGoogleEarth()
        {
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\AppID\googleearth.exe").Close();
            DataManager.SetApplicationConfig("MapTool", "Google Earth");
            DataManager.SetApplicationConfig("MapTool_ExecFilename", "googleearth.exe");
        }

        // The SMS's decimal points are read the same where the machine writes decimal commas.
        [Theory]
        [InlineData(null)]
        [InlineData("nb-NO")]
        public void ReportDoubleClick_InGoogleEarthDrawsATripPastMidnightThroughItsPoints(string culture)
        {
            UseCulture(culture);
            Main main = StartMain(10, "+15550001");
            UseGoogleEarth();
            DataManager.AddReportEntry("+15550001", "Unit 1: moving at Kirkegata 2, 59.91777, 10.75888, NE with speed 40 km/h, 23:30 Feb 13", "Find");
            DataManager.AddReportEntry("+15550001", "Unit 1: Trip report, start 22:30 at Oscarsgate 5, 59.91234, 10.75210, end 00:30 at Storgata 1, 59.92345, 10.76543, 00:31 Feb 14", "Trip");
            Load(main);
            DataGridView grid = Reflect.Field<DataGridView>(main, "dgReports");
            string kml = Path.Combine(Application.CommonAppDataPath, ".kml");
            File.Delete(kml);

            // Mono opens no .kml file here ("Access denied"), so only the file's opening may fail.
            Record.Exception(() => Reflect.Call(main, "dgReports_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0)));

            Assert.Contains("10.75888, 59.91777", File.ReadAllText(kml));

            // A report is placed at its position, without a message; in Google Map, without a map
            // page, the trip and the report are read the same way.
            string markers = Path.Combine(Application.CommonAppDataPath, "M1FleetMarkers.kml");
            File.Delete(markers);
            Assert.Empty(Ui.WhileModal(() => Record.Exception(() => Reflect.Call(main, "dgReports_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 1)))));
            Assert.Contains("<latitude>59.91777</latitude>", File.ReadAllText(markers));
            DataManager.SetApplicationConfig("MapTool", "Google Map");
            Assert.Empty(Ui.WhileModal(() =>
            {
                Reflect.Call(main, "dgReports_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));
                Reflect.Call(main, "dgReports_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 1));
            }));
        }

        // The device date of a report is of the year of its stored date, or of the year before
        // when it lies later in the year.
        [Theory]
        [InlineData("07:31 Dec 31", "2024-12-31 07:31:00")]
        [InlineData("07:31 Dec 30", "2025-01-02 07:31:00")]
        public void ReportsOfADay_ShowAndMapWithTheYearOfTheDeviceDate(string date, string stored)
        {
            Main main = StartMain(10, "+15550001");
            DataManager.SetApplicationConfig("MapTool", "Google Earth");
            TestSql.Run("INSERT INTO Messages (Number, Message, MessageType, DateCreated) VALUES ('+15550001', 'Unit 1: Trip report, start 07:00 at Oscarsgate 5, 59.91234, 10.75210, end 07:30 at Storgata 1, 59.92345, 10.76543, " + date + "', 'Trip', '" + stored + "')");
            Load(main);
            File.Delete(".kml");
            Assert.Equal(date + " 2024 - Trip report", Reflect.Field<System.Data.DataTable>(main, "m_dtCurrentReportsView").Rows[0]["Welvador_DBC_Header"]);

            Reflect.Field<DateTimePicker>(main, "dtStartDate").Value = new DateTime(2024, 12, int.Parse(date.Substring(10)));
            Reflect.Field<CheckBox>(main, "ckbFilterDate").Checked = true;
            Record.Exception(() => Reflect.Call(main, "btnMapAllTrips_Click", null, EventArgs.Empty));
            Assert.Contains("59.92345", File.ReadAllText(".kml"));
        }

        [Fact]
        public void MapButton_InGoogleEarthPlacesATripWhereTheDoubleClickDoes()
        {
            Main main = StartMain(10, "+15550001");
            UseGoogleEarth();
            DataManager.AddReportEntry("+15550001", "Unit 1: Trip report, start 07:00 at Quay, 59.91234, 10.75210, end 07:30 at Harbour 3, 59.92345, 10.76543, 07:31 Feb 13", "Trip");
            Load(main);
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            string kml = Path.Combine(Application.CommonAppDataPath, "M1FleetMarkers.kml");
            tree.Nodes[0].Checked = true;

            // Mono opens no .kml file here ("Access denied"), so only the file's opening may fail.
            Record.Exception(() => Reflect.Call(main, "btnMap_Click", null, EventArgs.Empty));
            string byButton = File.ReadAllText(kml);
            Record.Exception(() => Reflect.Call(main, "tvDeviceList_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0], MouseButtons.Left, 2, 0, 0)));

            Assert.Contains("59.92345", byButton);
            Assert.Equal(File.ReadAllText(kml), byButton);

            // The double-click moves the marker by the configured adjustment.
            DataManager.SetApplicationConfig("AdjustLatitude", "0.001");
            Record.Exception(() => Reflect.Call(main, "tvDeviceList_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0], MouseButtons.Left, 2, 0, 0)));
            Assert.Contains("10.76543, 59.92445", File.ReadAllText(kml));

            // In Google Map, without a map page loaded, the double-click and the button show the Map tab.
            DataManager.SetApplicationConfig("MapTool", "Google Map");
            Reflect.Call(main, "tvDeviceList_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0], MouseButtons.Left, 2, 0, 0));
            Assert.Equal("tabMap", Reflect.Field<TabControl>(main, "tabControl1").SelectedTab.Name);
            Reflect.Field<TabControl>(main, "tabControl1").SelectedIndex = 0;
            Reflect.Call(main, "btnMap_Click", null, EventArgs.Empty);
            Assert.Equal("tabMap", Reflect.Field<TabControl>(main, "tabControl1").SelectedTab.Name);
        }

        // A latest report with one value only is passed over for the one before it; one in
        // degree notation is placed as the Google Map branch reads it, also where the machine
        // writes decimal commas. The device's double-click places the same report.
        [Theory]
        [InlineData("Unit 1: Low power, 11.8, 07:40 Feb 13", "59.92345")]
        [InlineData("Unit 1: parked at Quay, 59 54'44.42\"N, 10 45'07.56\"E, 07:40 Feb 13", "59.91234")]
        [InlineData("Unit 1: parked at Quay, 59 54'44.42\"N, 10 45'07.56\"E, 07:40 Feb 13", "59.91234", "nb-NO")]
        [InlineData("Unit 1: parked at Quay, 59.91234, 10.75210, 07:40 Feb 13", "59.91234", "nb-NO")]
        public void MapButton_InGoogleEarthPlacesTheLatestReportWithAPosition(string latest, string latitude, string culture = null)
        {
            UseCulture(culture);
            Main main = StartMain(10, "+15550001");
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\AppID\googleearth.exe").Close();
            DataManager.SetApplicationConfig("MapTool", "Google Earth");
            DataManager.SetApplicationConfig("MapTool_ExecFilename", "googleearth.exe");
            DataManager.AddReportEntry("+15550001", "Unit 1: parked at Harbour 3, 59.92345, 10.76543, 07:22 Feb 13", "Find");
            DataManager.AddReportEntry("+15550001", latest, "Find");
            Load(main);
            Reflect.Field<TreeView>(main, "tvDeviceList").Nodes[0].Checked = true;

            Exception ex = Record.Exception(() => Reflect.Call(main, "btnMap_Click", null, EventArgs.Empty));
            Assert.True(ex == null || ex is System.ComponentModel.Win32Exception, ex?.ToString());
            string markers = Path.Combine(Application.CommonAppDataPath, "M1FleetMarkers.kml");
            Assert.Contains("<latitude>" + latitude, File.ReadAllText(markers));

            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            TreeNodeMouseClickEventArgs doubleClick = new TreeNodeMouseClickEventArgs(tree.Nodes[0], MouseButtons.Left, 2, 0, 0);
            File.Delete(markers);
            ex = Record.Exception(() => Reflect.Call(main, "tvDeviceList_NodeMouseDoubleClick", tree, doubleClick));
            Assert.True(ex == null || ex is System.ComponentModel.Win32Exception, ex?.ToString());
            Assert.Contains("<latitude>" + latitude, File.ReadAllText(markers));
            // In Google Map, without a map page, the position is read without a message.
            DataManager.SetApplicationConfig("MapTool", "Google Map");
            Assert.Empty(Ui.WhileModal(() => Reflect.Call(main, "tvDeviceList_NodeMouseDoubleClick", tree, doubleClick)));
        }

        [Fact]
        public void AppSettings_ChangedBalloonSettingIsSavedWithoutAMapPage()
        {
            Main main = StartMain(10, "+15550001");
            Load(main);

            Ui.WhileModal(() => Reflect.Call(main, "AppSettings_Click", null, EventArgs.Empty), f =>
            {
                Reflect.Field<CheckBox>(f, "ckbOpenBallonInMap").Checked = false;
                Reflect.Field<Button>(f, "btnSave").PerformClick();
            });

            Assert.Equal("false", DataManager.GetApplicationConfig("OpenBallonInMap"));
        }

        // Help contents

        [Fact]
        public void HelpContents_FindsTheShippedHelpFile()
        {
            Main main = StartMain(10, "+15550001");
            // The program's folder, where the help file ships; a test's startup folder is the test host's.
            typeof(Main).GetField("strStartUpPath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(main, Path.GetDirectoryName(typeof(Main).Assembly.Location));

            // Mono opens no .mht file here ("Access denied"); the file must not be missing (error 2).
            Exception ex = Record.Exception(() => Reflect.Call(main, "helpContentsToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.False(ex is System.ComponentModel.Win32Exception && ((System.ComponentModel.Win32Exception)ex).NativeErrorCode == 2, ex?.ToString());
        }

        // Modem diagnostics

        [Fact]
        public void ModemDiagnostics_StartsTheModemTool()
        {
            Main main = StartMain(10, "+15550001");
            string tool = Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "Pelvotra.M1.ModemTools.exe");

            // The window's closing after the start is not looked at here.
            Record.Exception(() => Reflect.Call(main, "modemDiagnosticsToolStripMenuItem_Click", null, EventArgs.Empty));

            // Mono runs the tool as "mono <tool>": it is found by its command line, then ended.
            Func<string, bool> runsTool = pid => { try { return File.ReadAllText("/proc/" + pid + "/cmdline").Contains(tool); } catch (IOException) { return false; } };
            string found = null;
            for (int i = 0; i < 100 && found == null; i++, Thread.Sleep(50))
            {
                found = Directory.GetDirectories("/proc").Select(Path.GetFileName).FirstOrDefault(pid => pid.All(char.IsDigit) && runsTool(pid));
            }
            Assert.NotNull(found);
            Process.GetProcessById(int.Parse(found)).Kill();
        }

        // Reports, export, database check and fuel

        [Fact]
        public void ReportGrid_ShowsFullMessageAndCopyTooltipsUnderTheMouse()
        {
            Main main = StartMain(10, "+15550001");
            DataManager.AddReportEntry("+15550001", FindReply, "Find");
            Load(main);
            DataGridView grid = Reflect.Field<DataGridView>(main, "dgReports");
            Reflect.Field<TabControl>(main, "tabControl1").SelectedTab = Reflect.Field<TabPage>(main, "tabReport");
            IntPtr handle = grid.Handle;
            Action<string> moveOnto = delegate(string column)
            {
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, 0, true);
                Reflect.Call(grid, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
            };

            moveOnto("Welvador_DBC_ReportDisplayText");
            Assert.NotNull(Reflect.Field<ToolTip>(main, "tpFull"));
            moveOnto("Welvador_DBC_ReportDisplayButtonCopy");
            Assert.NotNull(Reflect.Field<ToolTip>(main, "tpCopy"));
        }

        [Fact]
        public void ReportToolTip_KeepsTheMouseWhileItIsOverTheMessage()
        {
            ReportToolTip tip = new ReportToolTip();
            Label message = Reflect.Field<Label>(tip, "lblFullMessage");

            // The pointer enters the tooltip, moves onto the message that covers most of it, then out.
            Reflect.Call(tip, "OnMouseEnter", EventArgs.Empty);
            Reflect.Call(tip, "OnMouseLeave", EventArgs.Empty);
            Reflect.Call(message, "OnMouseEnter", EventArgs.Empty);
            Assert.True(tip.IsMousePresent);
            Reflect.Call(message, "OnMouseLeave", EventArgs.Empty);
            Assert.False(tip.IsMousePresent);
        }

        [Fact]
        public void FuelDelete_RemovesTheSelectedRecord()
        {
            Main main = StartMain(10, "+15550001");
            DataManager.AddDeviceFuelRecord(new DateTime(2024, 2, 13, 8, 0, 0), 40, "+15550001");
            DataManager.AddDeviceFuelRecord(new DateTime(2024, 2, 14, 8, 0, 0), 30, "+15550001");
            Load(main);
            DataGridView grid = Reflect.Field<DataGridView>(main, "dgvDeviceFuelRecords");
            Button delete = Reflect.Field<Button>(main, "btnDeleteFuelRecord");

            grid.Rows[1].Selected = true;
            Reflect.Call(main, "dgvDeviceFuelRecords_CellClick", grid, new DataGridViewCellEventArgs(1, 1));
            Assert.True(delete.Enabled);
            Reflect.Call(delete, "OnClick", EventArgs.Empty);

            System.Data.DataRow rec = (System.Data.DataRow)Assert.Single(DataManager.GetDeviceFuelRecords("+15550001").Rows);
            Assert.Equal(40.0, Convert.ToDouble(rec["fuel_amount"]));
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void FuelChart_DrawsTheTripReportsOfTheSelectedDeviceInTheReportDates()
        {
            Main main = StartMain(10, "+15550001", "+15550002", "+15550003");
            DataManager.UpdateDeviceFuelInfo(80, 10, "+15550002");
            foreach (string trip in new[] { "trip time 00:30, distance 12.5 km, 07:41 Feb 13", "trip time 00:35, distance 30.0 km, 11:06 Feb 14", "trip time 00:20, distance 5.2 km, 14:01 Feb 15" })
            {
                DataManager.AddReportEntry("+15550002", "Trip report: start 07:10 at Home, end 07:40 at Office, " + trip, "Trip");
            }
            DataManager.AddReportEntry("+15550003", "Trip report: start 07:10 at Home, end 07:40 at Home, trip time 00:30, distance 0.0 km, 07:41 Feb 13", "Trip");
            Load(main);
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            ZedGraph.GraphPane pane = Reflect.Field<ZedGraph.ZedGraphControl>(main, "zedGraphControl1").GraphPane;
            Func<string, double[]> values = curve => Enumerable.Range(0, pane.CurveList[curve].Points.Count).Select(i => pane.CurveList[curve].Points[i].Y).ToArray();
            Reflect.Field<DateTimePicker>(main, "dtStartDate").Value = new DateTime(DateTime.Now.Year, 2, 13);
            Reflect.Field<DateTimePicker>(main, "dtEndDate").Value = new DateTime(DateTime.Now.Year, 2, 14);

            tree.SelectedNode = tree.Nodes[1];
            Assert.Equal(new[] { 12.5, 30.0 }, values("Distance"));
            Assert.Equal(new[] { 1.25, 3.0 }, values("Fuel Consumed"));

            // The other device has no trips: its chart holds no curves.
            tree.SelectedNode = tree.Nodes[0];
            Assert.Empty(pane.CurveList);

            // A vehicle that did not move: its trips are drawn at 0 km.
            tree.SelectedNode = tree.Nodes[2];
            Assert.Equal(new[] { 0.0 }, values("Distance"));
        }

        // Startup

        /// <summary>
        /// Shows the splash on its own thread as Program does, and waits until it is up.
        /// </summary>
        internal static Thread StartSplash(out SplashScreen splash)
        {
            Type program = typeof(Main).Assembly.GetType("M1Fleet.Program");
            splash = new SplashScreen();
            program.GetField("scr").SetValue(null, splash);
            Thread thread = new Thread(delegate() { Reflect.Call(program, "ShowSplash"); });
            program.GetField("t").SetValue(null, thread);
            thread.Start();
            for (int i = 0; i < 250 && !splash.Visible; i++)
            {
                Thread.Sleep(20);
            }
            Assert.True(splash.Visible);
            return thread;
        }

        [Theory]
        [InlineData("10")]
        [InlineData("ten")]
        public void Startup_ClosesTheSplashWhenMainIsBuiltOrFails(string limit)
        {
            SplashScreen splash;
            Thread thread = StartSplash(out splash);

            if (limit == "10")
                StartMain(10);
            else
            {
                // A failed start reaches Program, which ends it, instead of showing a partly built Main.
                TestDatabase.Fresh();
                DataManager.SetApplicationConfig("ReportDisplayLimit", limit);
                Assert.Throws<FormatException>(() => new Main(new Mutex()));
            }

            Assert.True(thread.Join(5000));
            // The splash thread leaves its ShowDialog; an abort could end the whole application.
            Assert.Equal(System.Threading.ThreadState.Stopped, thread.ThreadState);
            Assert.False(splash.Visible);
        }

        /// <summary>
        /// The README's start, as its own process, up to Main's first log line: another version's
        /// per-user folder stays.
        /// </summary>
        [Fact]
        public void Start_KeepsTheOtherVersionsPerUserFolders()
        {
            string config = Path.Combine(Path.GetTempPath(), "m1fleet-config-" + Guid.NewGuid().ToString("N"));
            string other = Path.Combine(config, "Pelvotra", "M1 Fleet", "2.1.0.0");
            Directory.CreateDirectory(other);
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Pelvotra", "M1 Fleet", typeof(Main).Assembly.GetName().Version.ToString(), "m1fleetevent.log");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            ProcessStartInfo start = new ProcessStartInfo("mono", "M1Fleet.exe");
            start.WorkingDirectory = Path.GetDirectoryName(typeof(Main).Assembly.Location);
            start.UseShellExecute = false;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
            using (Process program = Process.Start(start))
            {
                for (int i = 0; i < 600 && !program.HasExited && (!File.Exists(log) || new FileInfo(log).Length == before); i++)
                    Thread.Sleep(100);
                Assert.False(program.HasExited);
                program.Kill();
            }
            Assert.True(Directory.Exists(other));
        }

        // Edit device

        [Fact]
        public void ApplyVehicleSettings_KeepsEachDeviceInItsOwnGroup()
        {
            Main main = StartMain(10, "+15550001", "+15550002");
            MoveToGroup("+15550002", "Fleet");
            Load(main);
            Reflect.Call(main, "FillDeviceList");
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            int group = DataManager.GetRegisteredDevice("+15550002").GroupID;

            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Fleet").Nodes[0];
            Reflect.Call(main, "btnApply_Click", null, EventArgs.Empty);
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => "Device:+15550001".Equals(n.Tag));
            Reflect.Call(main, "btnApply_Click", null, EventArgs.Empty);

            Assert.Equal(group, DataManager.GetRegisteredDevice("+15550002").GroupID);
            Assert.Equal(-1, DataManager.GetRegisteredDevice("+15550001").GroupID);
        }

        // Select device / details

        [Fact]
        public void ReportsTab_MarksTheSelectedDevicesReportsRead()
        {
            Main main = StartMain(10, "+15550001");
            DataManager.AddReportEntry("+15550001", FindReply, "Find");
            Reflect.Call(main, "FillDeviceList");
            Load(main);
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            Assert.Equal("Unit +15550001 (1)", tree.Nodes[0].Text);

            TabControl tabs = Reflect.Field<TabControl>(main, "tabControl1");
            IntPtr handle = tabs.Handle;
            tabs.SelectedTab = Reflect.Field<TabPage>(main, "tabReport");

            Assert.Equal(0, DataManager.GetMessageCount("+15550001"));
            Assert.Equal("Unit +15550001", tree.Nodes[0].Text);
        }

        // Device tree upkeep

        [Fact]
        public void SortDevices_LeavesNoDeviceCheckedThatTheTreeShowsUnchecked()
        {
            Main main = StartMain(10, "+15550001", "+15550002");
            Load(main);
            Reflect.Call(main, "btnUnSelect_Click", null, EventArgs.Empty);

            Reflect.Call(main, "sortToolStripMenuItem_Click", null, EventArgs.Empty);

            Assert.Empty(Reflect.Field<System.Collections.ArrayList>(main, "m_tnNodesChecked"));
        }

        // Tracking and safety settings

        [Fact]
        public void ApplyDeviceSettings_SensorOnSendsTheSensorCommandAndSaves()
        {
            Main main = StartMain(10, "+15550001");
            Load(main);
            string dir = ConnectModem(main);

            Reflect.Field<CheckBox>(main, "SensorOn").Checked = true;
            Reflect.Call(main, "btnApplyDevSettings_Click", null, EventArgs.Empty);

            Assert.Contains("Sensor,On", WaitForOutbox(dir, 2));
            Assert.True(DataManager.GetRegisteredDevice("+15550001").SensorOn);
        }

        // Checking the sensor box warns of firmware before 1.4, also for a version shorter than
        // four characters and under a culture that writes decimals with a comma.
        [Theory]
        [InlineData("1.3", "")]
        [InlineData("1.35.02", "de-DE")]
        public void SensorBox_WarnsOfFirmwareBefore14(string version, string culture)
        {
            Main main = StartMain(10, "+15550001");
            DataManager.UpdateRegisteredDevice(new System.Collections.Hashtable { { "Number", "+15550001" }, { "Firmwareversion", version } });
            Load(main);
            UseCulture(culture);

            List<string> shown = Ui.WhileModal(() => Reflect.Field<CheckBox>(main, "SensorOn").Checked = true);

            Assert.Equal(new[] { main.Text }, shown);
        }

        // Smart-track toggles

        [Fact]
        public void MonitorButton_TooltipTellsTheStateItTurnedTo()
        {
            Main main = StartMain(10, "+15550001");
            Load(main);
            ConnectModem(main);
            Button monitor = Reflect.Field<Button>(main, "btnMonitor");

            Reflect.Call(main, "btnMonitor_Click", null, EventArgs.Empty);

            Assert.EndsWith(" ON", Reflect.Field<ToolTip>(main, "btnToolTip").GetToolTip(monitor));
        }

        // Groups

        [Fact]
        public void AddGroup_OnTheReportsTabKeepsTheOtherDevicesUnreadCounts()
        {
            Main main = StartMain(10, "+15550001", "+15550002", "+15550003");
            foreach (string number in new[] { "+15550001", "+15550002", "+15550003" })
            {
                DataManager.AddReportEntry(number, FindReply, "Find");
            }
            Reflect.Call(main, "FillDeviceList");
            Load(main);
            TabControl tabs = Reflect.Field<TabControl>(main, "tabControl1");
            IntPtr handle = tabs.Handle;
            tabs.SelectedTab = Reflect.Field<TabPage>(main, "tabReport");

            Ui.WhileModal(() => Reflect.Call(main, "addGroupToolStripMenuItem_Click", null, EventArgs.Empty), delegate(Form dlg)
            {
                Reflect.Field<TextBox>(dlg, "tbNewName").Text = "Fleet";
                Reflect.Field<Button>(dlg, "btnOk").PerformClick();
            });

            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            Assert.Equal(new[] { "Fleet", "Unit +15550001", "Unit +15550002 (1)", "Unit +15550003 (1)" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Equal(1, DataManager.GetMessageCount("+15550003"));
        }

        [Fact]
        public void GroupChanges_RefillTheGroupBoxKeepingTheDevicesGroup()
        {
            Main main = StartMain(10, "+15550001", "+15550002");
            MoveToGroup("+15550001", "North");
            MoveToGroup("+15550002", "South");
            DataManager.AddGroup("East");
            int north = DataManager.GetRegisteredDevice("+15550001").GroupID;
            Load(main);
            Reflect.Call(main, "FillDeviceList");
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            ComboBox box = Reflect.Field<ComboBox>(main, "cboGroups");
            Func<string, TreeNode> group = name => tree.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            Action<string, string> nameGroup = (handler, name) => Ui.WhileModal(() => Reflect.Call(main, handler, null, EventArgs.Empty), dlg =>
            {
                Reflect.Field<TextBox>(dlg, "tbNewName").Text = name;
                Reflect.Field<Button>(dlg, "btnOk").PerformClick();
            });

            tree.SelectedNode = group("South");
            nameGroup("renameToolStripMenuItem_Click", "West");
            tree.SelectedNode = group("East");
            Reflect.Call(main, "deleteToolStripMenuItem1_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "", "North", "West" }, box.Items.Cast<System.Data.DataRowView>().Select(r => r["Grp_Description"].ToString()).ToArray());

            tree.SelectedNode = group("North").Nodes[0];
            nameGroup("addGroupToolStripMenuItem_Click", "Fleet");
            Assert.Equal("North", box.Text);
            Reflect.Call(main, "btnApply_Click", null, EventArgs.Empty);
            Assert.Equal(north, DataManager.GetRegisteredDevice("+15550001").GroupID);
        }

        // Device firmware-update checker

        [Fact]
        public void SelectDevice_ShowsAndHidesTheUpdateNoticeAsTheFirmwareServerAnswers()
        {
            Main main = StartMain(10, "+15550001", "+15550002", "+15550003");
            Load(main);
            main.Show();
            Reflect.Field<TabControl>(main, "tabControl1").SelectedIndex = 2;
            TreeView tree = Reflect.Field<TreeView>(main, "tvDeviceList");
            Control notice = Reflect.Field<Control>(main, "grpDeviceUpdate");
            // The version replies arrive after the start, so Vehicle Settings is built with the
            // notice hidden.
            tree.SelectedNode = tree.Nodes[1];
            DataManager.AddReportEntry("+15550001", "Unit 1: firmware version: 0000.48.07C, LD: 1.02, LF: 2.01, GSM: 10.00, IMEI: 356000000000001", "Version");
            DataManager.AddReportEntry("+15550002", "Unit 2: firmware version: 0000.50.01A, LD: 1.02, LF: 2.01, GSM: 10.00, IMEI: 356000000000002", "Version");
            DataManager.AddReportEntry("+15550003", "Unit 3: firmware version: 0000.49.00B, LD: 1.02, LF: 2.01, GSM: 10.00, IMEI: 356000000000003", "Version");
            HttpListener server = new HttpListener();
            // The server stands at the firmware update server of the program's settings, on this
            // machine.
            server.Prefixes.Add(ConfigurationManager.AppSettings["FirmwareUpdateServer"]);
            server.Start();
            new Thread(() =>
            {
                // It answers with an update for the first unit's firmware only, and with a text that
                // is not XML for the third's, until the test closes it.
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = server.GetContext();
                        string reply = ctx.Request.RawUrl.Contains("0000.48.07C") ? "<updated_components>firmware</updated_components>" : string.Empty;
                        byte[] body = System.Text.Encoding.ASCII.GetBytes(ctx.Request.RawUrl.Contains("0000.49.00B") ? "Not found" : "<responce type=\"1\">" + reply + "</responce>");
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            // Under Mono, the encoder that the checker's UrlEncode would load from the web settings
            // replaces the settings of a test's application domain; the plain encoder is set first.
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
            int ui = Thread.CurrentThread.ManagedThreadId;
            bool otherThread = false;
            notice.VisibleChanged += delegate { otherThread |= Thread.CurrentThread.ManagedThreadId != ui; };
            try
            {
                foreach (int node in new[] { 0, 1, 0, 2 })
                {
                    bool update = node == 0;
                    tree.SelectedNode = tree.Nodes[node];
                    PumpWhile(() => notice.Visible != update);
                    Assert.Equal(update, notice.Visible);
                    // The notice's window belongs to the window's own thread, which paints it and
                    // alone shows or hides it.
                    Assert.False(notice.InvokeRequired);
                    Assert.False(otherThread);
                }
            }
            finally
            {
                server.Close();
                main.Hide();
            }
        }
    }
}

/*
 * Tests the scheduling code at several levels. ScheduledTime and SimpleInterval are checked as
 * plain next-run calculations, and ScheduleTimer with real waits. FrmSchedule, FrmBackupSchedule
 * and WelvadorScheduledTaskManager are driven against the rows DataManager reads after
 * TestDatabase.Fresh(). Private controls, fields and handlers are reached through Reflect, so
 * renaming a designer field or handler breaks these tests only when they run. Tests that send
 * commands connect Main to a temporary modem folder and poll its outbox, because the sending
 * happens on another thread. Timers the task manager starts are stopped through StopTimers before
 * the rows are asserted.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using M1Fleet.Data;
using Pelvotra.M1.Scheduler;
using Xunit;

namespace M1Fleet.Tests
{
    /// <summary>
    /// Scheduled commands and backups (FrmSchedule, FrmBackupSchedule, WelvadorScheduledTaskManager and
    /// the scheduler), the KML files of the Google Earth map branch, the map-marker clearing and the
    /// forms whose designers read a .resx.
    /// </summary>
    public class SchedulerTests
    {
        /// <summary>
        /// Each call gives a new empty folder under the temp path; the GUID in "N" form (32 hex
        /// digits, no dashes) keeps repeated or parallel runs apart. Only the backup test's
        /// missing-target case deletes one again.
        /// </summary>
        private static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "m1fleet-schedule-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Looks a task up by exact, case-sensitive name in the rows GetScheduledTasks(false)
        /// returns, re-reading them on every call so that later checks see what timer threads have
        /// written. The first match wins, and null means there is no such task, which Assert.Null
        /// and Assert.NotNull rely on.
        /// </summary>
        private static DataRow Task(string name)
        {
            foreach (DataRow row in DataManager.GetScheduledTasks(false).Rows)
            {
                if (row["task_name"].ToString() == name) return row;
            }
            return null;
        }

        /// <summary>
        /// Polls up to 100 times with 50 ms sleeps, about five seconds, until lastrun_result stops
        /// being DBNull, which marks a recorded run. On timeout it still returns the latest row, so
        /// the caller's assertion fails on the actual value. A task that does not exist throws
        /// NullReferenceException at row[...] instead of waiting.
        /// </summary>
        private static DataRow WaitForRun(string name)
        {
            for (int i = 0; i < 100; i++)
            {
                DataRow row = Task(name);
                if (row["lastrun_result"] != DBNull.Value) return row;
                Thread.Sleep(50);
            }
            return Task(name);
        }

        /// <summary>
        /// Main with its modem connected to a fresh folder (the mCore stand-in's port).
        /// </summary>
        private static Main MainWithModem(out string modemFolder)
        {
            modemFolder = NewFolder();
            Main main = new Main(null);
            // The send thread reports to the status strip through BeginInvoke, which needs its handle.
            IntPtr handle = Reflect.Field<Control>(main, "statusStrip1").Handle;
            // Reading Handle above is what creates the status strip's window, so the modem is
            // connected only once that handle exists.
            TestModem.Connect(main, modemFolder);
            return main;
        }

        /// <summary>
        /// The outbox of the modem folder, once the send thread (QueueMessages is on) has written it.
        /// </summary>
        private static string Outbox(string modemFolder)
        {
            // Waits up to about five seconds for the first outbox line, then joins every line with
            // "\n". It returns as soon as one line exists, so a caller that expects several lines
            // polls again itself, as the two-device test does.
            for (int i = 0; i < 100 && TestModem.Outbox(modemFolder).Length == 0; i++) Thread.Sleep(50);
            return string.Join("\n", TestModem.Outbox(modemFolder));
        }

        /// <summary>
        /// Stops every ScheduleTimer in the manager's private m_alTimers list, so that no job fires
        /// after the test has read its rows or while a later test resets the database. Being
        /// internal, it can be called from other test classes in this assembly.
        /// </summary>
        internal static void StopTimers(WelvadorScheduledTaskManager manager)
        {
            foreach (ScheduleTimer timer in Reflect.Field<ArrayList>(manager, "m_alTimers")) timer.Stop();
        }

        /// <summary>
        /// Each row gives kind, parameter, current time, allowExact and the expected next run.
        /// Traced: Daily 02:30 PM at 09:00 on 13 March gives 14:30 that day; at exactly 14:30 with
        /// allowExact false it moves to 14 March; 12:15 AM at 23:00 on 31 December crosses into the
        /// new year. Weekly "1,05:00 PM" on Wednesday 13 March gives Monday 18 March, "7" at
        /// exactly Sunday 17:00 returns that instant, and "3,08:00 AM" at Wednesday 09:00 skips to
        /// the next Wednesday.
        /// </summary>
        [Theory]
        // Daily time as FrmSchedule and FrmBackupSchedule store it ("hh:mm tt", en-US).
        [InlineData("Daily", "02:30 PM", "2024-03-13 09:00:00", true, "2024-03-13 14:30:00")]
        [InlineData("Daily", "02:30 PM", "2024-03-13 14:30:00", false, "2024-03-14 14:30:00")]
        [InlineData("Daily", "12:15 AM", "2024-12-31 23:00:00", true, "2025-01-01 00:15:00")]
        // Weekly: the manager pairs each day number (1 = Monday … 7 = Sunday) with the time.
        [InlineData("Weekly", "1,05:00 PM", "2024-03-13 09:00:00", true, "2024-03-18 17:00:00")]
        [InlineData("Weekly", "7,05:00 PM", "2024-03-17 17:00:00", true, "2024-03-17 17:00:00")]
        [InlineData("Weekly", "3,08:00 AM", "2024-03-13 09:00:00", true, "2024-03-20 08:00:00")]
        // Monthly: the dialogs pass "day,hh:mm:ss tt"; the stored form is "day,hh:mm tt".
        [InlineData("Monthly", "15,08:00:00 AM", "2024-03-16 09:00:00", true, "2024-04-15 08:00:00")]
        [InlineData("Monthly", "31,11:00 PM", "2024-02-10 09:00:00", true, "2024-02-29 23:00:00")]
        [InlineData("Monthly", "31,11:00 PM", "2024-04-30 23:30:00", true, "2024-05-31 23:00:00")]
        [InlineData("Monthly", "31,11:00 PM", "2023-12-31 23:30:00", true, "2024-01-31 23:00:00")]
        // Hourly as FrmSchedule asks it: the start itself is the first run.
        [InlineData("Hourly", "3", "2024-03-13 09:00:00", true, "2024-03-13 09:00:00")]
        [InlineData("Hourly", "3", "2024-03-13 09:00:00", false, "2024-03-13 12:00:00")]
        public void ScheduledTime_gives_the_next_run_in_the_formats_the_dialogs_store(string kind, string param, string now, bool allowExact, string expected)
        {
            // Monthly rows show that a day past the month's end falls on its last day: "31" in
            // February 2024 gives the 29th. From 30 April 23:30, past that month's 23:00 slot, the
            // next run is 31 May, and from 31 December 2023 it is 31 January 2024. The seconds in
            // "15,08:00:00 AM" are accepted. Hourly "3" at 09:00 returns 09:00 itself when
            // allowExact is true and 12:00 when it is false.
            ScheduledTime schedule = new ScheduledTime(kind, param);

            // Both instants are parsed with the invariant culture, so the expected values do not
            // depend on the machine's date format.
            DateTime next = schedule.NextRunTime(DateTime.Parse(now, CultureInfo.InvariantCulture), allowExact);

            Assert.Equal(DateTime.Parse(expected, CultureInfo.InvariantCulture), next);
        }

        /// <summary>
        /// With a start at 08:00 and a 90-minute interval, the slots are 08:00, 09:30, 11:00 and
        /// 12:30. At 07:00, before the start, the start itself is returned. At exactly 08:00 that
        /// same time is returned only when allowExact is true. At 10:00 the result is 11:00, and at
        /// exactly 11:00 with allowExact false it is 12:30.
        /// </summary>
        [Theory]
        [InlineData("2024-03-13 07:00:00", true, "2024-03-13 08:00:00")]
        [InlineData("2024-03-13 08:00:00", true, "2024-03-13 08:00:00")]
        [InlineData("2024-03-13 08:00:00", false, "2024-03-13 09:30:00")]
        [InlineData("2024-03-13 10:00:00", true, "2024-03-13 11:00:00")]
        [InlineData("2024-03-13 11:00:00", false, "2024-03-13 12:30:00")]
        public void SimpleInterval_runs_at_the_start_and_every_interval_after_it(string now, bool allowExact, string expected)
        {
            // The manager's hourly task: start time plus hourlyparam hours (1.5 = every 90 minutes).
            SimpleInterval schedule = new SimpleInterval(new DateTime(2024, 3, 13, 8, 0, 0), TimeSpan.FromHours(double.Parse("1.5", CultureInfo.InvariantCulture)));

            // The interval above is parsed with the invariant culture too, so "1.5" cannot be read
            // as 15 under a culture that uses the dot as a group separator.
            Assert.Equal(DateTime.Parse(expected, CultureInfo.InvariantCulture), schedule.NextRunTime(DateTime.Parse(now, CultureInfo.InvariantCulture), allowExact));
        }

        [Fact]
        public void GetSortedDatesASC_puts_the_earliest_weekday_run_first()
        {
            // The runs are out of order: Monday 18, Thursday 14 and Saturday 16 March 2024.
            ArrayList runs = new ArrayList { new DateTime(2024, 3, 18, 17, 0, 0), new DateTime(2024, 3, 14, 17, 0, 0), new DateTime(2024, 3, 16, 17, 0, 0) };

            ArrayList sorted = FrmSchedule.GetSortedDatesASC(runs);
            // FrmBackupSchedule's copy works on its own ArrayList and its result is not asserted,
            // so this call only has to finish without throwing.
            FrmBackupSchedule.GetSortedDatesASC(new ArrayList(runs));

            // Ascending order puts the 14th first and the 18th last.
            Assert.Equal(new DateTime(2024, 3, 14, 17, 0, 0), sorted[0]);
            Assert.Equal(new DateTime(2024, 3, 18, 17, 0, 0), sorted[2]);
        }

        [Fact]
        public void ScheduleTimer_runs_a_job_at_its_next_time_and_reports_a_failing_one()
        {
            // Both jobs start 300 ms ahead and repeat hourly, so each fires once within the waits
            // below.
            ScheduleTimer timer = new ScheduleTimer();
            ManualResetEvent ran = new ManualResetEvent(false);
            ManualResetEvent failed = new ManualResetEvent(false);
            DateTime start = DateTime.Now.AddMilliseconds(300);
            DateTime ranAt = DateTime.MinValue;
            // Only an InvalidOperationException sets the event, so the failing job's exception
            // must reach Error as that type and not escape the timer thread.
            timer.Error += delegate (object sender, ExceptionEventArgs e) { if (e.Error is InvalidOperationException) failed.Set(); };
            // AddAsyncJob takes delegates of different shapes: an Action<string> followed by its
            // argument "x", and a plain Action with none.
            timer.AddAsyncJob("ok", new SimpleInterval(start, TimeSpan.FromHours(1)), new Action<string>(delegate (string s) { ranAt = DateTime.Now; ran.Set(); }), "x");
            timer.AddAsyncJob("bad", new SimpleInterval(start, TimeSpan.FromHours(1)), new Action(delegate { throw new InvalidOperationException(); }));

            timer.Start();
            bool bRan = ran.WaitOne(5000);
            bool bFailed = failed.WaitOne(5000);
            // The timer is stopped before asserting, so no later run changes ranAt.
            timer.Stop();

            Assert.True(bRan);
            // Both sides are local DateTime.Now values, so this checks that the job did not fire
            // before its start.
            Assert.True(ranAt >= start);
            Assert.True(bFailed);
        }

        [Fact]
        public void KMLPoint_Save_writes_a_placemark_with_the_name_description_and_coordinates_given()
        {
            // The type is found by name in Main's assembly and built through its non-public
            // constructor, which the true argument allows.
            Type kmlPoint = typeof(Main).Assembly.GetType("M1Fleet.Comms.KMLPoint");
            object point = Activator.CreateInstance(kmlPoint, true);
            // Save's first argument is passed empty. Because Invoke copies ref and out values back
            // into this array, args[0] holds the written file's path afterwards.
            object[] args = new object[] { "", "Truck 7", "Trip ended", "121.05", "14.55", "0", "1" };

            kmlPoint.GetMethod("Save").Invoke(point, args);

            XmlDocument doc = new XmlDocument();
            doc.Load((string)args[0]);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            // The placemark is in the KML 2.2 namespace, so XPath needs a prefix bound to it;
            // unprefixed names would match nothing.
            ns.AddNamespace("k", "http://earth.google.com/kml/2.2");
            XmlNode placemark = doc.SelectSingleNode("/k:kml/k:Document/k:Placemark", ns);
            Assert.Equal("Truck 7", placemark.SelectSingleNode("k:name", ns).InnerText);
            Assert.Equal("Trip ended", placemark.SelectSingleNode("k:description", ns).InnerText);
            // KML orders a coordinate as longitude, latitude, altitude, which matches the order of
            // the arguments passed.
            Assert.Equal("121.05, 14.55, 0", placemark.SelectSingleNode("k:Point/k:coordinates", ns).InnerText);
        }

        /// <summary>
        /// FrmSchedule opened as Main's "create scheduled command" opens it: new entry, the device ticked.
        /// </summary>
        private static FrmSchedule NewCommandForm(string name, string command)
        {
            FrmSchedule form = new FrmSchedule();
            // Form.Load runs during Show, so the entry properties are set before it and the typed
            // name and command after it.
            form.pIsInitialStateNewEntry = true;
            form.pDevicesToCreateCommand = new ArrayList { "Truck 7" };
            form.Show();
            Reflect.Field<TextBox>(form, "txtTaskName").Text = name;
            Reflect.Field<TextBox>(form, "txtMessage").Text = command;
            return form;
        }

        [Fact]
        public void FrmSchedule_saves_shows_and_deletes_a_weekly_command()
        {
            TestDatabase.Fresh();
            TestSql.Run("INSERT INTO Devices (Number, Name) VALUES ('+639170000001', 'Truck 7')");
            // The older weekly task, day 2 at 07:00 AM, is inserted first. It becomes grid row 0,
            // and the new task becomes row 1.
            DataManager.InsertNewSchedule("Older task", 2, DateTime.Now, "Truck 7||", "", "", "2,07:00 AM", "", DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), DateTime.Now, "0", "ST", true);
            FrmSchedule form = NewCommandForm("Find weekly", "FIND");
            Reflect.Field<RadioButton>(form, "rdbWeekly").Checked = true;
            Reflect.Field<CheckBox>(form, "chkMon").Checked = true;
            Reflect.Field<CheckBox>(form, "chkThurs").Checked = true;
            // Only the time of day is used; 17:00 is stored as "05:00 PM".
            Reflect.Field<DateTimePicker>(form, "dtWeeklyTime").Value = new DateTime(2024, 3, 13, 17, 0, 0);
            Reflect.Field<DateTimePicker>(form, "dtStartDate").Value = new DateTime(2024, 3, 13);
            Reflect.Field<DateTimePicker>(form, "dtStartTime").Value = new DateTime(2024, 3, 13, 9, 0, 0);

            // The handler is invoked directly, as a click on Save would invoke it.
            Reflect.Call(form, "btnSave_Click", form, EventArgs.Empty);

            DataRow row = Task("Find weekly");
            Assert.Equal("Truck 7||", row["devices"]);
            // Monday (1) and Thursday (4) are stored in ascending order, followed by the time.
            Assert.Equal("1,4,05:00 PM", row["weeklyparam"]);
            // Thursday 14 March is the earlier of the next Monday and the next Thursday.
            Assert.Equal(new DateTime(2024, 3, 14, 17, 0, 0), DateTime.Parse(row["nextrundatetime"].ToString()));
            // Saving leaves the other task's row in place.
            Assert.NotNull(Task("Older task"));
            // The older task is shown again with its own day only.
            Assert.False(Reflect.Field<CheckBox>(form, "chkMon").Checked);
            Assert.True(Reflect.Field<CheckBox>(form, "chkTues").Checked);

            DataGridView grid = Reflect.Field<DataGridView>(form, "dgTaskView");
            // Selecting row 1 and passing row index 1 to the click handler loads the new task back
            // into the controls, replacing the older task's Tuesday.
            grid.Rows[1].Selected = true;
            Reflect.Call(form, "dgTaskView_CellClick", grid, new DataGridViewCellEventArgs(1, 1));
            Assert.Equal("Find weekly", Reflect.Field<TextBox>(form, "txtTaskName").Text);
            Assert.True(Reflect.Field<CheckBox>(form, "chkThurs").Checked);
            Assert.False(Reflect.Field<CheckBox>(form, "chkTues").Checked);

            // Delete removes the task just loaded, and the assertions below show the older task
            // survives.
            Reflect.Call(form, "btnDelete_Click", form, EventArgs.Empty);
            form.Close();

            Assert.Null(Task("Find weekly"));
            Assert.NotNull(Task("Older task"));
        }

        [Fact]
        public void FrmSchedule_Cancel_on_an_empty_task_list_leaves_Edit_and_Delete_off()
        {
            TestDatabase.Fresh();
            FrmSchedule form = new FrmSchedule();
            form.Show();

            // With no tasks in the database, New then Cancel leaves nothing selected for Edit or
            // Delete to act on, so both stay off.
            Reflect.Call(form, "btnNew_Click", form, EventArgs.Empty);
            Reflect.Call(form, "btnCancel_Click", form, EventArgs.Empty);
            bool edit = Reflect.Field<Button>(form, "btnEdit").Enabled;
            bool delete = Reflect.Field<Button>(form, "btnDelete").Enabled;
            form.Close();

            Assert.False(edit);
            Assert.False(delete);
        }

        [Fact]
        public void FrmSchedule_Run_sends_the_command_to_the_task_devices_through_Main()
        {
            TestDatabase.Fresh();
            TestSql.Run("INSERT INTO Devices (Number, Name) VALUES ('+639170000001', 'Truck 7')");
            string modem;
            Main main = MainWithModem(out modem);
            DataManager.InsertNewSchedule("Find daily", 1, DateTime.Now, "Truck 7||", "", "07:00 AM", "", "", DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), new DateTime(2030, 1, 1, 7, 0, 0), "0", "FIND", true);
            FrmSchedule form = new FrmSchedule();
            // Main is set as Owner, the route the test name gives for the send.
            form.Owner = main;
            form.Show();
            DataGridView grid = Reflect.Field<DataGridView>(form, "dgTaskView");
            // The Run button is the grid's last column. Its cell on row 0 gives a point 5 pixels
            // inside it for the mouse-down below.
            System.Drawing.Rectangle run = grid.GetCellDisplayRectangle(grid.Columns.Count - 1, 0, false);

            // A click on Run as the grid takes it: the handler refills the grid inside the click.
            Reflect.Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, run.X + 5, run.Y + 5, 0));
            form.Close();

            // Each outbox line is the device number, a tab and the command.
            Assert.Equal("+639170000001\tFIND", Outbox(modem).Trim());
            DataRow row = Task("Find daily");
            // A manual Run records result 1 and leaves the stored next run of 2030 unchanged.
            Assert.Equal(1L, Convert.ToInt64(row["lastrun_result"]));
            Assert.Equal(new DateTime(2030, 1, 1, 7, 0, 0), DateTime.Parse(row["nextrundatetime"].ToString()));
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 2)]
        public void TaskManager_runs_a_due_backup_task_into_an_m1b_copy_and_records_the_run(bool targetExists, int expectedResult)
        {
            string db = TestDatabase.Fresh();
            // The fresh database is placed at CommonAppDataPath as M1Fleet.mdb, overwriting any
            // copy there; the backup copy is later compared with it by length.
            File.Copy(db, Path.Combine(Application.CommonAppDataPath, "M1Fleet.mdb"), true);
            string target = NewFolder();
            // In the false case the target folder is removed, so the run is recorded as 2 instead
            // of 1.
            if (!targetExists) Directory.Delete(target);
            DateTime start = DateTime.Now;
            // Rebuilding the value from its parts drops the fraction of a second, leaving whole
            // seconds.
            start = new DateTime(start.Year, start.Month, start.Day, start.Hour, start.Minute, start.Second);
            // Every 0.0003 hours (about a second) from now: the backup falls due at once.
            DataManager.UpdateSchedule(Task("BACKUPDB")["task_id"].ToString(), "BACKUPDB", 0, start, "", "0.0003", "", "", "",
                DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), start, "0", target, true);
            // The BACKUPDB row must already exist after Fresh, or Task(...)["task_id"] above
            // throws.
            WelvadorScheduledTaskManager manager = new WelvadorScheduledTaskManager(new Main(null));

            manager.InitializeTimer();
            DataRow row = WaitForRun("BACKUPDB");
            // Timers are stopped before the row is asserted, so that no second run changes it.
            StopTimers(manager);

            Assert.Equal((long)expectedResult, Convert.ToInt64(row["lastrun_result"]));
            // The next run must be no earlier than one second before the last run, so the task was
            // moved forward after running.
            Assert.True(DateTime.Parse(row["nextrundatetime"].ToString()) > DateTime.Parse(row["lastrundatetime"].ToString()).AddSeconds(-1));
            if (targetExists)
            {
                // The first copy found must have the same byte length as the database.
                string[] copies = Directory.GetFiles(target, "M1FleetBackup-*.m1b");
                Assert.NotEmpty(copies);
                Assert.Equal(new FileInfo(db).Length, new FileInfo(copies[0]).Length);
            }
        }

        [Fact]
        public void TaskManager_sends_a_due_command_to_each_of_the_task_devices_through_the_modem()
        {
            TestDatabase.Fresh();
            TestSql.Run("INSERT INTO Devices (Number, Name) VALUES ('+639170000001', 'Truck 7')");
            TestSql.Run("INSERT INTO Devices (Number, Name) VALUES ('+639170000002', 'Van 2')");
            string modem;
            Main main = MainWithModem(out modem);
            // A start one day back with an interval of 0.0003 hours makes the task due at once.
            DateTime start = DateTime.Now.AddDays(-1);
            // Both devices are named in one string, each followed by "||".
            DataManager.InsertNewSchedule("Find often", 0, start, "Truck 7||Van 2||", "0.0003", "", "", "", DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), start, "0", "FIND", true);
            WelvadorScheduledTaskManager manager = new WelvadorScheduledTaskManager(main);

            manager.InitializeTimer();
            DataRow sent = WaitForRun("Find often");
            StopTimers(manager);

            Assert.Equal(1L, Convert.ToInt64(sent["lastrun_result"]));
            // Outbox returns after its first line, so only the first device is checked here; the
            // second is polled for up to five more seconds.
            Assert.StartsWith("+639170000001\tFIND", Outbox(modem));
            for (int i = 0; i < 100 && !Outbox(modem).Contains("+639170000002\tFIND"); i++) Thread.Sleep(50);
            Assert.Contains("+639170000002\tFIND", Outbox(modem));
        }

        [Theory]
        [InlineData("InitializeTimer")]
        [InlineData("ReCheckInitializeTimer")]
        public void TaskManager_keeps_every_due_task_running_past_a_weekly_task_without_days(string load)
        {
            TestDatabase.Fresh();
            WelvadorScheduledTaskManager manager = new WelvadorScheduledTaskManager(new Main(null));
            // The manager is initialized before the three tasks below are inserted, so the load
            // chosen afterwards has to pick them up: InitializeTimer a second time, or
            // ReCheckInitializeTimer.
            manager.InitializeTimer();
            DateTime start = DateTime.Now.AddDays(-1);
            // A weekly parameter with a time and no day, then two tasks due about every second.
            DataManager.InsertNewSchedule("No day", 2, start, "", "", "", "05:00 PM", "", DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), start, "0", "FIND", true);
            DataManager.InsertNewSchedule("Often A", 0, start, "", "0.0003", "", "", "", DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), start, "0", "FIND", true);
            DataManager.InsertNewSchedule("Often B", 0, start, "", "0.0003", "", "", "", DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), start, "0", "FIND", true);

            // The load is called by name through reflection. Both often-due tasks must record a
            // run although the weekly task with no day sits among them.
            Reflect.Call(manager, load);
            DataRow a = WaitForRun("Often A");
            DataRow b = WaitForRun("Often B");
            StopTimers(manager);

            // With no device to send to, each run is recorded as failed.
            Assert.Equal(2L, Convert.ToInt64(a["lastrun_result"]));
            Assert.Equal(2L, Convert.ToInt64(b["lastrun_result"]));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FrmBackupSchedule_saves_a_monthly_backup_into_the_BACKUPDB_row(bool rowExists)
        {
            TestDatabase.Fresh();
            // With rowExists false the BACKUPDB row is removed first, so the save has to produce
            // it instead of updating it.
            if (!rowExists) TestSql.Run("DELETE FROM ScheduledTasks WHERE task_name = 'BACKUPDB'");
            string target = NewFolder();
            FrmBackupSchedule form = new FrmBackupSchedule();
            form.Show();
            Reflect.Field<TextBox>(form, "tbBackup").Text = target;
            // Weekly with no day ticked has no run time to save.
            Reflect.Field<RadioButton>(form, "rdbWeekly").Checked = true;
            Assert.False(Reflect.Field<Button>(form, "btnSave").Enabled);
            // Ticking Sunday gives the weekly choice a day and turns Save on again, before the
            // test switches to monthly.
            Reflect.Field<CheckBox>(form, "chkSun").Checked = true;
            Assert.True(Reflect.Field<Button>(form, "btnSave").Enabled);
            Reflect.Field<RadioButton>(form, "rdbMonthly").Checked = true;
            // Day 31 at 23:00 with a start of 10 February 2024: February has 29 days that year, so
            // the next run is 29 February at 23:00.
            Reflect.Field<ComboBox>(form, "cboDay").SelectedItem = "31";
            Reflect.Field<DateTimePicker>(form, "dtMonthlyTime").Value = new DateTime(2024, 2, 1, 23, 0, 0);
            Reflect.Field<DateTimePicker>(form, "dtStartDate").Value = new DateTime(2024, 2, 10);
            Reflect.Field<DateTimePicker>(form, "dtStartTime").Value = new DateTime(2024, 2, 10, 9, 0, 0);

            Reflect.Call(form, "btnSave_Click", form, EventArgs.Empty);

            DataRow row = Task("BACKUPDB");
            // Monthly is stored as type 3, and the backup folder goes into the command column.
            Assert.Equal(3L, Convert.ToInt64(row["type"]));
            Assert.Equal("31,11:00 PM", row["monthlyparam"]);
            Assert.Equal(target, row["command"]);
            Assert.Equal("1", row["enabled"].ToString());
            Assert.Equal(new DateTime(2024, 2, 29, 23, 0, 0), DateTime.Parse(row["nextrundatetime"].ToString()));

            // A second form reads the saved row back, putting "31" in cboDay and the folder in
            // tbBackup.
            FrmBackupSchedule again = new FrmBackupSchedule();
            again.Show();
            Assert.Equal("31", Reflect.Field<ComboBox>(again, "cboDay").SelectedValue);
            Assert.Equal(target, Reflect.Field<TextBox>(again, "tbBackup").Text);
            again.Close();
        }

        [Fact]
        public void KMLLine_SavePointLine_writes_the_trip_line_in_the_order_given()
        {
            // The line's colour is read from the settings.
            TestDatabase.Fresh();
            Type kmlLine = typeof(Main).Assembly.GetType("M1Fleet.Comms.KMLLine");
            Type coords = typeof(Main).Assembly.GetType("M1Fleet.Comms.KMLCoordinates");
            // The coordinate type is reached only by name, so the List<> of it is built with
            // MakeGenericType and filled through IList.
            IList points = (IList)Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(coords));
            points.Add(Activator.CreateInstance(coords, 121.05, 14.55));
            points.Add(Activator.CreateInstance(coords, 121.5, 14.25));
            // The line is constructed from the list of points.
            object line = Activator.CreateInstance(kmlLine, new object[] { points });
            object[] args = new object[] { "", "Truck 7", "Trip", "Start", "End" };

            // KML takes decimal points, also where the culture writes decimal commas.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // nb-NO writes 121.05 as 121,05, so a number formatted under this culture would carry
            // a comma.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("nb-NO");
            try
            {
                kmlLine.GetMethod("SavePointLine").Invoke(line, args);
            }
            finally
            {
                // Restoring the culture in finally keeps it for later tests even if Invoke throws.
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // args[0] was filled back by Invoke with the path of the written file.
            string kml = File.ReadAllText((string)args[0]);
            Assert.Contains("<name>Truck 7</name>", kml);
            // Points are separated by a space, each written as "lon, lat, 0", in the order they
            // were added.
            Assert.Contains("121.05, 14.55, 0 121.5, 14.25, 0", kml);
        }

        [Theory]
        [InlineData("clearMapMarkersToolStripMenuItem_Click")]
        [InlineData("btnClearMapMarker_Click")]
        [InlineData("btnClearMapMarker_Click_1")]
        public void Clear_map_markers_does_nothing_while_no_map_page_is_loaded(string handler)
        {
            TestDatabase.Fresh();
            Main main = new Main(null);

            // On a fresh Main with no map page loaded, each handler must return without throwing;
            // there is no other assertion.
            Reflect.Call(main, handler, main, EventArgs.Empty);
        }

        [Theory]
        [InlineData("M1Fleet.SmartTrackConfig")]
        [InlineData("M1Fleet.FrmSchedule")]
        [InlineData("M1Fleet.FrmDBUpgrade")]
        [InlineData("M1Fleet.AlarmConfiguration")]
        [InlineData("M1Fleet.RunAtStartUp")]
        [InlineData("M1Fleet.LogFileConfig")]
        [InlineData("M1Fleet.Report")]
        [InlineData("M1Fleet.CustomControls.CustomReportFilterOption")]
        public void Controls_whose_designer_reads_a_resx_open(string typeName)
        {
            TestDatabase.Fresh();
            // A mistyped name leaves type null and fails with NullReferenceException at
            // GetConstructor.
            Type type = typeof(Main).Assembly.GetType(typeName);
            ConstructorInfo ctor = type.GetConstructor(new Type[] { typeof(string) });
            // A type with a constructor taking a string gets "English"; any other type uses its
            // parameterless constructor.
            Control control = (Control)(ctor != null ? ctor.Invoke(new object[] { "English" }) : Activator.CreateInstance(type));

            // CreateControl creates the control and its children. The test passes if building and
            // creating it throw nothing.
            control.CreateControl();
            control.Dispose();
        }

        [Fact]
        public void FrmSchedule_shows_and_saves_back_a_monthly_command_day()
        {
            TestDatabase.Fresh();
            TestSql.Run("INSERT INTO Devices (Number, Name) VALUES ('+639170000001', 'Truck 7')");
            // Type 3 with the monthly parameter "15,08:00 AM", stored without seconds.
            DataManager.InsertNewSchedule("Find monthly", 3, new DateTime(2024, 3, 13, 9, 0, 0), "Truck 7||", "", "", "", "15,08:00 AM", DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), new DateTime(2024, 3, 15, 8, 0, 0), "0", "FIND", true);
            FrmSchedule form = new FrmSchedule();
            form.Show();
            DataGridView grid = Reflect.Field<DataGridView>(form, "dgTaskView");
            // The details cell joins the command and the schedule as "command|Kind : parameter".
            Assert.Equal("FIND|Monthly : 15,08:00 AM", grid.Rows[0].Cells["details"].Value.ToString());

            // Clicking row 0 loads the task into the controls. Edit then Save with no changes must
            // write the parameter back unchanged.
            Reflect.Call(form, "dgTaskView_CellClick", grid, new DataGridViewCellEventArgs(1, 0));
            string shown = Reflect.Field<ComboBox>(form, "cboDay").Text;
            Reflect.Call(form, "btnEdit_Click", form, EventArgs.Empty);
            Reflect.Call(form, "btnSave_Click", form, EventArgs.Empty);
            form.Close();

            Assert.Equal("15", shown);
            Assert.Equal("15,08:00 AM", Task("Find monthly")["monthlyparam"]);
        }
    }
}

/*
 * Runs stored scheduled tasks on timers and records each run. InitializeTimer stops any existing
 * timers, reads the scheduled-task rows from DataManager and builds one ScheduleTimer per row
 * whose start time has passed. It gives every job the shared TimerElapsed callback, starts the
 * timer and writes the computed next run back to the database. When a job fires, TimerElapsed
 * calls ExecuteCommand, which either sends the task's command to each listed device through Main
 * or copies the database file. It then stores the result and next run time and raises OnElapsed.
 * ReCheckInitializeTimer works only after InitializeTimer has run, and rebuilds the timer of each
 * row it reads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pelvotra.M1.Scheduler;
using System.Collections;
using M1Fleet.Data;


namespace M1Fleet
{
    public class WelvadorScheduledTaskManager
    {
        /// <summary>
        /// Holds the started ScheduleTimer objects, one per scheduled row, each carrying the
        /// task_id as its ID. IsJobAlreadyAdded searches this list, and InitializeTimer and
        /// ReCheckInitializeTimer stop timers before they replace or drop entries.
        /// </summary>
        private ArrayList m_alTimers = new ArrayList();
        /// <summary>
        /// Refers only to the timer most recently built, since every case reassigns it. All timers
        /// that still run are kept in m_alTimers.
        /// </summary>
        private ScheduleTimer m_stMainTimer;
        /// <summary>
        /// One delegate pointing at TimerElapsed, handed to every job built in the same pass, so
        /// all task types end in the same handler.
        /// </summary>
        private OnScheduledTimeElapsed Elapsed;

        // error event of any timer error or elapsed events like timeout
        public event OnScheduledTaskManagerError OnError;
        /// <summary>
        /// Raised after a task has run and its result is stored, with the arguments passed as in
        /// the call inside TimerElapsed.
        /// </summary>
        public event OnScheduledTimeElapsed OnElapsed;

        /// <summary>
        /// Form that TimerElapsed's command path uses to send messages to devices; set once in the
        /// constructor.
        /// </summary>
        private Main main = null;
        /// <summary>
        /// Gate for ReCheckInitializeTimer, which does nothing until InitializeTimer has set this
        /// to true.
        /// </summary>
        private bool bIsAlreadyInitialized = false;
        /// <summary>
        /// The owner is cast directly to Main, so passing any other type throws
        /// InvalidCastException here rather than later.
        /// </summary>
        public WelvadorScheduledTaskManager(object owner)
        {
            main = (Main)owner;
        }


        /// <summary>
        /// Compares IDs case-insensitively by upper-casing both sides, so "job7" and "JOB7" count
        /// as the same job; a linear scan over m_alTimers.
        /// </summary>
        private bool IsJobAlreadyAdded(string sJobID)
        {
            foreach (ScheduleTimer s in m_alTimers)
            {
                if (s.ID.ToUpper() == sJobID.ToUpper()) return true;
            }
            return false;
        }



        /// <summary>
        /// Check if there is a existing schedule waiting to be executed
        /// If our, this will initialize all the timers and insert them into the array list
        /// </summary>
        public void InitializeTimer()
        {

            bIsAlreadyInitialized = false;
            bIsAlreadyInitialized = true;

            // Stops every running timer before the list is replaced, so timers from an earlier
            // call do not keep firing after they drop out of m_alTimers.
            if (m_alTimers != null)
            {
                if (m_alTimers.Count > 0)
                {
                    foreach (ScheduleTimer s in m_alTimers)
                    {
                        s.Stop();
                    }
                }
            }
            m_alTimers = new ArrayList();

            // A fresh delegate is made per pass; every job added below shares it.
            Elapsed = new OnScheduledTimeElapsed(TimerElapsed);
            DataTable dt = DataManager.GetScheduledTasks(true);
                foreach (DataRow dr in dt.Rows)
                {
                    
                    // The type column is parsed as an integer and cast to ScheduleType; a value
                    // matching none of the four cases falls through the switch and gets no timer.
                    int iType = int.Parse(dr["type"].ToString());
                    DateTime dtStart = System.DateTime.Now;
                    switch((ScheduleType)iType)
                    {
                        // Hourly  ********************************************
                        case ScheduleType.Hourly:
                            // Check first if the start date is already elapsed and valid
                            dtStart = DateTime.Parse(dr["startdatetime"].ToString());
                            // Rows whose start lies in the future are skipped entirely; they get a
                            // timer only on a later pass made after the start has passed.
                            if (dtStart <= DateTime.Now)
                            {
                                // check first if this is already inserted to two current list
                                if (!IsJobAlreadyAdded(dr["task_id"].ToString()))
                                {
                                    m_stMainTimer = new ScheduleTimer();
                                    m_stMainTimer.Error += new ExceptionEventHandler(stMainTimer_Error);
                                    m_stMainTimer.ID = dr["task_id"].ToString();
                                    // The hourlyparam value is parsed as a double of hours, so "2"
                                    // gives a two-hour span and "0.5" gives thirty minutes,
                                    // starting from startdatetime.
                                    SimpleInterval si = new SimpleInterval(DateTime.Parse(dr["startdatetime"].ToString()), TimeSpan.FromHours(double.Parse(dr["hourlyparam"].ToString())));
                                    // The trailing five arguments line up in order with
                                    // TimerElapsed's parameters: task id, task name, command, an
                                    // empty result and the schedule itself. Keep both in step if
                                    // either changes.
                                    m_stMainTimer.AddAsyncJob(dr["task_id"].ToString(), si, Elapsed, dr["task_id"].ToString(), dr["task_name"].ToString(), dr["command"].ToString(), string.Empty, si);
                                    System.Diagnostics.Debug.WriteLine(si.NextRunTime(System.DateTime.Now,true).ToString());

                                    // The timer is listed before it starts, so a later
                                    // IsJobAlreadyAdded or stop pass can find it.
                                    m_alTimers.Add(m_stMainTimer);
                                    m_stMainTimer.Start();

                                    // Stores the next run as computed from now, so the database
                                    // shows when this task will fire next.
                                    DataManager.UpdateNewSchedule(dr["task_id"].ToString(), si.NextRunTime(System.DateTime.Now, true));
                                }
                            }
                            break;
                        // Daily  ********************************************
                        case ScheduleType.Daily:
                            // Check first if the start date is already elapsed and valid
                            dtStart = DateTime.Parse(dr["startdatetime"].ToString());
                            if (dtStart <= DateTime.Now)
                            {
                                // check first if this is already inserted to two current list
                                if (!IsJobAlreadyAdded(dr["task_id"].ToString()))
                                {
                                    m_stMainTimer = new ScheduleTimer();
                                    m_stMainTimer.Error += new ExceptionEventHandler(stMainTimer_Error);
                                    m_stMainTimer.ID = dr["task_id"].ToString();
                                    string sTime = dr["dailyparam"].ToString();
                                    // An empty dailyparam falls back to a run at 11:59 PM each
                                    // day.
                                    if (sTime.Length <= 0) sTime = "11:59 PM";

                                    ScheduledTime sti = new ScheduledTime("Daily", sTime);
                                    m_stMainTimer.AddAsyncJob(dr["task_id"].ToString(), sti, Elapsed, dr["task_id"].ToString(), dr["task_name"].ToString(), dr["command"].ToString(), string.Empty, sti);

                                    m_alTimers.Add(m_stMainTimer);
                                    m_stMainTimer.Start();

                                    DataManager.UpdateNewSchedule(dr["task_id"].ToString(), sti.NextRunTime(System.DateTime.Now, true));
                                }
                            }
                            break;
                        // Weekly  ********************************************
                        case ScheduleType.Weekly:
                            // Check first if the start date is already elapsed and valid
                            dtStart = DateTime.Parse(dr["startdatetime"].ToString());
                            if (dtStart <= DateTime.Now)
                            {
                                // Empty entries are dropped, so a trailing or doubled comma does
                                // not produce a blank day or time.
                                string[] sWeekAndTimes = dr["weeklyparam"].ToString().Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                {
                                    m_stMainTimer = new ScheduleTimer();
                                    m_stMainTimer.Error += new ExceptionEventHandler(stMainTimer_Error);
                                    m_stMainTimer.ID = dr["task_id"].ToString();
                                    ArrayList alt = new ArrayList();
                                    // The last comma-separated entry of weeklyparam is the time
                                    // and every earlier entry is a day, so "Mon,Wed,8:00 AM" adds
                                    // two jobs, "Mon,8:00 AM" and "Wed,8:00 AM", on the same
                                    // timer. A value with only a time adds no job and leaves the
                                    // stored next run as it is.
                                    for (int i = 0; i < sWeekAndTimes.Length - 1; i++)
                                    {
                                        // check first if this is already inserted to two current list
                                        if (!IsJobAlreadyAdded(dr["task_id"].ToString() + "W" + sWeekAndTimes[i].ToString()))
                                        {
                                            string sParam = sWeekAndTimes[i].ToString() + "," + sWeekAndTimes[sWeekAndTimes.Length - 1].ToString();
                                            ScheduledTime sti = new ScheduledTime("Weekly", sParam);
                                            m_stMainTimer.AddAsyncJob(dr["task_id"].ToString(), sti, Elapsed, dr["task_id"].ToString(), dr["task_name"].ToString(), dr["command"].ToString(), string.Empty, sti);
                                            // Collects the next run of each added day so the
                                            // earliest can be stored below.
                                            alt.Add(sti.NextRunTime(System.DateTime.Now, true));
                                        }

                                    }
                                    // check first which timers is the nearest
                                    ArrayList ali = FrmSchedule.GetSortedDatesASC(alt);

                                    // upade the DB on next run
                                    if (ali.Count > 0) DataManager.UpdateNewSchedule(dr["task_id"].ToString(), (DateTime)ali[0]);

                                    // The timer is listed and started even when the loop added no
                                    // job, for example when weeklyparam holds only a time.
                                    m_alTimers.Add(m_stMainTimer);
                                    m_stMainTimer.Start();
                                }
                            }
                            break;
                        // Monthly  ********************************************
                        case ScheduleType.Monthly:
                            // Check first if the start date is already elapsed and valid
                            dtStart = DateTime.Parse(dr["startdatetime"].ToString());
                            if (dtStart <= DateTime.Now)
                            {
                                // check first if this is already inserted to two current list
                                if (!IsJobAlreadyAdded(dr["task_id"].ToString()))
                                {
                                    m_stMainTimer = new ScheduleTimer();
                                    m_stMainTimer.Error += new ExceptionEventHandler(stMainTimer_Error);
                                    m_stMainTimer.ID = dr["task_id"].ToString();
                                    // The monthlyparam text is handed to ScheduledTime unchanged;
                                    // its format is whatever ScheduledTime accepts.
                                    ScheduledTime sti = new ScheduledTime("Monthly", dr["monthlyparam"].ToString());
                                    m_stMainTimer.AddAsyncJob(dr["task_id"].ToString(), sti, Elapsed, dr["task_id"].ToString(), dr["task_name"].ToString(), dr["command"].ToString(), string.Empty, sti);

                                    // Unlike the hourly and daily cases, the next run is written
                                    // before the timer is listed and started.
                                    DataManager.UpdateNewSchedule(dr["task_id"].ToString(), sti.NextRunTime(System.DateTime.Now, true));

                                    m_alTimers.Add(m_stMainTimer);
                                    m_stMainTimer.Start();

                                }
                            }
                            break;

                    } // eo switch
                } // eo foreach
        } // eo initialize timer

        /// <summary>
        /// Recheck the initalize timer if there is a new schedule
        /// </summary>
        public void ReCheckInitializeTimer()
        {
            // Returns at once if InitializeTimer has never run, so no timers are built before the
            // first full initialization.
            if (!bIsAlreadyInitialized) return;
            Elapsed = new OnScheduledTimeElapsed(TimerElapsed);
            DataTable dt = DataManager.GetScheduledTasks(true);
                foreach (DataRow dr in dt.Rows)
                {
                    
                    int iType = int.Parse(dr["type"].ToString());
                    DateTime dtStart = System.DateTime.Now;
                    
                    // before adding new schedule, make sure to stop the old and remove it
                    for (int i=0; i<m_alTimers.Count; i++)
                    {
                        ScheduleTimer tmpTimer = (ScheduleTimer)m_alTimers[i];
                        if (tmpTimer.ID.ToString() == dr["task_id"].ToString())
                        {
                            tmpTimer.Stop();
                            m_alTimers.RemoveAt(i);
                        }
                    }
                    
                    switch((ScheduleType)iType)
                    {
                        // Hourly  ********************************************
                        case ScheduleType.Hourly:
                            // Check first if the start date is already elapsed and valid
                            dtStart = DateTime.Parse(dr["startdatetime"].ToString());
                            // As in InitializeTimer, a row whose start lies in the future gets no
                            // timer on this pass.
                            if (dtStart <= DateTime.Now)
                            {
                                // check first if this is already inserted to two current list
                                if (!IsJobAlreadyAdded(dr["task_id"].ToString()))
                                {
                                    m_stMainTimer = new ScheduleTimer();
                                    m_stMainTimer.Error += new ExceptionEventHandler(stMainTimer_Error);
                                    m_stMainTimer.ID = dr["task_id"].ToString();
                                    // Same hour parsing as in InitializeTimer: hourlyparam as a
                                    // double number of hours from startdatetime.
                                    SimpleInterval si = new SimpleInterval(DateTime.Parse(dr["startdatetime"].ToString()), TimeSpan.FromHours(double.Parse(dr["hourlyparam"].ToString())));
                                    m_stMainTimer.AddAsyncJob(dr["task_id"].ToString(), si, Elapsed, dr["task_id"].ToString(), dr["task_name"].ToString(), dr["command"].ToString(), string.Empty, si);
                                    System.Diagnostics.Debug.WriteLine(si.NextRunTime(System.DateTime.Now,true).ToString());

                                    m_alTimers.Add(m_stMainTimer);
                                    m_stMainTimer.Start();

                                    // Records the next run computed from now for the rebuilt
                                    // hourly timer.
                                    DataManager.UpdateNewSchedule(dr["task_id"].ToString(), si.NextRunTime(System.DateTime.Now, true));
                                }
                            }
                            break;
                        // Daily  ********************************************
                        case ScheduleType.Daily:
                            // Check first if the start date is already elapsed and valid
                            dtStart = DateTime.Parse(dr["startdatetime"].ToString());
                            if (dtStart <= DateTime.Now)
                            {
                                // check first if this is already inserted to two current list
                                if (!IsJobAlreadyAdded(dr["task_id"].ToString()))
                                {
                                    m_stMainTimer = new ScheduleTimer();
                                    m_stMainTimer.Error += new ExceptionEventHandler(stMainTimer_Error);
                                    m_stMainTimer.ID = dr["task_id"].ToString();
                                    // Passes dailyparam as read, with no "11:59 PM" substitute for
                                    // an empty value as InitializeTimer has.
                                    ScheduledTime sti = new ScheduledTime("Daily", dr["dailyparam"].ToString());
                                    m_stMainTimer.AddAsyncJob(dr["task_id"].ToString(), sti, Elapsed, dr["task_id"].ToString(), dr["task_name"].ToString(), dr["command"].ToString(), string.Empty, sti);

                                    m_alTimers.Add(m_stMainTimer);
                                    m_stMainTimer.Start();

                                    DataManager.UpdateNewSchedule(dr["task_id"].ToString(), sti.NextRunTime(System.DateTime.Now, true));
                                }
                            }
                            break;
                        // Weekly  ********************************************
                        case ScheduleType.Weekly:
                            // Check first if the start date is already elapsed and valid
                            dtStart = DateTime.Parse(dr["startdatetime"].ToString());
                            if (dtStart <= DateTime.Now)
                            {
                                // Same day-and-time split as in InitializeTimer: every entry but
                                // the last is a day, and the last is the time.
                                string[] sWeekAndTimes = dr["weeklyparam"].ToString().Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                {
                                    m_stMainTimer = new ScheduleTimer();
                                    m_stMainTimer.Error += new ExceptionEventHandler(stMainTimer_Error);
                                    m_stMainTimer.ID = dr["task_id"].ToString();
                                    ArrayList alt = new ArrayList();
                                    for (int i = 0; i < sWeekAndTimes.Length - 1; i++)
                                    {
                                        // check first if this is already inserted to two current list
                                        if (!IsJobAlreadyAdded(dr["task_id"].ToString() + "W" + sWeekAndTimes[i].ToString()))
                                        {
                                            string sParam = sWeekAndTimes[i].ToString() + "," + sWeekAndTimes[sWeekAndTimes.Length - 1].ToString();
                                            ScheduledTime sti = new ScheduledTime("Weekly", sParam);
                                            m_stMainTimer.AddAsyncJob(dr["task_id"].ToString(), sti, Elapsed, dr["task_id"].ToString(), dr["task_name"].ToString(), dr["command"].ToString(), string.Empty, sti);
                                            // Gathers each day's next run; the earliest of them is
                                            // written to the database below.
                                            alt.Add(sti.NextRunTime(System.DateTime.Now, true));
                                        }

                                    }
                                    // check first which timers is the nearest
                                    ArrayList ali = FrmSchedule.GetSortedDatesASC(alt);

                                    // upade the DB on next run
                                    if (ali.Count > 0) DataManager.UpdateNewSchedule(dr["task_id"].ToString(), (DateTime)ali[0]);

                                    // The weekly timer is listed and started even if no day job
                                    // was added on this pass.
                                    m_alTimers.Add(m_stMainTimer);
                                    m_stMainTimer.Start();
                                }
                            }
                            break;
                        // Monthly  ********************************************
                        case ScheduleType.Monthly:
                            // Check first if the start date is already elapsed and valid
                             dtStart = DateTime.Parse(dr["startdatetime"].ToString());
                            if (dtStart <= DateTime.Now)
                            {
                                // check first if this is already inserted to two current list
                                if (!IsJobAlreadyAdded(dr["task_id"].ToString()))
                                {
                                    m_stMainTimer = new ScheduleTimer();
                                    m_stMainTimer.Error += new ExceptionEventHandler(stMainTimer_Error);
                                    m_stMainTimer.ID = dr["task_id"].ToString();
                                    // The monthlyparam text goes to ScheduledTime unchanged, as in
                                    // InitializeTimer.
                                    ScheduledTime sti = new ScheduledTime("Monthly", dr["monthlyparam"].ToString());
                                    m_stMainTimer.AddAsyncJob(dr["task_id"].ToString(), sti, Elapsed, dr["task_id"].ToString(), dr["task_name"].ToString(), dr["command"].ToString(), string.Empty, sti);

                                    // The next run is stored before the timer is started, the same
                                    // order as the monthly case in InitializeTimer.
                                    DataManager.UpdateNewSchedule(dr["task_id"].ToString(), sti.NextRunTime(System.DateTime.Now, true));

                                    m_alTimers.Add(m_stMainTimer);
                                    m_stMainTimer.Start();

                                }
                            }
                            break;

                    } // eo switch
                } // eo foreach
        } // eo initialize timer


        /// <summary>
        /// Wired to every ScheduleTimer's Error event; it forwards the timer as sender and the
        /// exception arguments to OnError, and does nothing if no one subscribed.
        /// </summary>
        public void stMainTimer_Error(object sender, ExceptionEventArgs Args)
        {
            if (OnError!=null) OnError(sender, Args);
        }

        /// <summary>
        /// Callback for every scheduled job. It runs the task by id, then stores the run time, the
        /// next run time and whether the run succeeded, then raises OnElapsed.
        /// </summary>
        public void TimerElapsed(string sTaskId, string sTaskName, string sCommand, string sResult, IScheduledItem st)
        {
            // Without a schedule no next run can be computed, so the call returns before running
            // the command or touching the database.
            if (st == null) return;

            bool bRes = ExecuteCommand(sTaskId);
       
            // The four-argument update records the run at the current time, the next run computed
            // from now, and the success flag from ExecuteCommand.
            DataManager.UpdateNewSchedule(sTaskId, DateTime.Now, st.NextRunTime(System.DateTime.Now, true),bRes );
            if ( OnElapsed != null ) OnElapsed (sTaskName, sTaskName, sCommand, sResult, st); 
        }

        /// <summary>
        /// Rereads the task row by id and reports success as a bool. Any row count other than
        /// exactly one, or any exception, yields false.
        /// </summary>
        private bool ExecuteCommand(string sTaskID)
        {

            try
            {
                DataTable dt = DataManager.GetScheduledTasks(sTaskID);
                if (dt.Rows.Count == 1)
                {
                    // The name check is case-insensitive, so "BackupDb" also takes the backup
                    // branch; every other task name sends its command to devices.
                    if (dt.Rows[0]["task_name"].ToString().ToUpper() != "BACKUPDB")
                    {
                        // Devices are separated by '|' with empty entries dropped, so "A|B" gives
                        // two sends and an empty value gives none.
                        string[] sDevices = dt.Rows[0]["devices"].ToString().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        // Starts true only when there is at least one device, so a task with no
                        // devices reports false.
                        bool bSent = sDevices.Length > 0;
                        foreach (string s in sDevices)
                        {
                            // A status of 0 from SendMessageResult counts as a failed send. Every
                            // device is sent to; one failed send makes the run a failure.
                            int iTxtMessageStatus = main.SendMessageResult(DataManager.GetDeviceNumber(s), dt.Rows[0]["command"].ToString());
                            if (iTxtMessageStatus == 0)
                                bSent = false;
                        }
                        return bSent;
                    }
                    else
                    {
                        // The source database and the default backup folder are both under the
                        // application's common data path. The backup name carries an eight-digit
                        // date and a six-digit time separated by a hyphen.
                        string sDBPath = System.IO.Path.Combine(Application.CommonAppDataPath, "M1Fleet.mdb");
                        string sBackupPath = System.IO.Path.Combine(Application.CommonAppDataPath, "M1FleetBackup-" + System.DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".m1b");
                        // A non-empty command column is used as the backup folder instead of the
                        // default, with the same timestamped file name.
                        if (dt.Rows[0]["command"].ToString().Length > 0)
                        {
                            sBackupPath = System.IO.Path.Combine(dt.Rows[0]["command"].ToString(), "M1FleetBackup-" + System.DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".m1b");
                        }
                        try
                        {
                            // File.Copy does not overwrite here, so an existing file with the same
                            // name, for example from two backups within one second, throws and the
                            // run reports false.
                            System.IO.File.Copy(sDBPath, sBackupPath);
                            return true;
                        }
                        catch(Exception ex)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            // Reached only when the row count is not exactly one.
            return false;
        }


    }
}

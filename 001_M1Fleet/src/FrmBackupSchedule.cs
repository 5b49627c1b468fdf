/*
 * Shows and edits the schedule of the database backup task: a backup folder plus an hourly, daily,
 * weekly or monthly run time. On Load the day combo is filled, GetBackupSchedule copies the backup
 * task row from DataManager into the controls, and SetLanguage then replaces control texts from
 * the language table. Times travel between pickers and stored parameters as "hh:mm tt" strings,
 * read back by ParseTime. Saving builds parameter strings and a next run time through
 * ScheduledTime, updates the loaded row or inserts a new one, and asks the owning Main form to
 * reset its timer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using M1Fleet.Data;
using Pelvotra.M1.Scheduler;

namespace M1Fleet
{
    /// <summary>
    /// Form used for setting the database backup schedule.
    /// </summary>
    public class FrmBackupSchedule : Form
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public FrmBackupSchedule()
        {
            // Creates the controls and wires their events; every other member touches these
            // controls, so this must run first.
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Gets or sets the HashTable for form language
        /// </summary>
        public Hashtable pHashTableLanguage
        {
            // Read by SetLanguage during Load, so the table has to be assigned before the form is
            // shown; left null, every control keeps its designer text.
            get
            {
                return m_htLanguage;
            }
            set
            {
                m_htLanguage = value;
            }
        }

        #endregion Properties


        #region Member Variables
        /// <summary>
        /// Generic Container used to hold disposable items
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Task ID for database backup
        /// </summary>
        private int m_nTaskBackupId = 0;
        #endregion 

        #region Methods
        /// <summary>
        /// Confirms the Display panel according to radiobutton selection
        /// </summary>
        /// <param name="sender"></param>
        private void ShowIntervalTypePanel(object sender)
        {
            // The four group boxes share one location and size, so exactly one is made visible. A
            // radio change fires for both the button being cleared and the one being checked; only
            // the checked sender changes visibility, so the clearing event does nothing.
            if (sender == this.rdbHourly)
            {
                if (this.rdbHourly.Checked)
                {
                    this.gbHourly.Visible = true;
                    this.gbDaily.Visible = false;
                    this.gbWeekly.Visible = false;
                    this.gbMonthly.Visible = false;
                }
            }
            else if (sender == this.rdbDaily)
            {
                if (this.rdbDaily.Checked)
                {
                    this.gbHourly.Visible = false;
                    this.gbDaily.Visible = true;
                    this.gbWeekly.Visible = false;
                    this.gbMonthly.Visible = false;
                }
            }
            else if (sender == this.rdbWeekly)
            {
                if (this.rdbWeekly.Checked)
                {
                    this.gbHourly.Visible = false;
                    this.gbDaily.Visible = false;
                    this.gbWeekly.Visible = true;
                    this.gbMonthly.Visible = false;
                }
            }
            else if (sender == this.rdbMonthly)
            {
                if (this.rdbMonthly.Checked)
                {
                    this.gbHourly.Visible = false;
                    this.gbDaily.Visible = false;
                    this.gbWeekly.Visible = false;
                    this.gbMonthly.Visible = true;
                }
            }
        }

        /// <summary>
        /// Set the texts of the window controls from the language table
        /// </summary>
        private void SetLanguage()
        {
            // Returning here also protects the two-argument ApplyLanguage, which looks keys up in
            // the table without a null check.
            if (m_htLanguage == null)
            {
                return;
            }

            // Only the direct children of the backup panel are visited; the text box has no Tag
            // and is skipped by ApplyLanguage.
            foreach (Control ctrlBackup in this.pnlBackup.Controls)
            {
                ApplyLanguage(ctrlBackup);
            }

            // Goes one level into each child of the schedule box, which reaches the labels inside
            // the interval group boxes. The day check boxes sit two levels down in pnlWeeklyDays.
            foreach (Control ctrlSched in this.grpSched.Controls)
            {
                if (ctrlSched.Controls != null && ctrlSched.Controls.Count > 0)
                {
                    foreach (Control ctrlChild in ctrlSched.Controls)
                    {
                        ApplyLanguage(ctrlChild);
                    }
                }
                ApplyLanguage(ctrlSched);
            }

            // The day check boxes get explicit keys because their Tag holds the day number that
            // SaveSchedule writes, not a text key.
            ApplyLanguage(this.chkMon, "Mon");
            ApplyLanguage(this.chkTues, "Tue");
            ApplyLanguage(this.chkWed, "Wed");
            ApplyLanguage(this.chkThurs, "Thur");
            ApplyLanguage(this.chkFri, "Fri");
            ApplyLanguage(this.chkSat, "Sat");
            ApplyLanguage(this.chkSun, "Sun");

            // These Tags are set in InitializeComponent; grpSched itself is not reached by the
            // loops above, only its children.
            ApplyLanguage(this.btnSave, this.btnSave.Tag.ToString());
            ApplyLanguage(this.btnCancel, this.btnCancel.Tag.ToString());
            ApplyLanguage(this.grpSched, this.grpSched.Tag.ToString());
        }

        /// <summary>
        /// Translate the text of a control using its tag as key
        /// </summary>
        /// <param name="ctrl"></param>
        private void ApplyLanguage(Control ctrl)
        {
            // Controls without a Tag keep their text.
            if (ctrl.Tag != null)
            {
                ApplyLanguage(ctrl, ctrl.Tag.ToString());
            }
        }

        /// <summary>
        /// Translate the text of a control using the given key
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="sKey"></param>
        private void ApplyLanguage(Control ctrl, string sKey)
        {
            // A key that is missing from the table leaves the text unchanged.
            if (m_htLanguage.Contains(sKey))
            {
                ctrl.Text = m_htLanguage[sKey].ToString();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event to show if user select another radio button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbType_CheckedChanged(object sender, EventArgs e)
        {
            ShowIntervalTypePanel(sender);
        }

        /// <summary>
        /// Event to show browse location for the backup file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The dialog opens at the common application data folder unless the text box already
            // holds a different path.
            string sPath = Application.CommonAppDataPath;
            if (tbBackup.Text.Length > 0)
            {
                if (tbBackup.Text.ToUpper() != sPath)
                    sPath = tbBackup.Text;
            }
            FolderBrowserDialog fldrDlg = new FolderBrowserDialog();
            fldrDlg.SelectedPath = sPath;

            // The text box changes only when the user confirms; its TextChanged handler then
            // re-evaluates the Save button.
            if (fldrDlg.ShowDialog(this) == DialogResult.OK)
            {
                tbBackup.Text = fldrDlg.SelectedPath;
            }
        }

        /// <summary>
        /// Get the schedule for database backup from table - TASK
        /// </summary>
        private void GetBackupSchedule()
        {
            DataTable dtResult = DataManager.GetBackupTask();
            // Anything other than exactly one row leaves the controls at their designer values and
            // the task id at 0, so a later Save inserts a new row.
            if (dtResult.Rows.Count == 1)
            {
                string sPath = Application.CommonAppDataPath;
                DataRow dtRow = dtResult.Rows[0];
                string sTaskId = dtRow["task_id"].ToString();
                // Stored so btnSave_Click can choose between update and insert.
                m_nTaskBackupId = Int32.Parse(sTaskId);
                // An empty command falls back to the common application data folder, the same
                // default the browse dialog uses.
                if (dtRow["command"].ToString().Length > 0)
                {
                    this.tbBackup.Text = dtRow["command"].ToString();
                }
                else
                {
                    this.tbBackup.Text = sPath;
                }

                // Used when the row has no creation date, giving a start of midnight on 1 January
                // 2000.
                DateTime dtCreated = new DateTime(2000, 1, 1, 0, 0, 0);
                if (dtRow["date_created"] != System.DBNull.Value)
                {
                    dtCreated = DateTime.Parse(dtRow["date_created"].ToString());
                }
                // The start date picker gets only the date; the start time picker gets the full
                // value and SaveSchedule takes just its hour and minute.
                this.dtStartDate.Value = new DateTime(dtCreated.Year, dtCreated.Month, dtCreated.Day);
                this.dtStartTime.Value = new DateTime(dtCreated.Year, dtCreated.Month, dtCreated.Day,
                    dtCreated.Hour, dtCreated.Minute, dtCreated.Second);
                // A null type column is treated as type 1.
                int nType = 1;
                if (dtRow["type"] != System.DBNull.Value)
                {
                    nType = Int32.Parse(dtRow["type"].ToString());
                }
                // Checking a radio button here raises rdbType_CheckedChanged, which shows the
                // matching group box.
                switch ((ScheduleType)nType)
                {
                    case ScheduleType.Hourly:
                        this.rdbHourly.Checked = true;
                        // The stored value goes straight into nudHourly, whose minimum is 1.
                        int nHourlyParam = Int32.Parse(dtRow["hourlyparam"].ToString());
                        nudHourly.Value = nHourlyParam;
                        break;

                    case ScheduleType.Daily:
                        string sDailyParam;
                        if (dtRow["dailyparam"] != System.DBNull.Value)
                        {
                            sDailyParam = dtRow["dailyparam"].ToString();
                            this.rdbDaily.Checked = true;
                            dtDailyTime.Value = ParseTime(sDailyParam);
                        }
                        else
                        {
                            // With no stored daily time, the picker shows 11:59 PM, which
                            // ParseTime turns into 23:59 today.
                            sDailyParam = "11:59 PM";
                            this.rdbDaily.Checked = true;
                            dtDailyTime.Value = ParseTime(sDailyParam);
                        }
                        break;

                    case ScheduleType.Weekly:
                        
                        string sWeeklyParam = dtRow["weeklyparam"].ToString();
                        rdbWeekly.Checked = true;
                        rdbWeekly.Checked = true;
                        char[] delimeter = {','};
                        // The stored weekly value is day numbers followed by the time, for example
                        // "1,5,02:30 PM" splits into "1", "5" and "02:30 PM"; the loop stops
                        // before the last element.
                        string[] WeeklySelectedDays = dtRow["weeklyparam"].ToString().Split(delimeter, StringSplitOptions.RemoveEmptyEntries);
                        for (int nRow = 0; nRow < WeeklySelectedDays.Length -1; nRow++)
                        {
                            int nSelectedDay = Int32.Parse(WeeklySelectedDays[nRow]);

                            // Day numbers are cast to Weekdays; a number matching no case ticks no
                            // box.
                            switch ((Weekdays)nSelectedDay)                            
                            {
                                case Weekdays.Mon:
                                    chkMon.Checked = true;
                                    break;

                                case Weekdays.Tue:
                                    chkTues.Checked = true;
                                    break;

                                case Weekdays.Wed:
                                    chkWed.Checked = true;
                                    break;

                                case Weekdays.Thu:
                                    chkThurs.Checked = true;
                                    break;

                                case Weekdays.Fri:
                                    chkFri.Checked = true;
                                    break;

                                case Weekdays.Sat:
                                    chkSat.Checked = true;
                                    break;

                                case Weekdays.Sun:
                                    chkSun.Checked = true;
                                    break;
                            }
                        }
                        // The last element of the weekly value is always taken as the time.
                        dtWeeklyTime.Value = ParseTime(WeeklySelectedDays[WeeklySelectedDays.Length -1]);
                        break;

                    case ScheduleType.Monthly:

                        string sMonthlyParam = dtRow["monthlyparam"].ToString();
                        rdbMonthly.Checked = true;
                        char[] separator = { ',' };
                        // The monthly value is "day,time", for example "15,02:30 PM" gives day 15
                        // and 14:30.
                        string[] MonthlySelectedDays = dtRow["monthlyparam"].ToString().Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        int nMonthlyDay = Int32.Parse(MonthlySelectedDays[0]);
                        // SelectedItem is set as a string because Load fills the combo with day
                        // strings before this method runs.
                        this.cboDay.SelectedItem = nMonthlyDay.ToString();
                        dtMonthlyTime.Value = ParseTime(MonthlySelectedDays[1]);
                        break;
                }
                

                if (dtRow["lastrundatetime"] != System.DBNull.Value)
                {
                    // Replaces the designer text "Last Run:" with the stored value.
                    this.lblLastRun.Text = "Last Run Date: " + dtRow["lastrundatetime"].ToString();
                }
            }

        }

        /// <summary>
        /// Change format for Time
        /// </summary>
        /// <param name="sTime"></param>
        /// <returns></returns>
        private DateTime ParseTime(string sTime)
        {
            // Expects the "hh:mm tt" shape written by SaveSchedule, with a two-digit hour at the
            // start and a space before AM or PM. Example: "02:30 PM" gives hour "02", minute "30"
            // and " PM", so 14:30; "12:05 AM" gives 00:05; "12:15 PM" stays 12:15.
            string sHour = sTime.Substring(0, 2);
            string sMin = sTime.Substring(sTime.IndexOf(":") + 1, 2);
            string sAMPM = sTime.Substring(sTime.IndexOf(" "));
            
            int nHour = 0;
            if (sAMPM.Trim() == "PM" && sHour != "12")
            {
                nHour = Int32.Parse(sHour) + 12;
            }
            else if (sAMPM.Trim() == "AM" && sHour == "12")
            {
                nHour = Int32.Parse("0");
            }
            else
            {
                nHour = Int32.Parse(sHour);
            }
            
            // Only hour and minute come from the string; the date is today's and seconds are zero.
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, nHour, Int32.Parse(sMin), 0);
        }
        /// <summary>
        /// Load window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBackupSchedule_Load(object sender, EventArgs e)
        {
            // The schedule is loaded before the texts are translated. Translation only replaces
            // Text values with keys in the table, so lblLastRun keeps its "Last Run Date:" text
            // unless the table has a "Last Run Date" key.
            // The days 1 to 31 are the combo's data source, so SaveSchedule's SelectedValue is the
            // chosen day.
            ArrayList alDays = new ArrayList();
            for (int i = 1; i <= 31; i++) alDays.Add(i.ToString());
            this.cboDay.DataSource = alDays;
            GetBackupSchedule();
            SetLanguage();
        }

        /// <summary>
        /// Save Schedule
        /// </summary>
        /// <param name="bIsInsertMode"></param>
        private void SaveSchedule(bool bIsInsertMode)
        {
            // Every schedule saved here is stored under this task type.
            string sTaskType = "BACKUPDB";
            // Stays 0 when no radio button is checked; the switch below then matches no case.
            int nType = 0;
            if (this.rdbHourly.Checked)
            {
                nType = (int)ScheduleType.Hourly;
            }
            else if (this.rdbDaily.Checked)
            {
                nType = (int)ScheduleType.Daily;
            }
            else if (this.rdbWeekly.Checked)
            {
                nType = (int)ScheduleType.Weekly;
            }
            else if (this.rdbMonthly.Checked)
            {
                nType = (int)ScheduleType.Monthly;
            }


            // The start combines the date picker's date with the time picker's hour and minute,
            // dropping seconds.
            DateTime Sdate = this.dtStartDate.Value;
            DateTime Stime = this.dtStartTime.Value;
            DateTime StartTime = new DateTime(Sdate.Year, Sdate.Month, Sdate.Day,
                Stime.Hour, Stime.Minute, 0);
            string sHourlyParam = string.Empty;
            string sDailyParam = string.Empty;
            string sWeeklyParam = string.Empty;
            string sMonthlyParam = string.Empty;
            // Kept as the next run time when no schedule type is selected.
            DateTime NextRunDateTime = new DateTime(1, 1, 1, 12, 0, 0);
            switch ((ScheduleType)nType)
            {
                case ScheduleType.Hourly:
                    // The decimal from nudHourly is stored as its string, for example "3".
                    sHourlyParam = nudHourly.Value.ToString();
                    ScheduledTime shr = new ScheduledTime(ScheduleType.Hourly.ToString(), sHourlyParam);
                    NextRunDateTime = shr.NextRunTime(StartTime, true);
                    break;
                case ScheduleType.Daily:
                    // The en-US culture keeps the AM/PM designator in the form ParseTime compares
                    // against, whatever the current culture is.
                    sDailyParam = dtDailyTime.Value.ToString("hh:mm tt", CultureInfo.CreateSpecificCulture("en-US"));
                    ScheduledTime sdly = new ScheduledTime(ScheduleType.Daily.ToString(), sDailyParam);
                    NextRunDateTime = sdly.NextRunTime(StartTime, true);
                    break;
                case ScheduleType.Weekly:
                    string sWeek = string.Empty;
                    // Each ticked box adds its Tag, a day number from 1 for Monday to 7 for
                    // Sunday, followed by a comma; Monday and Friday give "1,5,".
                    if (chkMon.Checked)
                    {
                        sWeek += chkMon.Tag.ToString() + ",";
                    }
                    if (chkTues.Checked)
                    {
                        sWeek += chkTues.Tag.ToString() + ",";
                    }
                    if (chkWed.Checked)
                    {
                        sWeek += chkWed.Tag.ToString() + ",";
                    }
                    if (chkThurs.Checked)
                    {
                        sWeek += chkThurs.Tag.ToString() + ",";
                    }
                    if (chkFri.Checked)
                    {
                        sWeek += chkFri.Tag.ToString() + ",";
                    }
                    if (chkSat.Checked)
                    {
                        sWeek += chkSat.Tag.ToString() + ",";
                    }
                    if (chkSun.Checked)
                    {
                        sWeek += chkSun.Tag.ToString() + ",";
                    }
                    // With at least one day ticked sWeek ends with a comma, so the result is like
                    // "1,5,02:30 PM"; the else branch covers an empty list, giving ",02:30 PM".
                    if (sWeek.EndsWith(","))
                    {
                        sWeeklyParam = sWeek + (dtWeeklyTime.Value.ToString("hh:mm tt", CultureInfo.CreateSpecificCulture("en-US")));
                    }
                    else
                    {
                        sWeeklyParam = sWeek + "," + (dtWeeklyTime.Value.ToString("hh:mm tt", CultureInfo.CreateSpecificCulture("en-US")));
                    }

                    // Get SortASc
                    string[] sDayOfThe_Week = sWeek.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    // Each ticked day gets its own next run time from a single-day parameter such
                    // as "5,02:30 PM"; the list is then sorted with DateTimeComparer(false) and
                    // its first element becomes the task's next run. This needs at least one day,
                    // which the Save button's enabling rule requires.
                    ArrayList dateColl = new ArrayList();
                    foreach (string sDayParam in sDayOfThe_Week)
                    {
                        ScheduledTime sWk = new ScheduledTime(ScheduleType.Weekly.ToString(), (sDayParam + ",") + (dtWeeklyTime.Value.ToString("hh:mm tt", CultureInfo.CreateSpecificCulture("en-US"))));
                        DateTime dtDatetime = sWk.NextRunTime(StartTime, true);
                        dateColl.Add(dtDatetime);
                    }
                    ArrayList dSortedColl = GetSortedDatesASC(dateColl);
                    NextRunDateTime = (DateTime)dSortedColl[0];
                    break;

                case ScheduleType.Monthly:
                    // The stored value uses "hh:mm tt" so GetBackupSchedule and ParseTime can read
                    // it, while ScheduledTime is given the same time with seconds, for example
                    // "15,02:30:00 PM". SelectedValue is a day string from the Load data source.
                    sMonthlyParam = (this.cboDay.SelectedValue.ToString()) + "," + (dtMonthlyTime.Value.ToString("hh:mm tt", CultureInfo.CreateSpecificCulture("en-US")));
                    ScheduledTime smnth = new ScheduledTime(ScheduleType.Monthly.ToString(), (this.cboDay.SelectedValue.ToString()) + "," + (dtMonthlyTime.Value.ToString("hh:mm:ss tt", CultureInfo.CreateSpecificCulture("en-US"))));
                    NextRunDateTime = smnth.NextRunTime(StartTime, true);
                    break;
            }

            // The backup folder is passed as sParam; GetBackupSchedule later reads the folder from
            // the row's command column.
            string sScheduleType = "0";
            string sParam = this.tbBackup.Text;
            if (bIsInsertMode)
            {
                // Parameters of the unselected schedule types are passed as empty strings, and the
                // current time and a 1 January of year 1, 12:00 value are passed in the slots
                // after the parameters.
                DataManager.InsertNewSchedule(sTaskType,
                    nType, StartTime, string.Empty, sHourlyParam, sDailyParam, sWeeklyParam, sMonthlyParam,
                    System.DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), NextRunDateTime, sScheduleType, sParam,
                    true);
            }
            else
            {
                // Updates the row whose id GetBackupSchedule stored, with the same values an
                // insert would write.
                DataManager.UpdateSchedule(m_nTaskBackupId.ToString(), sTaskType,
                     nType, StartTime, string.Empty, sHourlyParam, sDailyParam, sWeeklyParam, sMonthlyParam,
                    System.DateTime.Now, new DateTime(1, 1, 1, 12, 0, 0), NextRunDateTime, sScheduleType, sParam,
                    true);
            }
        }

        /// <summary>
        /// Get sorted array
        /// </summary>
        /// <param name="DateTimes"></param>
        /// <returns></returns>
        public static ArrayList GetSortedDatesASC(ArrayList DateTimes)
        {
            // Sorts the given list in place and returns that same list, so the caller's list is
            // reordered too.
            DateTimes.Sort(new DateTimeComparer(false));
            return DateTimes;
        }

        /// <summary>
        /// Save the schedule for database backup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The schedule updates the backup task row that GetBackupSchedule found. With no row
            // the id stays 0 and a new backup task row is inserted.
            if (m_nTaskBackupId != 0)
            {
                // if schedule information already exists then change
                // information in schedule table.
                SaveSchedule(false);
            }
            else
            {
                SaveSchedule(true);
            }

            // reinitialize timer from the main form, timer handles
            // task scheduler used for database backup and alert service
            if (this.Owner != null)
            {
                ((Main)this.Owner).ReInitializeTimer();
            }

            // The form closes only after the save and the timer reset have both run.
            this.Close();
        }

        /// <summary>
        /// Event to enable/disable save button based on backup location and, for a weekly
        /// schedule, its days. The weekly button and the day check boxes raise it too.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBackupLocation_TextChanged(object sender, EventArgs e)
        {
            // Save is available only while a backup location is entered and, for a weekly
            // schedule, at least one day is ticked: SaveSchedule needs a day for the next run.
            if(this.tbBackup.Text.Length > 0 && (!rdbWeekly.Checked || chkMon.Checked || chkTues.Checked || chkWed.Checked
                || chkThurs.Checked || chkFri.Checked || chkSat.Checked || chkSun.Checked))
            {
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Close window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything; edits made on the form are discarded.
            this.Close();
        }


        #endregion

        #region component designer code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing; the base call then disposes the form
            // and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSched = new System.Windows.Forms.GroupBox();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.rdbHourly = new System.Windows.Forms.RadioButton();
            this.rdbMonthly = new System.Windows.Forms.RadioButton();
            this.rdbWeekly = new System.Windows.Forms.RadioButton();
            this.rdbDaily = new System.Windows.Forms.RadioButton();
            this.gbHourly = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nudHourly = new System.Windows.Forms.NumericUpDown();
            this.gbMonthly = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboDay = new System.Windows.Forms.ComboBox();
            this.dtMonthlyTime = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.gbWeekly = new System.Windows.Forms.GroupBox();
            this.dtWeeklyTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlWeeklyDays = new System.Windows.Forms.Panel();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.chkWed = new System.Windows.Forms.CheckBox();
            this.chkSat = new System.Windows.Forms.CheckBox();
            this.chkMon = new System.Windows.Forms.CheckBox();
            this.chkFri = new System.Windows.Forms.CheckBox();
            this.chkTues = new System.Windows.Forms.CheckBox();
            this.chkThurs = new System.Windows.Forms.CheckBox();
            this.gbDaily = new System.Windows.Forms.GroupBox();
            this.dtDailyTime = new System.Windows.Forms.DateTimePicker();
            this.Time = new System.Windows.Forms.Label();
            this.pnlBackup = new System.Windows.Forms.Panel();
            this.lblLastRun = new System.Windows.Forms.Label();
            this.btnBrowseLocation = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.tbBackup = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpSched.SuspendLayout();
            this.gbHourly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHourly)).BeginInit();
            this.gbMonthly.SuspendLayout();
            this.gbWeekly.SuspendLayout();
            this.pnlWeeklyDays.SuspendLayout();
            this.gbDaily.SuspendLayout();
            this.pnlBackup.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSched
            // 
            this.grpSched.Controls.Add(dtStartTime);
            this.grpSched.Controls.Add(dtStartDate);
            this.grpSched.Controls.Add(this.rdbHourly);
            this.grpSched.Controls.Add(this.rdbMonthly);
            this.grpSched.Controls.Add(this.rdbWeekly);
            this.grpSched.Controls.Add(this.rdbDaily);
            this.grpSched.Controls.Add(this.gbWeekly);
            this.grpSched.Controls.Add(this.gbDaily);
            this.grpSched.Controls.Add(this.gbHourly);
            this.grpSched.Controls.Add(this.gbMonthly);
            this.grpSched.Location = new System.Drawing.Point(6, 97);
            this.grpSched.Name = "grpSched";
            this.grpSched.Size = new System.Drawing.Size(388, 123);
            this.grpSched.TabIndex = 10;
            this.grpSched.TabStop = false;
            this.grpSched.Tag = "Schedule";
            this.grpSched.Text = "Schedule";
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "hh:mm tt";
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(297, 35);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(69, 20);
            this.dtStartTime.TabIndex = 6;
            this.dtStartTime.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(260, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 5;
            this.label3.Tag = "Start";
            this.label3.Text = "Start";
            this.label3.Visible = false;
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "MM/dd/yyyy";
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(197, 35);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(94, 20);
            this.dtStartDate.TabIndex = 4;
            this.dtStartDate.Visible = false;
            // 
            // rdbHourly
            // 
            this.rdbHourly.AutoSize = true;
            this.rdbHourly.Location = new System.Drawing.Point(5, 20);
            this.rdbHourly.Name = "rdbHourly";
            this.rdbHourly.Size = new System.Drawing.Size(55, 17);
            this.rdbHourly.TabIndex = 3;
            this.rdbHourly.TabStop = true;
            this.rdbHourly.Tag = "Hourly";
            this.rdbHourly.Text = "Hourly";
            this.rdbHourly.UseVisualStyleBackColor = true;
            this.rdbHourly.CheckedChanged += new System.EventHandler(this.rdbType_CheckedChanged);
            // 
            // rdbMonthly
            // 
            this.rdbMonthly.AutoSize = true;
            this.rdbMonthly.Location = new System.Drawing.Point(4, 89);
            this.rdbMonthly.Name = "rdbMonthly";
            this.rdbMonthly.Size = new System.Drawing.Size(62, 17);
            this.rdbMonthly.TabIndex = 2;
            this.rdbMonthly.TabStop = true;
            this.rdbMonthly.Tag = "Monthly";
            this.rdbMonthly.Text = "Monthly";
            this.rdbMonthly.UseVisualStyleBackColor = true;
            this.rdbMonthly.CheckedChanged += new System.EventHandler(this.rdbType_CheckedChanged);
            // 
            // rdbWeekly
            // 
            this.rdbWeekly.AutoSize = true;
            this.rdbWeekly.Location = new System.Drawing.Point(5, 66);
            this.rdbWeekly.Name = "rdbWeekly";
            this.rdbWeekly.Size = new System.Drawing.Size(61, 17);
            this.rdbWeekly.TabIndex = 1;
            this.rdbWeekly.TabStop = true;
            this.rdbWeekly.Tag = "Weekly";
            this.rdbWeekly.Text = "Weekly";
            this.rdbWeekly.UseVisualStyleBackColor = true;
            this.rdbWeekly.CheckedChanged += new System.EventHandler(this.rdbType_CheckedChanged);
            this.rdbWeekly.CheckedChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            // 
            // rdbDaily
            // 
            this.rdbDaily.AutoSize = true;
            this.rdbDaily.Location = new System.Drawing.Point(5, 43);
            this.rdbDaily.Name = "rdbDaily";
            this.rdbDaily.Size = new System.Drawing.Size(48, 17);
            this.rdbDaily.TabIndex = 0;
            this.rdbDaily.TabStop = true;
            this.rdbDaily.Tag = "Daily";
            this.rdbDaily.Text = "Daily";
            this.rdbDaily.UseVisualStyleBackColor = true;
            this.rdbDaily.CheckedChanged += new System.EventHandler(this.rdbType_CheckedChanged);
            // 
            // gbHourly
            // 
            this.gbHourly.Controls.Add(this.label4);
            this.gbHourly.Controls.Add(this.label3);
            this.gbHourly.Controls.Add(this.nudHourly);
            this.gbHourly.Location = new System.Drawing.Point(88, 10);
            this.gbHourly.Name = "gbHourly";
            this.gbHourly.Size = new System.Drawing.Size(295, 107);
            this.gbHourly.TabIndex = 7;
            this.gbHourly.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(101, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 6;
            this.label4.Tag = "Hours";
            this.label4.Text = "Hours";
            // 
            // nudHourly
            // 
            this.nudHourly.Location = new System.Drawing.Point(142, 41);
            this.nudHourly.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHourly.Name = "nudHourly";
            this.nudHourly.Size = new System.Drawing.Size(68, 20);
            this.nudHourly.TabIndex = 0;
            this.nudHourly.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gbMonthly
            // 
            this.gbMonthly.Controls.Add(this.label7);
            this.gbMonthly.Controls.Add(this.cboDay);
            this.gbMonthly.Controls.Add(this.dtMonthlyTime);
            this.gbMonthly.Controls.Add(this.label6);
            this.gbMonthly.Location = new System.Drawing.Point(88, 10);
            this.gbMonthly.Name = "gbMonthly";
            this.gbMonthly.Size = new System.Drawing.Size(295, 107);
            this.gbMonthly.TabIndex = 10;
            this.gbMonthly.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(57, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 13);
            this.label7.TabIndex = 9;
            this.label7.Tag = "Day";
            this.label7.Text = "Day";
            // 
            // cboDay
            // 
            this.cboDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDay.FormattingEnabled = true;
            this.cboDay.Location = new System.Drawing.Point(60, 45);
            this.cboDay.Name = "cboDay";
            this.cboDay.Size = new System.Drawing.Size(85, 21);
            this.cboDay.TabIndex = 8;
            // 
            // dtMonthlyTime
            // 
            this.dtMonthlyTime.CustomFormat = "hh:mm tt";
            this.dtMonthlyTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonthlyTime.Location = new System.Drawing.Point(160, 45);
            this.dtMonthlyTime.Name = "dtMonthlyTime";
            this.dtMonthlyTime.ShowUpDown = true;
            this.dtMonthlyTime.Size = new System.Drawing.Size(75, 20);
            this.dtMonthlyTime.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(156, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 6;
            this.label6.Tag = "Time";
            this.label6.Text = "Time";
            // 
            // gbWeekly
            // 
            this.gbWeekly.Controls.Add(this.dtWeeklyTime);
            this.gbWeekly.Controls.Add(this.label5);
            this.gbWeekly.Controls.Add(this.pnlWeeklyDays);
            this.gbWeekly.Location = new System.Drawing.Point(88, 10);
            this.gbWeekly.Name = "gbWeekly";
            this.gbWeekly.Size = new System.Drawing.Size(295, 107);
            this.gbWeekly.TabIndex = 9;
            this.gbWeekly.TabStop = false;
            // 
            // dtWeeklyTime
            // 
            this.dtWeeklyTime.CustomFormat = "hh:mm tt";
            this.dtWeeklyTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtWeeklyTime.Location = new System.Drawing.Point(226, 21);
            this.dtWeeklyTime.Name = "dtWeeklyTime";
            this.dtWeeklyTime.ShowUpDown = true;
            this.dtWeeklyTime.Size = new System.Drawing.Size(75, 20);
            this.dtWeeklyTime.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(192, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 6;
            this.label5.Tag = "Time";
            this.label5.Text = "Time";
            // 
            // pnlWeeklyDays
            // 
            this.pnlWeeklyDays.Controls.Add(this.chkSun);
            this.pnlWeeklyDays.Controls.Add(this.chkWed);
            this.pnlWeeklyDays.Controls.Add(this.chkSat);
            this.pnlWeeklyDays.Controls.Add(this.chkMon);
            this.pnlWeeklyDays.Controls.Add(this.chkFri);
            this.pnlWeeklyDays.Controls.Add(this.chkTues);
            this.pnlWeeklyDays.Controls.Add(this.chkThurs);
            this.pnlWeeklyDays.Location = new System.Drawing.Point(2, 47);
            this.pnlWeeklyDays.Name = "pnlWeeklyDays";
            this.pnlWeeklyDays.Size = new System.Drawing.Size(298, 52);
            this.pnlWeeklyDays.TabIndex = 15;
            // 
            // chkSun
            // 
            this.chkSun.AutoSize = true;
            this.chkSun.Location = new System.Drawing.Point(118, 32);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(45, 17);
            this.chkSun.TabIndex = 14;
            this.chkSun.Tag = "7";
            this.chkSun.Text = "Sun";
            this.chkSun.UseVisualStyleBackColor = true;
            this.chkSun.CheckedChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            // 
            // chkWed
            // 
            this.chkWed.AutoSize = true;
            this.chkWed.Location = new System.Drawing.Point(118, 3);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(49, 17);
            this.chkWed.TabIndex = 10;
            this.chkWed.Tag = "3";
            this.chkWed.Text = "Wed";
            this.chkWed.UseVisualStyleBackColor = true;
            this.chkWed.CheckedChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            // 
            // chkSat
            // 
            this.chkSat.AutoSize = true;
            this.chkSat.Location = new System.Drawing.Point(62, 33);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(42, 17);
            this.chkSat.TabIndex = 13;
            this.chkSat.Tag = "6";
            this.chkSat.Text = "Sat";
            this.chkSat.UseVisualStyleBackColor = true;
            this.chkSat.CheckedChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            // 
            // chkMon
            // 
            this.chkMon.AutoSize = true;
            this.chkMon.Location = new System.Drawing.Point(9, 3);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(47, 17);
            this.chkMon.TabIndex = 8;
            this.chkMon.Tag = "1";
            this.chkMon.Text = "Mon";
            this.chkMon.UseVisualStyleBackColor = true;
            this.chkMon.CheckedChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            // 
            // chkFri
            // 
            this.chkFri.AutoSize = true;
            this.chkFri.Location = new System.Drawing.Point(9, 33);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(37, 17);
            this.chkFri.TabIndex = 12;
            this.chkFri.Tag = "5";
            this.chkFri.Text = "Fri";
            this.chkFri.UseVisualStyleBackColor = true;
            this.chkFri.CheckedChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            // 
            // chkTues
            // 
            this.chkTues.AutoSize = true;
            this.chkTues.Location = new System.Drawing.Point(62, 3);
            this.chkTues.Name = "chkTues";
            this.chkTues.Size = new System.Drawing.Size(50, 17);
            this.chkTues.TabIndex = 9;
            this.chkTues.Tag = "2";
            this.chkTues.Text = "Tues";
            this.chkTues.UseVisualStyleBackColor = true;
            this.chkTues.CheckedChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            // 
            // chkThurs
            // 
            this.chkThurs.AutoSize = true;
            this.chkThurs.Location = new System.Drawing.Point(173, 3);
            this.chkThurs.Name = "chkThurs";
            this.chkThurs.Size = new System.Drawing.Size(53, 17);
            this.chkThurs.TabIndex = 11;
            this.chkThurs.Tag = "4";
            this.chkThurs.Text = "Thurs";
            this.chkThurs.UseVisualStyleBackColor = true;
            this.chkThurs.CheckedChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            // 
            // gbDaily
            // 
            this.gbDaily.Controls.Add(this.dtDailyTime);
            this.gbDaily.Controls.Add(this.Time);
            this.gbDaily.Location = new System.Drawing.Point(88, 10);
            this.gbDaily.Name = "gbDaily";
            this.gbDaily.Size = new System.Drawing.Size(295, 107);
            this.gbDaily.TabIndex = 8;
            this.gbDaily.TabStop = false;
            // 
            // dtDailyTime
            // 
            this.dtDailyTime.CustomFormat = "hh:mm tt";
            this.dtDailyTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDailyTime.Location = new System.Drawing.Point(135, 40);
            this.dtDailyTime.Name = "dtDailyTime";
            this.dtDailyTime.ShowUpDown = true;
            this.dtDailyTime.Size = new System.Drawing.Size(75, 20);
            this.dtDailyTime.TabIndex = 7;
            // 
            // Time
            // 
            this.Time.AutoSize = true;
            this.Time.Location = new System.Drawing.Point(101, 43);
            this.Time.Name = "Time";
            this.Time.Size = new System.Drawing.Size(30, 13);
            this.Time.TabIndex = 6;
            this.Time.Tag = "Time";
            this.Time.Text = "Time";
            // 
            // pnlBackup
            // 
            this.pnlBackup.Controls.Add(this.lblLastRun);
            this.pnlBackup.Controls.Add(this.btnBrowseLocation);
            this.pnlBackup.Controls.Add(this.label8);
            this.pnlBackup.Controls.Add(this.tbBackup);
            this.pnlBackup.Location = new System.Drawing.Point(3, 12);
            this.pnlBackup.Name = "pnlBackup";
            this.pnlBackup.Size = new System.Drawing.Size(390, 79);
            this.pnlBackup.TabIndex = 11;
            // 
            // lblLastRun
            // 
            this.lblLastRun.AutoSize = true;
            this.lblLastRun.Location = new System.Drawing.Point(3, 9);
            this.lblLastRun.Name = "lblLastRun";
            this.lblLastRun.Size = new System.Drawing.Size(53, 13);
            this.lblLastRun.TabIndex = 13;
            this.lblLastRun.Tag = "Last Run Date";
            this.lblLastRun.Text = "Last Run:";
            // 
            // btnBrowseLocation
            // 
            this.btnBrowseLocation.Location = new System.Drawing.Point(353, 49);
            this.btnBrowseLocation.Name = "btnBrowseLocation";
            this.btnBrowseLocation.Size = new System.Drawing.Size(35, 23);
            this.btnBrowseLocation.TabIndex = 12;
            this.btnBrowseLocation.Tag = "...";
            this.btnBrowseLocation.Text = "...";
            this.btnBrowseLocation.UseVisualStyleBackColor = true;
            this.btnBrowseLocation.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 13);
            this.label8.TabIndex = 6;
            this.label8.Tag = "Backup Location";
            this.label8.Text = "Backup Location";
            // 
            // tbBackup
            // 
            this.tbBackup.Location = new System.Drawing.Point(3, 51);
            this.tbBackup.Name = "tbBackup";
            this.tbBackup.Size = new System.Drawing.Size(347, 20);
            this.tbBackup.TabIndex = 0;
            this.tbBackup.TextChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(320, 221);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Tag = "Cancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(245, 221);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 13;
            this.btnSave.Tag = "Save";
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmBackupSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 246);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpSched);
            this.Controls.Add(this.pnlBackup);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBackupSchedule";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "Database Backup";
            this.Text = "Database Backup";
            this.Load += new System.EventHandler(this.FrmBackupSchedule_Load);
            this.grpSched.ResumeLayout(false);
            this.grpSched.PerformLayout();
            this.gbHourly.ResumeLayout(false);
            this.gbHourly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHourly)).EndInit();
            this.gbMonthly.ResumeLayout(false);
            this.gbMonthly.PerformLayout();
            this.gbWeekly.ResumeLayout(false);
            this.gbWeekly.PerformLayout();
            this.pnlWeeklyDays.ResumeLayout(false);
            this.pnlWeeklyDays.PerformLayout();
            this.gbDaily.ResumeLayout(false);
            this.gbDaily.PerformLayout();
            this.pnlBackup.ResumeLayout(false);
            this.pnlBackup.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds the radio buttons, the hidden start date and time pickers and the four interval
        /// group boxes; its Tag is the text key "Schedule".
        /// </summary>
        private GroupBox grpSched;
        /// <summary>
        /// Hidden, but GetBackupSchedule loads it and SaveSchedule reads its hour and minute for
        /// the start time.
        /// </summary>
        private DateTimePicker dtStartTime;
        private Label label3;
        /// <summary>
        /// Hidden, but supplies the date part of the start time.
        /// </summary>
        private DateTimePicker dtStartDate;
        private RadioButton rdbHourly;
        private RadioButton rdbMonthly;
        private RadioButton rdbWeekly;
        private RadioButton rdbDaily;
        /// <summary>
        /// The four interval group boxes overlap at the same position; ShowIntervalTypePanel keeps
        /// one visible.
        /// </summary>
        private GroupBox gbHourly;
        private Label label4;
        /// <summary>
        /// Minimum 1, so an hourly interval of zero cannot be entered.
        /// </summary>
        private NumericUpDown nudHourly;
        private GroupBox gbMonthly;
        private Label label7;
        /// <summary>
        /// A drop-down list filled with the strings "1" to "31" on Load.
        /// </summary>
        private ComboBox cboDay;
        private DateTimePicker dtMonthlyTime;
        private Label label6;
        private GroupBox gbWeekly;
        private DateTimePicker dtWeeklyTime;
        private Label label5;
        private Panel pnlWeeklyDays;
        /// <summary>
        /// The seven day check boxes keep day numbers 1 to 7 in their Tags and raise
        /// txtBackupLocation_TextChanged, so ticking or clearing one updates the Save button.
        /// </summary>
        private CheckBox chkSun;
        private CheckBox chkWed;
        private CheckBox chkSat;
        private CheckBox chkMon;
        private CheckBox chkFri;
        private CheckBox chkTues;
        private CheckBox chkThurs;
        private GroupBox gbDaily;
        private DateTimePicker dtDailyTime;
        private Label Time;
        private Panel pnlBackup;
        private Button btnBrowseLocation;
        private Label label8;
        /// <summary>
        /// Holds the backup folder; an empty text keeps Save disabled.
        /// </summary>
        private TextBox tbBackup;
        private Button btnCancel;
        private Button btnSave;
        /// <summary>
        /// Shows the stored last run time when the row has one.
        /// </summary>
        private Label lblLastRun;
        #endregion

        /// <summary>
        /// Maps text keys (control Tags or day names) to display texts; null leaves all designer
        /// texts in place.
        /// </summary>
        private Hashtable m_htLanguage = null;
    }

   
   
}

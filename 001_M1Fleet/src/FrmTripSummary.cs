/*
 * Builds a trip summary for one device over a date range, for display in this dialog. The caller
 * sets DeviceName, DeviceNumber, StartDate and EndDate before showing the form. Load translates
 * the captions, copies the dates into the pickers and runs GetSummary; Search re-runs it with the
 * picker dates. GetSummary fetches Trip messages from DataManager and parses the comma-separated
 * distance, trip time and idle time fields of each trip report. It writes the totals and average
 * into the labels of pnlSummaryPanel, which is then shown, and the form grows to nMaxHeight.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using M1Fleet.Data;
using M1Fleet.Comms;

namespace M1Fleet
{
    public partial class FrmTripSummary : Form
    {
        #region Members

        /// <summary>
        /// Height of the form once the summary panel is shown; the designer sets a client height of
        /// 98, which leaves only the date row visible.
        /// </summary>
        internal const int nMaxHeight = 282;
        private DateTime m_dtStartDate;
        private DateTime m_dtEndDate;
        private string m_sDeviceName = string.Empty;
        private string m_sDeviceNumber = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Load is hooked here rather than in the designer, so SetLanguage and the first GetSummary
        /// run each time the form loads.
        /// </summary>
        public FrmTripSummary()
        {
            InitializeComponent();
            this.Load += new EventHandler(FrmTripSummary_Load);
        }

        #endregion

        #region Properties

        public string DeviceName
        {
            get { return m_sDeviceName; }
            set { m_sDeviceName = value; }
        }
        public string DeviceNumber
        {
            get { return m_sDeviceNumber; }
            set { m_sDeviceNumber = value; }
        }
        public DateTime StartDate
        {
            get { return m_dtStartDate; }
            set { m_dtStartDate = value; }
        }
        public DateTime EndDate
        {
            get { return m_dtEndDate; }
            set { m_dtEndDate = value; }
        }
        #endregion
        #region Methods

        private void GetSummary()
        {
            // Widens the range to whole days: start at 00:00:00 and end at 23:59:00 of the chosen
            // dates, so a single-day range still covers that day.
            m_dtStartDate = new DateTime(m_dtStartDate.Year, m_dtStartDate.Month, m_dtStartDate.Day, 0, 0, 0);
            m_dtEndDate = new DateTime(m_dtEndDate.Year, m_dtEndDate.Month, m_dtEndDate.Day, 23, 59, 0);

            DataTable tripMsgs = DataManager.GetMessagesByMsgType(m_sDeviceNumber, MessageType.Trip.ToString(),  m_dtStartDate, m_dtEndDate); 

            int count = 0;
            float distance = 0;
            System.TimeSpan totalTrip = new TimeSpan(0,0,0);
            System.TimeSpan totalIdle = new TimeSpan(0,0,0);
            string tag = string.Empty;

            foreach (DataRow row in tripMsgs.Rows)
            {
                string sMessage = row["Message"].ToString();

                // Only messages containing the trip-report marker, compared case-insensitively,
                // are counted and parsed; other Trip messages are skipped.
                if (sMessage.ToUpper().Contains(Main.strTripReport.ToUpper()))
                {
                    count += 1;//add trip count

                    // disect Total Distance traveled KM, Total trip time hh:mm, Total Idle Time hh:mm:ss
                    String[] informationArr = sMessage.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    // Each comma-separated piece is matched against the marker strings in its
                    // lowercased form, while the markers themselves are removed from the unlowered
                    // text.
                    foreach (string info in informationArr)// [total distance] [total trip time] [total idle time]
                    {
                        // The distance is read in km or miles, whichever unit marker the piece
                        // contains, and tag keeps the unit of the last distance piece seen. Text
                        // that float.TryParse rejects adds nothing to the total.
                        if (info.ToLower().Contains(Main.strDistance))   //caluate total distance.
                        {
                            if (info.ToLower().Contains(Main.strKM))
                            {
                                string strDistance = info.Replace(Main.strDistance, string.Empty);
                                strDistance = strDistance.Replace(Main.strKM, string.Empty);
                                strDistance = strDistance.Replace(" ", string.Empty);
                                tag = Main.strKM;
                                float disKM = 0;
                                if (float.TryParse(strDistance, out disKM))
                                {
                                    distance += disKM;
                                }

                            }
                            else if (info.ToLower().Contains(Main.strMiles))
                            {
                                string strDistance = info.Replace(Main.strDistance, string.Empty);
                                strDistance = strDistance.Replace(Main.strMiles, string.Empty);
                                strDistance = strDistance.Replace(" ", string.Empty);
                                tag = Main.strMiles;
                                float disMiles = 0;
                                if (float.TryParse(strDistance, out disMiles))
                                {
                                    distance += disMiles;
                                }
                            }
                        }
                        else if (info.ToLower().Contains(Main.strTripTime))  //calculae total trip time.
                        {
                            System.TimeSpan thisTrip = new TimeSpan(0, 0, 0);

                            // Hours and minutes come from the first two ':'-separated parts, so
                            // "1:50" becomes 1 h 50 min. With fewer than two parts or non-numeric
                            // text, int.Parse or the index throws.
                            string strTripTime = info.Replace(Main.strTripTime, string.Empty);
                            strTripTime = strTripTime.Replace(" ", string.Empty);
                            string[] TimeHourMin = strTripTime.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                            thisTrip = new TimeSpan(int.Parse(TimeHourMin[0]), int.Parse(TimeHourMin[1]), 0);

                            totalTrip = totalTrip.Add(thisTrip);
                            System.Diagnostics.Debug.WriteLine("Total Trip: " + totalTrip.Hours.ToString() + ":" + totalTrip.Minutes.ToString());
                        }
                        else if (info.ToLower().Contains(Main.sIdleTime))  //calculate total idle time.
                        {
                            System.TimeSpan thisIdle = new TimeSpan(0, 0, 0);

                            string strIdleTime = info.Replace(Main.sIdleTime, string.Empty);
                            strIdleTime = strIdleTime.Replace(" ", string.Empty);

                            // Only the first two parts are read, so a seconds part is not included
                            // in the idle total.
                            string[] TimeHourMin = strIdleTime.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

                            thisIdle = new TimeSpan(int.Parse(TimeHourMin[0]), int.Parse(TimeHourMin[1]), 0);

                            totalIdle = totalIdle.Add(thisIdle);
                            System.Diagnostics.Debug.WriteLine("Total Idle: " + totalIdle.Hours.ToString() + ":" + totalIdle.Minutes.ToString());
                        }
                    }
                }
            }

            // With no matching trips, distance and count are both zero and the float division
            // yields NaN rather than throwing; the check below catches that case. Example: 12.5 km
            // and 7.5 km over two trips give a total of 20.00 km and an average of 10.00 km.
            float distAvg = distance / count;
            lblTripCount.Text = count.ToString();

            if (distAvg.ToString("N2") != "NaN") //checks for dividing by 0
            {
                lblAvgDistance.Text = distAvg.ToString("N2") + " " + tag;
            }
            else
            {
                lblAvgDistance.Text = "0.00 " + tag;
            }

            lblTotalDistance.Text = distance.ToString("N2") + " " + tag;

            //calculate hh:mm formate.
            int totalMinutes = 0,
                totalIdleMinutes = 0,
                totalHours = 0,
                totalIdleHours = 0;

            // For more than one trip the hours come from the total hours, not the Hours part, so
            // totals of 24 hours or more are not wrapped. Example: 1:50 plus 0:40 gives 150
            // minutes, which shows as 2 hours and 150 % 60 = 30 minutes. A single trip uses the
            // parts of its TimeSpan directly.
            if (count > 1)
            {
                totalMinutes = Convert.ToInt32(totalTrip.TotalMinutes % 60);
                totalIdleMinutes = Convert.ToInt32(totalIdle.TotalMinutes % 60);
                totalHours = Convert.ToInt32(Math.Floor(totalTrip.TotalHours));
                totalIdleHours = Convert.ToInt32(Math.Floor(totalIdle.TotalHours));
            }
            else
            {
                totalMinutes = Convert.ToInt32(totalTrip.Minutes);
                totalIdleMinutes = Convert.ToInt32(totalIdle.Minutes);
                totalHours = Convert.ToInt32(totalTrip.Hours);
                totalIdleHours = Convert.ToInt32(totalIdle.Hours);
            }

            // The unit words come from the resource table for the configured language; the English
            // words stay if a key is missing.
            Hashtable translation = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage);
            string strHours = "hours";
            string strMinutes = "minutes";

            if (translation.Contains("hours"))
            {
                strHours = translation["hours"].ToString();
            }
            if (translation.Contains("minutes"))
            {
                strMinutes = translation["minutes"].ToString();
            }

            lblTotalTripTime.Text = totalHours.ToString() + " " + strHours + ", " + totalMinutes.ToString() + " " + strMinutes;
            lblTotalIdleTime.Text = totalIdleHours.ToString() + " " + strHours + ", " + totalIdleMinutes.ToString() + " " + strMinutes;

        }// End GetSummary

        #endregion

        #region Events

        /// <summary>
        /// Uses the picker values, not the properties set by the caller, so each search replaces
        /// the stored range. It then rebuilds the summary and expands the form.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            m_dtStartDate = dtStartDate.Value;
            m_dtEndDate = dtEndDate.Value;
            GetSummary();
            pnlSummaryPanel.Visible = true;
            this.Height = nMaxHeight;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// SetLanguage runs before GetSummary so that the title includes m_sDeviceName. The dates
        /// come from the StartDate and EndDate properties, so they must be set before the form is
        /// shown: a default DateTime is below DateTimePicker.MinDate, and assigning it throws.
        /// </summary>
        private void FrmTripSummary_Load(object sender, EventArgs e)
        {
            SetLanguage();
            dtStartDate.Value = m_dtStartDate;
            dtEndDate.Value = m_dtEndDate;
            GetSummary();
            pnlSummaryPanel.Visible = true;
            this.Height = nMaxHeight;
        }

        #endregion

        /// <summary>
        /// Translates captions by using each control's Tag as the resource key; controls with a
        /// null or blank Tag keep their designer text.
        /// </summary>
        private void SetLanguage()
        {
            Hashtable translation = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage);

            string strLangCode = string.Empty;
            Control ctr = null;

            // Sets the title to the translated form caption followed by the device name; if the
            // Tag has no entry, the designer caption stays and the device name is not shown.
            if (translation.Contains(this.Tag))
            {
                this.Text = translation[this.Tag.ToString()].ToString() + " : " + m_sDeviceName;
            }

            //Groups
            for (int i = 0; i < this.Controls.Count; i++)
            {
                ctr = this.Controls[i];
                if (ctr.Tag != null)
                {
                    if (ctr.Tag.ToString().Trim() != "")
                    {
                        strLangCode = ctr.Tag.ToString();
                        if (translation.ContainsKey(strLangCode)) ctr.Text = translation[strLangCode].ToString();
                    }
                }

            }
            // The panel's labels are not in this.Controls, so they are walked separately. Here an
            // empty translation is also skipped, so a label never ends up blank.
            for (int i = 0; i < pnlSummaryPanel.Controls.Count; i++)
            {
                ctr = pnlSummaryPanel.Controls[i];
                if (ctr.Tag != null)
                {
                    if (ctr.Tag.ToString().Trim() != "")
                    {
                        strLangCode = ctr.Tag.ToString();
                        if (translation.ContainsKey(strLangCode))
                        {
                            if (translation[strLangCode].ToString().Length > 0)
                            {
                                ctr.Text = translation[strLangCode].ToString();
                            }
                        }
                    }
                }

            }

        }
    }
}

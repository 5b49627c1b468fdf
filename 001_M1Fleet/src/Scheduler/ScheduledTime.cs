using System;
using System.Globalization;

namespace Pelvotra.M1.Scheduler
{
    /// <summary>
    /// A schedule given as a kind and its parameters, as the scheduled-task table stores them:
    /// <list type="bullet">
    /// <item>"Hourly", "3": every 3 hours (a number of hours, may be fractional), counted from the
    /// time NextRunTime is asked about.</item>
    /// <item>"Daily", "02:30 PM": every day at that time.</item>
    /// <item>"Weekly", "1,02:30 PM": every week on that day (1 = Monday through 7 = Sunday) at that
    /// time.</item>
    /// <item>"Monthly", "15,02:30:00 PM": every month on that day (1 to 31) at that time. In a
    /// month without that day it runs on the month's last day.</item>
    /// </list>
    /// A time may be "hh:mm tt", "hh:mm:ss tt" or 24-hour "HH:mm" and is read with the invariant
    /// culture, so the designator must be "AM" or "PM".
    /// </summary>
    public class ScheduledTime : IScheduledItem
    {
        private string m_sBase;
        private TimeSpan m_tsInterval;
        private TimeSpan m_tsTimeOfDay;
        private int m_nDay;

        public ScheduledTime(string Base, string Offset)
        {
            m_sBase = Base;
            switch (Base)
            {
                case "Hourly":
                    m_tsInterval = TimeSpan.FromHours(double.Parse(Offset));
                    break;
                case "Daily":
                    m_tsTimeOfDay = ParseTime(Offset);
                    break;
                case "Weekly":
                case "Monthly":
                    string[] sParts = Offset.Split(',');
                    m_nDay = int.Parse(sParts[0].Trim());
                    m_tsTimeOfDay = ParseTime(sParts[1]);
                    break;
                default:
                    throw new ArgumentException("Unknown schedule kind: " + Base, "Base");
            }
        }

        private static TimeSpan ParseTime(string sTime)
        {
            return DateTime.Parse(sTime.Trim(), CultureInfo.InvariantCulture).TimeOfDay;
        }

        public DateTime NextRunTime(DateTime time, bool AllowExact)
        {
            DateTime dtNext;
            switch (m_sBase)
            {
                case "Hourly":
                    return AllowExact ? time : time.Add(m_tsInterval);

                case "Daily":
                    dtNext = time.Date.Add(m_tsTimeOfDay);
                    if (IsTooEarly(dtNext, time, AllowExact))
                        dtNext = dtNext.AddDays(1);
                    return dtNext;

                case "Weekly":
                    // Day 7 is Sunday, which DayOfWeek numbers 0.
                    int nDaysAhead = ((m_nDay % 7) - (int)time.DayOfWeek + 7) % 7;
                    dtNext = time.Date.AddDays(nDaysAhead).Add(m_tsTimeOfDay);
                    if (IsTooEarly(dtNext, time, AllowExact))
                        dtNext = dtNext.AddDays(7);
                    return dtNext;

                default:
                    dtNext = DayOfMonth(time.Year, time.Month).Add(m_tsTimeOfDay);
                    if (IsTooEarly(dtNext, time, AllowExact))
                    {
                        DateTime dtNextMonth = new DateTime(time.Year, time.Month, 1).AddMonths(1);
                        dtNext = DayOfMonth(dtNextMonth.Year, dtNextMonth.Month).Add(m_tsTimeOfDay);
                    }
                    return dtNext;
            }
        }

        private static bool IsTooEarly(DateTime dtRun, DateTime time, bool AllowExact)
        {
            return dtRun < time || (dtRun == time && !AllowExact);
        }

        private DateTime DayOfMonth(int nYear, int nMonth)
        {
            return new DateTime(nYear, nMonth, Math.Min(m_nDay, DateTime.DaysInMonth(nYear, nMonth)));
        }
    }
}

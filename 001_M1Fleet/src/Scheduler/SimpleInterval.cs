using System;

namespace Pelvotra.M1.Scheduler
{
    /// <summary>
    /// Runs at StartTime and then every Interval after it, for example every 90 minutes counted
    /// from 08:00 on the start day.
    /// </summary>
    public class SimpleInterval : IScheduledItem
    {
        private DateTime m_dtStartTime;
        private TimeSpan m_tsInterval;

        public SimpleInterval(DateTime StartTime, TimeSpan Interval)
        {
            m_dtStartTime = StartTime;
            m_tsInterval = Interval;
        }

        public DateTime NextRunTime(DateTime time, bool AllowExact)
        {
            if (time < m_dtStartTime || (time == m_dtStartTime && AllowExact))
                return m_dtStartTime;

            // The last run at or before time, then one interval on when it is too early.
            long nIntervals = (time - m_dtStartTime).Ticks / m_tsInterval.Ticks;
            DateTime dtNext = m_dtStartTime.AddTicks(nIntervals * m_tsInterval.Ticks);
            if (dtNext < time || (dtNext == time && !AllowExact))
                dtNext = dtNext.Add(m_tsInterval);
            return dtNext;
        }
    }
}

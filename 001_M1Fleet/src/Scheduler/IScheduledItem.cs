using System;

namespace Pelvotra.M1.Scheduler
{
    /// <summary>
    /// A schedule: the times at which a job runs.
    /// </summary>
    public interface IScheduledItem
    {
        /// <summary>
        /// Returns the first run time at or after time when AllowExact is true, or the first run
        /// time after it when AllowExact is false.
        /// </summary>
        DateTime NextRunTime(DateTime time, bool AllowExact);
    }
}

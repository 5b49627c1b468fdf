namespace M1Fleet
{
    /// <summary>
    /// The type column of a scheduled task: 0 hourly, 1 daily, 2 weekly, 3 monthly.
    /// </summary>
    public enum ScheduleType
    {
        Hourly = 0,
        Daily = 1,
        Weekly = 2,
        Monthly = 3
    }

    /// <summary>
    /// The day numbers of a weekly schedule, as the day check boxes' tags give them: Mon = 1
    /// through Sun = 7.
    /// </summary>
    public enum Weekdays
    {
        Mon = 1,
        Tue = 2,
        Wed = 3,
        Thu = 4,
        Fri = 5,
        Sat = 6,
        Sun = 7
    }
}

using System;

namespace EvmeVio.Application.Calendar
{
    /// <summary>
    /// The CalendarPeriod defines the range of a calendar entry.
    /// </summary>
    public enum CalendarPeriod
    {
        Day,
        Week,
        DayOfWeek,
        Month
    }    
}

using System;
using EvmeVio.Application.Calendar.Configuration;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio
{
    /// <summary>
    /// A calendar day that also carries the team member's attendance (present, sick, exempted) for
    /// that day; the calendar creates its days as McCalendarDay.
    /// </summary>
    public class McCalendarDay : CalendarDay
    {
        public McCalendarDay(Calendar calendar, DateTime date, int index)
            : base(calendar, date, index)
        {
        }

        public DayScheduleType DayScheduleType { get; set; }
    }
}

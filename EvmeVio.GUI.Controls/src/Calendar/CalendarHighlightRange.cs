using System;

namespace EvmeVio.GUI.Controls.Calendar
{
    /// <summary>
    /// A weekly time range (for example Monday 09:00-17:00) whose time units the calendar marks as
    /// highlighted (working hours).
    /// </summary>
    public class CalendarHighlightRange
    {
        public CalendarHighlightRange()
        {
        }

        public CalendarHighlightRange(DayOfWeek day, TimeSpan startTime, TimeSpan endTime)
        {
            DayOfWeek = day;
            StartTime = startTime;
            EndTime = endTime;
        }

        public DayOfWeek DayOfWeek { get; set; }

        public TimeSpan StartTime { get; set; }

        public TimeSpan EndTime { get; set; }
    }
}

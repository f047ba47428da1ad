using System;
using System.Collections.Generic;
using System.Drawing;

namespace EvmeVio.GUI.Controls.Calendar
{
    /// <summary>
    /// One day of the calendar view: its header, its day top (for items of whole days) and its time
    /// units. The calendar lays the bounds out through its renderer.
    /// </summary>
    public class CalendarDay : ICalendarSelectableElement
    {
        public CalendarDay(Calendar calendar, DateTime date, int index)
        {
            Calendar = calendar;
            Date = date.Date;
            Index = index;
            DayTop = new CalendarDayTop(this);
            ContainedItems = new List<CalendarItem>();
            int count = 24 * 60 / (int)calendar.TimeScale;
            TimeUnits = new CalendarTimeScaleUnit[count];
            for (int i = 0; i < count; i++)
            {
                TimeUnits[i] = new CalendarTimeScaleUnit(this, i, Date.AddMinutes(i * (int)calendar.TimeScale), TimeSpan.FromMinutes((int)calendar.TimeScale));
            }
        }

        public Calendar Calendar { get; private set; }

        public DateTime Date { get; private set; }

        /// <summary>
        /// Position of the day in the view, 0 for the first day shown.
        /// </summary>
        public int Index { get; private set; }

        public Rectangle Bounds { get; internal set; }

        public Rectangle HeaderBounds { get; internal set; }

        /// <summary>
        /// The part below the header (day top and time units, or the item area of a short day).
        /// </summary>
        public Rectangle BodyBounds { get; internal set; }

        public CalendarDayTop DayTop { get; private set; }

        public CalendarTimeScaleUnit[] TimeUnits { get; private set; }

        /// <summary>
        /// Items drawn in this day (filled by the layout).
        /// </summary>
        public List<CalendarItem> ContainedItems { get; private set; }

        public bool Selected { get; internal set; }

        public int CompareTo(ICalendarSelectableElement other)
        {
            return Date.CompareTo(other.Date);
        }
    }

    /// <summary>
    /// The strip under a day header where items that last whole days are shown.
    /// </summary>
    public class CalendarDayTop : ICalendarSelectableElement
    {
        public CalendarDayTop(CalendarDay day)
        {
            Day = day;
        }

        public CalendarDay Day { get; private set; }

        public Calendar Calendar { get { return Day.Calendar; } }

        public DateTime Date { get { return Day.Date; } }

        public Rectangle Bounds { get; internal set; }

        public bool Selected { get; internal set; }

        public int CompareTo(ICalendarSelectableElement other)
        {
            return Date.CompareTo(other.Date);
        }
    }

    /// <summary>
    /// One slot of the time scale of a day (for example 09:15-09:30).
    /// </summary>
    public class CalendarTimeScaleUnit : ICalendarSelectableElement
    {
        public CalendarTimeScaleUnit(CalendarDay day, int index, DateTime date, TimeSpan duration)
        {
            Day = day;
            Index = index;
            Date = date;
            Duration = duration;
        }

        public CalendarDay Day { get; private set; }

        public Calendar Calendar { get { return Day.Calendar; } }

        public int Index { get; private set; }

        public DateTime Date { get; private set; }

        public TimeSpan Duration { get; private set; }

        public int Hours { get { return Date.Hour; } }

        public int Minutes { get { return Date.Minute; } }

        public Rectangle Bounds { get; internal set; }

        /// <summary>
        /// True while the unit lies in the scrolled window of the day.
        /// </summary>
        public bool Visible { get; internal set; }

        public bool Selected { get; internal set; }

        /// <summary>
        /// True when the unit lies in one of the calendar's highlight ranges (working hours).
        /// </summary>
        public bool Highlighted { get; internal set; }

        public int CompareTo(ICalendarSelectableElement other)
        {
            return Date.CompareTo(other.Date);
        }
    }

    /// <summary>
    /// A row of (up to) seven days of the view, starting at StartDate.
    /// </summary>
    public class CalendarWeek
    {
        public CalendarWeek(Calendar calendar, DateTime startDate)
        {
            Calendar = calendar;
            StartDate = startDate.Date;
        }

        public Calendar Calendar { get; private set; }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get { return StartDate.AddDays(6); } }

        public Rectangle Bounds { get; internal set; }
    }
}

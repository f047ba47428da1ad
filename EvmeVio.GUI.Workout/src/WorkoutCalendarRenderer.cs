using System;
using System.Drawing.Drawing2D;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout
{
    /// <summary>
    /// Month renderer of the workout calendar. The view range starts at the first day of the week of
    /// the shown month, so it holds days of the neighbouring months: those days (outside the month of
    /// RefDate) are hatched like days outside the view range.
    /// </summary>
    public class WorkoutCalendarRenderer : CalendarMonthViewRenderer
    {
        public WorkoutCalendarRenderer(EvmeVioCalendar c) : base(c)
        {
        }

        /// <summary>
        /// A date in the month the view shows.
        /// </summary>
        public DateTime RefDate { get; set; }

        public override void OnDrawDay(CalendarRendererDayEventArgs e)
        {
            if (e.Day.Date.Month != RefDate.Month || e.Day.Date.Year != RefDate.Year)
            {
                using (var otherMonthBg = new HatchBrush(HatchStyle.BackwardDiagonal, EvmeVioStyle.Gray_10, EvmeVioStyle.Background))
                    e.Graphics.FillRectangle(otherMonthBg, e.Day.Bounds);
            }

            base.OnDrawDay(e);
        }
    }
}

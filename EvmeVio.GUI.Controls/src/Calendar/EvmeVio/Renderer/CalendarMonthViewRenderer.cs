using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer
{
    /// <summary>
    /// Renderer class for the <see cref="EvmeVioCalendar"/> control.
    /// Draws the month with simple dates and has only one item content for drawing simple text.
    /// </summary>
    public class CalendarMonthViewRenderer : CalendarAppointmentModeRenderer
    {
        #region Ctor

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="c">Owner calendar</param>
        public CalendarMonthViewRenderer(EvmeVioCalendar c) : base(c)
        {
            // The month view overrides the shared colour table so that day, today and week-header
            // borders all use the same light gray.
            ColorTable.DayBorder = EvmeVioStyle.Gray_20;
            ColorTable.TodayBorder = EvmeVioStyle.Gray_20;
            ColorTable.WeekHeaderBorder = EvmeVioStyle.Gray_20;
            ColorTable.WeekHeaderBackground = EvmeVioStyle.Background;
            ColorTable.WeekHeaderText = EvmeVioStyle.Gray_90;
        }

        #endregion

        #region ICalendarRenderer Members

        /// <summary>
        /// Return the spacer width between the first and second part of work shifts.
        /// </summary>
        protected override int WorkShiftSpacerWidth
        {
            // The month view reserves no spacer, so day headers and items use the full day width.
            get { return 0; }
        }

        /// <summary>
        /// Raised when the Day is to be drawn.
        /// </summary>
        /// <param name="e">Enclosing information.</param>
        public override void OnDrawDayBorder(CalendarRendererDayEventArgs e)
        {
            using (var borderPen = new Pen(EvmeVioStyle.Gray_20))
                e.Graphics.DrawRectangle(borderPen, e.Day.BodyBounds);
        }

        /// <summary>
        /// Raised when the Day Header background is to be drawn.
        /// </summary>
        /// <param name="e">Enclosing information.</param>
        public override void OnDrawDayHeaderBackground(CalendarRendererDayEventArgs e)
        {
            // Selection overrides the today highlight, and any other day gets the light gray
            // header.
            using (var bgColor = new SolidBrush(
                        e.Day.Selected 
                            ? EvmeVioStyle.Gray_50
                            : (e.Day.Date == DateTime.Now.Date
                                    ? EvmeVioStyle.GetProductColor(ColorGraduations.Header)
                                    : EvmeVioStyle.Gray_10)))
            {                            
                // first, fill everything with the background.
                e.Graphics.FillRectangle(bgColor, e.Day.HeaderBounds);
            }
        }

        /// <summary>
        /// Raised when the Day Header text is to be drawn.
        /// </summary>
        /// <param name="e">Enclosing information.</param>
        /// <param name="today">True to indicate that this day is today.</param>
        public override void OnDrawDayHeaderText(CalendarRendererBoxEventArgs e, bool today)
        {
            // Today's header text is drawn in a darker gray than other days so it stands out on
            // the highlighted header.
            GUITools.DrawText(e.Graphics, e.Bounds, ContentAlignment.MiddleLeft,
               e.Text,
               e.Font, today, 
               today ? EvmeVioStyle.Gray_50 : EvmeVioStyle.Gray_20,
               EvmeVioStyle.Background);
        }

        /// <summary>
        /// Raised when a Day needs to be drawn.
        /// </summary>
        /// <param name="e">Enclosing information.</param>
        public override void OnDrawDay(CalendarRendererDayEventArgs e)
        {
            // Days of the visible grid that fall outside the calendar's view range are hatched
            // over their whole bounds before anything else is drawn, so the border, header and
            // base content are painted on top of the hatch.
            if (!Calendar.ViewIntersects(e.Day.Date.Date, e.Day.Date.DayEnd()))
            {
                using (var nonWorkingBg = 
                    new HatchBrush(HatchStyle.BackwardDiagonal, EvmeVioStyle.Gray_10, EvmeVioStyle.Background))
                    e.Graphics.FillRectangle(nonWorkingBg, e.Day.Bounds);
            }

            using (var headerSeperatorPen = new Pen(EvmeVioStyle.Gray_20))
                e.Graphics.DrawLine(headerSeperatorPen,
                        e.Day.HeaderBounds.Left, e.Day.HeaderBounds.Bottom,
                        e.Day.HeaderBounds.Right, e.Day.HeaderBounds.Bottom);

            // The base call comes last so the header line and the hatch stay underneath whatever
            // the base renderer draws.
            base.OnDrawDay(e);
        }

        /// <summary>
        /// Raised when the actual item content for the item is to be drawn.
        /// </summary>
        /// <param name="e">Enclosing information.</param>
        public override void OnDrawItemContent(CalendarRendererItemBoundsEventArgs e)
        {
            // Colour priority is selected or plain table colour, then the item's own background,
            // then the appointment category. The last one that applies wins and decides only the
            // text colour.
            Color c = e.Item.Selected ? ColorTable.ItemSelectedBackground : ColorTable.ItemBackground;

            if (!e.Item.BackgroundColor.IsEmpty)
            {
                c = e.Item.BackgroundColor;
            }

            var appointment = e.Item.Tag as Appointment;
            if (appointment != null && appointment.CategoryObject != null)
            {
                c = appointment.CategoryObject.Color;
            }

            // A brightness below 0.8 gives white text and anything brighter gives black. For
            // example, a mid gray at 0.5 gets white text and a pale yellow at 0.9 gets black.
            using (var brush = new SolidBrush(
                            c.GetBrightness() < 0.8f
                                ? Color.White : Color.Black))
            {
                // The start time is drawn 2 px from the left edge, and the title starts 42 px in
                // to leave room for the time. The title's Y comes from e.Bounds, while the time's
                // Y comes from e.Item.Bounds.
                e.Graphics.DrawString(e.Item.StartDate.ToShortTimeString(), _itemContentRenderer.TimeFont, brush,
                    e.Item.Bounds.X + 2, e.Item.Bounds.Y + 3);

                e.Graphics.DrawString(e.Item.Text, _itemContentRenderer.TitleFont, brush,
                    e.Item.Bounds.X + 42, e.Bounds.Y + 3);
            }
        }

        #endregion
    }
}

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Localization;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer
{
    /// <summary>
    /// Renderer class for the EvmeVioCalendar Control.
    /// </summary>
    public class CalendarWeekViewRenderer : CalendarAppointmentModeRenderer
    {
        private DateTime _currentDay;
        private int _workShiftSpacerWidth;

        #region Ctor

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="c">Owner calendar</param>
        public CalendarWeekViewRenderer(EvmeVioCalendar c) : base(c)
        {
            // The width is computed once, when the renderer is created. Later changes to the
            // work-shift setting or the team member's display mode take effect only with a new
            // renderer.
            _workShiftSpacerWidth = GetWorkShiftSpacerWidth;
        }

        #endregion

        /// <summary>
        /// Return the spacer width between the first and second part of work shifts.
        /// </summary>
        protected override int WorkShiftSpacerWidth
        {
            get 
            {
                return _workShiftSpacerWidth;
            }
        }

        private int GetWorkShiftSpacerWidth
        {
            get 
            {
                // Shared display mode is treated as the resource view, which always gets a 5 px
                // spacer whatever the work-shift setting.
                bool resourceView = (EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false)
                    .CalendarDisplayMode == CalendarDisplayModes.SlimSize);
                
                if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts)
                {
                    if (!resourceView)
                    {
                        // With work shifts the single-user view reserves 45 px. Without them it
                        // reserves 30 px.
                        return 45;
                    }
                    else // resource View
                    {
                        return 5;
                    }
                }
                else
                {
                    if (!resourceView)
                    {
                        return 30;
                    }
                    else // resource View
                    {
                        return 5;
                    }
                }
            } // Accessor
        }

        #region CalendarAppointmentModeRenderer Overrides

        /// <summary>
        /// Raised when a Day needs to be drawn.
        /// </summary>
        /// <param name="e">Enclosing information.</param>
        public override void OnDrawDay(CalendarRendererDayEventArgs e)
        {
            // The day is remembered here because the header text and background overrides get only
            // box or day arguments. It relies on OnDrawDay running before the header callbacks of
            // the same day.
            _currentDay = e.Day.Date;
            base.OnDrawDay(e);
        }

        #endregion


        #region ICalendarRenderer Members

        /// <summary>
        /// Raised when the Day Header background is to be drawn.
        /// </summary>
        /// <param name="e">Enclosing information.</param>
        public override void OnDrawDayHeaderBackground(CalendarRendererDayEventArgs e)
        {
            if (_currentDay.Date == DateTime.Now.Date)
            {
                using (var headerBrush = new SolidBrush(EvmeVioStyle.MainProductColor))
                {
                    // Today's highlight stops before the spacer, so a 200 px header with a 45 px
                    // spacer is filled 155 px wide.
                    Rectangle r = new Rectangle(e.Day.HeaderBounds.X, e.Day.HeaderBounds.Y,
                        e.Day.HeaderBounds.Width - WorkShiftSpacerWidth, e.Day.HeaderBounds.Height);
                    e.Graphics.FillRectangle(headerBrush, r);
                }
            }
            else
                base.OnDrawDayHeaderBackground(e);
        }

        /// <summary>
        /// Raised when the Day Header text is to be drawn.
        /// </summary>
        /// <param name="e">Enclosing information.</param>
        /// <param name="today">True to indicate that this day is today.</param>
        public override void OnDrawDayHeaderText(CalendarRendererBoxEventArgs e, bool today)
        {
            if (!(e.Calendar is EvmeVioCalendar))
            {
                base.OnDrawDayHeaderText(e, today);
                return;
            }
            if ((e.Calendar as EvmeVioCalendar).Icon != null)
            {
                Image img = (e.Calendar as EvmeVioCalendar).Icon;
                // The 16×16 icon is centred on the width left after the spacer and shifted 14 px
                // left. Any calendar with an icon always shows it instead of the date text.
                Rectangle r = new Rectangle(
                    e.Bounds.X + ((e.Bounds.Width - WorkShiftSpacerWidth) / 2) - 14,
                    e.Bounds.Y, 16, 16);

                e.Graphics.DrawImage(img, r);
                return;
            }
            // Texts shorter than three characters, such as a calendar-week label, are not drawn.
            if (e.Text.Length < 3) // CWeek
                return;

            Rectangle re = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - WorkShiftSpacerWidth, e.Bounds.Height);

            // The shown text is built from the remembered day in the current culture, not from
            // e.Text.
            String text = _currentDay.ToString("dddd dd. MMM", LocalizationProperties.CurrentCulture);
            TextRenderer.DrawText(e.Graphics, text, e.Font, re, (today ? Color.White : ColorTable.WeekDayName), e.Format);
        }

        #endregion
    }
}

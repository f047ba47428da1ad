/*
 * Draws a resource calendar in compact form. Each day header shows only the calendar icon, time
 * units are tinted by working hours across the whole calendar width, and items become plain red
 * bars with no border or text. The icon bounds stored when the header is drawn connect painting to
 * mouse handling. The MouseMove handler wired in the constructor shows the calendar Title as a
 * tooltip while the pointer is over the icon, and hides it when the pointer leaves or after one
 * second. Nothing is shown before the first header paint, because the bounds start out empty.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using Timer = System.Windows.Forms.Timer;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer
{
    public class CalendarResourceCompactModeRenderer : CalendarAppointmentModeRenderer
    {
        /// <summary>
        /// True while the tooltip is shown; it stops repeated mouse moves over the icon from
        /// showing it again.
        /// </summary>
        private bool _isToolTopVisible;
        /// <summary>
        /// The icon area of the last drawn header, in the coordinates of the calendar's parent. It
        /// is Empty until the first header paint.
        /// </summary>
        private Rectangle _dayHeaderBounds = Rectangle.Empty;
        private readonly ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Hides the tooltip one second after it is shown.
        /// </summary>
        private readonly Timer _hideToolTipTimer = new Timer { Interval = 1000 };
        public CalendarResourceCompactModeRenderer(EvmeVioCalendar c)
            : base(c)
        {
            c.MouseMove += CalendarMouseMove;
        }

        private void CalendarMouseMove(object sender, MouseEventArgs e)
        {
            if (_dayHeaderBounds == Rectangle.Empty) return;

            if (Calendar.Parent == null) return;
            // The pointer is read in screen coordinates and mapped to the parent's client area,
            // matching the coordinates stored in _dayHeaderBounds.
            var mousePosition = Calendar.Parent.PointToClient(Control.MousePosition);

            if (_dayHeaderBounds.Contains(mousePosition))
            {
                if (_isToolTopVisible)
                {
                    return;
                }
                var b = _dayHeaderBounds;
                _toolTip.Show(EvmeVioCalendar.Title, Calendar.Parent, b.Right, b.Bottom);
                // Start timer to hide tool tip
                _isToolTopVisible = true;
                _hideToolTipTimer.Start();
                // The tick stops the timer, clears the flag and hides the tooltip, so a later
                // hover can show it again.
                _hideToolTipTimer.Tick += (s, args) =>
                {
                    _hideToolTipTimer.Stop();
                    _isToolTopVisible = false;
                    _toolTip.Hide(Calendar.Parent);
                };
            }
            else
            {
                // Leaving the icon hides a visible tooltip at once.
                if (!_isToolTopVisible) return;
                _isToolTopVisible = false;
                _toolTip.Hide(Calendar.Parent);
            }
        }

        public override void OnDrawDayHeaderText(CalendarRendererBoxEventArgs e, bool today)
        {
            if (!(e.Calendar is EvmeVioCalendar))
            {
                base.OnDrawDayHeaderText(e, today);
                return;
            }

            // A 20x20 box centred on the header: for bounds X=100 and width 60, X = 100+30-10 =
            // 120. It is offset by the calendar's Bounds into parent coordinates for the mouse
            // check, and no header text is drawn.
            var r = new Rectangle(e.Bounds.X + (e.Bounds.Width / 2) - 10, e.Bounds.Y, 20, 20);
            _dayHeaderBounds = new Rectangle(e.Calendar.Bounds.X + r.X, e.Calendar.Bounds.Y + r.Y, r.Width, r.Height);

            if ((e.Calendar as EvmeVioCalendar).Icon != null)
            {
                var img = (e.Calendar as EvmeVioCalendar).Icon;
                e.Graphics.DrawImage(img, r);
            }
        }

        /// <summary>
        /// The base day top is not drawn first here, unlike in CalendarEvmeVioRenderer.
        /// </summary>
        public override void OnDrawDayTop(CalendarRendererDayEventArgs e)
        {
            Rectangle r = new Rectangle(e.Day.DayTop.Bounds.Location, new Size(e.Day.DayTop.Bounds.Width, e.Day.DayTop.Bounds.Height));

            using (SolidBrush fillBrush = new SolidBrush(Color.FromArgb(250, 250, 250)))
                e.Graphics.FillRectangle(fillBrush, r);

            using (var p = new Pen(GUITools.GetColor(EvmeVioColors.Gray)))
            {
                e.Graphics.DrawLine(p, r.X, r.Y, r.Right, r.Y);
                e.Graphics.DrawLine(p, r.X, r.Bottom, r.Right, r.Bottom);
            }

            var day = EvmeVioCalendar.GetAttendance(e.Day.Date);

            if (day == null) return;

            // Only sick and exempted days get a label, centred under the header; other schedule
            // types show nothing.
            if (day.Id == DayScheduleType.SickId || day.Id == DayScheduleType.ExcemptedId)
            {
                var fnt = new Font("Tahoma", 8.5F);
                var length = e.Graphics.MeasureString(day.DisplayText, fnt).Width + 1;
                var r2 = new Rectangle(e.Day.Bounds.X + e.Day.Bounds.Width / 2 - (int)(length / 2), e.Day.Bounds.Y + DayHeaderHeight + DayTopItemsPadding + 6, (int)length, DayHeaderHeight);
                using (SolidBrush brush = new SolidBrush(Color.Black))
                    e.Graphics.DrawString(day.DisplayText, fnt, brush, r2);
            }
        }

        public override void OnDrawDayTimeUnit(CalendarRendererTimeUnitEventArgs e)
        {
            // Without an application instance there is no working-hours configuration, so the base
            // drawing is used.
            if (EvmeVioApplication.Instance == null)
            {
                base.OnDrawDayTimeUnit(e);
                return;
            }

            // FirstOrDefault gives null for a weekday with no entry; such a day is drawn as
            // closed.
            var bh = EvmeVioApplication.Instance.CalendarManager.Configuration.WorkingHours.FirstOrDefault(wh => wh.Day == e.Unit.Date.DayOfWeek);
            var timeUnitTme = e.Unit.Date - e.Unit.Date.Date;
            var opening = bh != null ? bh.Opening - bh.Opening.Date : TimeSpan.Zero;
            var closing = bh != null ? bh.Closing - bh.Closing.Date : TimeSpan.Zero;

            // The default open-hour tint is Green at alpha 24. Highlight and then closed override
            // it, and selection is not shown in this mode.
            var highlightColor = Color.FromArgb(24, EvmeVioStyle.Green);
            var isWorkingHour = timeUnitTme >= opening && timeUnitTme < closing;

            if (EvmeVioCalendar.IsHighlighted)
            {
                highlightColor = _colorTable.HighlightColor;
            }

            if (!isWorkingHour)
            {
                highlightColor = _colorTable.TimeUnitClosedBackground;
            }

            using (SolidBrush brush = new SolidBrush(highlightColor))
            {
                // The fill runs from the unit's X across the full calendar width, which is wider
                // than the unit itself.
                var r = new Rectangle(e.Unit.Bounds.X, e.Unit.Bounds.Y, e.Calendar.Width, e.Unit.Bounds.Height);
                e.Graphics.FillRectangle(brush, r);
            }

            // Full-hour units get a dark top rule and the others a light one; no time labels are
            // drawn in this mode.
            using (Pen pen = new Pen(e.Unit.Minutes == 0 ? ColorTable.TimeUnitBorderDark : ColorTable.TimeUnitBorderLight))
            {
                e.Graphics.DrawLine(pen, e.Unit.Bounds.Location, new Point(e.Unit.Bounds.Right, e.Unit.Bounds.Top));
            }
        }

        public override void OnDrawItemBackground(CalendarRendererItemBoundsEventArgs e)
        {
            // Every item is an opaque red bar from its X across the calendar width, regardless of
            // its category or selection.
            var rect = new Rectangle(e.Item.Bounds.X, e.Item.Bounds.Y, e.Calendar.Width, e.Item.Bounds.Height);
            var color = EvmeVioStyle.Red;

            ItemFill(e, rect, Color.FromArgb(255, color), Color.FromArgb(255, color));
        }

        /// <summary>
        /// These empty overrides leave items with no border and no text.
        /// </summary>
        public override void OnDrawItemBorder(CalendarRendererItemBoundsEventArgs e)
        {
        }

        public override void OnDrawItemContent(CalendarRendererItemBoundsEventArgs e)
        {
        }
    }
}

/*
 * Paints the days, time units and items of an EvmeVioCalendar on top of CalendarSystemRenderer.
 * OnDrawDay drives the paint of one day: header background, header text, time units, the day-top
 * strip and the border, in that order. Time units are shaded from the application's configured
 * working hours, the calendar's highlight flag and selection. Items are coloured from their
 * appointment data, and ItemContentRenderer then draws their text. Scale, IsInPlanningMode and the
 * protected _colorTable are shared with subclasses, which override single steps.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.GUI.Calendar;
using EvmeVio.GUI.Style;
using Tools = EvmeVio.Localization.Tools;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer
{
    public class CalendarEvmeVioRenderer : CalendarSystemRenderer
    {
        /// <summary>
        /// The same instance is installed as ColorTable in the constructor. _colorTable gives
        /// access to McColorTable-only colours such as HighlightColor and TimeUnitClosedBackground,
        /// while ColorTable serves the shared ones.
        /// </summary>
        protected McColorTable _colorTable = new McColorTable();

        /// <summary>
        /// Percentage zoom, where 100 means normal size. Below 100, OnDrawDayTimeUnit fades the
        /// minute borders and drops the time labels in closed hours, and subclasses may derive unit
        /// heights from it.
        /// </summary>
        public virtual int Scale { get; set; } = 100;

        public CalendarEvmeVioRenderer(EvmeVioCalendar c)
            : base(c)
        {
            ColorTable = _colorTable;
            ItemRoundness = 0;
            ItemsPadding = 0;
            EvmeVioCalendar = c;
        }

        /// <summary>
        /// The getter always reports 0, so layout reserves no shadow space. A set value still
        /// reaches the base, but it is never read back through this property.
        /// </summary>
        public override int ItemShadowPadding
        {
            get { return 0; }
            set
            {
                base.ItemShadowPadding = value;
            }
        }

        public override Int32 TimeScaleWidth
        {
            get { return 0; }
        }

        public override int DayHeaderHeight
        {
            get { return 25; }
        }

        public bool IsInPlanningMode { get; set; }

        /// <summary>
        /// Pixels trimmed from the right of time units and items. It is 0 here, so the trimmed
        /// rectangles equal the full bounds unless a subclass overrides it.
        /// </summary>
        protected virtual int WorkShiftSpacerWidth
        {
            get { return 0; }
        }

        protected EvmeVioCalendar EvmeVioCalendar { get; set; }

        protected static Color FromHex(String color)
        {
            return global::EvmeVio.GUI.Controls.Calendar.CalendarColorTable.FromHex(color);
        }

        public override void OnDrawDayNameHeaders(CalendarRendererEventArgs e)
        {
            DateTime current;
            DateTime now = DateTime.Now;
            // Steps back to the first day of the week. Example: on a Wednesday (3) with
            // FirstDayOfWeek Monday (1), the offset is -3 + 1 = -2, giving Monday. Only the
            // weekday name of each column is used, not the date.
            current = now.AddDays((-(int)(DateTime.Now.DayOfWeek) % 7) + (int)Calendar.FirstDayOfWeek);
            for (int i = 0; i < DayNameHeaderColumns.Length; i++)
            {
                CalendarEvmeVioRenderer calendarEvmeVioRenderer = this;
                CalendarRendererEventArgs calendarRendererEventArg = e;
                Rectangle rectangle = DayNameHeaderColumns[i];
                now = current.AddDays((double)i);
                calendarEvmeVioRenderer.OnDrawDayNameHeader(new CalendarRendererBoxEventArgs(calendarRendererEventArg, rectangle, now.ToString("dddd", LocalizationProperties.CurrentCulture), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter));
            }
        }

        public override void OnDrawDay(CalendarRendererDayEventArgs e)
        {
            var day = e.Day;

            // Two text boxes share the header bounds: the bold day number, and the centred weekday
            // name that only Expanded mode draws.
            var dayHeaderTitleRenderArgs = new CalendarRendererBoxEventArgs(e,
                day.HeaderBounds,
                day.Date.Day.ToString(),
                TextFormatFlags.VerticalCenter);

            dayHeaderTitleRenderArgs.Font = new Font(Calendar.Font, FontStyle.Bold);

            var dayHeaderRenderArgs = new CalendarRendererBoxEventArgs(e,
                day.HeaderBounds,
                day.Date.ToString("dddd", LocalizationProperties.CurrentCulture),
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);            

            OnDrawDayHeaderBackground(e);

            if (Calendar.DaysMode == CalendarDaysMode.Short)
            {
                // In Short mode, the first visible day and the first day of each month show the
                // day and the month, for example 01 Mar in an English culture.
                if (day.Index == 0 || day.Date.Day == 1)
                {
                    dayHeaderTitleRenderArgs.Text = day.Date.ToString("dd MMM", LocalizationProperties.CurrentCulture);
                }
            }

            // The override of OnDrawDayHeaderText draws the calendar Title or Icon rather than
            // this text, and uses the text only as a length gate. A bare day number such as "5"
            // (length 1) therefore draws nothing when there is no icon.
            OnDrawDayHeaderText(dayHeaderTitleRenderArgs, e.Day.Date == DateTime.Now.Date);

            if (e.Calendar.DaysMode == CalendarDaysMode.Expanded)
            {
                OnDrawDayHeaderText(dayHeaderRenderArgs, e.Day.Date == DateTime.Now.Date);
            }

            // Order matters: later steps paint over earlier ones wherever their areas overlap.
            OnDrawDayTimeUnits(e);
            OnDrawDayTop(e);
            OnDrawDayBorder(e);
        }

        public override void OnDrawDayHeaderText(CalendarRendererBoxEventArgs e, Boolean today)
        {
            if (!(e.Calendar is EvmeVioCalendar))
            {
                base.OnDrawDayHeaderText(e, today);
                return;
            }

            // With an icon, a 16x16 image is placed just left of the header centre. For bounds
            // X=100 and width 60, X = 100+30-14 = 116. The title text is not drawn in this case.
            if ((e.Calendar as EvmeVioCalendar).Icon != null)
            {
                var img = (e.Calendar as EvmeVioCalendar).Icon;
                var rec = new Rectangle(e.Bounds.X + (e.Bounds.Width / 2) - 14, e.Bounds.Y, 16, 16);
                e.Graphics.DrawImage(img, rec);
            }
            else
            {
                // Header texts shorter than 3 characters, such as a plain day number, draw
                // nothing.
                if (e.Text.Length < 3) return;

                // The title box starts at the header but spans the calendar width minus the
                // calendar's X position, so the centred title can reach past the day's own column.
                var rec = new Rectangle(e.Bounds.Location, new Size(e.Calendar.Width - Calendar.Location.X, e.Bounds.Height));

                TextRenderer.DrawText(e.Graphics, (e.Calendar as EvmeVioCalendar).Title, e.Font, rec, (today ? ColorTable.TodayWeekDayName : ColorTable.WeekDayName), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        public override void OnDrawDayTop(CalendarRendererDayEventArgs e)
        {
            // The base top is painted first. It is then covered by a near-white fill and gray
            // rules along its top and bottom edges.
            base.OnDrawDayTop(e);

            var dayTopBounds = e.Day.DayTop.Bounds;

            using (var fillBrush = new SolidBrush(Color.FromArgb(250, 250, 250)))
                e.Graphics.FillRectangle(fillBrush, dayTopBounds);

            using (var p = new Pen(GUITools.GetColor(EvmeVioColors.Gray)))
            {
                e.Graphics.DrawLine(p, dayTopBounds.X, dayTopBounds.Y, dayTopBounds.Right, dayTopBounds.Y);
                e.Graphics.DrawLine(p, dayTopBounds.X, dayTopBounds.Bottom, dayTopBounds.Right, dayTopBounds.Bottom);
            }

            var day = EvmeVioCalendar.GetAttendance(e.Day.Date);

            // When there is no attendance record for the date, the strip is left blank.
            if (day == null) return;

            // Only sick and exempted days get a label; other schedule types show nothing here.
            if (day.Id == DayScheduleType.SickId || day.Id == DayScheduleType.ExcemptedId)
            {
                var fnt = new Font("Tahoma", 8.5F);
                var length = e.Graphics.MeasureString(day.DisplayText, fnt).Width + 1;
                // The label is centred in the day column just below the header. A measured width
                // of 40.3 becomes 41.3, giving X = day centre - 20 and Y = day top + 25 +
                // DayTopItemsPadding + 6.
                var r = new Rectangle(e.Day.Bounds.X + e.Day.Bounds.Width / 2 - (int)(length / 2), e.Day.Bounds.Y + DayHeaderHeight + DayTopItemsPadding + 6, (int)length, DayHeaderHeight);
                using (SolidBrush brush = new SolidBrush(Color.Black))
                    e.Graphics.DrawString(day.DisplayText, fnt, brush, r);

            }
        }

        public override void OnDrawDayTimeUnits(CalendarRendererDayEventArgs e)
        {
            // A positive TimeUnitsOffset is reset to 0 before the base draws the units; zero and
            // negative offsets are left as they are.
            if (EvmeVioCalendar.TimeUnitsOffset > 0)
            {
                EvmeVioCalendar.TimeUnitsOffset = 0;
            }

            base.OnDrawDayTimeUnits(e);
        }

        public override void OnDrawDayTimeUnit(CalendarRendererTimeUnitEventArgs e)
        {
            try
            {
                // Without an application instance there is no working-hours configuration, so the
                // base look is used.
                if (EvmeVioApplication.Instance == null)
                {
                    base.OnDrawDayTimeUnit(e);
                    return;
                }

                if (EvmeVioCalendar.TimeUnitsOffset > 0)
                {
                    EvmeVioCalendar.TimeUnitsOffset = 0;
                }

                // An item suppresses the time label only if it covers the whole unit. For a
                // 15-minute unit at 09:00, an item running 09:00-10:00 counts, but one starting at
                // 09:05 does not.
                var businessItem = EvmeVioCalendar.Items.FirstOrDefault(bi => e.Unit.Date >= bi.StartDate && e.Unit.Date.Add(e.Unit.Duration) <= bi.EndDate);
                // FirstOrDefault gives null if a weekday has no working hours entry; such a day is
                // drawn as closed.
                var bh = EvmeVioApplication.Instance.CalendarManager.Configuration.WorkingHours.FirstOrDefault(wh => wh.Day == e.Unit.Date.DayOfWeek);
                // All three values are reduced to times of day, so the date parts stored in
                // Opening and Closing have no effect.
                var timeUnitTme = e.Unit.Date - e.Unit.Date.Date;
                var opening = bh != null ? bh.Opening - bh.Opening.Date : TimeSpan.Zero;
                var closing = bh != null ? bh.Closing - bh.Closing.Date : TimeSpan.Zero;

                Color highlightColor = ColorTable.TimeUnitHighlightedBackground;
                // The range is half-open. With opening at 08:00 and closing at 17:00, the 16:45
                // unit is open and the 17:00 unit is closed.
                var isWorkingHour = timeUnitTme >= opening && timeUnitTme < closing;

                // Later assignments win, so the precedence is: selected, then closed, then
                // calendar highlight, then the table default.
                if (EvmeVioCalendar.IsHighlighted)
                {                    
                    highlightColor = _colorTable.HighlightColor;
                }

                if (!isWorkingHour)
                {
                    highlightColor = _colorTable.TimeUnitClosedBackground;
                }

                if (e.Unit.Selected)
                {
                    highlightColor = ColorTable.TimeUnitSelectedBackground;
                }

                using (var highlightBrush = new SolidBrush(highlightColor))
                {
                    var rect1 = new Rectangle(e.Unit.Bounds.X, e.Unit.Bounds.Y, e.Unit.Bounds.Width - WorkShiftSpacerWidth, e.Unit.Bounds.Height);
                    e.Graphics.FillRectangle(highlightBrush, rect1);
                }

                // Full-hour units get a dark top rule and the others a light one, faded to alpha
                // 96 when Scale is below 100.
                using (var borderPen = new Pen(e.Unit.Minutes == 0 ? ColorTable.TimeUnitBorderDark : (Scale >= 100 ? ColorTable.TimeUnitBorderLight : Color.FromArgb(96, ColorTable.TimeUnitBorderLight))))
                {
                    e.Graphics.DrawLine(borderPen, e.Unit.Bounds.Location, new Point(e.Unit.Bounds.Right - WorkShiftSpacerWidth, e.Unit.Bounds.Top));
                }

                // An hour label is drawn only at the start of an hour that no item fully covers,
                // and at reduced Scale only inside working hours. The label is gray in working
                // hours and light gray otherwise, shifted 8 px to the left.
                if (businessItem == null && e.Unit.Minutes == 0 && (Scale >= 100 | isWorkingHour))
                {
                    Color myColor = isWorkingHour ? EvmeVioStyle.Gray_20 : Color.LightGray;
                    var rect2 = new Rectangle(e.Unit.Bounds.X - 8, e.Unit.Bounds.Y, e.Unit.Bounds.Width - WorkShiftSpacerWidth, e.Unit.Bounds.Height);
                    var timeFont = new Font("Tahoma", 10);
                    GUITools.DrawText(e.Graphics, rect2, ContentAlignment.TopLeft, global::EvmeVio.Localization.Tools.GetStartTimeString(e.Unit.Date), timeFont, false, myColor, highlightColor);
                    timeFont.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged through log4net and not rethrown, so a failing unit is
                // left partly painted and the exception does not leave this method.
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }

        public override void OnDrawItems(CalendarRendererEventArgs e)
        {
            Rectangle bodyBounds = e.Calendar.DaysBodyRectangle;
            // The clip in effect before the loop is restored after each clipped item, so clipping
            // never carries over to the next item.
            Region orginalClip = e.Graphics.Clip;
            bool isExpanded = e.Calendar.DaysMode == CalendarDaysMode.Expanded;
            foreach (CalendarItem item in e.Calendar.Items)
            {
                bool clipBody = false;  
                // In Expanded mode, a body item whose top lies above the days body is clipped to
                // the body, so it cannot paint over the headers or the day-top strip.
                if (isExpanded && !item.IsOnDayTop)
                {
                    if (item.Bounds.Top < bodyBounds.Top)
                    {
                        e.Graphics.SetClip(bodyBounds, System.Drawing.Drawing2D.CombineMode.Intersect);
                        clipBody = true;
                    }
                }
                OnDrawItem(new CalendarRendererItemEventArgs(e, item));
                if (clipBody)
                {
                    e.Graphics.SetClip(orginalClip, System.Drawing.Drawing2D.CombineMode.Replace);                
                }
            }
        }

        public override void OnDrawItemBackground(CalendarRendererItemBoundsEventArgs e)
        {
            // Dragged items are drawn with alpha 196, so what lies beneath shows through.
            int alpha = e.Item.IsDragging ? 196 : 255;
            Color color = e.Item.Selected ? ColorTable.ItemSelectedBackground : ColorTable.ItemBackground;

            // Colour precedence, lowest to highest: table colour by selection, then item
            // BackgroundColor, then appointment category, then online booking extension. The last
            // source that is set wins.
            if (!e.Item.BackgroundColor.IsEmpty)
            {
                color = e.Item.BackgroundColor;
            }

            if (e.Item.Tag is Appointment)
            {
                Appointment appointment = e.Item.Tag as Appointment;

                if (appointment.CategoryObject != null)
                {
                    color = appointment.CategoryObject.Color;
                }

                if (appointment.OnlineBookingExtensions != null)
                {
                    color = appointment.OnlineBookingExtensions.Color;
                }
            }

            // The fill is shifted down 1 px and trimmed by WorkShiftSpacerWidth. The white line
            // along the item's bottom then sets it apart from an item directly below.
            Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y + 1, e.Bounds.Width - WorkShiftSpacerWidth, e.Bounds.Height);
            ItemFill(e, rect, Color.FromArgb(alpha, color), Color.FromArgb(alpha, color));

            using (Pen pen = new Pen(Color.White))
            {
                e.Graphics.DrawLine(pen, e.Item.Bounds.X, e.Item.Bounds.Bottom, e.Item.Bounds.Right - WorkShiftSpacerWidth, e.Item.Bounds.Bottom);
            }
        }

        public override void OnDrawItemBorder(CalendarRendererItemBoundsEventArgs e)
        {
            // Only a selected item that is not being dragged gets a border: a 1 px black box
            // traced as four lines, with its right and bottom edges at X+Width and Y+Height.
            if (e.Item.Selected && !e.Item.IsDragging)
            {
                using (Pen pen = new Pen(Color.Black, 1f))
                {
                    Rectangle r = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - WorkShiftSpacerWidth, e.Bounds.Height);
                    e.Graphics.DrawLine(pen, r.X, r.Y, r.X, r.Y + r.Height);
                    e.Graphics.DrawLine(pen, r.X, r.Y, r.X + r.Width, r.Y);
                    e.Graphics.DrawLine(pen, r.X, r.Y + r.Height, r.X + r.Width, r.Y + r.Height);
                    e.Graphics.DrawLine(pen, r.X + r.Width, r.Y, r.X + r.Width, r.Y + r.Height);
                }
            }
        }        

        public override void OnDrawItemContent(CalendarRendererItemBoundsEventArgs e)
        {
            try
            {
                // A new ItemContentRenderer is created for each item and carries the planning-mode
                // flag. If it throws InvalidOperationException, the base content drawing is used
                // instead; other exceptions propagate.
                new ItemContentRenderer
                {
                    IsInPlanningMode = IsInPlanningMode,
                }.Render(e);
            }
            catch (InvalidOperationException)
            {
                base.OnDrawItemContent(e);
            }
        }
    }
}

/*
 * Draws a month as six rows of weeks starting on Monday, each row with its calendar week number,
 * and lets the user pick a whole week by clicking its row. PaintMonth rebuilds _currentWeeks on
 * every paint, and PaintRow records which of those rows is under the mouse in _overWeek.
 * ItemClicked reads both, so a click acts on the layout from the latest paint. The previous and
 * next buttons move the selection by one month, and the next paint redraws the month that contains
 * it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    /// <summary>
    /// A control to select a day by week.
    /// </summary>
    public class WeekPicker : DatePicker
    {
        #region Members

        /// <summary>
        /// Index into _currentWeeks (0 to 5) of the row last found under the mouse, set during
        /// PaintRow.
        /// </summary>
        private int _overWeek;
        /// <summary>
        /// Monday-first abbreviations, so entry i-1 labels day column i and matches the
        /// Monday-based rows.
        /// </summary>
        private readonly string[] _weekDays = new[]
                                                  {
                                                      EvmeVio.Localization.Common.Weekdays_MondayAbbrev, 
                                                      EvmeVio.Localization.Common.Weekdays_TuesdayAbbrev, 
                                                      EvmeVio.Localization.Common.Weekdays_WednesdayAbbrev, 
                                                      EvmeVio.Localization.Common.Weekdays_ThursdayAbbrev, 
                                                      EvmeVio.Localization.Common.Weekdays_FridayAbbrev, 
                                                      EvmeVio.Localization.Common.Weekdays_SaturdayAbbrev, 
                                                      EvmeVio.Localization.Common.Weekdays_SundayAbbrev
                                                  };
        /// <summary>
        /// First date (a Monday) of each painted row, in row order, so index row-1 belongs to row;
        /// cleared and refilled by every PaintMonth.
        /// </summary>
        private readonly List<DateTime> _currentWeeks = new List<DateTime>(6);

        #endregion

        protected override void ItemClicked()
        {
            // Ignores the click only when a minimum is set and it lies more than a week after the
            // row's Monday. Example: the row starts Monday the 3rd, so the limit is the 10th; a
            // minimum of the 11th rejects the row and a minimum of the 9th accepts it.
            if (MinimumAllowedDate > DateTime.MinValue && MinimumAllowedDate > _currentWeeks[_overWeek].Date.AddDays(7))
                return;
            // The selection is always the row's first date, which is a Monday.
            _selectedDate = _currentWeeks[_overWeek];
        }

        protected override void PreviousButtonClicked()
        {
            // AddMonths keeps the day but clamps it to the target month's length, e.g. March 31
            // becomes the last day of February.
            _selectedDate = _selectedDate.AddMonths(-1);
        }

        protected override void NextButtonClicked()
        {
            _selectedDate = _selectedDate.AddMonths(1);
        }

        protected override void PaintSelectionLabelText(Graphics g, Rectangle clip)
        {
            GUITools.DrawText(g, clip, ContentAlignment.MiddleCenter, SelectedDate.ToString("MMMM", LocalizationProperties.CurrentCulture), Font, false, MonthSelectionForeground, BackColor);
        }

        protected override void PaintCalendarArea(Graphics g, Rectangle clip)
        {
            // The grid has 7 rows (header plus six weeks) and 8 columns (week number plus seven
            // days); despite their names, col is the row height and row the column width. Example:
            // a 240x210 clip gives 30 and 30 unless the minimums are larger.
            int col = clip.Height / 7;
            int row = clip.Width / 8;

            //Width ermitteln
            RowHeight = col > RowMinHeight ? col : RowMinHeight;
            ColumnWidth = row > ColumnMinWidth ? row : ColumnMinWidth;

            // Screen rectangle of the week rows only, with the header row left out.
            var r = new Rectangle(clip.X, clip.Y + RowHeight, clip.Width, clip.Height - RowHeight);
            MouseOverArea = RectangleToScreen(r);

            PaintWeekDayLabels(g, clip);
            PaintMonth(g, clip);
        }

        private void PaintWeekDayLabels(Graphics g, Rectangle clip)
        {
            // Starts at 1 because column 0 holds the week numbers.
            for (int i = 1; i <= 7; i++)
            {
                var r1 = new Rectangle(clip.X + (i * ColumnWidth), clip.Y, ColumnWidth, RowHeight);
                GUITools.DrawText(g, r1, ContentAlignment.MiddleCenter, _weekDays[i - 1], Font, false, WeekNumberForeground, BackColor);
            }
        }

        private void PaintMonth(Graphics g, Rectangle clip)
        {
            // Kept so PaintColumn can dim days that belong to the neighbouring months.
            var month = SelectedDate.Month;
            _currentWeeks.Clear();
            var start = new DateTime(SelectedDate.Year, SelectedDate.Month, 1);
            // Moves back to the Monday on or before the first of the month. Sunday has DayOfWeek
            // 0, so it counts as six days after Monday.
            start = start.AddDays(-(((int)start.DayOfWeek + 6) % 7));
            // Each row advances start by seven days through the ref parameter, giving 42 days,
            // which covers any month spread over Monday-based weeks.
            for (int row = 1; row <= 6; row++)
            {
                PaintRow(ref start, row, clip, g, month);
            }
        }

        private void PaintRow(ref DateTime date, int row, Rectangle clip, Graphics g, int month)
        {
            // Spans the whole control width from the clip's left edge, so hovering anywhere on the
            // row, week number included, selects that row.
            Rectangle r = new Rectangle(clip.X, clip.Y + row * RowHeight, Width, RowHeight);
            Rectangle client = RectangleToScreen(r);

            Color foreColor = DayForeground;
            Color week = WeekNumberForeground;
            // Added before any day is painted, so the list order matches the row numbers used for
            // _overWeek.
            _currentWeeks.Add(date);

            if (client.Contains(MousePosition))
            {
                _overWeek = row - 1;
                OverRect = client;
            }

            // Exact DateTime equality, so only the row whose Monday equals the stored selection,
            // including its time part, is highlighted.
            if (date == _selectedDate)
            {
                foreColor = DaySelectedForeground;
                week = WeekNumberSelectedForeground;
                g.FillRectangle(new SolidBrush(SelectedColor), RectangleToClient(client));
            }
            else if (client.Contains(MousePosition))
            {
                foreColor = DayOverForeground;
                week = WeekNumberOverForeground;
                g.FillRectangle(new SolidBrush(MouseOverColor), r);
            }

            // With CalendarWeekRule.FirstDay week 1 begins on January 1, so a row whose Monday
            // falls in late December shows that year's last week number.
            var t = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstDay, DayOfWeek.Monday).ToString();
            var r2 = new Rectangle(clip.X, clip.Y + row * RowHeight, ColumnWidth, RowHeight);
            GUITools.DrawText(g, r2, ContentAlignment.MiddleLeft, t, Font, false, week, BackColor);

            // Each call moves date forward one day, so after the loop it holds the next row's
            // Monday for the caller.
            for (int col = 1; col <= 7; col++)
            {
                date = PaintColumn(ref date, row, clip, g, col, month, foreColor);
            }
        }

        private DateTime PaintColumn(ref DateTime date, int row, Rectangle clip, Graphics g, int column, int month, Color foreColor)
        {
            var dayString = date.Day;

            var rc = new Rectangle(clip.X + (column * ColumnWidth), clip.Y + (row * RowHeight), ColumnWidth, RowHeight);
            // Compares only the day number with the selection, not the full date.
            FontStyle fontStyle = ((dayString == SelectedDate.Day) ? FontStyle.Bold : FontStyle.Regular);

            if (date.Month != month)
                foreColor = DayLightForeground;

            // Checked after the month test, so a day before the minimum is grey even when it is
            // also outside the month.
            if (date < MinimumAllowedDate.Date)
                foreColor = EvmeVioStyle.Gray_20;

            // A new font is made for each cell and disposed right after drawing.
            using (var font = new Font(Font, fontStyle))
            {
                GUITools.DrawText(g, rc, ContentAlignment.MiddleCenter, dayString.ToString(), font, false, foreColor, BackColor);
            }

            // Advances both the ref argument and the return value to the next day.
            date = date.AddDays(1);
            return date;
        }
    }
}

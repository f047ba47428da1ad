/*
 * Month-selection variant of DatePicker that shows the selected year as its label and a six-row,
 * two-column grid of the twelve months. The previous and next buttons move the selection by a
 * whole year. Painting records the month under the mouse in _overMonth, which ItemClicked then
 * applies, so a click uses the cell found in the last paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class MonthPicker : DatePicker
    {
        /// <summary>
        /// Month number of the cell under the mouse, set in PaintCalendarColumn.
        /// </summary>
        int _overMonth;

        protected override void ItemClicked()
        {
            // The day is clamped to the new month's length, so day 31 becomes 30 when April is
            // chosen, and 28 for February in a common year.
            _selectedDate = new DateTime(_selectedDate.Year, _overMonth,
                Math.Min(_selectedDate.Day, DateTime.DaysInMonth(_selectedDate.Year, _overMonth)));
        }

        protected override void PreviousButtonClicked()
        {
            _selectedDate = _selectedDate.AddYears(-1);
        }

        protected override void NextButtonClicked()
        {
            _selectedDate = _selectedDate.AddYears(1);
        }

        protected override void PaintSelectionLabelText(Graphics g, Rectangle clip)
        {
            GUITools.DrawText(g, clip, ContentAlignment.MiddleCenter, SelectedDate.ToString("yyyy",LocalizationProperties.CurrentCulture) , Font, false, MonthSelectionForeground, BackColor);
        }

        /// <summary>
        /// Row height and column width never drop below their minimums; the mouse-over area starts
        /// one row down from the top of the clip.
        /// </summary>
        protected override void PaintCalendarArea(Graphics g, Rectangle clip)
        {
            int minRowheight = clip.Height / 6;
            int minColWidth = clip.Width / 2;

            RowHeight = minRowheight > RowMinHeight ? minRowheight : RowMinHeight;
            ColumnWidth = minColWidth > ColumnMinWidth ? minColWidth : ColumnMinWidth;

            Rectangle r = new Rectangle(clip.X, clip.Y + RowHeight, clip.Width, clip.Height - RowHeight);
            MouseOverArea = RectangleToScreen(r);

            // Months are painted row by row from January, two per row, so January and February
            // share the first row.
            DateTime current = new DateTime(SelectedDate.Year, 1, 1);

            for (int row = 0; row < 6; row++)
            {
                for (int col = 0; col < 2; col++)
                {
                    PaintCalendarColumn(g, clip, ref current, row, col);
                }
            }
        }


        /// <summary>
        /// The ref date is advanced by one month per cell, feeding the next call in the grid loop.
        /// </summary>
        private void PaintCalendarColumn(Graphics g, Rectangle clip, ref DateTime date, int row, int col)
        {
            Rectangle itemRect = new Rectangle(clip.X + (col * ColumnWidth), clip.Y + row * RowHeight, ColumnWidth, RowHeight);
            Rectangle screenRect = RectangleToScreen(itemRect);
            Color fore = DayForeground;
            Font thisFont = new Font(Font, FontStyle.Regular);

            if (screenRect.Contains(MousePosition))
            {
                _overMonth = date.Month;
                OverRect = itemRect;
            }

            // The selected month's fill takes precedence over the hover fill when the mouse is
            // over it.
            if (date.Month == _selectedDate.Month && date.Year == _selectedDate.Year)
            {
                fore = DaySelectedForeground;

                g.FillRectangle(new SolidBrush(SelectedColor), RectangleToClient(screenRect));
            }
            else if (screenRect.Contains(MousePosition))
            {
                fore = DayOverForeground;

                g.FillRectangle(new SolidBrush(MouseOverColor), itemRect);
            }

            GUITools.DrawText(g, itemRect, ContentAlignment.MiddleLeft, date.ToString("MMMM"), thisFont, false, fore, BackColor);

            date = date.AddMonths(1);
        }
    }
}

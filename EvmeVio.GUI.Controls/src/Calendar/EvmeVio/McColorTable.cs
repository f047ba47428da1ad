/*
 * Palette for the EvmeVio calendar. Day, header, border and today backgrounds are transparent,
 * texts and scale lines use EvmeVioStyle grays, and items use fixed blue hex colours for border,
 * fill and secondary text. It adds TimeUnitClosedBackground and HighlightColor to the base table,
 * and the appointment-mode renderer reads HighlightColor through its _colorTable to tint
 * highlighted time units.
 */
using System.Collections.Generic;
using System.Drawing;
using EvmeVio.GUI.Calendar;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio
{
    public class McColorTable : CalendarColorTable
    {
        /// <summary>
        /// Starts empty, and nothing in this class adds entries to it.
        /// </summary>
        public Dictionary<string, Color> TimeUnitScheduleBackgrounds = new Dictionary<string, Color>();

        #region CONSTRUCTOR
        public McColorTable()
        {
            Background = EvmeVioStyle.Background;
            DayBackgroundEven = Color.Transparent;
            DayBackgroundOdd = Color.Transparent;
            DayBackgroundSelected = Color.Transparent;
            DayBorder = Color.Transparent;
            DayHeaderBackground = Color.Transparent;
            DayHeaderText = EvmeVioStyle.Gray_90;
            DayHeaderSecondaryText = EvmeVioStyle.Gray_40;
            DayTopBorder = EvmeVioStyle.Background;
            DayTopSelectedBorder = EvmeVioStyle.Background;
            DayTopBackground = EvmeVioStyle.Background;
            DayTopSelectedBackground = EvmeVioStyle.Background;
            ItemBorder = FromHex("#5D8CC9");
            ItemBackground = FromHex("#C0D3EA");
            ItemText = Color.Black;
            ItemSecondaryText = FromHex("#294C7A");
            ItemSelectedBorder = Color.Black;
            ItemShadow = Color.Transparent;
            ItemSelectedBackground = FromHex("#C0D3EA");
            ItemSelectedText = Color.Black;
            WeekHeaderBackground = FromHex("#DFE8F5");
            WeekHeaderBorder = FromHex("#5D8CC9");
            WeekHeaderText = FromHex("#5D8CC9");
            TodayBorder = Color.Transparent;
            TodayTopBackground = Color.Transparent;
            TimeScaleLine = EvmeVioStyle.Gray_40;
            TimeScaleHours = EvmeVioStyle.Gray_90;
            TimeScaleMinutes = EvmeVioStyle.Gray_90;
            // Opaque light gray, used by the appointment-mode renderer for open time units that
            // have no background item.
            TimeUnitBackground = Color.FromArgb(255, 240, 240, 240);
            TimeUnitHighlightedBackground = Color.Transparent;
            TimeUnitBorderLight = EvmeVioStyle.Gray_20;
            TimeUnitBorderDark = EvmeVioStyle.Gray_90;
            TimeUnitSelectedBackground = EvmeVioStyle.Gray_40;
            TimeUnitClosedBackground = EvmeVioStyle.Gray_40;
            // An alpha of 10 out of 255 gives a faint tint of the main product colour. It is drawn
            // over units that lie inside a background item while the calendar's IsHighlighted is
            // set.
            HighlightColor = Color.FromArgb(10, EvmeVioStyle.MainProductColor);
            WeekDayName = Color.Black;
            TodayWeekDayName = Color.Black;
        }
        #endregion CONSTRUCTOR

        #region PROPERTIES

        public Color TimeUnitClosedBackground { get; set; }

        public Color HighlightColor { get; set; }
        #endregion PROPERTIES
    }
    
}

using System;
using System.Drawing;

namespace EvmeVio.GUI.Controls.Calendar
{
    /// <summary>
    /// The colours a CalendarSystemRenderer draws with; every colour can be set, the defaults are a plain
    /// light-blue theme.
    /// </summary>
    public class CalendarColorTable
    {
        public CalendarColorTable()
        {
            Background = Color.White;
            DayBackgroundEven = Color.White;
            DayBackgroundOdd = Color.White;
            DayBackgroundSelected = FromHex("#E6EDF7");
            DayBorder = FromHex("#5D8CC9");
            DayHeaderBackground = FromHex("#DFE8F5");
            DayHeaderText = Color.Black;
            DayHeaderSecondaryText = Color.Black;
            DayTopBorder = FromHex("#5D8CC9");
            DayTopSelectedBorder = FromHex("#5D8CC9");
            DayTopBackground = FromHex("#A5BFE1");
            DayTopSelectedBackground = FromHex("#294C7A");
            ItemBorder = FromHex("#5D8CC9");
            ItemBackground = FromHex("#C0D3EA");
            ItemText = Color.Black;
            ItemSecondaryText = FromHex("#294C7A");
            ItemSelectedBorder = Color.Black;
            ItemShadow = Color.FromArgb(50, Color.Black);
            ItemSelectedBackground = FromHex("#E8EEF7");
            ItemSelectedText = Color.Black;
            WeekHeaderBackground = FromHex("#DFE8F5");
            WeekHeaderBorder = FromHex("#5D8CC9");
            WeekHeaderText = FromHex("#5D8CC9");
            TodayBorder = FromHex("#EE9311");
            TodayTopBackground = FromHex("#EE9311");
            TimeScaleLine = FromHex("#6593CF");
            TimeScaleHours = FromHex("#6593CF");
            TimeScaleMinutes = FromHex("#6593CF");
            TimeUnitBackground = FromHex("#E6EDF7");
            TimeUnitHighlightedBackground = Color.White;
            TimeUnitBorderLight = FromHex("#D5E1F1");
            TimeUnitBorderDark = FromHex("#A5BFE1");
            TimeUnitSelectedBackground = FromHex("#294C7A");
            WeekDayName = Color.Black;
            TodayWeekDayName = Color.Black;
        }

        public Color Background { get; set; }
        public Color DayBackgroundEven { get; set; }
        public Color DayBackgroundOdd { get; set; }
        public Color DayBackgroundSelected { get; set; }
        public Color DayBorder { get; set; }
        public Color DayHeaderBackground { get; set; }
        public Color DayHeaderText { get; set; }
        public Color DayHeaderSecondaryText { get; set; }
        public Color DayTopBorder { get; set; }
        public Color DayTopSelectedBorder { get; set; }
        public Color DayTopBackground { get; set; }
        public Color DayTopSelectedBackground { get; set; }
        public Color ItemBorder { get; set; }
        public Color ItemBackground { get; set; }
        public Color ItemText { get; set; }
        public Color ItemSecondaryText { get; set; }
        public Color ItemSelectedBorder { get; set; }
        public Color ItemShadow { get; set; }
        public Color ItemSelectedBackground { get; set; }
        public Color ItemSelectedText { get; set; }
        public Color WeekHeaderBackground { get; set; }
        public Color WeekHeaderBorder { get; set; }
        public Color WeekHeaderText { get; set; }
        public Color TodayBorder { get; set; }
        public Color TodayTopBackground { get; set; }
        public Color TimeScaleLine { get; set; }
        public Color TimeScaleHours { get; set; }
        public Color TimeScaleMinutes { get; set; }
        public Color TimeUnitBackground { get; set; }
        public Color TimeUnitHighlightedBackground { get; set; }
        public Color TimeUnitBorderLight { get; set; }
        public Color TimeUnitBorderDark { get; set; }
        public Color TimeUnitSelectedBackground { get; set; }
        public Color WeekDayName { get; set; }
        public Color TodayWeekDayName { get; set; }

        /// <summary>
        /// Reads a colour written as "#RRGGBB" (or "RRGGBB").
        /// </summary>
        public static Color FromHex(string hex)
        {
            string s = hex.TrimStart('#');
            int value = Convert.ToInt32(s, 16);
            return Color.FromArgb(255, (value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF);
        }
    }
}

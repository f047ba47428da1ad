using System;

namespace EvmeVio.Application.Extensions
{
    public static class DoubleExtensions
    {
        /// <summary>
        /// A number of hours as hours, minutes and seconds, for example 1.5 as "1:30:00".
        /// </summary>
        public static string HoursToHMS(this double hours)
        {
            TimeSpan span = TimeSpan.FromHours(hours);
            return string.Format("{0}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
        }
    }
}

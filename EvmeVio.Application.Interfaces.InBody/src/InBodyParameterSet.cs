/*
 * Carries patient data for an InBody measurement and converts dates to and from an eight-digit
 * year-month-day string.
 */
using System;
using System.Globalization;

namespace EvmeVio.Application.Interfaces.InBody
{
    public class InBodyParameterSet
    {
        public double Age { get; set; }
        public InBodyGender Gender { get; set; }
        public double Height { get; set; }

        public string InBodyID { get; set; }
        public string Name { get; set; }
        public DateTime Birthday { get; set; }
        public string Race { get; set; }
        public string Unit { get; set; } //SI oder US

        /// <summary>
        /// ParseExact throws FormatException unless the input is exactly eight digits in year,
        /// month, day order.
        /// </summary>
        public static DateTime InBodyShortDateTimeStringToDateTime(string inBodyShortDateTimeString)
        {
            return DateTime.ParseExact(inBodyShortDateTimeString, "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        public static string DateTimeToInBodyShortDateTimeString(DateTime dateTime)
        {
            // Drops the time of day, so a round trip through the parser returns midnight.
            return dateTime.ToString("yyyyMMdd");
        }
    }
}

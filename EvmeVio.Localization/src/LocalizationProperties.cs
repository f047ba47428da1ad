using System.Globalization;

namespace EvmeVio.Localization
{
    /// <summary>
    /// Einige generische Lokalisierungs-Konfigurationen.
    /// </summary>
    public static class LocalizationProperties
    {
        /// <summary>
        /// Die aktuelle Culture.
        /// </summary>
        public static CultureInfo CurrentCulture
        {
            // The null check keeps callers from ever seeing a null culture, so the format and
            // parse helpers below need no guard.
            get => _currentCulture ?? CultureInfo.CreateSpecificCulture("de-DE");
            set => _currentCulture = value;
        }

        /// <summary>
        /// Starts as German (Germany); setting null is allowed and makes the getter fall back to a
        /// fresh de-DE culture on every read rather than failing.
        /// </summary>
        private static CultureInfo _currentCulture = CultureInfo.CreateSpecificCulture("de-DE");

        /// <summary>
        /// Zugriff auf das benötigte Datumsformat.
        /// </summary>
        public static string LocalizedShortDatePattern =>
            CurrentCulture.DateTimeFormat.ShortDatePattern;

        /// <summary>
        /// Zugriff auf das benötigte Zeitformat.
        /// </summary>
        public static string LocalizedShortTimePattern =>
            CurrentCulture.DateTimeFormat.ShortTimePattern;

        /// <summary>
        /// Wrapper für kulturabhängiges  TryParse.
        /// </summary>
        /// <param name="s">Der zu parsende String.</param>
        /// <param name="number">In diese Variable schreibt TryParse</param>
        /// <returns><c>TRUE</c> wenn s geparst werden konnte, <c>FALSE</c> sonst.</returns>
        public static bool TryParseLocalized(string s, out double number)
        {
            // NumberStyles.Number with the current culture means de-DE reads "1.234,5" as 1234.5,
            // while "1,234.5" fails; currency signs and exponents are rejected.
            return double.TryParse(s, NumberStyles.Number, CurrentCulture, out number);
        }

        /// <summary>
        /// Ein im aktuellen Darstellungs-Format formatierter Name.
        /// </summary>
        public static string LocalizedCustomerFullName(string name, string givenName)
        {
            // The pattern gets the surname as {0} and the given name as {1}.
            return string.Format(
                SystemStrings.CustomerFullNamePattern,
                name,
                givenName);
        }
    }
}

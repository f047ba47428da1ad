/*
 * Supplies localized strings to XSLT extension calls, and returns a notLocalized marker when the
 * resource lookup finds nothing.
 */
using EvmeVio.Localization;

namespace EvmeVio.Application.ResourceFiles
{
    public class LocalizationXslExtension
    {
        private const string Prefix = "localize__";

        public string GetPrefix()
        {
            return Prefix;
        }

        public string Resolve(string input)
        {
            // Drops the first ten characters without checking them, so "localize__title" gives key
            // "title", and shorter input throws.
            var key = input.Substring(Prefix.Length);

            return global::EvmeVio.Localization.Application.ResourceManager.GetString(key, LocalizationProperties.CurrentCulture) ??
                $"notLocalized:{key}";
        }
    }
}

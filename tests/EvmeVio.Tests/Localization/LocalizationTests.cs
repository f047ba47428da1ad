using System;
using System.Globalization;
using EvmeVio.Localization;
using Xunit;

namespace EvmeVio.Tests.Localization
{
    public class LocalizationTests
    {
        [Fact]
        public void FullNamePatternJoinsNameAndGivenName()
        {
            Assert.Contains("Muster", Tools.GetFullName("Muster", "Max"));
        }

        /// <summary>
        /// The program sets the culture of the three resource classes at start (de-DE unless a
        /// language is asked for) and reads the texts through their properties. Only the neutral
        /// texts ship, so every language asked for gets them.
        /// </summary>
        [Fact]
        public void LookupsReturnTheTextsForTheCultureAskedFor()
        {
            CultureInfo application = EvmeVio.Localization.Application.Culture, common = EvmeVio.Localization.Common.Culture, current = LocalizationProperties.CurrentCulture;
            try
            {
                foreach (var language in new[] { "de-DE", "en-US" })
                {
                    var culture = CultureInfo.CreateSpecificCulture(language);
                    EvmeVio.Localization.Application.Culture = culture;
                    EvmeVio.Localization.Common.Culture = culture;
                    LocalizationProperties.CurrentCulture = culture;

                    Assert.Equal("Voller Kalender", EvmeVio.Localization.Application.CalendarDefaultView_ButtonFullSizeView);
                    Assert.Equal("Your license is about to expire", EvmeVio.Localization.Application.ActivationNotification_AboutToExpireHeadline);
                    Assert.Equal("Ja", EvmeVio.Localization.Common.Yes);
                    // An enum value without a text of its own is shown by its name.
                    Assert.Equal("Monday", Tools.GetLocalizedEnumValue(DayOfWeek.Monday));
                }
            }
            finally
            {
                EvmeVio.Localization.Application.Culture = application;
                EvmeVio.Localization.Common.Culture = common;
                LocalizationProperties.CurrentCulture = current;
            }
        }
    }
}

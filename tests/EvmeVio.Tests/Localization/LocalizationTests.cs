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
    }
}

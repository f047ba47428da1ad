using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.OptionalModules
{
    /// <summary>
    /// One test per optional module job, through the module as the program loads it.
    /// </summary>
    public class OptionalModulesTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-optional-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        private static OptionalModulesRun Run()
        {
            return DesktopStart.CreateDomain<OptionalModulesRun>();
        }

        [Fact]
        public void FingerFloorDistanceIsChosenRatedSavedShownAndPrinted()
        {
            var result = Run().RateByChoice(_dataFolder, "FBA", "_rbFingerspitzen");

            Assert.Empty(result.SchemaErrors);
            Assert.Equal(2, result.Stored);
            Assert.Equal("TL:UI_EvmeVio.Modules.OptionalModules.FBA.FBALogic.gut;2", result.Rated);
            Assert.Equal(result.Rated, result.Shown);
            Assert.Equal("beurteilung=TL:UI_EvmeVio.Modules.OptionalModules.FBA.FBALogic.gut;beurteilungWert=2;scale=FBA.image.1", result.Printed);
        }

        [Fact]
        public void OneLegStandIsChosenRatedSavedShownAndPrinted()
        {
            var result = Run().RateByChoice(_dataFolder, "Einbeinstand", "_rb3");

            Assert.Empty(result.SchemaErrors);
            Assert.Equal(3, result.Stored);
            Assert.Equal("TL:UI_EvmeVio.Modules.OptionalModules.Einbeinstand.EinbeinstandCalculator.gut;3", result.Rated);
            Assert.Equal(result.Rated, result.Shown);
            Assert.Equal("beurteilung=TL:UI_EvmeVio.Modules.OptionalModules.Einbeinstand.EinbeinstandCalculator.gut;beurteilungWert=3;scale=einbeinstand.image.1", result.Printed);
        }

        [Fact]
        public void VisceralFatIsEnteredRatedSavedAndShown()
        {
            var result = Run().RateByEntry(_dataFolder, "ViszeralFett", "_enteredValue", "15", "ScoreValue", "ScaleValue");

            Assert.Empty(result.SchemaErrors);
            // 13 up to below 18 rates in the middle.
            Assert.Equal("1", result.Rated);
            Assert.Equal("ScoreValue=15;ScaleValue=1", result.Printed);
            Assert.Equal("15;1", result.Shown);
        }

        [Fact]
        public void SitAndReachIsEnteredRatedByTheCustomersBandsSavedAndShown()
        {
            // The customer is a man (gender 0): 6 cm up to below 17 cm is the fifth of seven levels.
            var result = Run().RateByEntry(_dataFolder, "SitAndReach", "_tbSAR", "10", "SARValue", "SarScaleValue");

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("4", result.Rated);
            Assert.Equal("SARValue=10;SarScaleValue=4", result.Printed);
            Assert.Equal("10;4", result.Shown);
        }

        [Fact]
        public void WorkAbilityIndexIsRatedFromTheQuestionnaireSavedAndShown()
        {
            var result = Run().WorkAbility(_dataFolder, new[] { "0", "rb:_rb8", "1", "1", "yn:11111111111111", "cb:0", "1", "0", "1", "1", "1" });

            Assert.Empty(result.SchemaErrors);
            // 31 points of the seven dimensions: 28 to 36 rate as the second of four levels.
            Assert.Equal("WAIPunkte=31;WAIIndex=1", result.Printed);
            Assert.Equal("1", result.Rated);
            Assert.Equal(result.Rated, result.Shown);
        }
    }
}

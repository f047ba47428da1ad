using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.RequiredModules
{
    /// <summary>
    /// The required modules' jobs through the modules as the program loads them (behind the licence check, on a
    /// studio machine in German): values entered in modules that hand them on, a choice offered to the other
    /// modules, a lookup in the ailment database. The single modules' calculations and ratings are in
    /// RequiredModulesRulesTests.
    /// </summary>
    public class RequiredModulesTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-required-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        private static RequiredModulesRun Run()
        {
            return DesktopStart.CreateDomain<RequiredModulesRun>();
        }

        [Fact]
        public void RiskFactorsGatherThePointsOfTheOtherModulesAndAreRatedSavedAndPrinted()
        {
            var result = Run().RiskFactors(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            // BMI 25: 2 points, 125/80: 1 point, cholesterol default 2, base points of gender 0 at 46: 3.
            Assert.Equal("BMI=2;Blutdruck=1;Cholesterin=2;Basis=3;Punkte=8;RisikoIndex=0", result.Stored);
            Assert.Equal("0", result.Shown);
            Assert.Equal("8 Punkte", result.Summary);
            Assert.EndsWith("basis=3;risikoindex=0", result.Printed);
        }

        [Fact]
        public void FifteenSecondPulseCountsAreTakenPerMinuteInBothFieldsAndWhenLoadedBack()
        {
            var result = Run().RestingPulse(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            // 30 is at most the multiplier value of 30: a 15-second count, taken four times.
            Assert.Equal("Ruhepuls=120;Tagespuls=120", result.Stored);
            Assert.Equal("120", result.Shown);
            Assert.Equal("120 / min", result.Summary);
        }

        [Fact]
        public void TrainingGoalsAreChosenSavedShownAndOfferedToTheOtherModules()
        {
            var result = Run().TrainingGoals(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("Id=gewicht;Primary=True;Secundary=False;AdditionalText=75|Id=ausdauer;Primary=False;Secundary=True;AdditionalText=", result.Stored);
            Assert.Equal("True;75;True", result.Shown);
            Assert.Equal("gewicht;Gewichtsreduktion (75 kg);Ausdauer verbessern", result.Summary);
        }

        [Fact]
        public void PreExistingConditionsAreLookedUpInTheAilmentDatabaseSavedShownAndOffered()
        {
            var result = Run().PreExistingConditions(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            // Suggestions for "Herz" and for the ICD-10 start "I2".
            Assert.Equal("Herzinfarkt;I21", result.Summary);
            Assert.Equal("Herzinfarkt", result.Stored);
            Assert.Equal("1", result.Shown);
        }

        [Fact]
        public void AnEmptyEntryAmongTheAilmentsIsPassedOverWhenTheCheckIsPrepared()
        {
            Assert.True(Run().PreExistingConditionsPreparedWithAnEmptyEntry(_dataFolder));
        }

        [Fact]
        public void BodyFatEnteredWithoutBodyWaterPrintsNoWaterShares()
        {
            var result = Run().BodyFat(_dataFolder, "20");

            Assert.Empty(result.SchemaErrors);
            Assert.Contains("bf=20;", result.Printed);
            // Without total body water the shares of it are printed as missing.
            Assert.Contains("icwtbw=-1;ecwtbw=-1;", result.Printed);
            // The athlete's constitution is fed back for this check only; the other check has none.
            Assert.Equal((int)Modules.RequiredModules.Konstitution.ConstitutionTypes.Athlet + ";-1", result.Summary);
        }
    }
}

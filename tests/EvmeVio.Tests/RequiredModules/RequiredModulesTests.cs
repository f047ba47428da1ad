using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.RequiredModules
{
    /// <summary>
    /// One test per required module job, through the module as the program loads it (behind the licence
    /// check, on a studio machine in German: numbers show with a decimal comma).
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
        public void BodyDataIsEnteredWithItsBmiSavedShownAndPrinted()
        {
            var result = Run().BodyData(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            // 81 kg / 1.8 m squared.
            Assert.Equal("Size=180;Weight=81;BMI=25", result.Stored);
            Assert.Equal("180;81;25", result.Shown);
            Assert.Equal("180 cm, 81 kg, BMI: 25", result.Summary);
            Assert.Equal("size=180;weight=81;bmi=25", result.Printed);
        }

        [Fact]
        public void BloodPressureIsEnteredRatedSavedShownAndPrinted()
        {
            var result = Run().BloodPressure(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("Systole=125;Diastole=80", result.Stored);
            // Below 130 / 85 the configured rating is 0.
            Assert.Equal("125;80;0", result.Shown);
            Assert.Equal("125 / 80 mmHg", result.Summary);
            Assert.Equal("systole=125;diastole=80", result.Printed);
        }

        [Fact]
        public void RestingPulseIsEnteredRatedSavedShownAndPrinted()
        {
            var result = Run().RestingPulse(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("Ruhepuls=72;EingabePuls=72", result.Stored);
            Assert.Equal("72;2", result.Shown);
            Assert.Equal("72 / min", result.Summary);
            Assert.StartsWith("ruhepuls=72;eingabepuls=72;", result.Printed);
        }

        [Fact]
        public void BodyFatIsEnteredWithItsMassAndRatingSavedShownAndPrinted()
        {
            var result = Run().BodyFat(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            // 20 % of the 80 kg the body data gives; within the norm of a 46 year old man (rating 2).
            Assert.Equal("BF=20;BF_Kg=16;Prozent=True;FatValue=2", result.Stored);
            Assert.Equal("20;2", result.Shown);
            Assert.Equal("20 %", result.Summary);
            Assert.StartsWith("bf=20;bfKg=16;", result.Printed);
            Assert.EndsWith("displayMode=normal", result.Printed);
        }

        [Fact]
        public void BasalMetabolicRateIsWorkedOutFromTheBodyDataSavedAndShown()
        {
            var result = Run().BasalMetabolicRate(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            // Man, 81 kg, 180 cm, 46 years: 3.4*81 + 15.3*180 - 6.8*46 - 961; normal activity (factor 1.5).
            Assert.Equal("Grundumsatz=1755,6;Gesamtumsatz=2633,4;Factor=1,5;FactorValue=2", result.Stored);
            Assert.Equal("1755,6;2633,4", result.Shown);
            Assert.Equal("1755,6 kcal / Tag;2633,4 kcal / Tag", result.Summary);
        }

        [Fact]
        public void ConstitutionIsChosenSavedAndShown()
        {
            var result = Run().Constitution(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("ConstitutionType=1", result.Stored);
            Assert.Equal("False;True;False", result.Shown);
        }

        [Fact]
        public void MedicationIsTakenFromTheCatalogueSavedAndShown()
        {
            var result = Run().Medication(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("Medikamente=Ibuprofen;Betablocker=;Maxpuls=-1", result.Stored);
            Assert.Equal("Ibuprofen", result.Shown);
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
    }
}

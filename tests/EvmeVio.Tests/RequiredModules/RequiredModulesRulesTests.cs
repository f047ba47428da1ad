using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.RequiredModules
{
    /// <summary>
    /// The calculation and rating rules the required modules rest on: BMI and its risk points, blood
    /// pressure risk points, the risk index of the point sum, the basal metabolic rate, and the ratings of
    /// blood pressure, BMI and body fat with the shipped configuration.
    /// </summary>
    public class RequiredModulesRulesTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-required-rules-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        /// <summary>The modules' calculators are internal; they are called as the modules call them.</summary>
        private static object Call(string type, string method, params object[] args)
        {
            var t = typeof(Modules.RequiredModules.Koerperdaten.Module).Assembly.GetType("EvmeVio.Modules.RequiredModules." + type, true);
            return t.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, args);
        }

        [Fact]
        public void BmiIsWorkedOutOnlyFromAPositiveSizeAndWeightAndGivesItsRiskPointsByInclusiveUpperBounds()
        {
            Assert.Equal(25.0, Call("Koerperdaten.BMICalculator", "CalcBMI", 180.0, 81.0));
            Assert.Equal(23.15, Call("Koerperdaten.BMICalculator", "CalcBMI", 170.0, 66.9));
            Assert.Equal(-1.0, Call("Koerperdaten.BMICalculator", "CalcBMI", 0.0, 81.0));
            Assert.Equal(-1.0, Call("Koerperdaten.BMICalculator", "CalcBMI", 180.0, -1.0));

            var points = new[] { -1.0, 19, 19.01, 23, 25, 25.01, 30, 35, 35.01 }.Select(b => (int)Call("Koerperdaten.BMICalculator", "GetRiscfactorPoints", b));
            Assert.Equal(new[] { -1, 0, 1, 1, 2, 3, 3, 7, 8 }, points);
        }

        [Fact]
        public void BloodPressureRiskPointsTakeTheWorseSideAndRejectImplausibleReadings()
        {
            Func<double, double, int> points = (s, d) => (int)Call("Blutdruck.BlutdruckCalculator", "GetBlutdruckRiscFactorPoints", s, d);
            Assert.Equal(-1, points(45, 40));
            Assert.Equal(-1, points(80, 90));
            Assert.Equal(0, points(119, 79));
            Assert.Equal(1, points(125, 82));
            Assert.Equal(6, points(145, 82));
            Assert.Equal(9, points(125, 97));
            Assert.Equal(10, points(181, 70));
        }

        [Fact]
        public void TheRiskIndexFollowsThePointBands()
        {
            var index = new[] { -1, 0, 8, 9, 17, 18, 40, 41, 59, 60, 67, 68 }.Select(p => (int)Call("Risikofaktoren.RisikofaktorenCalculator", "CalcValue", p));
            Assert.Equal(new[] { -1, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5 }, index);
        }

        [Fact]
        public void TheBasalMetabolicRateUsesTheFormulaOfTheGender()
        {
            var male = Enum.Parse(typeof(Application.DataObjects.Customer.GenderType), "Male");
            var female = Enum.Parse(typeof(Application.DataObjects.Customer.GenderType), "Female");
            Assert.Equal(1793.0, (double)Call("Grundumsatz.Functions", "BMRHarrisBenedictBrocaKCal", male, 80.0, 180.0, 40.0), 6);
            Assert.Equal(1423.0, (double)Call("Grundumsatz.Functions", "BMRHarrisBenedictBrocaKCal", female, 60.0, 165.0, 30.0), 6);
        }

        [Fact]
        public void TheFutrexProgramIsGivenTheClientsHeightAndWeight()
        {
            var client = new Modules.RequiredModules.Koerperfett.FutrexResult(1, new DateTime(1978, 5, 4), 80.5, 180.0);
            Assert.EndsWith(" HEI:180 WEI:8050 DOB:04.05.1978", client.GetParametersString());
        }

        [Fact]
        public void StoredValuesAreRatedWithTheShippedConfiguration()
        {
            var pressures = new[] { new[] { 125.0, 80 }, new[] { 150.0, 80 }, new[] { 125.0, 95 }, new[] { 125.0, 87 }, new[] { 135.0, 87 }, new[] { 125.0, 105 }, new[] { 190.0, 115 } };
            var result = DesktopStart.CreateDomain<RequiredModulesRun>().Ratings(_dataFolder, pressures,
                new[] { 18.0, 18.5, 24.9, 27, 45 }, new[] { 5.0, 8, 20, 24, 30 });

            // The worse side counts, except that a normal systole with a high normal diastole stays normal.
            Assert.Equal("0,2,2,0,1,3,4", result[0]);
            Assert.Equal("0,1,2,3,6", result[1]);
            // A man of 46: norm 11-22 % with 5 points tolerance on each side.
            Assert.Equal("0,1,2,3,4", result[2]);
            // The same values for a woman of 46: norm 23-34 %.
            Assert.Equal("0,0,1,2,2", result[3]);
        }
    }
}

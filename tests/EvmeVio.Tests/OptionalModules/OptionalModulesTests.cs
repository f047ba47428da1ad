using System;
using System.IO;
using System.Reflection;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.OptionalModules
{
    /// <summary>
    /// The optional modules' jobs through the modules as the program loads them: one test for each way a module
    /// takes its input (a choice, an entry rated by the customer's bands, a questionnaire, the stored body data,
    /// a scheme handed to the workout) and for modules that hand values on to others.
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
        public void ADecimalEntryIsShownAgainInTheCultureItWasTypedIn()
        {
            // Wall sit of a man: 58 s up to below 102 s is the second of three levels.
            var result = Run().RateByEntryInGerman(_dataFolder, "Wandsitzen", "_textInput", "70,5");

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("1", result.Rated);
            Assert.Equal("70,5;1", result.Shown);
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

        [Fact]
        public void WorkAbilityIndexCountsTwoDiseasesAsFourPoints()
        {
            // As above, but with two diagnosed diseases instead of fourteen: dimension 3 gives 4 points instead of 1.
            var result = Run().WorkAbility(_dataFolder, new[] { "0", "rb:_rb8", "1", "1", "yn:11000000000000", "cb:0", "1", "0", "1", "1", "1" });

            Assert.Equal("WAIPunkte=34;WAIIndex=1", result.Printed);
        }

        [Fact]
        public void ExercisesAreEnteredRatedByTheCustomersBandsAddedUpSavedAndShown()
        {
            // The customer is a man; the three condition exercises give points (their result text) the condition
            // result adds up.
            var result = Run().EnterGroup(_dataFolder,
                new[] { "LiegestuetzTest", "SitUpTest", "RumpfbeugeTest", "RudernImHang", "Wandsitzen", "Unterarmstuetz", "KonditionErgebnis" },
                new[] { "LiegestuetzTest:_textInput=20", "SitUpTest:_textInput=33", "RumpfbeugeTest:_textInput=85", "RudernImHang:_textInput=25", "Wandsitzen:_textInput=70", "Unterarmstuetz:_textInput=45" },
                new[] { "LiegestuetzTest.Result", "SitUpTest.Result", "RumpfbeugeTest.Result", "RudernImHang.Result", "Wandsitzen.Result", "Unterarmstuetz.Result", "KonditionErgebnis.Result", "KonditionErgebnis.ScaleIndex" });

            Assert.Empty(result.SchemaErrors);
            const string scales = "LiegestuetzTest:1;SitUpTest:3;RumpfbeugeTest:4;RudernImHang:2;Wandsitzen:1;Unterarmstuetz:0;KonditionErgebnis:1";
            Assert.Equal(scales, result.Rated);
            Assert.Equal("LiegestuetzTest.Result=mittel;SitUpTest.Result=durchschnittlich;RumpfbeugeTest.Result=gut;RudernImHang.Result=3;Wandsitzen.Result=2;Unterarmstuetz.Result=1;KonditionErgebnis.Result=6;KonditionErgebnis.ScaleIndex=1", result.Printed);
            Assert.Equal("20;33;85;25;70;45|" + scales, result.Shown);
        }

        [Fact]
        public void BodyMeasuresAreEnteredRatedSavedAndShown()
        {
            // A man 180 cm tall (his stored body data): waist 90 cm is below 94, waist to hip 0.9 in 0.90-1.00, waist
            // to height 0.5 in 0.43-0.53. Body type: ectomorph 5, mesomorph 3, endomorph 2 of 7 is type 3
            // (meso-ectomorph).
            var result = Run().EnterBodyMeasures(_dataFolder, 180,
                new[] { "Umfangsmessung", "WHtR", "Koerperbautypen" },
                new[] { "Umfangsmessung:_textTaille=90", "Umfangsmessung:_textHuefte=100", "Koerperbautypen:_inputEktomorph/_rb5=", "Koerperbautypen:_inputMesomorph/_rb3=", "Koerperbautypen:_inputEndomorph/_rb2=" },
                new[] { "Umfangsmessung.WHR", "Umfangsmessung.ScaleValueTaille", "Umfangsmessung.ScaleValueWHR", "WHtR.WHtR", "WHtR.ScaleValueWHtR", "Koerperbautypen.Ekto", "Koerperbautypen.Meso", "Koerperbautypen.Endo", "Koerperbautypen.Type" });

            Assert.Empty(result.SchemaErrors);
            // Scales: waist to hip, waist; waist to height; the body type's three (endo-, meso-, ectomorph).
            const string scales = "Umfangsmessung:1,0;WHtR:2;Koerperbautypen:1,2,4";
            Assert.Equal(scales, result.Rated);
            Assert.Equal("Umfangsmessung.WHR=0.9;Umfangsmessung.ScaleValueTaille=0;Umfangsmessung.ScaleValueWHR=1;WHtR.WHtR=0.5;WHtR.ScaleValueWHtR=2;"
                + "Koerperbautypen.Ekto=5;Koerperbautypen.Meso=3;Koerperbautypen.Endo=2;Koerperbautypen.Type=3", result.Printed);
            Assert.Equal("90;100;True;True;True|" + scales, result.Shown);
        }

        [Fact]
        public void CareSchemeIsChosenSavedAndHandedToTheWorkout()
        {
            var result = Run().ChooseScheme(_dataFolder, "Fortgeschrittene");

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("Einsteiger,Fortgeschrittene,Gesundheit", result.Rated);
            Assert.Equal("Fortgeschrittene", result.Printed);
            Assert.Equal("Fortgeschrittene", result.Shown);
        }

        [Fact]
        public void DiabetesRiskIsRatedFromTheWaistSavedAndShown()
        {
            // The waist (92 cm: 16 points) reaches the risk test through the girth module's risk factor watcher; the
            // customer (born 1980: 45 to 49 years, 7 points) gives the age points. 23 points is below 39: 0 % risk,
            // the best of ten levels (9), the lowest result (index 0, shown as 3 on its reversed scale).
            var result = Run().EnterGroup(_dataFolder, new[] { "Umfangsmessung", "DiabetesRisikoTest" }, new[] { "Umfangsmessung:_textTaille=92" },
                new[] { "DiabetesRisikoTest.Alter", "DiabetesRisikoTest.Taillenumfang", "DiabetesRisikoTest.Punkte", "DiabetesRisikoTest.Risiko", "DiabetesRisikoTest.ScaleIndex", "DiabetesRisikoTest.RisikoIndex" });

            Assert.Empty(result.SchemaErrors);
            const string scales = "Umfangsmessung:-1,0;DiabetesRisikoTest:3,9";
            Assert.Equal(scales, result.Rated);
            Assert.Equal("DiabetesRisikoTest.Alter=7;DiabetesRisikoTest.Taillenumfang=16;DiabetesRisikoTest.Punkte=23;DiabetesRisikoTest.Risiko=0;DiabetesRisikoTest.ScaleIndex=9;DiabetesRisikoTest.RisikoIndex=0", result.Printed);
            Assert.Equal("92|" + scales, result.Shown);
        }

        [Fact]
        public void DiabetesEducationFollowsTheResult()
        {
            // Result 2 is the moderate risk and 3 the high risk, as their result texts say.
            var education = typeof(Modules.OptionalModules.DiabetesRisikoTest.DiabetesRisikoCalculator).GetMethod("GetResultEducation", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal(Localization.Application.Diabetes_EduModerateRisk + "\r\n\r\n", education.Invoke(null, new object[] { 2, false }));
            Assert.Equal(Localization.Application.Diabetes_EduHighRisk + "\r\n\r\n", education.Invoke(null, new object[] { 3, false }));
        }
    }
}

/*
 * Tests the functional movement screen: one fact runs the FmsRun job in the program's domain and
 * checks the sums, the stored points, the printed section and the PDF. Two smaller facts call the
 * side combination and the scale rating directly. Each test instance works in its own temporary
 * data folder, which Dispose removes.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using EvmeVio.Modules.FunctionalMovementScreen;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.MuscleChecks
{
    public class FmsTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps the data folders of separate test instances apart.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-fms-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // A folder that was never created throws DirectoryNotFoundException, an IOException,
            // which is ignored here.
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void ScreensAreScoredTheSumAndBodyViewFollowAndTheResultIsSavedAndPrinted()
        {
            FmsResult result;
            // The template is disposed only after the job has returned the PDF bytes.
            using (var template = new PrintTemplate())
                result = DesktopStart.CreateDomain<FmsRun>().ScoreSaveShowPrint(_dataFolder, template.File);

            Assert.Empty(result.SchemaErrors);
            // The sum needs all seven screens; then it is 2 + 6 * 3.
            Assert.Equal(-2, result.SumAfterSixScreens);
            Assert.Equal(20, result.SumAfterAllScreens);
            Assert.Equal(2, result.StoredDeepSquat);
            Assert.Equal(20, result.StoredSum);

            var print = new XmlDocument();
            print.LoadXml(result.PrintedSection);
            Assert.Equal("True", print.SelectSingleNode("//FMS/bodyView/@inUse").Value);
            Assert.Equal("2", print.SelectSingleNode("//FMS/module[@id='FMSDeepSquat']/@value").Value);
            Assert.Equal("Deep Squat", print.SelectSingleNode("//FMS/module[@id='FMSDeepSquat']/@name").Value);
            Assert.Equal("1", print.SelectSingleNode("//FMS/module[@id='FMSShoulderClearing']/@simpleClearing").Value);
            Assert.Equal("0", print.SelectSingleNode("//FMS/module[@id='FMSLWSClearing']/@value").Value);
            // The ankle clearing test is rated like a screen: the lower side.
            Assert.Equal("0", print.SelectSingleNode("//FMS/module[@id='FMSAnkleClearing']/@simpleClearing").Value);
            Assert.Equal("2", print.SelectSingleNode("//FMS/module[@id='FMSAnkleClearing']/@value").Value);
            // Eleven module nodes: one per id in the print config, seven screens and four clearing
            // tests.
            Assert.Equal(11, print.SelectNodes("//FMS/module").Count);
            // A rendered PDF begins with the ASCII header "%PDF".
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(result.Pdf, 0, 4));
        }

        [Fact]
        public void ScreenScoreIsTheLowerSideAndANotScoredSideIsLeftOut()
        {
            var ui = new FMSModuleUI();
            // The lower side wins: (3, 1) gives 1, and -1 marks an unscored side that is left out.
            Assert.Equal(1, ui.GetCombinedValue(3, 1));
            Assert.Equal(2, ui.GetCombinedValue(-1, 2));
            Assert.Equal(-1, ui.GetCombinedValue(-1, -1));
        }

        [Fact]
        public void AScoreOfZeroIsRatedZero()
        {
            Assert.Equal(0, FMSCalculator.GetScaleValue(0));
            Assert.Equal(-1, FMSCalculator.GetScaleValue(-1));
        }
    }
}

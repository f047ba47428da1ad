using System;
using System.IO;
using System.Linq;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.TheraBalanceZaltaTec
{
    public class ModulesTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-therabalance-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // DirectoryNotFoundException is an IOException, so tests that never create the folder
            // pass through here too.
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        private static string RepositoryFile(string relative)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binaries to the folder holding EvmeVio.sln.
            while (!File.Exists(Path.Combine(dir.FullName, "EvmeVio.sln")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, relative);
        }

        [Fact]
        public void TheraBalanceExerciseIsMeasuredOnTheDriverShownSavedAndPrinted()
        {
            Directory.CreateDirectory(_dataFolder);
            var input = Path.Combine(_dataFolder, "driver.txt");
            // The first line carries rating 1.7, points 93 and the text. The 200 sample lines run
            // x from 250 to 449 with y cycling through 300 to 306.
            File.WriteAllLines(input, new[] { "1.7;93;Sehr gut" }.Concat(Enumerable.Range(0, 200).Select(i => (250 + i) + ";" + (300 + i % 7))));

            // Runs in a separate program domain made by DesktopStart.
            var result = DesktopStart.CreateDomain<ModulesRun>().TheraBalanceMeasurement(_dataFolder,
                RepositoryFile(Path.Combine("EvmeVio.Application.Interfaces.TheraBalance", "configuration", "interfaces", "TheraBalance.interface.xml")), input);

            Assert.Empty(result.SchemaErrors);
            // Rating 1.7 lies on index 6 - 1 = 5 of the scale.
            Assert.Equal("93/" + 1.7 + "/Sehr gut/5", result.Shown);
            Assert.True(result.ImagesShown);
            Assert.Equal("93/5/1.7/Sehr gut", result.Stored);
            // Measured again after swapping the images, the new result image is stored as the result image.
            Assert.True(result.ImagesStoredInTheirColumns);
            Assert.Equal("93/5/Sehr gut/TheraBalanceDieAcht", result.Printed);
            Assert.True(result.PrintedImage);
            // The measurement was the other exercise's: the spiral has nothing to print.
            Assert.False(result.OtherExercisePrinted);
        }

        [Fact]
        public void ZaltaTecResultIsEnteredSavedServedAndPrinted()
        {
            var result = DesktopStart.CreateDomain<ModulesRun>().ZaltaTecEntry(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            Assert.True(result.PieShown);
            Assert.Equal("Beta/Endurance/Medium/Ratio3To1/50/30/20", result.Stored);
            Assert.Equal("True/True/True/True/50/True", result.ShownAfterReload);
            Assert.Equal("Beta/Endurance/Medium/Ratio3To1", result.Served);
            Assert.Equal("Beta/50/30/20/Endurance/Medium/Ratio3To1/zaltatec_type_1/ZaltaTec", result.Printed);
            Assert.Equal("ZaltaTec,zaltatec_logo,zaltatec_type_0,zaltatec_type_1,zaltatec_type_2,zaltatec_type_3", result.PrintedImages);
            Assert.Equal("97:False,98:False,99:True,101:True,102:False,103:False", result.PieByTotal);
            Assert.Equal("True/False/False", result.Warnings);
        }

        [Fact]
        public void TheraBalanceStatisticsLeaveOutUnmeasuredResultsAndAverageThePoints()
        {
            // Not measured (points -1) and without a check: left out; the average of 4 and 7 points.
            Assert.Equal("True/True/5.5", DesktopStart.CreateDomain<ModulesRun>().TheraBalanceStatistics(_dataFolder));
        }
    }
}

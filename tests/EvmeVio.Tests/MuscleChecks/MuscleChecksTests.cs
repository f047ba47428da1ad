using System;
using System.IO;
using System.Linq;
using System.Text;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.MuscleChecks
{
    public class MuscleChecksTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-muscle-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void EveryCheckIsEnteredRatedSavedShownAndPrinted()
        {
            MuscleResult result;
            using (var template = new PrintTemplate())
                result = DesktopStart.CreateDomain<MuscleChecksRun>().EnterSaveShowPrint(_dataFolder, template.File);

            Assert.Empty(result.SchemaErrors);
            // Four of the 27 checks are single-sided.
            Assert.Equal(27, result.Checks.Length);
            // 80 % is step 3, 45 % step 1; a single-sided check has no right value.
            var singleSided = new[] { "MCBWSFlex", "MCGeraderBauchKraft", "MCLWSFlex", "MCWSKraft" };
            foreach (var line in result.Checks)
            {
                var id = line.Split(' ')[0];
                // Each line holds the id, the left/right values entered, stored and rated, and a
                // final flag. A missing right side is -1.
                Assert.Equal(singleSided.Contains(id) ? id + " 80/-1 80/-1 3/-1 True" : id + " 80/45 80/45 3/1 True", line);
            }
            Assert.Contains("left=\"80\"", result.PrintedBiceps);
            Assert.Contains("right=\"45\"", result.PrintedBiceps);
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(result.Pdf, 0, 4));
        }

        [Fact]
        public void PercentagesAreRatedInSixSteps()
        {
            // No value (-1) and 0 stay unrated; -2 (an old 200) is the lowest step.
            Assert.Equal(-1, MCCalculator.GetScaleValue(-1, false));
            Assert.Equal(-1, MCCalculator.GetScaleValue(0, false));
            Assert.Equal(0, MCCalculator.GetScaleValue(-2, false));
            Assert.Equal(0, MCCalculator.GetScaleValue(29, false));
            // Step boundaries seen here: 29 is step 0 and 30 step 1; 109 is step 4 and 110 step 5.
            Assert.Equal(1, MCCalculator.GetScaleValue(30, false));
            Assert.Equal(4, MCCalculator.GetScaleValue(109, false));
            Assert.Equal(5, MCCalculator.GetScaleValue(110, false));
        }

        [Fact]
        public void SingleSidedDataIsEmptyWithoutALeftValue()
        {
            // In single-sided data only the left value counts. Without it the data is empty even
            // with a right value of 80, and two-sided data with the same values is not empty.
            Assert.True(new MCData(-1, false, 80, false, true).IsEmpty);
            Assert.False(new MCData(-1, false, 80, false, false).IsEmpty);
        }
    }
}

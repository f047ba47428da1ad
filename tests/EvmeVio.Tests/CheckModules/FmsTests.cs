using System;
using System.IO;
using EvmeVio.Modules.FunctionalMovementScreen;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.CheckModules
{
    public class FmsTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-fms-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void ScreensAreScoredTheSumFollowsAndTheResultIsSavedAndPrinted()
        {
            var result = DesktopStart.CreateDomain<FmsRun>().ScoreSaveShow(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            // The sum needs all seven screens; then it is 1 + 6 * 2.
            Assert.Equal(-2, result.SumAfterSixScreens);
            Assert.Equal(13, result.SumAfterAllScreens);
            Assert.Equal(1, result.StoredDeepSquat);
            Assert.Equal(13, result.StoredSum);
            Assert.Equal(1, result.PrintedValue);
            Assert.Equal(2, result.PrintedLeft);
            Assert.Equal(1, result.PrintedRight);
            Assert.Equal("Deep Squat", result.PrintedName);
        }

        [Fact]
        public void ScreenScoreIsTheLowerSideAndANotScoredSideIsLeftOut()
        {
            var ui = new FMSModuleUI();
            Assert.Equal(1, ui.GetCombinedValue(3, 1));
            Assert.Equal(2, ui.GetCombinedValue(-1, 2));
            Assert.Equal(-1, ui.GetCombinedValue(-1, -1));
        }
    }
}

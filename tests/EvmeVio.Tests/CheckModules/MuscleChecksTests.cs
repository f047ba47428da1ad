using System;
using System.IO;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.CheckModules
{
    public class MuscleChecksTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-muscle-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void BicepsStrengthIsEnteredRatedSavedAndShown()
        {
            var result = DesktopStart.CreateDomain<MuscleChecksRun>().EnterSaveShow(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            Assert.Equal(80, result.StoredLeft);
            Assert.Equal(45, result.StoredRight);
            Assert.Equal(80, result.ShownLeft);
            Assert.Equal(45, result.ShownRight);
            Assert.Equal(3, result.ScaleLeft);
            Assert.Equal(1, result.ScaleRight);
            Assert.False(result.Empty);
        }

        [Fact]
        public void PercentagesAreRatedInSixSteps()
        {
            // No value (-1) and 0 stay unrated; -2 (an old 200) is the lowest step.
            Assert.Equal(-1, MCCalculator.GetScaleValue(-1, false));
            Assert.Equal(-1, MCCalculator.GetScaleValue(0, false));
            Assert.Equal(0, MCCalculator.GetScaleValue(-2, false));
            Assert.Equal(0, MCCalculator.GetScaleValue(29, false));
            Assert.Equal(1, MCCalculator.GetScaleValue(30, false));
            Assert.Equal(4, MCCalculator.GetScaleValue(109, false));
            Assert.Equal(5, MCCalculator.GetScaleValue(110, false));
        }

        [Fact]
        public void SingleSidedDataIsEmptyWithoutALeftValue()
        {
            Assert.True(new MCData(-1, false, 80, false, true).IsEmpty);
            Assert.False(new MCData(-1, false, 80, false, false).IsEmpty);
        }
    }
}

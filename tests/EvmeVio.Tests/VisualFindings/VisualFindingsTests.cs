using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.VisualFindings
{
    public class VisualFindingsTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own folder under temp, so runs never share stored findings.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-visualfindings-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // A failed delete is swallowed; a leftover temp folder should not fail the test.
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void FindingsAreEnteredSavedShownAndPrinted()
        {
            var result = DesktopStart.CreateDomain<VisualFindingsRun>().EnterSaveShow(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            // The stored form lists each finding with its value, in name order, separated by
            // commas.
            Assert.Equal("Back=2,Feet=5,Hip=1,Legs=1,Scoliosis=1,Shoulder=2", result.Stored);
            Assert.Equal("seit Jahren", result.BackRemark);
            Assert.True(result.BackShownAfterReload);
            Assert.True(result.Printed);
        }
    }
}

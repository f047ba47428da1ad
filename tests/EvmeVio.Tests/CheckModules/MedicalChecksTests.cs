using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.CheckModules
{
    public class MedicalChecksTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-medical-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // An IOException on deletion is ignored, so a file still held open does not fail the
            // test.
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void KneeFindingIsEnteredSavedLoadedBackAndShownInTheSummaryAndPrinted()
        {
            var result = DesktopStart.CreateDomain<MedicalChecksRun>().EnterSaveShow(_dataFolder);

            Assert.Empty(result.SchemaErrors);
            // One record per configured finding; the entered one holds "yes" and its text.
            Assert.Equal("Erguss,Instabilitaet,Meniskus", result.StoredTestIds);
            // The answer and the finding text are stored as one string joined by §.
            Assert.Equal("True§Erguss links", result.StoredFinding);
            Assert.True(result.YesShownAfterReload);
            Assert.Equal("Erguss links", result.FindingShownAfterReload);
            // Findings answered "no" (the two others) leave no remark in the summary.
            Assert.Equal("Erguss", result.RemarkIds);
            Assert.EndsWith(": Kniegelenkserguss", result.SummaryText);
            Assert.Equal("Erguss links", result.SummaryDescription);
            Assert.Equal("Knie", result.SummaryRegion);
            Assert.Equal("MedicalGCKnie", result.PrintedNode);
            Assert.Equal(3, result.PrintedRecords);
        }

        [Fact]
        public void FindingTextWithASectionSignIsLoadedBackWhole()
        {
            // § also joins answer and text in storage, so a § inside the text must not split it on
            // loading.
            Assert.Equal("Erguss § links", DesktopStart.CreateDomain<MedicalChecksRun>().EnterSaveReloadFinding(_dataFolder, "Erguss § links"));
        }
    }
}

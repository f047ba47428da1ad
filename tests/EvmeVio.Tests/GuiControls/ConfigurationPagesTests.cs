using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.GuiControls
{
    public class ConfigurationPagesTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-configpages-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// The program's settings pages are found by type name in this part: the SQLite connector,
        /// printing and check-in pages come up as its screens. (The customer history page reads the
        /// licence data, which an unlicensed start has none of, so it is not made here.)
        /// </summary>
        [Fact]
        public void ConfigurationDialogPagesAreTheScreensOfThisPart()
        {
            var pages = DesktopStart.CreateDomain<ConfigurationPagesRun>().Pages(_dataFolder);

            Assert.Contains("SQLiteDatabase=EvmeVio.GUI.Controls.Configuration.SQLiteConfigControl", pages);
            Assert.Contains("Printing=EvmeVio.GUI.Controls.Printing.PrintingConfigControl", pages);
            Assert.Contains("CheckIn=EvmeVio.GUI.Controls.Configuration.CheckIn.CheckInConfiguration", pages);
        }

        [Fact]
        public void PrintingPageSavesTheSwitchedTitlePage()
        {
            var result = DesktopStart.CreateDomain<ConfigurationPagesRun>().SwitchTitlePage(_dataFolder);

            Assert.Equal(!result[0], result[1]);
        }
    }
}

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
        /// printing and check-in pages come up as its screens.
        /// </summary>
        [Fact]
        public void ConfigurationDialogPagesAreTheScreensOfThisPart()
        {
            var pages = DesktopStart.CreateDomain<ConfigurationPagesRun>().Pages(_dataFolder);

            Assert.Contains("SQLiteDatabase=EvmeVio.GUI.Controls.Configuration.SQLiteConfigControl", pages);
            Assert.Contains("Printing=EvmeVio.GUI.Controls.Printing.PrintingConfigControl", pages);
            Assert.Contains("CheckIn=EvmeVio.GUI.Controls.Configuration.CheckIn.CheckInConfiguration", pages);
        }

        /// <summary>
        /// The reminder page in the organisation settings: the switch the user turns off is bound to the
        /// reminder settings, which the dialog stores and the program then uses.
        /// </summary>
        [Fact]
        public void ReminderPageStoresTheSwitchedOffBirthdayReminders()
        {
            var result = DesktopStart.CreateDomain<ConfigurationPagesRun>().SwitchOffBirthdayReminders(_dataFolder);

            Assert.Contains("<ShowBirthdays>false</ShowBirthdays>", result[0]);
            Assert.Equal("False", result[1]);
        }

        /// <summary>The customer history page as the dialog opens it: the chosen style is stored and in use.</summary>
        [Fact]
        public void CustomerHistoryPageStoresTheChosenStyle()
        {
            var result = DesktopStart.CreateDomain<ConfigurationPagesRun>().PickHistoryTable(_dataFolder);

            Assert.Equal("Table", EvmeVio.Application.CustomerRelationManagement.CustomerHistoryConfigurationSet.FromXml(result[0]).RenderStyle.ToString());
            Assert.Equal("Table", result[1]);
        }

        /// <summary>The dialog opened again with other pages after a page was shown: it shows the new page.</summary>
        [Fact]
        public void DialogInitializedAgainShowsItsNewPage()
        {
            Assert.Equal(1, DesktopStart.CreateDomain<ConfigurationPagesRun>().ReopenWithPrintingPageOnly(_dataFolder));
        }

        [Fact]
        public void PrintingPageSavesTheSwitchedTitlePage()
        {
            var result = DesktopStart.CreateDomain<ConfigurationPagesRun>().SwitchTitlePage(_dataFolder);

            Assert.Equal(!result[0], result[1]);
        }
    }
}

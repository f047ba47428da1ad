using System;
using System.IO;
using Xunit;

namespace EvmeVio.Tests.DesktopMainWindow
{
    public class MainWindowTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-desktopmainwindow-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void BehindTheLicenceCheckTheMainWindowOpensItsAreasAndClosesTheProgram()
        {
            var result = MainWindowRun.Run(_dataFolder);

            Assert.True(result.Error == null, result.Error);
            Assert.True(result.Shown);
            Assert.Contains("EvmeVioApplicationControl", result.Controls);
            Assert.False(result.LicenceValid);
            Assert.Equal("Gast Studio", result.User);
            // Main navigation: home, organisation, administration; the home area's left navigation: news, help, support.
            Assert.Equal(3, result.Navigation.Split(';').Length);
            Assert.Equal(3, result.SubNavigation.Split(';').Length);
            // After the log-in: the refused home action's warning (licence invalid: the check in force), the welcome dialog.
            Assert.StartsWith("DialogWarning;WelcomeControl;", result.Dialogs);
            // Every area, from the point after GetAction's check, shows its control in the main window.
            Assert.Equal("customers=CustomerView;calendar=CalendarView;checks=ConfigurationActionControl;back office=EvaluationView;" +
                "settings=ConfigurationActionControl;messages=NewsView;training plans=WorkoutView;customer file=_tabHistory;statistics=StatisticsFilterControl;", result.Areas);
            Assert.Equal("Erika Muster", result.Customer);
            Assert.StartsWith("CheckUpControl:", result.Check);
            Assert.EndsWith(";Blutdruck:True:0;", result.Check);
            Assert.True(result.ShutDown);
        }
    }
}

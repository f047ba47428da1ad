using System;
using System.IO;
using System.Linq;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.GuiScreens
{
    /// <summary>The program started behind the licence check once for the screen tests, in a domain of its own.</summary>
    public sealed class StartedProgram : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-guiscreens-" + Guid.NewGuid().ToString("N"));

        public StartedProgram()
        {
            Run = DesktopStart.CreateDomain<ScreensRun>();
            Run.Open(_dataFolder);
        }

        public ScreensRun Run { get; }

        public string DataFolder => _dataFolder;

        public void Dispose()
        {
            Run.Close();
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }
    }

    public class ScreensTests : IClassFixture<StartedProgram>
    {
        private readonly ScreensRun _run;
        private readonly string _dataFolder;

        public ScreensTests(StartedProgram program)
        {
            _run = program.Run;
            _dataFolder = program.DataFolder;
        }

        [Fact]
        public void CustomerDocumentIsAttachedListedAndOpened()
        {
            Assert.Equal("Other:Befund Dr. Meier|True", _run.AttachDocument(_dataFolder));
        }

        [Fact]
        public void GroupStatisticIsPrintedThroughTheProgramsTemplate()
        {
            // The statistics print structure names the body data module's BMI: the two checked customers' values and their mean.
            Assert.Contains("BMI (2): 23,5 kg/m²", _run.Statistic(_dataFolder));
        }

        [Fact]
        public void CockpitFindsTheCustomerAndShowsItsData()
        {
            // In a program of its own: the search's pool-thread callback pumps window messages while it waits, and on a
            // reused pool thread those would be the left windows of the other screens (whose paint errors end the program).
            using (var program = new StartedProgram())
            {
                var result = program.Run.Cockpit();

                Assert.True(result.Errors.Count == 0, string.Join("\n", result.Errors));
                Assert.Empty(result.Dialogs);
                Assert.Contains("CustomerTile", result.Shown);
                Assert.Equal("Erika Muster", result.Selected);
            }
        }

        [Fact]
        public void CheckInformationFormStartsTheCheck()
        {
            var result = _run.StartCheck();

            Assert.True(result.Errors.Count == 0, string.Join("\n", result.Errors));
            Assert.Empty(result.Dialogs);
            Assert.Equal("Knie", result.Shown);
            Assert.Equal("Ok knie Beispiel", result.Finished);
            Assert.Equal("knie", result.Stored);
        }

        [Fact]
        public void AnUnfinishedCheckIsContinuedOnlyWhenTheUserSaysYes()
        {
            var result = _run.StartCheck(again: true);

            Assert.True(result.Errors.Count == 0, string.Join("\n", result.Errors));
            // The dialog is closed, not answered with yes: the form for a new check comes up.
            Assert.Equal("new check offered", result.Selected);
        }

        [Fact]
        public void CheckScreenHostsTheModuleAndSavesItsValues()
        {
            var result = _run.CheckScreen();

            Assert.True(result.Errors.Count == 0, string.Join("\n", result.Errors));
            Assert.Empty(result.Dialogs);
            // Behind the licence check the module is not activated: the screen shows no module group.
            // The screen's save stores the remark typed for the customer.
            Assert.Equal("groups behind the check: 0; remark: Knie links geschwollen", result.Selected);
            Assert.Equal("CheckUpForm", result.Shown);
            Assert.Equal("saved True", result.Finished);
            // The module stores the choice and the finding together.
            Assert.Equal("True§Erguss links", result.Stored);
        }

        [Fact]
        public void GroupCheckScreenSwitchesToThePartnerAndStoresEachCustomersInputUnderHerOwn()
        {
            var result = _run.CheckScreen(partner: "Schulz");

            Assert.True(result.Errors.Count == 0, string.Join("\n", result.Errors));
            Assert.Empty(result.Dialogs);
            Assert.Equal("groups behind the check: 0; remark: Knie links geschwollen|Knie rechts geschwollen", result.Selected);
            Assert.Equal("True§Erguss links|True§Erguss rechts", result.Stored);
        }

        [Fact]
        public void GroupCheckScreenAsksBeforeItDropsTheInput()
        {
            var result = _run.CloseGroupCheckScreen();

            Assert.True(result.Errors.Count == 0, string.Join("\n", result.Errors));
            Assert.Contains(result.Shown, Assert.Single(result.Dialogs));
            Assert.Equal("Cancel", result.Finished);
        }

        [Fact]
        public void CheckIsFinishedOnlyOnceItsSaveSucceeds()
        {
            var result = _run.FinishCheckOnABusyDatabase();

            // The failed saves leave the check open and the screen ready: the finish after them saves and closes with OK.
            Assert.Equal("None False", result.Shown);
            Assert.Equal("OK True", result.Finished);
        }

        [Fact]
        public void LocationFormStaysOpenWhenItsSaveFails()
        {
            var result = _run.SaveLocationOnABusyDatabase();

            // The form stays open (no result) for the user to try again.
            Assert.Null(result.Finished);
        }

        [Fact]
        public void LocationFormStoresTheEditedCredentials()
        {
            Assert.Equal("app-neu True", _run.SaveLocationWithNewCredentials());
        }

        [Fact]
        public void LocationFormStoresANewLocationWhenNoCustomerCategoriesExist()
        {
            Assert.True(_run.SaveLocationWithoutCategories());
        }

        [Fact]
        public void LocationFormKeepsTheStoredTokenWhenTheConnectionIsTested()
        {
            Assert.True(_run.AuthorizeLocationAndSave());
        }

        [Fact]
        public void ActionPanelShowsThePushedScreenAgainAfterAnother()
        {
            Assert.Equal("True, False", _run.PopPushedScreen());
        }

        [Fact]
        public void CheckScreenPrintsTheCheckWithItsModuleThroughTheProgramsTemplates()
        {
            var result = _run.CheckScreen(print: true);

            Assert.True(result.Errors.Count == 0, string.Join("\n", result.Errors));
            Assert.True(result.Dialogs.Count == 0, string.Join("\n", result.Dialogs));
            Assert.EndsWith("; printed True", result.Finished);
            // The check print (detailed), the anamnesis and the summary, as the printing settings have them by default.
            Assert.Equal(new[] { "Anamnesis", "Check", "Summary" }, result.Printed.Keys.OrderBy(k => k));
            Assert.Contains("Erika Probe", result.Printed["Check"]);
            // The knee module's part (EvmeVio.Modules.MedicalChecks's module data hands the print an empty <data/> per stored row) and its finding,
            // which reaches the print through the body view the print structure lists.
            Assert.Contains("MedicalGCKnie\ndata", result.Printed["Check"]);
            Assert.Contains("Erguss links", result.Printed["Check"]);
            Assert.Contains("Erika Probe", result.Printed["Summary"]);
        }
    }
}

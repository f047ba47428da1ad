/*
 * Each xUnit test creates a domain with WorkoutRun.CreateDomain(), runs one named scenario against
 * its own data folder, and compares the strings, counts or cursor names it returns with fixed
 * expectations. Dispose unloads the domains and then deletes that folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvmeVio.Tests.Workout
{
    public class WorkoutScreenTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own GUID-named folder
        /// under the temp path.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-workout-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Domains are unloaded before the folder is deleted. An IOException from the delete is
            // ignored, which also covers a folder that was never created, since
            // DirectoryNotFoundException derives from it.
            WorkoutRun.UnloadDomains();
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void PlanAndItsWeeklyScheduleAreSavedAndReadBackWithTheirDates()
        {
            var plan = WorkoutRun.CreateDomain().PlanSchedule(_dataFolder);

            // The plan's day span is measured from today's date, seven months ahead to thirteen
            // months ahead. It is always six calendar months, so it falls between 181 and 184 days
            // depending on the current date.
            Assert.Equal(new[] { "Plan A 0-" + (DateTime.Today.AddMonths(13) - DateTime.Today.AddMonths(7)).Days, "Woche 1 0-6", "Meso 0-27", "1:Strength", "3:Cardio", "7" }, plan);
        }

        [Fact]
        public void CancellingTheTemplatePlansDatesKeepsTheStoredPlan()
        {
            var seen = WorkoutRun.CreateDomain().TemplatePlanCancelled(_dataFolder);

            Assert.Equal(new[] { "success: False", "Plan A" }, seen);
        }

        [Fact]
        public void PlanningViewShowsOnlyTheWeeksOfTheCustomerChosenLast()
        {
            Assert.Equal(new[] { "Woche Ben" }, WorkoutRun.CreateDomain().PlanningViewOfAnotherCustomer(_dataFolder));
        }

        [Fact]
        public void DayRowGivesBackTheStrengthEventItWasGiven()
        {
            Assert.Equal("3", WorkoutRun.CreateDomain().EventRowGetsAnotherEventOfItsType(_dataFolder));
        }

        [Fact]
        public void NewElementFormTakesThePlanStyleOfTheCustomer()
        {
            Assert.Equal("StyleFromOriginal", WorkoutRun.CreateDomain().SelectionStyleForItsCustomer(_dataFolder));
        }

        [Fact]
        public void RowWithoutCopyAndPasteOffersNoneRightOfMoveDown()
        {
            // Exactly one pointer is expected, and it must be the default cursor.
            Assert.Equal(new[] { Cursors.Default.ToString() }, WorkoutRun.CreateDomain().PointerRightOfMoveDown(_dataFolder));
        }

        [Fact]
        public void RestoringAnExportedPoolKeepsItsExercisesInThePool()
        {
            Assert.Equal(new[] { "Eigene: Plank", "placeholders: True/True" }, WorkoutRun.CreateDomain().PoolRestoredFromItsExport(_dataFolder));
        }

        [Fact]
        public void PoolEditorAddsAnExerciseAndRefusesAnEmptyName()
        {
            var seen = WorkoutRun.CreateDomain().PoolEditorAddsExercise(_dataFolder);

            // The first entry is skipped here because the regex below checks it; the pattern
            // rejects any second " - " item.
            Assert.Equal(new[] { "stored: 0", "steps left: 0", "Eigene Übungen: Wandsitzen kraft/1" }, seen.Skip(1));
            // Only the name is missing.
            Assert.Matches(@"^DialogWarning: [^-]*FillFieldsMessage\s+-  Name\s[^-]*$", seen[0]);
        }

        [Fact]
        public void EmptyReminderDateMovedByTheUserStartsFromToday()
        {
            // The automatic date adjustment leaves an empty reminder date empty.
            Assert.Equal(new[] { "", DateTime.Today.AddDays(7).ToString("dd.MM.yyyy") }, WorkoutRun.CreateDomain().ReminderDateAfterProgression(_dataFolder));
        }

        [Fact]
        public void SearchViewStartedAgainShowsNoOldResults()
        {
            var rows = WorkoutRun.CreateDomain().SearchViewStartedAgain(_dataFolder);

            // The first run must list some rows, and the restarted run must list none.
            Assert.True(rows[0] > 0);
            Assert.Equal(0, rows[1]);
        }

        [Fact]
        public void DaySwitchedToFreeKeepsNoFieldsOfItsFormerType()
        {
            // No field text may survive the switch to a free day.
            Assert.Equal("", WorkoutRun.CreateDomain().EventRowSwitchedToFree(_dataFolder));
        }
    }
}

using System;
using System.IO;
using System.Linq;
using Xunit;

namespace EvmeVio.Tests.Workout
{
    public class WorkoutTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-workout-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            WorkoutRun.UnloadDomains();
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void PlanFromTemplateWithPoolExercisesIsSavedLoadedAndPrinted()
        {
            var plan = WorkoutRun.CreateDomain().PlanFromTemplate(_dataFolder);

            // Only the user-defined pool is expected.
            Assert.Equal(new[] { "Eigene:UserDefined" }, plan.PoolTypes);
            Assert.Equal(1, plan.LoadedPlans);
            Assert.Equal(2, plan.Level);
            Assert.Equal(60, plan.StrengthShare);
            Assert.Equal(40, plan.EnduranceShare);
            Assert.Equal("default", plan.AttributeTemplate);
            Assert.Equal(new[] { "Ergometer", "Plank", "Wandsitzen" }, plan.ExerciseNames);
            // The split chart and the exercises' QR codes go to the print.
            Assert.Contains(plan.PrintImages, key => key.StartsWith("trainingsaufteilung.grafik."));
            Assert.Contains("QRIDex-Plank", plan.PrintImages);
            // The split is stored with the set id kraft.
            Assert.Contains("setId=\"kraft\"", plan.SplitXml);
        }

        [Fact]
        public void MonthlyPlanRecurrenceIsReadBackAsMonthly()
        {
            var monthly = new EvmeVio.Application.SyncServices.WorkoutRecurrenceData
            {
                IterationType = EvmeVio.Application.CalendarSync.IterationType.Monthly, IterationSequenceValue = 2,
                Begin = DateTime.Today, EndDate = new DateTime(1974, 1, 1)
            };
            // Round trip: the rule is written, read back and written again, and must stay monthly.
            EvmeVio.GUI.Workout.ApiTools.RecurrenceTools.CreateWorkoutRecurrenceRule(monthly, out string rule, out _, out _);

            // The read window is today through 28 days ahead.
            var read = EvmeVio.GUI.Workout.ApiTools.RecurrenceTools.ReadRecurrenceRule(rule, DateTime.Today, DateTime.Today.AddDays(28));
            EvmeVio.GUI.Workout.ApiTools.RecurrenceTools.CreateWorkoutRecurrenceRule(read, out string again, out _, out _);

            Assert.Equal(EvmeVio.Application.CalendarSync.IterationType.Monthly, read.IterationType);
            // The interval of 2 must survive the round trip. Below, COUNT=3 from 15 January gives
            // 15 January, 15 March and 15 May.
            Assert.Equal("FREQ=MONTHLY;INTERVAL=2", again);

            // A plan of three sessions every second month ends on its third session.
            Assert.Equal(new DateTime(2025, 5, 15), EvmeVio.GUI.Workout.ApiTools.RecurrenceTools.GetLastWorkoutReccurrence(
                "FREQ=MONTHLY;INTERVAL=2;COUNT=3", new DateTime(2025, 1, 15), new DateTime(2025, 2, 12)));
        }

        [Fact]
        public void PlanIsPrintedWithTheCustomerAndItsExercises()
        {
            string text = EvmeVio.Tests.DesktopCore.PdfText.Read(WorkoutRun.CreateDomain().PrintPlan(_dataFolder));

            Assert.Contains("Anna Muster", text);
            Assert.Contains("Plan A", text);
            // The print shows the plan's 28-day period starting today.
            Assert.Contains(DateTime.Today.ToString("dd.MM.yyyy") + " - " + DateTime.Today.AddDays(28).ToString("dd.MM.yyyy"), text);
            Assert.Contains("1 Ergometer", text);
            Assert.Contains("1 Plank", text);
            Assert.Contains("1 Wandsitzen", text);
            Assert.Contains("Saetze: 3", text);
        }

        [Fact]
        public void RowsArePrintedWithoutAPlan()
        {
            string text = EvmeVio.Tests.DesktopCore.PdfText.Read(WorkoutRun.CreateDomain().PrintRowsWithoutPlan(_dataFolder));

            Assert.Contains("1 Plank", text);
            Assert.Contains("Saetze: 3", text);
        }

        [Fact]
        public void SplitKeepsOneValuePerCategoryAndSavingReplacesTheRows()
        {
            var values = WorkoutRun.CreateDomain().SplitSavedTwice(_dataFolder, out int rows);

            // One value per category; the third category has -1.
            Assert.Equal(new[] { 70d, 30d, -1d }, values);
            // Saving twice leaves two rows, not four, because the second save replaces the first.
            Assert.Equal(2, rows);
        }

        [Fact]
        public void SplitTextHolderTakesSetColoursRegistersImagesOnceAndReadsOnlyValues()
        {
            var result = WorkoutRun.CreateDomain().SplitTextHolder(_dataFolder);

            // The set's colour with an alpha prefix, and without it below.
            Assert.Equal("#ffe06666", result[0]);
            Assert.Equal("#e06666", result[1]);
            Assert.Equal("4", result[2]);
            // The chart and the icon of the one set; a second ToXml adds nothing.
            Assert.Equal("2/2", result[3]);
            // Only the values are read back.
            Assert.Equal("kraft=60", result[4]);
            Assert.Equal("True", result[5]);
        }

        [Fact]
        public void UserTemplateGetsShippedLayoutAndLaterAttributes()
        {
            var strength = WorkoutRun.CreateDomain().UserTemplateMerged(_dataFolder);

            // The merged strength template takes the shipped layout followed by the later
            // attributes.
            Assert.Equal(new[]
            {
                "EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts.TableLayout, EvmeVio.GUI.Workout",
                "Runden:Saetze", "$attributes.wiederholungen:Wiederholungen", "$attributes.gewicht:Gewicht", "$attributes.pause:Pause"
            }, strength);
        }

        [Fact]
        public void UserTemplateWithoutASetGetsShippedLayoutAndLaterAttributes()
        {
            var strength = WorkoutRun.CreateDomain().UserTemplateMerged(_dataFolder, withoutEnduranceSet: true);

            // The result is the same as with the endurance set present.
            Assert.Equal(new[]
            {
                "EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts.TableLayout, EvmeVio.GUI.Workout",
                "Runden:Saetze", "$attributes.wiederholungen:Wiederholungen", "$attributes.gewicht:Gewicht", "$attributes.pause:Pause"
            }, strength);
        }

        [Fact]
        public void PlanWithoutLevelRowIsDeletedWhole()
        {
            // Both counts drop to zero, so nothing of the plan is left.
            Assert.Equal(new[] { 0, 0 }, WorkoutRun.CreateDomain().PlanWithoutLevelDeleted(_dataFolder));
        }
    }
}

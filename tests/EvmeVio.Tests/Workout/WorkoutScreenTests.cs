using System;
using System.IO;
using Xunit;

namespace EvmeVio.Tests.Workout
{
    public class WorkoutScreenTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-workout-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void WorkoutCalendarAndEditorOpenForTheCustomersPlan()
        {
            Directory.CreateDirectory(_dataFolder);
            var names = WorkoutRun.CreateDomain().ViewAndEditor(_dataFolder, Path.GetTempPath());

            Assert.Equal(new[] { "Plan A", "Plan A" }, names);
        }

        [Fact]
        public void SettingsOpenTheWorkoutConfigurationControls()
        {
            var controls = WorkoutRun.CreateDomain().ConfigurationControls(_dataFolder);

            Assert.Equal(new[]
            {
                "InternalPoolConfigControl", "UserPoolsView", "AttributeSetConfigControl",
                "WorkoutTemplateEditView", "UserDefinedCategoriesConfiguration"
            }, controls);
        }

        [Fact]
        public void StrengthAndCardioEventsPlannedInAMicrocycleAreSaved()
        {
            var events = WorkoutRun.CreateDomain().PlanSchedule(_dataFolder);

            Assert.Equal(new[] { "0:Strength", "1:Cardio", "7" }, events);
        }
    }
}

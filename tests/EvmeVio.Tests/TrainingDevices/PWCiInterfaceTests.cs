using System;
using System.IO;
using System.Reflection;
using EvmeVio.Application.Interfaces.PWCi;
using Xunit;

namespace EvmeVio.Tests.TrainingDevices
{
    // The PWCi interface (034) configured from its description file (the exchange folder moved to a
    // temporary one), with the tables of its user configuration: it writes the preparation and table
    // files, runs PWCi (067) from thirdparty/ as the controller does and reads back what PWCi wrote.
    public class PWCiInterfaceTests : IDisposable
    {
        private const string Separator = "&&&§§§%%%";
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "pwci-iface-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
        }

        private static PWCiUserConfiguration UserConfiguration(string text)
        {
            return (PWCiUserConfiguration)Activator.CreateInstance(typeof(PWCiUserConfiguration),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { text }, null);
        }

        [Fact]
        public void StepTestIsPreparedAndEvaluatedByPWCi()
        {
            // The installation puts PWCi into thirdparty/ and creates the exchange folder.
            var thirdparty = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "thirdparty");
            Directory.CreateDirectory(thirdparty);
            File.Copy(typeof(PWCi.MainUI).Assembly.Location, Path.Combine(thirdparty, "PWCi.exe"), true);
            Directory.CreateDirectory(_dir);

            var iface = Descriptions.Configure(new PWCiInterface(),
                Descriptions.Load("034", "PWCi", text => text.Replace("$COMMON_USER_PATH\\PWCi", _dir)));
            const string targetPulse = @"<TargetPulseSelection><TargetPulseRows minAge=""30"" maxAge=""49"" gender=""0"" NeutralHeartRateMin=""50"" NeutralHeartRateMax=""80"" TargetPulseNoTraining=""120"" TargetPulseSomeTraining=""125"" TargetPulseModerateTraining=""130"" TargetPulseGoodTraining=""135"" TargetPulseVeryGoodTraining=""140"" /></TargetPulseSelection>";
            const string evaluation = @"<TrainPulseTable><trainPulseRows minAge=""30"" maxAge=""49"" minPWC=""1.5"" maxPWC=""2.5"" evaluation=""2"" faktor=""0.6""><Gender>Male</Gender></trainPulseRows></TrainPulseTable>";
            iface.RefreshConfiguration(targetPulse + Separator + "<LoadSchemeTable />" + Separator + evaluation + Separator + "true");

            var configuration = PWCiController.ConfigureAndCallExternalPWCiConfiguration(new PWCiConfiguratorParameterSet
            {
                Gender = Enums.GenderType.Male, Weight = 80, Age = 40, NeutralHeartRate = 60,
                Trainlevel = PWCiConfiguratorParameterSet.Trainlevels.MediumTraining
            });
            Assert.NotNull(configuration);
            Assert.Equal(130, configuration.PWCTargetPulse);

            var result = PWCiController.SubmitResultAndCallExternalPWCiEvaluator(new PWCResultToBeEvaluated
            {
                Gender = Enums.GenderType.Male, PowerPerKG = 2, NeutralHeartRate = 60, Weight = 80, Age = 40,
                Trainlevels = Enums.Trainlevels.MediumTraining
            });
            Assert.NotNull(result);
            Assert.Equal(2, result.Evaluation);
        }

        /// <summary>
        /// The user configuration is read in the form the configuration control writes: target pulse,
        /// load scheme, evaluation table and the active flag, joined by the separator; empty parts are
        /// null, and no configuration at all is inactive with empty tables.
        /// </summary>
        [Fact]
        public void UserConfigurationReadsThePartsTheControlWrites()
        {
            var read = UserConfiguration("<TargetPulseSelection />" + Separator + Separator + "<TrainPulseTable />" + Separator + "true");
            Assert.True(read.IsActive);
            Assert.Equal("<TargetPulseSelection />", read.TargetPulse);
            Assert.Null(read.LoadScheme);
            Assert.Equal("<TrainPulseTable />", read.PWCEvaluation);

            var none = UserConfiguration(null);
            Assert.False(none.IsActive);
            Assert.Contains("<LoadSchemeTable", none.LoadScheme);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Interfaces.PWCi;
using EvmeVio.Tests.CheckModules;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.TrainingDevices
{
    // The PWCi interface (EvmeVio.Application.Interfaces.PWCi) in the program's domain behind the licence check, configured from its description file
    // (the exchange folder is $COMMON_USER_PATH\PWCi, in the data folder): its settings page holds the table rows a
    // studio fills for the woman it rates and is switched on; the settings are saved and applied as the configuration
    // dialog does. The controller then writes the preparation and table files, runs PWCi (PWCi) from thirdparty/ and
    // reads back what PWCi wrote.
    public class PWCiSettingsRun : MarshalByRefObject
    {
        /// <summary>
        /// "target pulse;load scheme;evaluation;bicycle pulse;tables written".
        /// </summary>
        public string ConfigureAndEvaluate(string dataFolder)
        {
            using (var run = new CheckSession(dataFolder))
            {
                BehindLicenceCheck.Enter(run.Application);
                var description = Descriptions.Load("EvmeVio.Application.Interfaces.PWCi", "PWCi");
                var iface = Descriptions.Configure(new PWCiInterface(), description);
                var settings = (UserConfigurationControl)Activator.CreateInstance(Type.GetType(Descriptions.ControlType(description), true));
                settings.SetConfiguration(run.Application.Configuration.LoadUserConfiguration(iface.Id, false));
                settings.SetConfiguration(string.Join(PWCiInterfaceTests.Separator, "<TargetPulseSelection><TargetPulseRows gender=\"1\" minAge=\"30\" maxAge=\"49\" NeutralHeartRateMin=\"30\" NeutralHeartRateMax=\"59\" TargetPulseModerateTraining=\"130\" /></TargetPulseSelection>",
                    "<LoadSchemeTable><LoadSchemeDefinitions MaxAge=\"59\" MaxWeightModeratelyTrained=\"95\"><LoadScheme>HollmannVenrath</LoadScheme><Gender>Female</Gender></LoadSchemeDefinitions></LoadSchemeTable>",
                    "<TrainPulseTable><trainPulseRows minAge=\"30\" maxAge=\"39\" minPWC=\"2.14\" maxPWC=\"2.61\" evaluation=\"2\" faktor=\"0.6\"><Gender>Female</Gender></trainPulseRows></TrainPulseTable>", "true"));
                var text = settings.GetConfiguration();
                run.Application.Configuration.SaveUserConfiguration(iface.Id, text, false);
                iface.Stop();
                iface.RefreshConfiguration(text);
                iface.StartUp();

                var configuration = PWCiController.ConfigureAndCallExternalPWCiConfiguration(new PWCiConfiguratorParameterSet
                {
                    Gender = Enums.GenderType.Female, Weight = 64, Age = 34, NeutralHeartRate = 58,
                    Trainlevel = PWCiConfiguratorParameterSet.Trainlevels.MediumTraining
                });
                var result = PWCiController.SubmitResultAndCallExternalPWCiEvaluator(new PWCResultToBeEvaluated
                {
                    Gender = Enums.GenderType.Female, PowerPerKG = 2.2, NeutralHeartRate = 58, Weight = 64, Age = 34,
                    Trainlevels = Enums.Trainlevels.MediumTraining
                });
                return configuration.PWCTargetPulse + ";" + configuration.LoadScheme + ";" + result.Evaluation + ";" + result.TrainPulseBicycle + ";"
                    + Directory.GetFiles(Path.Combine(dataFolder, "PWCi"), "*.xml").Select(Path.GetFileName).Where(name => !name.StartsWith("ePWC")).OrderBy(name => name).Aggregate((x, y) => x + "," + y);
            }
        }
    }

    public class PWCiEditorsRun : MarshalByRefObject
    {
        /// <summary>
        /// The settings with tables set, each table page opened in turn (its page does not load here)
        /// and the settings read back.
        /// </summary>
        public string OpenEachTableAndSave(string dataFolder, string configuration)
        {
            using (var run = new CheckSession(dataFolder))
            {
                BehindLicenceCheck.Enter(run.Application);
                var description = Descriptions.Load("EvmeVio.Application.Interfaces.PWCi", "PWCi");
                var settings = (UserConfigurationControl)Activator.CreateInstance(Type.GetType(Descriptions.ControlType(description), true));
                settings.SetConfiguration(configuration);
                var list = (System.Windows.Forms.ListBox)settings.GetType().GetField("_listBoxConfig", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(settings);
                for (int i = 0; i < 3; i++)
                    list.SelectedIndex = i;
                return settings.GetConfiguration();
            }
        }
    }

    public class PWCiInterfaceTests : IDisposable
    {
        internal const string Separator = "&&&§§§%%%";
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
        public void SettingsWriteTheTablesAndAStepTestIsPreparedAndEvaluatedByPWCi()
        {
            // The installation puts PWCi into thirdparty/.
            var thirdparty = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "thirdparty");
            Directory.CreateDirectory(thirdparty);
            File.Copy(typeof(PWCi.MainUI).Assembly.Location, Path.Combine(thirdparty, "PWCi.exe"), true);
            Directory.CreateDirectory(_dir);

            var result = DesktopStart.CreateDomain<PWCiSettingsRun>().ConfigureAndEvaluate(_dir);

            // rows for a woman of 34 with a resting pulse of 58, moderately trained and 64 kg: target pulse 130
            // (30-49, 30-59), Hollmann-Venrath (up to 95 kg); 2.2 W/kg rates average (30-39: 2.14-2.61), factor 0.6:
            // 58 + 0.6 * (220 - 34 - 58)
            Assert.Equal("130;HollmannVenrath;2;134;LoadScheme.xml,PWCEvaluation.xml,TargetPulse.xml", result);
        }

        [Fact]
        public void TablesOfAPageThatHasNotLoadedAreKeptWhenSaved()
        {
            var configuration = string.Join(Separator, "<TargetPulseSelection><TargetPulseRows gender=\"1\" /></TargetPulseSelection>",
                "<LoadSchemeTable><LoadSchemeDefinitions MaxAge=\"59\"><LoadScheme>WHO</LoadScheme><Gender>Female</Gender></LoadSchemeDefinitions></LoadSchemeTable>",
                "<TrainPulseTable><trainPulseRows minAge=\"30\"><Gender>Female</Gender></trainPulseRows></TrainPulseTable>", "true");
            Directory.CreateDirectory(_dir);

            Assert.Equal(configuration, DesktopStart.CreateDomain<PWCiEditorsRun>().OpenEachTableAndSave(_dir, configuration));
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

using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using EvmeVio.Tests.DesktopStartUp;
using Xunit;

namespace EvmeVio.Tests.DesktopStartArguments
{
    public class StartRulesTests : IDisposable
    {
        /// <summary>
        /// A folder per test instance, removed in Dispose.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-desktopstartup-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void ForceDpiWinsOverSkipDpi()
        {
            // Upper case is read as well; /forcedpi overrides /skipdpi.
            var forced = ProgramStart.Run(_dataFolder, "/FORCEDPI", "/skipdpi");
            // This log line is the only sign that the forced setting was applied; the exit code
            // shows the start still succeeds with both switches.
            Assert.Contains("Forced threadaware DPI aware setting", forced.Log);
            Assert.Equal(0, forced.ExitCode);
        }

        [Fact]
        public void DamagedUserConfigIsDeletedAndTheSettingsLoadAgainFromTheirDefaults()
        {
            var program = typeof(EvmeVio.StartUp.Program);
            // The settings class is reached through reflection; Default is the instance the
            // program itself uses.
            var settings = (ApplicationSettingsBase)program.Assembly.GetType("EvmeVio.StartUp.Properties.Settings")
                .GetProperty("Default", BindingFlags.Static | BindingFlags.Public).GetValue(null);
            var prevent = program.GetMethod("PreventErrorOnDamagedUserConfigFile", BindingFlags.Static | BindingFlags.NonPublic);
            // Reload first, so the instance holds what is on disk before the value is written.
            settings.Reload();
            // Saving a value makes sure a user.config exists to be damaged.
            settings["FormWidth"] = 1111;
            settings.Save();
            // The file is found by its content because its folder is named by the framework.
            // Several may match, and the newest is the one just saved.
            var userConfig = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories)
                .Where(f => File.ReadAllText(f).Contains("EvmeVio.StartUp.Properties.Settings"))
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            File.WriteAllText(userConfig, "<configuration><userSettings><broken");

            // The first call finds the damage, reports it with true, and deletes the file.
            Assert.True((bool)prevent.Invoke(null, null));
            Assert.False(File.Exists(userConfig));
            // Nothing left to repair: the settings read their defaults.
            Assert.False((bool)prevent.Invoke(null, null));
            Assert.Equal(1022, settings["FormWidth"]);
        }
    }
}

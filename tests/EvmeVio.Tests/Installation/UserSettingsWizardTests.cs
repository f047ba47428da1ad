/*
 * The tests run the settings wizard by setting control texts and clicking its buttons, then check
 * what it wrote to disk and what the editor reads back on a second start. xUnit builds a new
 * instance for each test, so each one gets its own empty data folder, passed to
 * Program.InitSettings as /iniPath. Dispose clears the static Program.UserSettings and deletes
 * that folder, so no setting or file carries over into the next test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database.MySqlConnection;
using EvmeVio.Installation.UserSettingsEditor;
using EvmeVio.Installation.UserSettingsEditor.Wizzard;
using Xunit;

namespace EvmeVio.Tests.Installation
{
    // The settings editor (EvmeVio.Installation.UserSettingsEditor) as the installer starts it: the wizard pages in turn, each
    // taking input, the finish page writing settings.ini and the userSettings.config the program
    // reads at start.
    public class UserSettingsWizardTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives each test instance a folder that no other run shares.
        /// </summary>
        private readonly string _data = Path.Combine(Path.GetTempPath(), "evmevio-settings-" + Guid.NewGuid().ToString("N"));

        public UserSettingsWizardTests()
        {
            Directory.CreateDirectory(_data);
        }

        public void Dispose()
        {
            // UserSettings is static and lives for the whole test process, so it is emptied here;
            // otherwise the second start in one test could read values left by the other.
            Program.UserSettings.Clear();
            Directory.Delete(_data, true);
        }

        /// <summary>
        /// The search with true goes into nested panels and takes the first match; if no control
        /// has that name, the [0] index throws and the test fails at that point.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void WizardPagesWriteTheSettingsTheProgramReads()
        {
            // An earlier installation's licence lies in the data folder; it cannot be read (no
            // licence key here), so the pages go on with the network defaults.
            File.WriteAllText(Path.Combine(_data, "license.lic"), "old licence");
            Program.InitSettings(new[] { "/iniPath=" + _data, "/expertMode" });
            using (WizardFormBase wizard = Program.CreateWizard())
            {
                wizard.Show();
                Button next = Find<Button>(wizard, "_buttonNext");
                Assert.IsType<WizzardPageUserDataPath>(wizard.CurrentPage);
                Find<TextBox>(wizard, "_tbPath").Text = _data;
                next.PerformClick();

                Assert.IsType<WizzardPageDongle>(wizard.CurrentPage);
                // On the dongle page Next stays disabled until a dongle choice has been made.
                Assert.False(next.Enabled);
                Find<RadioButton>(wizard, "_rbStickDongle").Checked = true;
                next.PerformClick();

                Assert.IsType<WizzardPageCloud>(wizard.CurrentPage);
                Find<TextBox>(wizard, "_tbDBUsername").Text = "mc_7";
                Find<TextBox>(wizard, "_tbDBName").Text = "mc_7";
                // Next is enabled only when user name, database name and password are all filled:
                // two of three leave it off, and clearing the name after the password turns it off
                // again.
                Assert.False(next.Enabled); // the cloud password is required
                Find<TextBox>(wizard, "_tbDBPassword").Text = "geheim";
                Find<TextBox>(wizard, "_tbDBName").Text = "";
                Assert.False(next.Enabled); // cleared again, the name is missing
                Find<TextBox>(wizard, "_tbDBName").Text = "mc_7";
                next.PerformClick();

                Assert.IsType<WizzardPageUserConfig>(wizard.CurrentPage);
                Find<RadioButton>(wizard, "_rbConfigAsFile").Checked = true;
                next.PerformClick();

                Assert.IsType<WizzardPageFinish>(wizard.CurrentPage);
                // The finish page writes the files and enables Next when it is done; DoEvents lets
                // those UI updates run while the test waits, and after 20 s the assert below fails
                // instead of hanging.
                var watch = Stopwatch.StartNew();
                while (!next.Enabled && watch.ElapsedMilliseconds < 20000)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.True(next.Enabled);
            }

            // settings.ini records the chosen data folder as commonApplicationData.
            Assert.Contains("commonApplicationData=" + _data, File.ReadAllText(Path.Combine(_data, "settings.ini")));
            // Read as the program reads it ($COMMON_USER_CONFIG_PATH\userSettings.config).
            InternalUserConfiguration settings;
            using (var stream = File.OpenRead(Path.Combine(_data, "configuration", "userSettings.config")))
                settings = InternalUserConfiguration.FromXml(stream);
            // Choosing the stick dongle radio button is stored as the MatrixDongle type.
            Assert.Equal("MatrixDongle", settings.Dongle.Type.ToString());
            Assert.Equal("File", settings.UserConfiguration.Destination.ToString());
            // The cloud login: the connection string and password in the encoded form, read back by
            // the MySQL data connector's configuration.
            var connector = settings.Datalayer.Configuration;
            // The stored connection string must be in the encrypted byte form that
            // IsEncryptedbyteArray recognises with ':' as its separator.
            Assert.True(ApplicationHelperTools.IsEncryptedbyteArray(connector.SelectSingleNode("connectionString").InnerText, ':'));
            // MySQLConfiguration decodes the string back; StartsWith allows further settings to
            // follow the password.
            Assert.StartsWith("Database=mc_7;Data Source=10.123.0.1;User Id=mc_7;password=geheim;", new MySQLConfiguration(connector).ConnectionString);
            Assert.Equal("geheim", ApplicationHelperTools.DecodeConnectionString(connector.SelectSingleNode("cloud/@password").Value));

            // Started again, the editor shows the settings written.
            Program.UserSettings.Clear();
            // This start reads only the files written above, since UserSettings was just cleared.
            Program.InitSettings(new[] { "/iniPath=" + _data });
            Assert.Equal(true, Program.UserSettings["ExpertMode"]);
            Assert.Equal("MatrixDongle", Program.UserSettings["Dongle"]);
            Assert.Equal("File", Program.UserSettings["UserConfigStore"]);
            Assert.Equal("mc_7", Program.UserSettings["cloud_user"]);
            Assert.Equal("Cloud", Program.UserSettings["database"]);
        }

        [Fact]
        public void SerialPageWithoutLicenceFileShowsItInvalidAndStaysClosed()
        {
            // The licence file named here is never written in this test, so the serial page cannot
            // read it.
            Program.InitSettings(new[] { "/iniPath=" + _data, "/licenseFile=" + Path.Combine(_data, "license.lic") });
            using (WizardFormBase wizard = Program.CreateWizard())
            {
                wizard.Show();
                // With /licenseFile given, a single Next from the first page leads to the serial
                // page, which reports the file as invalid and keeps Next disabled.
                Find<Button>(wizard, "_buttonNext").PerformClick();

                Assert.IsType<WizzardPageSerial>(wizard.CurrentPage);
                Assert.Equal("Die angegebene Lizenzdatei ist nicht gültig!", Find<Label>(wizard, "_labelLicData").Text);
                Assert.False(Find<Button>(wizard, "_buttonNext").Enabled);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.AccessDevices
{
    // The stand-in readers are found through environment variables (stubs/GS.PCSC: a folder whose
    // files are the readers, stubs/GAT.Comms: the file that plays the reader's field); they are set
    // for the whole test process, so these tests run one after the other.
    [Collection("AccessDevices")]
    public class AccessDeviceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// GUID-named folder, and Dispose removes it again.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-access-" + Guid.NewGuid().ToString("N"));
        private readonly string _readers;
        private readonly string _gatField;
        private readonly AccessDeviceRun _run;

        public AccessDeviceTests()
        {
            // The empty file "Reader 1" is a reader with no card on it; its name matches the
            // DeviceName of the RFID configurations below, and IdentifyCustomer writes the card
            // into it.
            _readers = Path.Combine(_dataFolder, "readers");
            Directory.CreateDirectory(_readers);
            File.WriteAllText(Path.Combine(_readers, "Reader 1"), "");
            // Only the path is made here; the file itself appears when a GAT test writes its card
            // to it.
            _gatField = Path.Combine(_dataFolder, "gat-field");
            Environment.SetEnvironmentVariable("PCSC_STANDIN_READERS", _readers);
            Environment.SetEnvironmentVariable("GAT_STANDIN_CARD", _gatField);
            // Start must come before any other call on the run, because it builds the application
            // and its customer management that the other methods use.
            _run = DesktopStart.CreateDomain<AccessDeviceRun>();
            _run.Start(_dataFolder);
        }

        public void Dispose()
        {
            // The run goes first, disposing every interface it created and then the application;
            // the variables are cleared after it.
            _run.Stop();
            Environment.SetEnvironmentVariable("PCSC_STANDIN_READERS", null);
            Environment.SetEnvironmentVariable("GAT_STANDIN_CARD", null);
            // An IOException, for example from a file still open, leaves the folder behind instead
            // of failing the test.
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// A run whose program configuration also holds the app setting <paramref name="key"/>.
        /// </summary>
        private static AccessDeviceRun CreateDomainWithSetting(string key, string value)
        {
            // The copy goes to a fixed file name and is overwritten on each call. The setting is
            // inserted after every "<appSettings>" text, so a program configuration without that
            // tag gets no setting. For example, key MagicLineBaseUrl adds <add
            // key="MagicLineBaseUrl" value="…/members/" /> as the first entry.
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accessdevices.start.config");
            File.WriteAllText(file, File.ReadAllText(DesktopStart.ProgramConfigFile).Replace("<appSettings>",
                "<appSettings>\n    <add key=\"" + key + "\" value=\"" + value + "\" />"));
            return DesktopStart.CreateDomain<AccessDeviceRun>(file);
        }

        /// <summary>
        /// An unknown field name makes GetField return null, so the call throws
        /// NullReferenceException. A field of another type throws InvalidCastException.
        /// </summary>
        internal static T Field<T>(object control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        [Fact]
        public void RfidSettingsListTheReaderAndSaveTheChoices()
        {
            // Beep is stored as false and the edit ticks the box. Beep true in the result shows
            // the control's state reached the store, while DeviceName and IsActive show that the
            // untouched choices survive the save.
            var saved = _run.ConfigureInSettings("RfidReader",
                "<UserConfiguration><DeviceName>Reader 1</DeviceName><IsActive>true</IsActive><Beep>false</Beep></UserConfiguration>",
                control => Field<CheckBox>(control, "_cbBeep").Checked = true);

            Assert.Contains("<DeviceName>Reader 1</DeviceName>", saved);
            Assert.Contains("<IsActive>true</IsActive>", saved);
            Assert.Contains("<Beep>true</Beep>", saved);
        }

        [Fact]
        public void RfidCardOnTheReaderIdentifiesItsCustomer()
        {
            // 04 A1 B2 read big-endian is 303538.
            _run.CreateCustomer("Muster", "Anna", "rfid", "303538");

            // IdentifyCustomer gives "(none)" when the token matched nobody and null when no
            // identification came within ten seconds. Either one fails this test.
            var name = _run.IdentifyCustomer("RfidReader",
                "<UserConfiguration><DeviceName>Reader 1</DeviceName><IsActive>true</IsActive><Beep>false</Beep></UserConfiguration>",
                Path.Combine(_readers, "Reader 1"), "04 A1 B2");

            Assert.Equal("Anna Muster", name);
        }

        [Fact]
        public void RfidIdentificationEndedAndStartedAgainIdentifiesACardOnce()
        {
            _run.CreateCustomer("Muster", "Anna", "rfid", "303538");

            // The same handler serves both starts and counts every callback, so a card reported
            // twice after the restart, or not at all, fails the check for 1. The token 303538 is
            // 4·65536 + 0xA1B2 (41394).
            var count = _run.IdentificationsAfterRestart("RfidReader",
                "<UserConfiguration><DeviceName>Reader 1</DeviceName><IsActive>true</IsActive><Beep>false</Beep></UserConfiguration>",
                Path.Combine(_readers, "Reader 1"), "04 A1 B2");

            Assert.Equal(1, count);
        }

        [Fact]
        public void RfidReaderSwitchedOffWhileRunningLeavesTheIdentification()
        {
            // The device is switched off while the interface runs, and this run creates no other
            // interface, so 0 means the reader left the customer identification.
            var count = _run.RegisteredDevicesAfterChange("RfidReader",
                "<UserConfiguration><DeviceName>Reader 1</DeviceName><IsActive>true</IsActive><Beep>false</Beep></UserConfiguration>",
                "<UserConfiguration><DeviceName>Reader 1</DeviceName><IsActive>false</IsActive><Beep>false</Beep></UserConfiguration>");

            Assert.Equal(0, count);
        }

        [Fact]
        public void GatSettingsSaveDeviceAuthCodeAndActivation()
        {
            // The auth box is read only as a Control, so the test relies on nothing but its Text.
            var saved = _run.ConfigureInSettings("GATReader",
                "<UserConfiguration><DeviceType>GAT_Writer_6000F</DeviceType><IsActive>false</IsActive><AuthCode /><Beep>false</Beep></UserConfiguration>",
                control =>
                {
                    Field<CheckBox>(control, "_cbActive").Checked = true;
                    Field<Control>(control, "_tbAuth").Text = "A1B2";
                    Field<ComboBox>(control, "_cbDeviceType").SelectedItem = "GAT_Writer_5300";
                });

            Assert.Contains("<DeviceType>GAT_Writer_5300</DeviceType>", saved);
            Assert.Contains("<IsActive>true</IsActive>", saved);
            Assert.Contains("<AuthCode>A1B2</AuthCode>", saved);
        }

        [Fact]
        public void GatCardOnTheReaderIdentifiesItsCustomer()
        {
            // The token type "GAT Writer" and the value written to the field file must match the
            // stored token exactly for Bert to be found.
            _run.CreateCustomer("Beispiel", "Bert", "GAT Writer", "9876543210");

            var name = _run.IdentifyCustomer("GATReader",
                "<UserConfiguration><DeviceType>GAT_Writer_6000F</DeviceType><IsActive>true</IsActive><AuthCode /><Beep>true</Beep></UserConfiguration>",
                _gatField, "9876543210");

            Assert.Equal("Bert Beispiel", name);
        }

        [Fact]
        public void TordaTraSettingsSaveTheActivation()
        {
            var saved = _run.ConfigureInSettings("TordaTra", "<TORDATRAConfiguration isActive=\"false\" />",
                control => Field<RadioButton>(control, "_rbActiveYes").Checked = true);

            Assert.Contains("isActive=\"true\"", saved);
        }

        [Fact]
        public void TordaTraDocumentATrainingGoalNamesIsStoredWithTheCheck()
        {
            // The path climbs three folders from the test output to the module's
            // Trainingsziele.xml. If the file has no TORDATRA attachment, the cast gives null and
            // GetAttribute throws.
            var goals = new System.Xml.XmlDocument();
            goals.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "EvmeVio.Modules.RequiredModules", "modules", "requiredmodules", "Trainingsziele.xml"));
            var attachment = (System.Xml.XmlElement)goals.SelectSingleNode("//attachment[@provider='TORDATRA']");

            // The expected literal is compared with the reopened check's titles, so it must equal
            // the attachment's name attribute.
            Assert.Equal("TORDATRA Empfehlung", _run.CheckDocuments("TordaTra", "<TORDATRAConfiguration isActive=\"true\" />", "TORDATRA",
                attachment.GetAttribute("document"), attachment.GetAttribute("name")));
        }

        [Fact]
        public void MagicLineMembersAreFetchedFromTheServiceAndMatchedToCustomers()
        {
            // Anna (ml-1) carries the member number tag 4711 and one RFID, while Carl (ml-2) has
            // no tags, an image and no RFID list.
            using (var service = new MagicLineStandIn(
                "[{\"_id\":\"ml-1\",\"firstname\":\"Anna\",\"lastname\":\"Muster\",\"birthday\":\"1980-05-01\",\"gender\":\"female\",\"studio_id\":\"7\"," +
                "\"tags\":[{\"text\":\"Mitgliedsnummer - 4711\"}]}," +
                "{\"_id\":\"ml-2\",\"firstname\":\"Carl\",\"lastname\":\"Neu\",\"birthday\":\"1990-01-02\",\"gender\":\"male\",\"studio_id\":\"7\",\"image\":\"IMAGE\"}]",
                new Dictionary<string, string> { { "ml-1", "[{\"rfid\":\"303538\"}]" } }))
            {
                // The image URL needs the service's address, which exists only once the service is
                // made, so the placeholder is swapped in afterwards.
                service.Members = service.Members.Replace("IMAGE", service.Url + "/images/carl.gif");
                // The second run uses its own subfolder for its data, apart from the first run's
                // folder.
                var run = CreateDomainWithSetting("MagicLineBaseUrl", service.Url + "/members/");
                run.Start(Path.Combine(_dataFolder, "magicline"));
                try
                {
                    // Anna is known already (same name and birthday), Carl is new.
                    run.CreateCustomer("Muster", "Anna", null, null);
                    // The stored configuration is inactive, but the sync is called directly. C100
                    // appears in the request paths, and studio 7 maps to loc7.
                    var customers = run.SynchronizeMagicLine(
                        "<MagicLineConfiguration isActive=\"false\"><customerCode>C100</customerCode>" +
                        "<studios><studio id=\"7\" cRMLocation=\"loc7\" customerProfile=\"prof7\" /></studios></MagicLineConfiguration>");

                    // Rows are ordered by Name, Muster before Neu. Anna matches the existing
                    // customer by name and birthday, keeps location default and takes code 4711
                    // from the tag; her sorted tokens put MagicLine before rfid. Carl is new, so
                    // he gets loc7 from studio 7, code -1 without a tag, and only his MagicLine
                    // token.
                    Assert.Equal(new[]
                    {
                        "Anna Muster|1980-05-01|default|4711|MagicLine:ml-1,rfid:303538",
                        "Carl Neu|1990-01-02|loc7|-1|MagicLine:ml-2"
                    }, customers);
                    // The full sync asks for all members, the next poll for the changes since then.
                    Assert.Contains("/members/YOUR_PARTNER_KEY/C100/customers", service.Paths);
                    // Only the poll asks for a longer path below customers/, the part that carries
                    // the time of the changes.
                    Assert.Contains(service.Paths, p => p.StartsWith("/members/YOUR_PARTNER_KEY/C100/customers/"));
                    Assert.Contains("/members/YOUR_PARTNER_KEY/C100/customer/ml-1/rfids", service.Paths);
                    Assert.Contains("/images/carl.gif", service.Paths);
                    // The member photo, a GIF, is stored as the customer's picture.
                    Assert.Equal("8x8", run.StoredPicture("Carl", "Neu"));
                }
                finally
                {
                    // Stopping in finally disposes the second domain's interfaces even when an
                    // assertion fails, and the using then disposes the service.
                    run.Stop();
                }
            }
        }

        [Fact]
        public void MagicLineSettingsSaveCustomerCodeAndInterval()
        {
            var saved = _run.ConfigureInSettings("MagicLine",
                "<MagicLineConfiguration isActive=\"true\"><customerCode>C100</customerCode><syncIntervall>300</syncIntervall></MagicLineConfiguration>",
                control =>
                {
                    Field<Control>(control, "_tbKundenNr").Text = "C200";
                    Field<Control>(control, "_textIntervall").Text = "120";
                });

            Assert.Contains("isActive=\"true\"", saved);
            Assert.Contains("<customerCode>C200</customerCode>", saved);
            Assert.Contains("<syncIntervall>120</syncIntervall>", saved);
        }

        [Fact]
        public void AutoCheckInWatcherReportsANewlyCheckedInCustomer()
        {
            // After the first poll only Anna is reported. Bert, checked in a second later, is
            // listed before her after the second poll.
            var watched = _run.WatchCheckIns();

            Assert.Equal("True", watched[0]);
            Assert.Equal("Anna", watched[1]);
            Assert.Equal("Bert,Anna", watched[2]);
        }

        [Fact]
        public void CheckInSettingsSwitchTheAutoCheckInWatcher()
        {
            // The three entries are the watcher state after saving with auto-refresh off, the XML
            // stored by that save, and the state after saving with it on.
            var switched = _run.SwitchWatcherInCheckInSettings();

            Assert.Equal("False", switched[0]);
            Assert.Contains("cockpitAutorefresh=\"false\"", switched[1]);
            Assert.Equal("True", switched[2]);
        }

        [Fact]
        public void EvderelSettingsAreNotOfferedWithoutALicence()
        {
            // The page asks the licence whether the link may be switched on; without one it cannot
            // be made, and the settings leave it out.
            Assert.False(_run.HasSettingsPage("Evderel"));
        }
    }

    /// <summary>
    /// DisableParallelization also keeps this collection from running beside any other collection,
    /// not only within itself.
    /// </summary>
    [CollectionDefinition("AccessDevices", DisableParallelization = true)]
    public class AccessDevicesCollection
    {
    }
}

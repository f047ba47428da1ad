// The Aerolution round trip (EvmeVio.Application.Interfaces.Aerolution with EvmeVio.Modules.RequiredModules's Grundumsatz module), in the program's domain behind the licence
// check (CheckModules' CheckSession; its local web service runs with the command processors of EvmeVio.Application's
// common.config): the interface is made by the desktop's InterfaceFactory from its description file and started
// as the interface manager starts it, its user settings pointing at the Aerolution program stand-in. The module's
// Aerolution button hands the customer and the body data to the program, which works out the session, leaves its
// result files and calls back on the trigger address the desktop gave it; the result arrives in the module and is
// saved for the customer and loaded back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Modules.RequiredModules.Koerperdaten;
using EvmeVio.Tests.CheckModules;
using EvmeVio.Tests.DesktopCore;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvmeVio.Tests.TrainingDevices
{
    public class AerolutionRoundTripRun : MarshalByRefObject
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// "result file the program left (JSON)|stored basal rate;evaluation;source" after a rest measurement.
        /// </summary>
        public string Measure(string dataFolder)
        {
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            using (var run = new CheckSession(dataFolder))
            {
                var app = run.Application;
                BehindLicenceCheck.Enter(app);
                BehindLicenceCheck.ReadLicenceFile(app, dataFolder);
                // The module manager the interface's settings turn the Aerolution questionnaire on in (the program's
                // modules folder, only that module's description file).
                var moduleConfig = (ModuleManagerConfiguration)app.Configuration.GetType().GetProperty("ModuleConfig", Members).GetValue(app.Configuration);
                moduleConfig.FactoryConfiguration.Filter = "AerolutionFragebogen.module.xml";
                typeof(EvmeVioApplication).GetField("_moduleManager", Members).SetValue(app, Activator.CreateInstance(
                    typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Modules.ModuleManager", true), Members, null,
                    new object[] { app, moduleConfig, new DesktopStart.SilentInitCallback() }, null));

                app.Configuration.SaveUserConfiguration("aerolution", "<aerolutionUserConfig isActive=\"true\"><aerolutionExePath>"
                    + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Aerolution.exe") + "</aerolutionExePath></aerolutionUserConfig>", true);
                var factory = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceFactory");
                var iface = (IEvmeVioInterface)factory.GetMethod("CreateInterface", Members, null, new[] { typeof(string) }, null)
                    .Invoke(null, new object[] { Path.Combine(Descriptions.RepositoryRoot, "EvmeVio.Application.Interfaces.Aerolution", "configuration", "interfaces", "Aerolution.interface.xml") });
                var managerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceManager");
                var manager = FormatterServices.GetUninitializedObject(managerType);
                managerType.GetField("_interfaces", Members).SetValue(manager, new Dictionary<string, IEvmeVioInterface> { { iface.Id, iface } });
                managerType.GetField("_application", Members).SetValue(manager, app);
                typeof(EvmeVioApplication).GetField("_interfaceManager", Members).SetValue(app, manager);
                iface.StartUp();

                // The program's GUI without its main window (WPF), with the check screen the module shows its help, its
                // waiting mode and the summary in: the screen does not come up under Mono (Mono's XmlSerializer leaves the
                // modules configuration's absent summary structures null, which its summary reads), so it is a bare panel
                // of its type with the parts these use.
                var gui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
                typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(gui, FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl)));
                typeof(EvmeVioUI).GetProperty("Instance", Members).SetValue(null, gui);
                var checkScreen = (CheckUpControl)FormatterServices.GetUninitializedObject(typeof(CheckUpControl));
                typeof(UserControl).GetConstructor(Type.EmptyTypes).Invoke(checkScreen, null);
                foreach (var part in new Dictionary<string, object> { { "_panelHelp", new HelpPanel() }, { "_tabs", new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl() },
                    { "_tabHelp", new TabPage() }, { "_tabContent", new TabPage() }, { "_modulePanel", new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar() }, { "_modules", new ModuleContainer() } })
                    typeof(CheckUpControl).GetField(part.Key, Members).SetValue(checkScreen, part.Value);
                new CheckUpController(checkScreen);

                ModuleBroker.Instance.AddModuleService("Koerperdaten.persistent",
                    new KoerperdatenPersistentService(id => new KoerperdatenResult { Height = 168, Weight = 62 }));
                var module = run.Load("Grundumsatz")[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                Control ui = module.Controller.GetControl();

                CheckSession.Find<Button>(ui, "_buttonAerolutionMode").PerformClick();
                var sender = ui.GetType().GetField("_currentSender", Members);
                var end = DateTime.Now.AddSeconds(60);
                while ((string)sender.GetValue(ui) != "aerolution" && DateTime.Now < end)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(50);
                }

                run.SaveAndReload(module);
                iface.Stop();
                var stored = (EvmeVio.Modules.RequiredModules.Grundumsatz.ModuleData)run.Stored(module, typeof(EvmeVio.Modules.RequiredModules.Grundumsatz.ModuleData))[0];
                var json = Path.Combine(dataFolder, "temp", run.CustomerId + ".json");
                return (File.Exists(json) ? File.ReadAllText(json) : "") + "|" + string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", stored.Grundumsatz, stored.Evaluation, stored.DataSourceId);
            }
        }
    }

    public class AerolutionRoundTripTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "aerolution-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void RestMeasurementOfTheProgramComesBackThroughTheLocalWebServiceAndIsStoredForTheCustomer()
        {
            Directory.CreateDirectory(_dir);

            var result = DesktopStart.CreateDomain<AerolutionRoundTripRun>().Measure(_dir).Split('|');

            // The program got the customer and the body data the module handed on, and its basal rate (and its
            // evaluation, shifted by one) is what the module saved for the customer, marked as Aerolution's.
            var session = JObject.Parse(result[0]);
            Assert.Equal(new object[] { "Anna", "Muster", "01.05.1980", 168.0, 62.0 }, new object[] {
                (string)session["patientFirstName"], (string)session["patientLastName"], (string)session["patientBirthdate"],
                (double)session["patientHeight"], (double)session["patientWeight"] });
            Assert.Equal(string.Format(CultureInfo.InvariantCulture, "{0};{1};aerolution", (double)session["basalMR"], (int)session["int"] + 1), result[1]);
        }
    }
}

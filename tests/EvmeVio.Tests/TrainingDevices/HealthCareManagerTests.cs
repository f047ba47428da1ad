// A TallaNex scale measurement from the health manager SDK stand-in (stubs/HMCSDK) through the wrapper
// (HMSDK) and the health care manager interface (EvmeVio.Application.Interfaces.TallaNex) into the body data module (EvmeVio.Modules.RequiredModules), run in the program's
// domain behind the licence check (CheckModules.CheckSession): the interface is made by the
// InterfaceFactory of its description file and started as the interface manager starts it; the module's
// TallaNex button opens the measurement dialog, the person steps on the scale when it asks for it and the
// received values are confirmed as the user confirms them. And a measurement the scale sends while none is
// asked for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Interfaces.TallaNex.HealthCareManager;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Tests.CheckModules;
using EvmeVio.Tests.DesktopCore;
using HMSDK;
using Xunit;

namespace EvmeVio.Tests.TrainingDevices
{
    public class HealthCareManagerRun : MarshalByRefObject
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// "values listed in the received data dialogs/weight stored for the customer/measurement dialog closed by
        /// itself/user parameters the scale got: age less the customer's age;gender;height;activity".
        /// </summary>
        public string Measure(string dataFolder, string measurement, string values)
        {
            CultureInfo.DefaultThreadCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Environment.SetEnvironmentVariable("HMCSDK_STANDIN_MEASUREMENT", measurement);
            using (var run = new CheckSession(dataFolder))
            {
                // The program's module manager, which the check screen reads its summary layouts from (holding no
                // module of its own: the body data module is loaded below as the check session loads it).
                var moduleConfig = (ModuleManagerConfiguration)run.Application.Configuration.GetType().GetProperty("ModuleConfig", Members).GetValue(run.Application.Configuration);
                moduleConfig.FactoryConfiguration.Filter = "none";
                typeof(EvmeVioApplication).GetField("_moduleManager", Members).SetValue(run.Application, Activator.CreateInstance(
                    typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Modules.ModuleManager", true), Members, null,
                    new object[] { run.Application, moduleConfig, new DesktopStart.SilentInitCallback() }, null));
                var iface = StartInterface(run, dataFolder);
                try
                {
                    var module = run.Load("Koerperdaten")[0];
                    // The program's GUI without its main window (WPF), as it comes up after the modules are loaded, with
                    // the check screen the module shows its help in. Without the main window's control, the dialogs the
                    // interface asks for on the SDK's thread are shown on that thread.
                    var gui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
                    typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(gui, FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl)));
                    typeof(EvmeVioUI).GetProperty("Instance", Members).SetValue(null, gui);
                    new CheckUpController(new CheckUpControl());
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                    // On screen, as the check screen's module container shows it: its button is clicked.
                    module.Controller.OnScreen = true;
                    Control ui = module.Controller.GetControl();

                    // The gateway reports the scale, which is bound and identified by its serial number.
                    var healthCareManager = (IHealthCareManager)ModuleBroker.Instance.GetModuleService("HealthCareManager").DynamicInvoke();
                    var end = DateTime.Now.AddSeconds(10);
                    while (!healthCareManager.ScaleAvailable && DateTime.Now < end)
                        System.Threading.Thread.Sleep(100);

                    var listed = new List<string>();
                    var closedByItself = true;
                    end = DateTime.Now.AddSeconds(60);
                    using (var timer = new Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
                            {
                                var received = All(form).OfType<ReceiveDataDialog>().FirstOrDefault();
                                if (DateTime.Now > end)
                                {
                                    closedByItself = false;
                                    form.BeginInvoke(new Action(form.Close));
                                }
                                else if (form is MeasurementDialog && form.Controls.Find("buttonStopMeasurement", true)[0].Enabled && values != null)
                                {
                                    // The dialog waits for the measurement: the person steps on the scale.
                                    Step(measurement, values);
                                    values = null;
                                }
                                else if (received != null && received.Tag == null)
                                {
                                    // Confirmed with OK on the dialog's thread.
                                    received.Tag = "confirmed";
                                    listed.AddRange(All(received).OfType<DataPanel>().Select(p => p.MeasurementName + p.MeasurementValue));
                                    var ok = form.Controls.Find("_buttonOk", true)[0];
                                    form.BeginInvoke(new Action(() => typeof(Control).GetMethod("OnClick", Members).Invoke(ok, new object[] { EventArgs.Empty })));
                                }
                            }
                        };
                        timer.Start();
                        CheckSession.Find<Button>(ui, "_buttonTallanex").PerformClick();
                    }
                    run.SaveAndReload(module);
                    var stored = (EvmeVio.Modules.RequiredModules.Koerperdaten.ModuleData)run.Stored(module, typeof(EvmeVio.Modules.RequiredModules.Koerperdaten.ModuleData))[0];
                    // The user parameters the scale was given for the customer (it works out the body composition with them).
                    var parameters = HealthManagerSDK.GetDeviceUserParameters(new byte[2]);
                    return string.Join(";", listed) + "/" + stored.Weight.ToString(CultureInfo.InvariantCulture) + "/" + closedByItself + "/" +
                        (parameters.age - run.Customer.GetAge()) + ";" + parameters.gender + ";" + parameters.height + ";" + parameters.pysicalActivity;
                }
                finally
                {
                    iface.Stop();
                }
            }
        }

        /// <summary>
        /// A measurement the scale sends while no measurement is asked for: "status bar texts/measurements handed
        /// on/dialogs opened".
        /// </summary>
        public string Unexpected(string dataFolder, string measurement, string values)
        {
            Environment.SetEnvironmentVariable("HMCSDK_STANDIN_MEASUREMENT", measurement);
            using (var run = new CheckSession(dataFolder))
            {
                var texts = new List<string>();
                var handedOn = 0;
                run.Application.StatusBarTextChanged += (s, text) => { lock (texts) texts.Add(text); };
                var iface = StartInterface(run, dataFolder);
                try
                {
                    ModuleBroker.Instance.RegisterToDataWatcher("interfaces", "tallanex", (s, e) => handedOn++);
                    var healthCareManager = (IHealthCareManager)ModuleBroker.Instance.GetModuleService("HealthCareManager").DynamicInvoke();
                    var end = DateTime.Now.AddSeconds(10);
                    while (!healthCareManager.ScaleAvailable && DateTime.Now < end)
                        System.Threading.Thread.Sleep(100);
                    Step(measurement, values);
                    end = DateTime.Now.AddSeconds(10);
                    while (!texts.ToArray().Any(t => t.Contains("unerwartet")) && DateTime.Now < end)
                        System.Threading.Thread.Sleep(100);
                    lock (texts)
                        return string.Join(";", texts.Where(t => t.Contains("Messdaten") || t.Contains("unerwartet"))) + "/" + handedOn + "/" +
                            System.Windows.Forms.Application.OpenForms.Count;
                }
                finally
                {
                    iface.Stop();
                }
            }
        }

        /// <summary>
        /// The health care manager, switched on in its settings, made from its description file by the desktop's
        /// InterfaceFactory and started as the interface manager starts it (behind the licence check).
        /// </summary>
        private static IEvmeVioInterface StartInterface(CheckSession run, string dataFolder)
        {
            BehindLicenceCheck.Enter(run.Application);
            BehindLicenceCheck.ReadLicenceFile(run.Application, dataFolder);
            run.Application.Configuration.SaveUserConfiguration("HealthcareManager", "<HealthCareManager isActive=\"true\" />", true);
            var factory = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceFactory");
            var iface = (IEvmeVioInterface)factory.GetMethod("CreateInterface", Members, null, new[] { typeof(string) }, null)
                .Invoke(null, new object[] { Path.Combine(Descriptions.RepositoryRoot, "EvmeVio.Application.Interfaces.TallaNex", "configuration", "interfaces", "HealthcareManager.interface.xml") });
            var managerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceManager");
            var manager = FormatterServices.GetUninitializedObject(managerType);
            managerType.GetField("_interfaces", Members).SetValue(manager, new Dictionary<string, IEvmeVioInterface> { { iface.Id, iface } });
            typeof(EvmeVioApplication).GetField("_interfaceManager", Members).SetValue(run.Application, manager);
            iface.RegisterWatchers(ModuleBroker.Instance);
            iface.StartUp();
            return iface;
        }

        /// <summary>
        /// The measurement file appears whole (written beside it, then renamed): the stand-in polls for it and would
        /// otherwise read a file that is still empty.
        /// </summary>
        private static void Step(string measurement, string values)
        {
            File.WriteAllText(measurement + ".part", values);
            File.Move(measurement + ".part", measurement);
        }

        private static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }

    public class HealthCareManagerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "healthcaremanager-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void ScaleMeasurementIsConfirmedAndStoredForTheCustomer()
        {
            Directory.CreateDirectory(_dir);

            var result = DesktopStart.CreateDomain<HealthCareManagerRun>().Measure(_dir, Path.Combine(_dir, "measurement.txt"),
                "weight=72.5\nimpedance=480\nbodyfat=21.4\nbodywater=55.2\nmusclemass=40.1\n").Split('/');

            // Weight first, then the body composition the scale works out once it has the customer's parameters.
            Assert.Equal("Gewicht: 72.5 Kg;Körperfett: 21.4 %;Körperwasser: 55.2 %;Magermasse: 40.1 %", result[0]);
            Assert.Equal("72.5", result[1]);
            Assert.Equal("True", result[2]);
            // The customer's age and gender, no height known yet (sent as 0), the normal constitution's activity.
            Assert.Equal("0;Male;0;Average", result[3]);
        }

        [Fact]
        public void MeasurementNobodyAskedForIsOnlyReported()
        {
            Directory.CreateDirectory(_dir);

            var result = DesktopStart.CreateDomain<HealthCareManagerRun>().Unexpected(_dir, Path.Combine(_dir, "measurement.txt"), "weight=80\n").Split('/');

            // Received, but neither shown for confirmation nor handed to the modules.
            Assert.Equal("TallaNex: Messdatendaten wurden vom Gerät TallaNex scale empfangen.;TallaNex: Das Gerät TallaNex scale hat unerwartet Daten gesendet.", result[0]);
            Assert.Equal(new[] { "0", "0" }, result.Skip(1));
        }
    }
}

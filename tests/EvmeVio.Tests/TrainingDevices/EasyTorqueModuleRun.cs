// An EasyTorque measurement from the DAQ board stand-in (MccDaq) through the interface's measuring
// dialog (EvmeVio.Application.Interfaces.EasyTorque) into its module (EvmeVio.Modules.EasyTorque), run in the program's domain behind the licence check
// (CheckModules.CheckSession): the interface is made by the InterfaceFactory of its description file
// and started as the interface manager starts it; the module's start button opens the dialog, which
// is worked as the user works it.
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
using EvmeVio.Application.Interfaces.EasyTorque.Measurement;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.RequiredModules.Koerperdaten;
using EvmeVio.Tests.CheckModules;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.TrainingDevices
{
    public class EasyTorqueModuleRun : MarshalByRefObject
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// "points drawn in the dialog/norm;max kg;newton;relative;percent shown by the module" for the
        /// measured left view, then "/" and the same for the right view, typed in.
        /// </summary>
        public string Measure(string dataFolder, string readings)
        {
            CultureInfo.DefaultThreadCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Environment.SetEnvironmentVariable("MCCDAQ_STANDIN_INPUT", readings);
            using (var run = new CheckSession(dataFolder))
            {
                BehindLicenceCheck.Enter(run.Application);
                run.Application.Configuration.SaveUserConfiguration("EasyTorque", "<EasyTorqueConfig IsActive=\"true\" />", true);
                var factory = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceFactory");
                var iface = (IEvmeVioInterface)factory.GetMethod("CreateInterface", Members, null, new[] { typeof(string) }, null)
                    .Invoke(null, new object[] { Path.Combine(Descriptions.RepositoryRoot, "EvmeVio.Application.Interfaces.EasyTorque", "configuration", "interfaces", "EasyTorque.interface.xml") });
                var managerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceManager");
                var manager = FormatterServices.GetUninitializedObject(managerType);
                managerType.GetField("_interfaces", Members).SetValue(manager, new Dictionary<string, IEvmeVioInterface> { { iface.Id, iface } });
                typeof(EvmeVioApplication).GetField("_interfaceManager", Members).SetValue(run.Application, manager);
                // The program's GUI for dialogs, without its main window (WPF).
                var gui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
                typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(gui, FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl)));
                typeof(EvmeVioUI).GetProperty("Instance", Members).SetValue(null, gui);
                iface.StartUp();
                ModuleBroker.Instance.AddModuleService("Koerperdaten.persistent",
                    new KoerperdatenPersistentService(id => new KoerperdatenResult { Height = 180, Weight = 70 }));
                var modules = run.Load("EasyTorqueInterface", "EasyTorqueKnieFlexion");
                foreach (var module in modules)
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);

                Control ui = modules[1].Controller.GetControl();
                var drawn = -1;
                var end = DateTime.Now.AddSeconds(60);
                var started = false;
                using (var timer = new Timer { Interval = 200 })
                {
                    // The dialog: start, wait for the measurement, OK (after 60 s every open window is closed).
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
                        {
                            var control = All(form).FirstOrDefault(c => c.GetType().Name == "MeasurementControl");
                            if (DateTime.Now > end)
                                form.Close();
                            else if (control != null && !started)
                                started = Click(control.Controls.Find("_buttonStart", true)[0]);
                            else if (control != null && control.GetType().GetProperty("MeasurementData").GetValue(control) != null && control.Controls.Find("_buttonStart", true)[0].Enabled)
                            {
                                var diagram = control.GetType().GetField("_diagram", Members).GetValue(control);
                                drawn = ((List<System.Drawing.PointF>)diagram.GetType().GetProperty("MeasuringPointsLeftOrSingle").GetValue(diagram)).Count;
                                Click(form.Controls.Find("_buttonOk", true)[0]);
                            }
                        }
                    };
                    timer.Start();
                    CheckSession.Find<Button>(ui, "_buttonStartMeasurement").PerformClick();
                }
                // Typed in without the dialog (the module's manual entry): 50 kg on the right.
                ((EvmeVio.Modules.EasyTorque.InterfaceModule.CreateMeasurementDataHandler)ModuleBroker.Instance.GetModuleService("EasyTorqueInterface.createMeasurementData"))(
                    "EasyTorqueKnieFlexion", "EasyTorqueKnieFlexion", "Knie Flexion", NormvalueMeasureType.Right, 50);
                iface.Stop();
                return drawn + "/" + string.Join("/", new[] { "_resultViewL", "_resultViewR" }.Select(view => string.Join(";",
                    new[] { "_tbNorm", "_tbMaxDrehmoment", "_tbNewton", "_tbRelDrehmoment", "_tbPercent" }.Select(n => ui.Controls.Find(view, true)[0].Controls.Find(n, true)[0].Text))));
            }
        }

        private static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static bool Click(Control button)
        {
            typeof(Control).GetMethod("OnClick", Members).Invoke(button, new object[] { EventArgs.Empty });
            return true;
        }
    }

    public class EasyTorqueModuleTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "easytorque-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void MeasurementFromTheBoardIsDrawnAndHandedToItsModule()
        {
            Directory.CreateDirectory(_dir);
            var readings = Path.Combine(_dir, "readings.txt");
            // Channel 0 the force (1000 over the zero reading 3277), channel 1 the power supply.
            File.WriteAllLines(readings, new[] { "4277 5000" });

            var result = DesktopStart.CreateDomain<EasyTorqueModuleRun>().Measure(_dir, readings).Split('/', ';');

            // 500 averaged values drawn; the peak 1000 x 9.81 N (measured with both sensors, not halved),
            // 140.14 N per kg of body weight; the percent of the norm (age curve x weight, from the
            // configuration's norm values) the module shows next to the rounded norm.
            Assert.Equal("500", result[0]);
            Assert.Equal(new[] { "1000", "9810", "140.14" }, result.Skip(2).Take(3));
            var norm = double.Parse(result[1], CultureInfo.InvariantCulture);
            Assert.True(norm > 0);
            Assert.InRange(double.Parse(result[5], CultureInfo.InvariantCulture), Math.Floor(981000 / (norm + 0.5)), Math.Ceiling(981000 / (norm - 0.5)));
            // Typed in on the right: the same norm, 50 kg = 490.5 N, 7.01 N per kg.
            Assert.Equal(new[] { result[1], "50", "490", "7.01" }, result.Skip(6).Take(4));
        }
    }
}

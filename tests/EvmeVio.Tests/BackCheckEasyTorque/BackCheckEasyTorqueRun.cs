// Back check (EvmeVio.Modules.BackCheck) and EasyTorque (EvmeVio.Modules.EasyTorque) jobs run in the program's domain, behind the licence check, each
// module loaded from its description file as the host loads it. The back check is measured through the
// DravoNo interface (EvmeVio.Application.Interfaces.DravoNo) made of its description file, whose Sellazo caller stand-in answers with a back
// check result file; the EasyTorque evaluation gets the data set the interface module hands on.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Interfaces.DravoNo;
using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Modules.RequiredModules.Koerperdaten;
using EvmeVio.Tests.CheckModules;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.BackCheckEasyTorque
{
    /// <summary>
    /// Copied by value across the domain boundary back to the test; each field holds one reading,
    /// joined as text.
    /// </summary>
    [Serializable]
    public class BackCheckOutcome
    {
        public string[] SchemaErrors;
        public string InterfaceShown;
        public string MeasureShown;
        public string Stored;
        public string Rated;
        public string Printed;
        /// <summary>
        /// Index 0 to 10 of the first report scale block that is not white at its sampling point.
        /// </summary>
        public int PrintedOuterRelation;
        public string ManualShown;
        public string ManualAfterReset;
    }

    [Serializable]
    public class EasyTorqueOutcome
    {
        public string[] SchemaErrors;
        public string Shown;
        public string Stored;
        public string Rated;
        public string Recorded;
        public string RecordedByValue;
    }

    public class BackCheckEasyTorqueRun : MarshalByRefObject
    {
        /// <summary>
        /// Lets reflection reach the private and static members these runs set and read.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public BackCheckOutcome BackCheckMeasurement(string dataFolder, string interfaceDescription, string resultFile)
        {
            // The default culture and the current thread's culture are both set to en-US, so shown
            // numbers use a period as in "24.0".
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            // Set before the session starts, so any process started from here inherits the result
            // file path.
            Environment.SetEnvironmentVariable("SELLAZO_STANDIN_RESULT", resultFile);
            using (var run = new CheckSession(dataFolder))
            {
                BehindLicenceCheck.Enter(run.Application);
                // Throws InvalidCastException if the description builds any type other than
                // SellazoInterface.
                var sellazo = (SellazoInterface)InterfaceOfALicensedStart(run.Application, interfaceDescription);
                // The configuration is pushed as XML: back check on, no wait for a PDF file, and
                // the caller executable taken from the domain's base directory.
                sellazo.RefreshConfiguration(new SellazoConfiguration
                {
                    IsActive = true, BackCheckActive = true, WaitForPdfFile = 0,
                    SellazoCallerExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SellazoCaller.exe")
                }.ToXml());
                // Both calls run before the modules are loaded: the GUI singleton and the check
                // screen controller are set up first.
                ProgramGui();
                CheckScreen();
                // The customer's stored body data, which the measurement sends to the device.
                ModuleBroker.Instance.AddModuleService("Koerperdaten.persistent",
                    new KoerperdatenPersistentService(id => new KoerperdatenResult { Height = 180, Weight = 81 }));
                // The leading null shifts the indices so that modules[1], [2] and [3] are the
                // interface, HWS and leg abduction modules; Skip(1) leaves it out of the loops.
                var modules = new IModule[] { null }.Concat(run.Load("BackCheckInterface", "BackCheckHWSExtensionFlexion", "BackCheckBeinAbduktionLinksRechts")).ToArray();
                foreach (var module in modules.Skip(1))
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);

                // The start button of the interface module; the result comes back on the watcher's thread.
                Control ui = modules[1].Controller.GetControl();
                Control measure = modules[2].Controller.GetControl();
                // The click starts the measurement; the result arrives on another thread, so the
                // method polls instead of reading at once.
                CheckSession.Find<Button>(ui, "_buttonStartMeasure").PerformClick();
                // Polls every 100 ms, for at most 30 seconds, until the relation score field is
                // filled; after a timeout, empty fields are read.
                var end = DateTime.Now.AddSeconds(30);
                while (Texts(measure, "_textScoreR") == string.Empty && DateTime.Now < end)
                    Thread.Sleep(100);
                // A further half second passes before the other fields are read.
                Thread.Sleep(500);

                // The errors are copied into an array so the outcome holds no reference into this
                // domain.
                var outcome = new BackCheckOutcome { SchemaErrors = run.SchemaErrors.ToArray() };
                outcome.InterfaceShown = Texts(ui, "_textGesamt", "_textCore", "_textCervical", "_textUpperBody", "_textLowerBody");
                outcome.MeasureShown = Texts(measure, "_textValueA", "_textRecommendedA", "_textScoreA", "_textValueB", "_textScoreB", "_textValueR", "_textRelationValueDisplay", "_textRelationRecommendationDisplay")
                    + "/" + Scale(measure, "_scaleA") + "/" + Scale(measure, "_scaleB") + "/" + Scale(measure, "_scaleR");

                // Each module is saved and reloaded before the stored records are read.
                foreach (var module in modules.Skip(1))
                    run.SaveAndReload(module);
                var total = (EvmeVio.Modules.BackCheck.InterfaceModule.ModuleData)run.Stored(modules[1], typeof(EvmeVio.Modules.BackCheck.InterfaceModule.ModuleData))[0];
                // The records are queried as HWS ModuleData and cast to the shared base type,
                // which holds the force fields.
                var hws = (EvmeVio.Modules.BackCheck.MeasureModule.BackCheckModuleData)run.Stored(modules[2], typeof(EvmeVio.Modules.BackCheck.MeasureModule.HWSExtensionFlexion.ModuleData))[0];
                // Uses the invariant culture, so decimals in the stored values print with a
                // period.
                outcome.Stored = string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}/{3}/{4} {5}/{6}/{7}/{8}/{9}/{10}", total.TotalScore, total.CoreScore, total.CervicalScore, total.UpperBodyScore, total.LowerBodyScore,
                    hws.ForceA, hws.ForceAScore, hws.ForceB, hws.ForceBScore, hws.ForceRelation, hws.ForceRelationScore);

                // The broker returns a GetModuleData delegate for the customer id; only the HWS
                // result is cast to MCData.
                var data = (MCData)((GetModuleData)ModuleBroker.Instance.GetModuleService("BackCheckHWSExtensionFlexion.data")).Invoke(run.CustomerId);
                var other = ((GetModuleData)ModuleBroker.Instance.GetModuleService("BackCheckBeinAbduktionLinksRechts.data")).Invoke(run.CustomerId);
                outcome.Rated = data.GetLeftScaleValue() + "/" + data.GetRightScaleValue() + "/" + other.GetLeftScaleValue();

                var images = new Dictionary<string, Image>();
                var doc = new XmlDocument();
                // Image keys are sorted ordinally, cut to their first two dot-separated parts and
                // made distinct, so per-image suffixes collapse into one name.
                outcome.Printed = Item(modules[1].PrintController.CreatePrintNode(doc, run.CustomerId, images), "print", "totalScore", "coreScore", "cervicalScore", "upperBodyScoreAvailable")
                    + " " + Item(modules[2].PrintController.CreatePrintNode(doc, run.CustomerId, images), "dataSource", "forceA", "forceAIndex", "forceB", "forceRelationRecommendation")
                    + " " + string.Join(",", images.Keys.OrderBy(k => k, StringComparer.Ordinal).Select(k => string.Join(".", k.Split('.').Take(2))).Distinct());
                // A record at the outer end of the inverted side (30 kg against 10 kg, relation score 0): the block
                // the report's A/B scale (11 blocks of 81 pixels) marks with its pointer above the colours.
                var outer = new Dictionary<string, Image>();
                // AsXmlNode renders a record built by hand and adds its images to outer.
                new EvmeVio.Modules.BackCheck.MeasureModule.HWSExtensionFlexion.ModuleData { ForceA = 30, ForceB = 10, ForceRelationScore = 0, ForceRelationRecommendation = 1 }.AsXmlNode(modules[2], doc, outer);
                // Single throws unless exactly one image was added.
                var scale = (Bitmap)outer.Values.Single();
                // Samples row 2 at x = b·81 + 39, for example x = 849 for block 10; First throws
                // if all 11 blocks are white there.
                outcome.PrintedOuterRelation = Enumerable.Range(0, 11).First(b => scale.GetPixel(b * 81 + 39, 2).ToArgb() != Color.White.ToArgb());

                // By hand on the other measure module: 30 kg against 24 kg with the optimal ratio 1.
                Control manual = modules[3].Controller.GetControl();
                // The text is set directly on the boxes, so the module's own text handlers compute
                // the relation and score.
                manual.Controls.Find("_textValueA", true)[0].Text = "30";
                manual.Controls.Find("_textValueB", true)[0].Text = "24";
                outcome.ManualShown = Texts(manual, "_textValueR", "_textScoreR", "_textRelationValueDisplay") + "/" + Scale(manual, "_scaleR");
                // The next session starts with the module reset: no force typed before remains.
                ((EvmeVio.Modules.BackCheck.MeasureModule.ModuleUI)manual).ResetValue();
                // All three boxes are read again after ResetValue.
                outcome.ManualAfterReset = Texts(manual, "_textValueA", "_textValueB", "_textValueR");
                return outcome;
            }
        }

        public EasyTorqueOutcome EasyTorqueMeasurement(string dataFolder, string interfaceDescription)
        {
            // Same en-US culture as the back check run.
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            using (var run = new CheckSession(dataFolder))
            {
                BehindLicenceCheck.Enter(run.Application);
                // The returned interface goes unused; the call is made so the application holds
                // its interface manager.
                InterfaceOfALicensedStart(run.Application, interfaceDescription);
                ProgramGui();
                // Here there is no leading null: modules[0] is the interface module and modules[1]
                // the knee flexion module.
                var modules = run.Load("EasyTorqueInterface", "EasyTorqueKnieFlexion");
                foreach (var module in modules)
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);

                // The knee flexion the device measured on the left: 50 kg is 490.5 N, 7.0 N/kg at 70 kg,
                // 81.75 % of the norm of 600 N; handed on by the interface module's data set watcher.
                var set = new EasyTorqueDataSet(600, 50, 490.5, 7.0, 81.75, TonusMeasurementSide.Left, 70, TonusWorkoutStatus.Untrained, new double[] { 100, 300, 490.5, 200 });
                // Reaches the interface module's private watcher and calls its data handler
                // directly, as on new device data.
                var watcher = modules[0].GetType().GetField("_watcher", Members).GetValue(modules[0]);
                watcher.GetType().GetMethod("OnNewEasyTorqueData", Members).Invoke(watcher, new object[] { "EasyTorqueKnieFlexion", "EasyTorqueKnieFlexion", set });

                Control ui = modules[1].Controller.GetControl();
                var outcome = new EasyTorqueOutcome { SchemaErrors = run.SchemaErrors.ToArray() };
                // The left-side result view; its text boxes are searched for within it alone.
                Control left = ui.Controls.Find("_resultViewL", true)[0];
                outcome.Shown = Texts(left, "_tbNorm", "_tbMaxDrehmoment", "_tbNewton", "_tbRelDrehmoment", "_tbPercent") + "/" + Scale(ui, "_pictureScale");

                // The record is read back only after the save and reload.
                run.SaveAndReload(modules[1]);
                var stored = (EvmeVio.Modules.EasyTorque.Auswertung.BaseModuleData)run.Stored(modules[1], typeof(EvmeVio.Modules.EasyTorque.Auswertung.KnieFlexion.ModuleData))[0];
                outcome.Stored = string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}/{3}/{4}/{5}", stored.NormL, stored.MaximalKraftL, stored.MaximalNewtonL, stored.ProzentL, stored.SkalaL, stored.ProzentR);

                // Reads the rating through the broker's data service for the customer.
                var data = ((GetModuleData)ModuleBroker.Instance.GetModuleService("EasyTorqueKnieFlexion.data")).Invoke(run.CustomerId);
                outcome.Rated = data.GetLeftScaleValue() + "/" + data.GetLeftPercentValue() + "/" + data.GetRightScaleValue();

                var records = (System.Collections.IEnumerable)modules[0].GetType().GetProperty("StoredMeasurements", Members).GetValue(modules[0]);
                // Each record becomes MeasurementID:TypMessung, and the records are joined with
                // commas.
                outcome.Recorded = string.Join(",", records.Cast<object>().Select(r => r.GetType().GetProperty("MeasurementID", Members).GetValue(r) + ":" + r.GetType().GetProperty("TypMessung", Members).GetValue(r)));

                // A maximum of 40 kg typed in on the right, as the evaluation's result view hands it on.
                ModuleBroker.Instance.AddModuleService("Koerperdaten.persistent",
                    new KoerperdatenPersistentService(id => new KoerperdatenResult { Height = 180, Weight = 70 }));
                ((EvmeVio.Modules.EasyTorque.InterfaceModule.CreateMeasurementDataHandler)ModuleBroker.Instance.GetModuleService("EasyTorqueInterface.createMeasurementData"))(
                    "EasyTorqueKnieFlexion", "EasyTorqueKnieFlexion", "Knie", EvmeVio.Application.Interfaces.EasyTorque.Measurement.NormvalueMeasureType.Right, 40);
                outcome.RecordedByValue = string.Join(",", records.Cast<object>().Select(r => r.GetType().GetProperty("MeasurementID", Members).GetValue(r) + ":" + r.GetType().GetProperty("TypMessung", Members).GetValue(r)));
                return outcome;
            }
        }

        private static string Texts(Control ui, params string[] names)
        {
            // Finds each name in all nested children; [0] throws IndexOutOfRangeException if a
            // control is missing. The texts are joined with ';'.
            return string.Join(";", names.Select(n => ui.Controls.Find(n, true)[0].Text));
        }

        private static int Scale(Control ui, string name)
        {
            // Reads the first value of the named ScaleControl2.
            return ((EvmeVio.GUI.Controls.Common.ScaleControl2)ui.Controls.Find(name, true)[0]).Value1st;
        }

        private static string Item(XmlNode node, params string[] names)
        {
            // Takes the first dataitem descendant, or the node itself if it has none; a missing
            // attribute gives an empty string.
            var item = (XmlElement)(node.SelectSingleNode(".//dataitem") ?? node);
            return string.Join(";", names.Select(n => item.GetAttribute(n)));
        }

        /// <summary>
        /// The interface manager a licensed start makes, holding the interface the desktop's
        /// InterfaceFactory makes of the description file.
        /// </summary>
        private static IEvmeVioInterface InterfaceOfALicensedStart(EvmeVioApplication application, string description)
        {
            var factory = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceFactory");
            // The interface is built from the description file by the factory's non-public static
            // CreateInterface(string).
            var iface = (IEvmeVioInterface)factory.GetMethod("CreateInterface", Members, null, new[] { typeof(string) }, null).Invoke(null, new object[] { description });
            var managerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceManager");
            // No constructor runs, so the manager holds only the two fields set below; the rest
            // stay at their defaults.
            var manager = FormatterServices.GetUninitializedObject(managerType);
            // The dictionary holds exactly one interface, keyed by its own Id.
            managerType.GetField("_interfaces", Members).SetValue(manager, new Dictionary<string, IEvmeVioInterface> { { iface.Id, iface } });
            managerType.GetField("_application", Members).SetValue(manager, application);
            // The manager is installed into the application's private field, which stands where a
            // licensed start would put it.
            typeof(EvmeVioApplication).GetField("_interfaceManager", Members).SetValue(application, manager);
            return iface;
        }

        /// <summary>
        /// The program's GUI without its main window (WPF).
        /// </summary>
        private static void ProgramGui()
        {
            // The GUI object and its application control are created without constructors; only
            // Instance makes them reachable.
            var gui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
            typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(gui, FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl)));
            typeof(EvmeVioUI).GetProperty("Instance", Members).SetValue(null, gui);
        }

        /// <summary>
        /// The check screen's controller, whose waiting mode the measurement shows: the screen as a bare
        /// control (its own parts need the program's module manager, which the check session does not start).
        /// </summary>
        private static void CheckScreen()
        {
            var control = (CheckUpControl)FormatterServices.GetUninitializedObject(typeof(CheckUpControl));
            // Only the UserControl base constructor runs, so the base control is set up while
            // CheckUpControl's own constructor is skipped.
            typeof(UserControl).GetConstructor(Type.EmptyTypes).Invoke(control, null);
            // The controller is created only for what its constructor does with the control; the
            // instance itself is not kept.
            new CheckUpController(control);
        }
    }
}

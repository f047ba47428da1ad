// DravoNo job (EvmeVio.Modules.DravoNo) run in the program's domain, behind the licence check: the interface module and two
// result modules are loaded from their description files as the host loads them; the measurement runs
// through the DravoNo interface (EvmeVio.Application.Interfaces.DravoNo) made of its description file, whose Sellazo caller stand-in
// answers with a result file; the interface module shows the scores, the result modules their muscle,
// all is saved and loaded back, rated for the summary and printed to a PDF.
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
using EvmeVio.Application.Printing;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Modules.DravoNo.ResultModule;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Tests.CheckModules;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.MuscleChecks
{
    /// <summary>
    /// Measure returns this object from inside another application domain, so it has to be
    /// serializable and is copied back by value. Each string field holds the control texts joined
    /// with ';', with a scale's "first,second" values added after a '/'.
    /// </summary>
    [Serializable]
    public class DravoNoResult
    {
        public string[] SchemaErrors;
        public string InterfaceShown;
        public string HipShown;
        public string CalfShown;
        public string Stored;
        public string Rated;
        public string Printed;
        public byte[] Pdf;
    }

    public class DravoNoRun : MarshalByRefObject
    {
        /// <summary>
        /// Static and non-public flags are included so that one flag set reaches private fields,
        /// the static Instance property and the non-public factory method.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public DravoNoResult Measure(string dataFolder, string interfaceDescription, string resultFile, string template)
        {
            // Setting DefaultThreadCurrentCulture as well as the current culture makes threads
            // started later, such as the interface's watcher thread, format numbers the same way
            // as this one.
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            // A process started with Process.Start inherits this environment, so the variable has
            // to be set before the interface starts the caller exe.
            Environment.SetEnvironmentVariable("SELLAZO_STANDIN_RESULT", resultFile);
            using (var run = new CheckSession(dataFolder))
            {
                BehindLicenceCheck.Enter(run.Application);
                // The interface manager a licensed start makes, holding the interface the desktop's
                // InterfaceFactory makes of the description file.
                var factory = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceFactory");
                // The overload is chosen by its single string parameter; the cast throws if the
                // description file produces an interface other than SellazoInterface.
                var sellazo = (SellazoInterface)factory.GetMethod("CreateInterface", Members, null, new[] { typeof(string) }, null).Invoke(null, new object[] { interfaceDescription });
                var managerType = typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceManager");
                // GetUninitializedObject skips the constructor, so only _interfaces and
                // _application are set; any other field of the manager stays null or zero.
                var manager = FormatterServices.GetUninitializedObject(managerType);
                managerType.GetField("_interfaces", Members).SetValue(manager, new Dictionary<string, IEvmeVioInterface> { { sellazo.Id, sellazo } });
                managerType.GetField("_application", Members).SetValue(manager, run.Application);
                // The manager goes into the application's private field, so any code that asks the
                // application for its interface manager gets this one.
                typeof(EvmeVioApplication).GetField("_interfaceManager", Members).SetValue(run.Application, manager);
                // RefreshConfiguration takes the XML form, so the settings object is turned into
                // XML with ToXml.
                sellazo.RefreshConfiguration(new SellazoConfiguration
                {
                    IsActive = true, MobeFitActvice = true, WaitForPdfFile = 0,
                    SellazoCallerExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SellazoCaller.exe")
                }.ToXml());
                // The program's GUI without its main window (WPF), with the check screen's controller
                // whose waiting mode the measurement shows: the check screen itself does not come up
                // here (its summary wants the module layouts, its document list a file filter text),
                // so it is a bare panel of its type.
                var gui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
                typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(gui, FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl)));
                // The static Instance is pointed at a bare UI object whose application control was
                // also built without a constructor.
                typeof(EvmeVioUI).GetProperty("Instance", Members).SetValue(null, gui);
                var checkScreen = (CheckUpControl)FormatterServices.GetUninitializedObject(typeof(CheckUpControl));
                // Running UserControl's parameterless constructor on the uninitialised object sets
                // up the Control base, such as its Controls collection, while CheckUpControl's own
                // constructor is skipped.
                typeof(UserControl).GetConstructor(Type.EmptyTypes).Invoke(checkScreen, null);
                // The controller is not stored anywhere; it is built for what its constructor does
                // with checkScreen.
                new CheckUpController(checkScreen);

                // The load order fixes the indexes used below: modules[0] is the interface, [1]
                // the hip and [2] the calf module.
                var modules = run.Load("DravoNoInterface", "DravoNoHueftbeuger", "DravoNoWadenmuskulatur");
                foreach (var module in modules)
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                Control ui = modules[0].Controller.GetControl();
                Control hip = modules[1].Controller.GetControl();
                Control calf = modules[2].Controller.GetControl();

                // The start button; the result comes back on the interface's watcher thread.
                CheckSession.Find<Button>(ui, "_buttonStartMeasure").PerformClick();
                var end = DateTime.Now.AddSeconds(30);
                // The loop polls every 100 ms until the hip's left points text is filled, for at
                // most 30 s; a timeout raises no error here, so the empty texts show up in the
                // result. The extra 500 ms gives the other controls time to be filled.
                while (Texts(hip, "_textPointsLeft") == string.Empty && DateTime.Now < end)
                    Thread.Sleep(100);
                Thread.Sleep(500);

                var result = new DravoNoResult { SchemaErrors = run.SchemaErrors.ToArray() };
                // Example of the layout: "t1;t2;t3;t4/v1,v2", four texts and then the scale's two
                // values.
                result.InterfaceShown = Texts(ui, "_textGesamt", "_textRoM", "_textSymmetrie", "_textHarmonie") + "/" + Scale(ui, "_scaleGesamt");
                result.HipShown = Texts(hip, "_textDegreeLeft", "_textPointsLeft", "_textDegreeRight", "_textPointsRight") + "/" + Scale(hip, "_scale");
                result.CalfShown = Texts(calf, "_textDegreeLeft", "_textPointsLeft", "_textDegreeRight", "_textPointsRight") + "/" + Scale(calf, "_scale");

                // Each module is saved and loaded again, so the values read below come from
                // storage and not from the live controls.
                foreach (var module in modules)
                    run.SaveAndReload(module);
                // Stored returns a list for the module and data type, and only its first item is
                // used. The calf data is then read through its SellazoModuleData base.
                var total = (EvmeVio.Modules.DravoNo.InterfaceModule.ModuleData)run.Stored(modules[0], typeof(EvmeVio.Modules.DravoNo.InterfaceModule.ModuleData))[0];
                var stored = (SellazoModuleData)run.Stored(modules[2], typeof(EvmeVio.Modules.DravoNo.ResultModule.Wadenmuskulatur.ModuleData))[0];
                // InvariantCulture keeps the decimals and True/False in the stored values
                // independent of the thread culture.
                result.Stored = string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}/{3}/{4} {5}/{6}/{7}/{8}/{9}/{10}", total.TotalScore, total.RoMScore, total.SymmetrieScore, total.HarmonieScore, total.IsHarmonieValid,
                    stored.DegreeLeft, stored.IndexLeft, stored.IndexRight, stored.SkippedLeft, stored.SkippedRight, stored.IsSwitched);

                // Broker services are looked up by "<module id>.<service>" and cast to their
                // delegate types; a wrong cast throws here.
                var hipData = ((GetModuleData)ModuleBroker.Instance.GetModuleService("DravoNoHueftbeuger.data")).Invoke(run.CustomerId);
                var calfData = ((GetModuleData)ModuleBroker.Instance.GetModuleService("DravoNoWadenmuskulatur.data")).Invoke(run.CustomerId);
                var bodyView = ((SetBodyViewPrintDataService)ModuleBroker.Instance.GetModuleService("DravoNoHueftbeuger.bodyview")).Invoke(run.CustomerId, new BodyViewData());
                result.Rated = hipData.GetLeftScaleValue() + "/" + hipData.GetRightScaleValue() + " " + calfData.GetLeftScaleValue() + "/" + calfData.GetRightScaleValue() + " " + bodyView;

                var images = new Dictionary<string, Image>();
                var doc = new XmlDocument();
                // The print document takes the shape <print><modules>…</modules></print>. Each
                // print controller adds its node and puts its images into the shared dictionary.
                var print = doc.CreateElement("print");
                var nodes = doc.CreateElement("modules");
                foreach (var module in modules)
                    nodes.AppendChild(module.PrintController.CreatePrintNode(doc, run.CustomerId, images));
                print.AppendChild(nodes);
                doc.AppendChild(print);
                // The first dataitem under the interface's node is used; if there is none, item is
                // null and GetAttribute throws.
                var item = (XmlElement)doc.SelectSingleNode("//DravoNoInterface//dataitem");
                // The image names are sorted ordinally, so Printed does not depend on the order in
                // which the dictionary was filled.
                result.Printed = string.Join(";", new[] { "totalScore", "romScaleId", "harmonyScoreAvailable" }.Select(item.GetAttribute))
                    + " " + string.Join(",", images.Keys.OrderBy(k => k, StringComparer.Ordinal));
                // The same XML and images are rendered with the given template into the PDF bytes.
                result.Pdf = new DefaultPrintEngine(run.Customer, null, run.Checks[run.Customer], null).RenderCustom(doc.OuterXml, images, template);
                return result;
            }
        }

        private static string Texts(Control ui, params string[] names)
        {
            // Each name takes the first control of that name found in nested controls, and the
            // texts are joined with ';'; a missing name throws.
            return string.Join(";", names.Select(n => ui.Controls.Find(n, true)[0].Text));
        }

        private static string Scale(Control ui, string name)
        {
            // The cast throws if the named control is not a ScaleControl2; its two values are
            // joined as "first,second".
            var scale = (EvmeVio.GUI.Controls.Common.ScaleControl2)ui.Controls.Find(name, true)[0];
            return scale.Value1st + "," + scale.Value2nd;
        }
    }
}

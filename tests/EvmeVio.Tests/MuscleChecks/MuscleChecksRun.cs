// Muscle check job (EvmeVio.Modules.MuscleChecks) run in the program's domain: every strength (Kraft) and flexibility (Flex)
// check is loaded from its description file as the host loads it, takes its left and right values,
// is saved and loaded back; its data service (which the summary and the report read) rates the
// values, its body view service colours the summary, and the checks' report prints to a PDF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Modules.MuscleChecks.Common;
using EvmeVio.Tests.CheckModules;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.MuscleChecks
{
    [Serializable]
    public class MuscleResult
    {
        public string[] SchemaErrors;
        /// <summary>One line per check: "id stored-left/stored-right shown-left/shown-right scale-left/scale-right bodyview".</summary>
        public string[] Checks;
        public string PrintedBiceps;
        public byte[] Pdf;
    }

    public class MuscleChecksRun : MarshalByRefObject
    {
        public MuscleResult EnterSaveShowPrint(string dataFolder, string template)
        {
            // A click reaches the on-screen summary through the UI, which has no summary open here.
            typeof(EvmeVioUI).GetProperty("Instance").SetValue(null, FormatterServices.GetUninitializedObject(typeof(EvmeVioUI)));
            using (var run = new CheckSession(dataFolder))
            {
                var ids = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules"), "MC*.module.xml")
                    .Select(f => Path.GetFileName(f).Replace(".module.xml", "")).OrderBy(id => id).ToArray();
                var modules = run.Load(ids);
                var lines = new List<string>();
                foreach (var module in modules)
                {
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                    var ui = module.Controller.GetControl();
                    // A single-sided check hides the right input.
                    var left = CheckSession.Find<MCInputControl>(ui, "_inputLeft");
                    left.Value = 80;
                    if (!((MCModule)module).SingleSided)
                    {
                        // The right level is entered first, then the left one is corrected by a click.
                        left.Value = 20;
                        CheckSession.Find<MCInputControl>(ui, "_inputRight").Value = 45;
                        CheckSession.Find<System.Windows.Forms.RadioButton>(left, "_rb80").Checked = true;
                    }

                    run.SaveAndReload(module);

                    var stored = (MCModuleData)run.Stored(module, ((ModuleDataController)module.DataController).DataModuleTypes[0]).Single();
                    ui = module.Controller.GetControl();
                    var data = ((GetModuleData)ModuleBroker.Instance.GetModuleService(module.ID + ".data")).Invoke(run.CustomerId);
                    var bodyView = ((SetBodyViewPrintDataService)ModuleBroker.Instance.GetModuleService(module.ID + ".bodyview")).Invoke(run.CustomerId, new BodyViewData());
                    lines.Add(string.Format("{0} {1}/{2} {3}/{4} {5}/{6} {7}", module.ID, stored.LeftValue, stored.RightValue,
                        CheckSession.Find<MCInputControl>(ui, "_inputLeft").Value, CheckSession.Find<MCInputControl>(ui, "_inputRight").Value,
                        data.GetLeftScaleValue(), data.GetRightScaleValue(), bodyView));
                }

                // The check's report: the modules' print nodes, rendered with the print engine (with a
                // template of its own: the program ships no *.printing.xml print template).
                BehindLicenceCheck.Enter(run.Application);
                var images = new Dictionary<string, Image>();
                var doc = new XmlDocument();
                var print = doc.CreateElement("print");
                var nodes = doc.CreateElement("modules");
                foreach (var module in modules)
                    nodes.AppendChild(module.PrintController.CreatePrintNode(doc, run.CustomerId, images));
                print.AppendChild(nodes);
                doc.AppendChild(print);
                var engine = new DefaultPrintEngine(run.Customer, null, run.Checks[run.Customer], null);
                var pdf = engine.RenderCustom(doc.OuterXml, images, template);

                return new MuscleResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    Checks = lines.ToArray(),
                    PrintedBiceps = doc.SelectSingleNode("print/modules/MCBizepsKraft")?.OuterXml,
                    Pdf = pdf,
                };
            }
        }
    }
}

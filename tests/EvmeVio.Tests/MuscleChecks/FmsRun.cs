// Functional movement screen job (EvmeVio.Modules.FunctionalMovementScreen) run in the program's domain: the body view handler, the sum
// score, the seven screens and the four clearing tests are loaded as the host loads them; each
// screen takes its left and right score, the sum score and the body view follow, the scores are
// saved and loaded back, and the FMS print section (FMSPrintDefinition) prints to a PDF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.FunctionalMovementScreen;
using EvmeVio.Tests.CheckModules;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.MuscleChecks
{
    [Serializable]
    public class FmsResult
    {
        public string[] SchemaErrors;
        public int SumAfterSixScreens;
        public int SumAfterAllScreens;
        public int StoredDeepSquat;
        public int StoredSum;
        public string PrintedSection;
        public byte[] Pdf;
    }

    public class FmsRun : MarshalByRefObject
    {
        private static readonly string[] Screens =
        {
            "FMSDeepSquat", "FMSHurdleStep", "FMSInLineLunge", "FMSShoulderMobility",
            "FMSActiveStraightLegRaise", "FMSTrunkStabilityPushUp", "FMSRotationalStability",
            "FMSShoulderClearing", "FMSLWSClearing", "FMSHipFlexorClearing", "FMSAnkleClearing"
        };

        public FmsResult ScoreSaveShowPrint(string dataFolder, string template)
        {
            using (var run = new CheckSession(dataFolder))
            {
                // The body view handler and the sum score observe the screens.
                var modules = run.Load(new[] { "FMSBodyViewHandler", "FMSSumScore" }.Concat(Screens).ToArray());
                // The main window then comes up (under Mono its type does not load, no WPF, so
                // EvmeVioUI is an empty instance that hands out the summary).
                typeof(EvmeVioUI).GetProperty("Instance").SetValue(null, FormatterServices.GetUninitializedObject(typeof(EvmeVioUI)));
                var sumModule = modules[1];
                var screens = modules.Skip(2).ToList();
                foreach (var module in modules)
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);

                var result = new FmsResult();
                // Deep squat: left 3, right 2 gives 2 (the lower side); the other screens 3 and 3.
                for (int i = 0; i < 7; i++)
                {
                    var ui = screens[i].Controller.GetControl();
                    CheckSession.Find<FMSInputControl>(ui, "fmsInputControlLeft").Value = 3;
                    CheckSession.Find<FMSInputControl>(ui, "fmsInputControlRight").Value = i == 0 ? 2 : 3;
                    if (i == 5)
                        result.SumAfterSixScreens = SumOf(sumModule);
                }
                // Clearing tests: shoulder 0 (pain) left and 1 right, lower back 0, hip flexors 1 and
                // 1; the ankle is rated 3 and 2.
                var clearing = screens[7].Controller.GetControl();
                CheckSession.Find<FMSClearingInputControl>(clearing, "fmsInputControlLeft").Value = 0;
                CheckSession.Find<FMSClearingInputControl>(clearing, "fmsInputControlRight").Value = 1;
                CheckSession.Find<FMSClearingInputControl>(screens[8].Controller.GetControl(), "fmsInputControlLeft").Value = 0;
                clearing = screens[9].Controller.GetControl();
                CheckSession.Find<FMSClearingInputControl>(clearing, "fmsInputControlLeft").Value = 1;
                CheckSession.Find<FMSClearingInputControl>(clearing, "fmsInputControlRight").Value = 1;
                clearing = screens[10].Controller.GetControl();
                CheckSession.Find<FMSInputControl>(clearing, "fmsInputControlLeft").Value = 3;
                CheckSession.Find<FMSInputControl>(clearing, "fmsInputControlRight").Value = 2;
                result.SumAfterAllScreens = SumOf(sumModule);

                foreach (var module in modules)
                    run.SaveAndReload(module);

                result.SchemaErrors = run.SchemaErrors.ToArray();
                result.StoredDeepSquat = ((FMSModuleData)run.Stored(screens[0], typeof(EvmeVio.Modules.FunctionalMovementScreen.FMSDeepSquat.ModuleData)).Single()).Points;
                result.StoredSum = ((EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore.ModuleData)run.Stored(sumModule, typeof(EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore.ModuleData)).Single()).FMSSumScore;

                // The FMS print section, configured with the screens, rendered by the print engine.
                BehindLicenceCheck.Enter(run.Application);
                var config = new XmlDocument();
                config.LoadXml("<config>" + string.Concat(Screens.Select(s => "<module id=\"" + s + "\" />")) + "</config>");
                var definition = new FMSPrintDefinition();
                definition.Initialize(config.DocumentElement);
                var images = new Dictionary<string, Image>();
                var doc = new XmlDocument();
                var print = doc.CreateElement("print");
                var nodes = doc.CreateElement("modules");
                nodes.AppendChild(definition.CreatePrintNode(doc, run.CustomerId, images));
                print.AppendChild(nodes);
                doc.AppendChild(print);
                result.PrintedSection = doc.OuterXml;
                result.Pdf = new DefaultPrintEngine(run.Customer, null, run.Checks[run.Customer], null).RenderCustom(doc.OuterXml, images, template);
                return result;
            }
        }

        private static int SumOf(IModule sumModule)
        {
            return ((EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore.ModuleUI)sumModule.Controller.GetControl()).Sum;
        }
    }
}

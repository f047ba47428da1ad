// Visual findings job (EvmeVio.Modules.VisualFindings) run in the program's domain: the module is loaded from its description
// file as the host loads it; on each page (back, feet, hip, legs, scoliosis, shoulder) a finding is
// chosen, the findings are saved, loaded back and shown again, and the body view print takes them.
using System;
using System.Linq;
using System.Runtime.Serialization;
using EvmeVio.GUI.Controls;
using System.Windows.Forms;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Tests.CheckModules;

namespace EvmeVio.Tests.VisualFindings
{
    [Serializable]
    public class VisualFindingsResult
    {
        public string[] SchemaErrors;
        public string Stored;
        public string BackRemark;
        public bool BackShownAfterReload;
        public bool Printed;
    }

    public class VisualFindingsRun : MarshalByRefObject
    {
        private static readonly string[][] Findings =
        {
            new[] { "Back", "_back", "_radioRundruecken" }, new[] { "Feet", "_feet", "_radioSpreizfuss" },
            new[] { "Hip", "_hip", "_radioLeft" }, new[] { "Legs", "_legs", "_radioX" },
            new[] { "Scoliosis", "_scoliosis", "_radioLeft" }, new[] { "Shoulder", "_shoulder", "_radioRight" }
        };

        public VisualFindingsResult EnterSaveShow(string dataFolder)
        {
            using (var run = new CheckSession(dataFolder))
            {
                // The main screen's UI object (its summary), as the licensed desktop has it.
                typeof(EvmeVioUI).GetProperty("Instance").GetSetMethod(true).Invoke(null, new[] { FormatterServices.GetUninitializedObject(typeof(EvmeVioUI)) });
                var module = run.Load("Sichtbefund")[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);

                Control ui = module.Controller.GetControl();
                foreach (var f in Findings)
                    CheckSession.Find<RadioButton>(CheckSession.Find<Control>(ui, f[1]), f[2]).Checked = true;
                CheckSession.Find<Control>(CheckSession.Find<Control>(ui, "_back"), "_textRemarks").Text = "seit Jahren";

                run.SaveAndReload(module);

                var result = new VisualFindingsResult { SchemaErrors = run.SchemaErrors.ToArray() };
                result.Stored = string.Join(",", Findings.Select(f =>
                {
                    var data = run.Stored(module, Type.GetType("EvmeVio.Modules.VisualFindings." + f[0] + ".ModuleData, EvmeVio.Modules.VisualFindings", true)).Single();
                    return f[0] + "=" + data.GetType().GetField("SelectedIndex").GetValue(data);
                }));
                var back = run.Stored(module, Type.GetType("EvmeVio.Modules.VisualFindings.Back.ModuleData, EvmeVio.Modules.VisualFindings", true)).Single();
                result.BackRemark = (string)back.GetType().GetField("Zusatz").GetValue(back);

                ui = module.Controller.GetControl();
                result.BackShownAfterReload = CheckSession.Find<RadioButton>(CheckSession.Find<Control>(ui, "_back"), "_radioRundruecken").Checked;

                result.Printed = ((SetBodyViewPrintDataService)ModuleBroker.Instance.GetModuleService(module.ID + ".bodyview")).Invoke(run.CustomerId, new BodyViewData());
                return result;
            }
        }
    }
}

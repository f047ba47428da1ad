// Medical check job (EvmeVio.Modules.MedicalChecks) run in the program's domain: a finding is entered, saved, loaded back and
// shown in the body view summary and
// the print node.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Tests.CheckModules
{
    /// <summary>
    /// Serializable so the result crosses the application domain boundary by value.
    /// </summary>
    [Serializable]
    public class MedicalResult
    {
        public string[] SchemaErrors;
        public string StoredTestIds;
        public string StoredFinding;
        public bool YesShownAfterReload;
        public string FindingShownAfterReload;
        public string SummaryText;
        public string SummaryDescription;
        public string SummaryRegion;
        public string RemarkIds;
        public string PrintedNode;
        public int PrintedRecords;
    }

    /// <summary>
    /// MarshalByRefObject so calls from the test domain run inside the program's domain.
    /// </summary>
    public class MedicalChecksRun : MarshalByRefObject
    {
        public MedicalResult EnterSaveShow(string dataFolder)
        {
            using (var run = new CheckSession(dataFolder))
            {
                var module = run.Load("MedicalGCKnie")[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);

                // The knee effusion finding: "yes" with its description.
                Control ui = module.Controller.GetControl();
                CheckSession.Find<RadioButton>(ui, "_rbYes").Checked = true;
                ui.Controls.Find("_tbFinding", true)[0].Text = "Erguss links";

                // The values are read back after saving and reloading, so they come from storage,
                // not from the open form.
                run.SaveAndReload(module);

                var result = new MedicalResult { SchemaErrors = run.SchemaErrors.ToArray() };
                var stored = run.Stored(module, Type.GetType("EvmeVio.Modules.MedicalChecks.GCKnie.ModuleData, EvmeVio.Modules.MedicalChecks", true));
                // Each configured finding stores one record, named by its test id.
                result.StoredTestIds = string.Join(",", stored.Select(d => (string)d.GetType().GetField("TestId").GetValue(d)));
                result.StoredFinding = (string)stored[0].GetType().GetField("Data").GetValue(stored[0]);

                ui = module.Controller.GetControl();
                result.YesShownAfterReload = CheckSession.Find<RadioButton>(ui, "_rbYes").Checked;
                result.FindingShownAfterReload = ui.Controls.Find("_tbFinding", true)[0].Text;

                // The summary is filled through the module's broker service, named by the module
                // id plus ".bodyview".
                var bodyView = new BodyViewData();
                ((SetBodyViewPrintDataService)ModuleBroker.Instance.GetModuleService(module.ID + ".bodyview")).Invoke(run.CustomerId, bodyView);
                result.RemarkIds = string.Join(",", bodyView.Remarks.Keys);
                // The indexer throws if "Erguss" left no remark.
                var remark = bodyView.Remarks["Erguss"];
                result.SummaryText = remark.Text;
                result.SummaryDescription = remark.Desciption;
                result.SummaryRegion = remark.Region.ToString();
                var print = module.PrintController.CreatePrintNode(new XmlDocument(), run.CustomerId, new Dictionary<string, Image>());
                result.PrintedNode = print.Name;
                // Each stored finding prints as one datatype/data node.
                result.PrintedRecords = print.SelectNodes("datatype/data").Count;
                return result;
            }
        }

        /// <summary>
        /// Enters "yes" with the given finding text, saves, loads back and returns the text shown.
        /// </summary>
        public string EnterSaveReloadFinding(string dataFolder, string finding)
        {
            using (var run = new CheckSession(dataFolder))
            {
                var module = run.Load("MedicalGCKnie")[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                Control ui = module.Controller.GetControl();
                CheckSession.Find<RadioButton>(ui, "_rbYes").Checked = true;
                ui.Controls.Find("_tbFinding", true)[0].Text = finding;

                run.SaveAndReload(module);

                // A new control is taken after the reload so the text shown comes from the loaded
                // data.
                return module.Controller.GetControl().Controls.Find("_tbFinding", true)[0].Text;
            }
        }
    }
}

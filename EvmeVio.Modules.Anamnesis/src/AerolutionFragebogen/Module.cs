/*
 * Extends the common anamnesis module with a points service. RegisterWatchers publishes
 * GetPointsTarget through the broker under the module ID plus ".points". Each call scans the
 * current customer's stored answers and counts those scored zero.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using EvmeVio.Modules.Endurance.Stufentest;

namespace EvmeVio.Modules.Anamnesis.AerolutionFragebogen {
    public class Module : CommonAnamnesis.Module {

        protected override void RegisterWatchers(IModuleBroker broker) {
            base.RegisterWatchers(broker);

            broker.AddModuleService(ID + ".points", new GetAerolutionAnamnesisPointsDelegate(GetPointsTarget));
        }

        private int GetPointsTarget() {
            // Only the first dataset holding this module's ModuleData is counted, with its total
            // covering all its records; -1 means the customer has no such dataset.
            foreach(ModuleDataSet dataset in Controller.GetModuleData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId))
                if(dataset.DataType == typeof(ModuleData)) {
                    int count = 0;

                    foreach(Application.Modules.AbstractModuleData dummy in dataset.DataSet) {
                        ModuleData d = (ModuleData)dummy;
                        string[] Answers = d.Content.Split(';');
                        for(int i = 0; i < Answers.Length; i++) {
                            string current = Answers[i];
                            if(current.Trim() == string.Empty)
                                continue;
                            string[] temp = current.Split('§');
                            // Entries have the form "answer§score". For "a§0;b§2;;c§0" the blank
                            // entry is skipped and the count is 2. Entries without exactly one '§'
                            // are ignored, and a non-numeric score makes int.Parse throw.
                            if(temp.Length == 2) {
                                if(int.Parse(temp[1]) == 0)
                                    count++;
                            }
                        }
                    }
                    return count;
                }

            return -1;
        }
    }
}

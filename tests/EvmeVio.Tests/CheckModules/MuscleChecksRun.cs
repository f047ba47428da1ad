// Muscle check job (007) run in the program's domain: the biceps strength check takes its left and
// right values, rates them, saves them, and after loading them back its data service (which the
// summary and the report read) gives the rated values.
using System;
using System.Linq;
using EvmeVio.Application.Broker;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Modules.MuscleChecks.Common;

namespace EvmeVio.Tests.CheckModules
{
    [Serializable]
    public class MuscleResult
    {
        public string[] SchemaErrors;
        public int StoredLeft;
        public int StoredRight;
        public int ShownLeft;
        public int ShownRight;
        public int ScaleLeft;
        public int ScaleRight;
        public bool Empty;
    }

    public class MuscleChecksRun : MarshalByRefObject
    {
        public MuscleResult EnterSaveShow(string dataFolder)
        {
            using (var run = new CheckSession(dataFolder))
            {
                var module = run.Load("MCBizepsKraft")[0];
                module.Controller.ShowCheckDataForCustomer(run.CustomerId);
                var ui = module.Controller.GetControl();
                CheckSession.Find<MCInputControl>(ui, "_inputLeft").Value = 80;
                CheckSession.Find<MCInputControl>(ui, "_inputRight").Value = 45;

                run.SaveAndReload(module);

                var stored = (MCModuleData)run.Stored(module, typeof(EvmeVio.Modules.MuscleChecks.MCBizepsKraft.ModuleData)).Single();
                ui = module.Controller.GetControl();
                var data = ((GetModuleData)ModuleBroker.Instance.GetModuleService(module.ID + ".data")).Invoke(run.CustomerId);
                return new MuscleResult
                {
                    SchemaErrors = run.SchemaErrors.ToArray(),
                    StoredLeft = stored.LeftValue,
                    StoredRight = stored.RightValue,
                    ShownLeft = CheckSession.Find<MCInputControl>(ui, "_inputLeft").Value,
                    ShownRight = CheckSession.Find<MCInputControl>(ui, "_inputRight").Value,
                    ScaleLeft = data.GetLeftScaleValue(),
                    ScaleRight = data.GetRightScaleValue(),
                    Empty = data.IsEmpty,
                };
            }
        }
    }
}

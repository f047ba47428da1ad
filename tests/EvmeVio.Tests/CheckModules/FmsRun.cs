// Functional movement screen job (028) run in the program's domain: the seven screens and the sum
// score are loaded as the host loads them; each screen takes its left and right score, the sum
// score follows, the scores are saved and loaded back, and the screen's print data gives the result.
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.FunctionalMovementScreen;

namespace EvmeVio.Tests.CheckModules
{
    [Serializable]
    public class FmsResult
    {
        public string[] SchemaErrors;
        public int SumAfterSixScreens;
        public int SumAfterAllScreens;
        public int StoredDeepSquat;
        public int StoredSum;
        public int PrintedValue;
        public int PrintedLeft;
        public int PrintedRight;
        public string PrintedName;
    }

    public class FmsRun : MarshalByRefObject
    {
        private static readonly string[] Screens =
        {
            "FMSDeepSquat", "FMSHurdleStep", "FMSInLineLunge", "FMSShoulderMobility",
            "FMSActiveStraightLegRaise", "FMSTrunkStabilityPushUp", "FMSRotationalStability"
        };

        public FmsResult ScoreSaveShow(string dataFolder)
        {
            using (var run = new CheckSession(dataFolder))
            {
                // The body view handler and the sum score observe the screens.
                var modules = run.Load(new[] { "FMSBodyViewHandler", "FMSSumScore" }.Concat(Screens).ToArray());
                var sumModule = modules[1];
                var screens = modules.Skip(2).ToList();
                foreach (var module in screens.Concat(new[] { sumModule }))
                    module.Controller.ShowCheckDataForCustomer(run.CustomerId);

                var result = new FmsResult();
                // Deep squat: left 2, right 1 gives 1 (the lower side); the others 2 and 2.
                for (int i = 0; i < screens.Count; i++)
                {
                    var ui = screens[i].Controller.GetControl();
                    CheckSession.Find<FMSInputControl>(ui, "fmsInputControlLeft").Value = 2;
                    CheckSession.Find<FMSInputControl>(ui, "fmsInputControlRight").Value = i == 0 ? 1 : 2;
                    if (i == screens.Count - 2)
                        result.SumAfterSixScreens = SumOf(sumModule);
                }
                result.SumAfterAllScreens = SumOf(sumModule);

                run.SaveAndReload(screens[0]);
                run.SaveAndReload(sumModule);

                result.SchemaErrors = run.SchemaErrors.ToArray();
                result.StoredDeepSquat = ((FMSModuleData)run.Stored(screens[0], typeof(EvmeVio.Modules.FunctionalMovementScreen.FMSDeepSquat.ModuleData)).Single()).Points;
                result.StoredSum = ((EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore.ModuleData)run.Stored(sumModule, typeof(EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore.ModuleData)).Single()).FMSSumScore;

                var print = ((GetFMSPrintData)ModuleBroker.Instance.GetModuleService("FMSDeepSquat.printdefinition")).Invoke(run.CustomerId);
                result.PrintedValue = print.Value;
                result.PrintedLeft = print.ValueLeft;
                result.PrintedRight = print.ValueRight;
                result.PrintedName = print.Name;
                return result;
            }
        }

        private static int SumOf(IModule sumModule)
        {
            return ((EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore.ModuleUI)sumModule.Controller.GetControl()).Sum;
        }
    }
}

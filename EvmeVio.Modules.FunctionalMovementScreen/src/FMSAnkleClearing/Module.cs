/*
 * Connects the ankle clearing step of a functional movement screen to the module broker: it parses
 * its configuration, builds its UI, declares which modules it needs, and publishes three
 * customer-keyed services (body view layer, print definition, score data) plus a data-changed
 * watcher. Each service reads the first stored record for a customer through the controller and
 * returns null or false when there is none. One watcher object is both handed to the UI and
 * registered with the broker under "datachanged". The data service reads Config, so Configure must
 * have run before it is called.
 */
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using System.Windows.Forms;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSAnkleClearing
{
    public class Module : FMSModule
    {
        private readonly ModuleUI _moduleUI;

        private readonly DataChangedWatcher _dataChangeWatcher = new DataChangedWatcher();

        public Module()
        {
            // The UI is built once here; CreateUserInterface only resets its Module and returns
            // this same instance.
            _moduleUI = new ModuleUI {Module = this, DataChangedWatcher = _dataChangeWatcher};
        }

        public override long ActivationCode
        {
            // ModuleData.GetActivationCode below returns the same value.
            get { return 8480; }
        }

        public override bool Required
        {
            get { return false; }
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            base.RegisterToWatchers(broker);
        }

        protected override void Configure(XmlNode config)
        {
            Config = FMSConfiguration.FromXml(config);
            // Config is assigned first so the UI is configured with the parsed settings.
            _moduleUI.Configure(Config);
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            var result = new List<ModuleDependency>();
            // The body view handler is always required; the combined entry below is met by any one
            // of the seven listed tests.
            result.Add(new ModuleDependency("FMSBodyViewHandler", 2));
            result.Add(new CombinedModuleDependency(CombinedModuleDependency.CombineTypes.OR,
                                                    new[]
                                                        {
                                                            new ModuleDependency("FMSTrunkStabilityPushUp", 2),
                                                            new ModuleDependency("FMSActiveStraightLegRaise", 2),
                                                            new ModuleDependency("FMSDeepSquat", 2),
                                                            new ModuleDependency("FMSHurdleStep", 2),
                                                            new ModuleDependency("FMSInLineLunge", 2),
                                                            new ModuleDependency("FMSRotationalStability", 2),
                                                            new ModuleDependency("FMSShoulderMobility", 2)
                                                        }));
            return result;
        }

        protected override IModuleUI CreateUserInterface()
        {
            _moduleUI.Module = this;
            return _moduleUI;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Each service key is this module's ID plus a suffix, so callers look services up by
            // the module ID.
            broker.AddModuleService(ID + ".bodyview", new GetFMSBodyViewData(GetBodyViewLayer));
            broker.AddModuleService(ID + ".printdefinition", new GetFMSPrintData(GetPrintDefintion));
            broker.AddModuleService(ID + ".data", new EvmeVio.Modules.MuscleChecks.GetModuleData(DoGetModuleData));
            broker.AddModuleDataWatcher(ID, "datachanged", _dataChangeWatcher);
        }

        private FMSData DoGetModuleData(string customerId)
        {
            // Unlike the other two services, this one also returns null while the module is not in
            // use.
            if (!InUse)
                return null;
            var dataSets = Controller.GetModuleData(customerId);
            if (dataSets == null)
                return null;
            if (dataSets.Count == 0)
                return null;
            var dataSet = dataSets[0];
            if (dataSet.DataSet == null)
                return null;
            if (dataSet.DataSet.Count == 0)
                return null;
            var data = dataSet.DataSet[0] as FMSModuleData;
            if (data == null)
                return null;
            
            // The single-sided flag comes from configuration, not from the stored record.
            return new FMSData(data.Points, data.PointsLeft, data.PointsRight, Config.Input.SingleSided);
        }

        private FMSPrintResult GetPrintDefintion(string customerId)
        {
            if (!InUse)
                return null;
            var data = GetModuleData(customerId);
            if (data == null)
                return null;
            // The title comes from Info.DisplayName and the description from Config, while the
            // scores and note come from the stored record.
            return new FMSPrintResult(ID, Info.DisplayName, Config.Description, data.Points, data.PointsLeft,
                                      data.PointsRight, data.Note);
        }

        private bool GetBodyViewLayer(string customerId, BodyViewData data)
        {
            var moduleData = GetModuleData(customerId);
            if (moduleData != null)
            {
                // Keeps the lower score: if other tests' worst is 2 and this test has 1, then 1 is
                // used; -1 means no other result, so this test's points are used.
                var worstValueFromAllOtherModule = GetWorstValueFromObservedModules();
                if (worstValueFromAllOtherModule == -1 || moduleData.Points < worstValueFromAllOtherModule)
                {
                    worstValueFromAllOtherModule = moduleData.Points;
                }

                Summary.BodyView.SetPrintPoints(this, worstValueFromAllOtherModule, data);
                // The layer is set even for negative points, but true is returned only when this
                // test has a score of zero or more.
                if (moduleData.Points >= 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Shared lookup that takes only the first data set and its first entry; any missing level
        /// or a record of another type yields null.
        /// </summary>
        private FMSModuleData GetModuleData(string customerId)
        {
            var dataSets = Controller.GetModuleData(customerId);
            if (dataSets == null || dataSets.Count == 0)
                return null;
            var dataSet = dataSets[0];
            if (dataSet.DataSet == null || dataSet.DataSet.Count == 0)
                return null;
            return dataSet.DataSet[0] as FMSModuleData;
        }
    }

    /// <summary>
    /// Records of this module are stored in the "FMSAnkleClearing" table.
    /// </summary>
    [DataTable("FMSAnkleClearing")]
    public class ModuleData : FMSModuleData
    {
        public override long GetActivationCode()
        {
            return 8480;
        }
    }
}

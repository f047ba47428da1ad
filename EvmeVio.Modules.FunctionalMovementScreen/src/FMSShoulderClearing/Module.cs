/*
 * Registers the shoulder clearing test as an FMS module that reads its settings from XML and
 * depends on the body view handler plus seven scored tests. It publishes three broker services
 * under its ID: ".data" and ".printdefinition" both read the customer's first stored record
 * through Controller.GetModuleData and return null when the module is not in use or nothing is
 * stored, while ".bodyview" reads the same record. One DataChangedWatcher is shared between the UI
 * and the broker, where it is registered under this module's ID and the "datachanged" event name.
 */
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.FunctionalMovementScreen.Summary;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSShoulderClearing
{
    public class Module : FMSModule
    {
        private readonly ModuleUI _moduleUI;
        /// <summary>
        /// The constructor passes this instance to the UI and RegisterWatchers publishes it, so
        /// both refer to the same watcher.
        /// </summary>
        private readonly DataChangedWatcher _dataChangeWatcher = new DataChangedWatcher();

        public Module()
        {
            // Built eagerly because Configure passes settings to this UI and would fail if it did
            // not exist yet.
            _moduleUI = new ModuleUI {Module = this, DataChangedWatcher = _dataChangeWatcher};
        }

        public override long ActivationCode
        {
            get { return 8480L; }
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
            // Config is read later by DoGetModuleData (SingleSided) and GetPrintDefintion
            // (Description), so those services need Configure to have run first.
            Config = FMSConfiguration.FromXml(config);
            _moduleUI.Configure(Config);
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            var dependencies = new List<ModuleDependency>();

            dependencies.Add(new ModuleDependency("FMSBodyViewHandler", 2));
            // All seven scored tests must be present, because CombineTypes.AND is used.
            dependencies.Add(new CombinedModuleDependency(CombinedModuleDependency.CombineTypes.AND,
                new ModuleDependency("FMSTrunkStabilityPushUp", 2),
                new ModuleDependency("FMSActiveStraightLegRaise", 2),
                new ModuleDependency("FMSDeepSquat", 2),
                new ModuleDependency("FMSHurdleStep", 2),
                new ModuleDependency("FMSInLineLunge", 2),
                new ModuleDependency("FMSRotationalStability", 2),
                new ModuleDependency("FMSShoulderMobility", 2)));

            return dependencies;
        }

        protected override IModuleUI CreateUserInterface()
        {
            _moduleUI.Module = this;
            return _moduleUI;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleService(ID + ".bodyview", (GetFMSBodyViewData) GetBodyViewLayer);
            broker.AddModuleService(ID + ".printdefinition", (GetFMSPrintData) GetPrintDefintion);
            broker.AddModuleService(ID + ".data", (GetModuleData) DoGetModuleData);
            broker.AddModuleDataWatcher(ID, "datachanged", _dataChangeWatcher);
        }

        private FMSData DoGetModuleData(string customerId)
        {
            // Returns null on every miss: module not in use, no datasets, an empty outer or inner
            // list, or a first record that is not FMSModuleData. Only the first record of the
            // first dataset is read.
            if (!InUse) return null;
            var datasets = Controller.GetModuleData(customerId);
            if (datasets == null) return null;
            if (datasets.Count == 0) return null;
            var dataset = datasets[0];
            if (dataset.DataSet == null) return null;
            if (dataset.DataSet.Count == 0) return null;
            var data = dataset.DataSet[0] as FMSModuleData;
            if (data == null) return null;
            return new FMSData(data.Points, data.PointsLeft, data.PointsRight, Config.Input.SingleSided);
        }

        private FMSPrintResult GetPrintDefintion(string customerId)
        {
            if (!InUse) return null;
            // Reads the typed record directly so the Note can go into the print result.
            var data = GetModuleData(customerId);
            if (data == null) return null;

            return new FMSPrintResult(ID, Info.DisplayName, Config.Description, data.Points, data.PointsLeft, data.PointsRight, data.Note);
        }

        private bool GetBodyViewLayer(string customerId, GUI.Controls.BodyView.BodyViewData data)
        {
            FMSModuleData modulData = GetModuleData(customerId);
            if (modulData != null)
            {
                // The points shown are the lower of this test's score and the worst observed
                // score, where -1 means none was observed. For example, own 3 and worst 1 gives 1,
                // and own 2 and worst -1 gives 2.
                int points = GetWorstValueFromObservedModules();
                if (points == -1 || modulData.Points < points)
                {
                    points = modulData.Points;
                }
                Summary.BodyView.SetPrintPoints(this, points, data);
                // The layer is set whenever a record exists, but the method returns true only when
                // this test has a score of 0 or more.
                if (modulData.Points >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Does the same lookup as DoGetModuleData but skips the InUse check and returns the raw
        /// record or null.
        /// </summary>
        private FMSModuleData GetModuleData(string customerId)
        {
            var datasets = Controller.GetModuleData(customerId);
            if (datasets == null || datasets.Count == 0) return null;
            var dataset = datasets[0];
            if (dataset.DataSet == null || dataset.DataSet.Count == 0) return null;
            return dataset.DataSet[0] as FMSModuleData;
        }
    }
}

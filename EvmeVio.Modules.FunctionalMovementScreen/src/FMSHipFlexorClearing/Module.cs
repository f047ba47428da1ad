/*
 * Publishes the hip flexor clearing screen to the module broker: Configure parses the XML into an
 * FMSConfiguration and hands it to the UI, and RegisterWatchers exposes three customer-keyed
 * services plus a data-changed watcher. The constructor builds one UI and one watcher and shares
 * the watcher with the UI, so the UI and the broker registration use the same object. Each service
 * reads only the first record of the customer's first data set. Configure must run before the data
 * and print services are called, because they read Config.
 */
namespace EvmeVio.Modules.FunctionalMovementScreen.FMSHipFlexorClearing
{
    #region

    using System.Collections.Generic;
    using System.Xml;

    using EvmeVio.Application.Broker;
    using EvmeVio.Application.Modules;
    using EvmeVio.Application.Tools;
    using EvmeVio.GUI.Controls.BodyView;
    using EvmeVio.Modules.FunctionalMovementScreen.Summary;
    using EvmeVio.Modules.MuscleChecks;

    #endregion

    /// <summary>
    /// The fms hip flexor clearing module.
    /// </summary>
    public class Module : FMSModule
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor, so CreateUserInterface returns the same instance on
        /// every call.
        /// </summary>
        private readonly ModuleUI _moduleUI;

        /// <summary>
        /// The same instance is passed to the UI and registered with the broker under
        /// "datachanged".
        /// </summary>
        private readonly DataChangedWatcher _dataChangeWatcher = new DataChangedWatcher();

        #endregion

        #region Constructors and Destructors

        public Module()
        {
            this._moduleUI = new ModuleUI { Module = this, DataChangedWatcher = this._dataChangeWatcher };
        }

        #endregion

        #region Public Methods

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            base.RegisterToWatchers(broker);
        }

        #endregion

        #region Methods

        protected override void Configure(XmlNode config)
        {
            // Config is assigned before the UI is configured; DoGetModuleData later reads
            // Config.Input.SingleSided and GetPrintDefintion reads Config.Description.
            this.Config = FMSConfiguration.FromXml(config);
            this._moduleUI.Configure(this.Config);
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            var dependencies = new List<ModuleDependency>();
            // The body view handler is needed in every case, at version 2.0.
            dependencies.Add(new ModuleDependency("FMSBodyViewHandler", 2.0));
            // An OR combination is met when any one of these seven other screens is present at
            // version 2.0.
            dependencies.Add(
                new CombinedModuleDependency(
                    CombinedModuleDependency.CombineTypes.OR, 
                    new ModuleDependency("FMSTrunkStabilityPushUp", 2.0), 
                    new ModuleDependency("FMSActiveStraightLegRaise", 2.0), 
                    new ModuleDependency("FMSDeepSquat", 2.0), 
                    new ModuleDependency("FMSHurdleStep", 2.0), 
                    new ModuleDependency("FMSInLineLunge", 2.0), 
                    new ModuleDependency("FMSRotationalStability", 2.0), new ModuleDependency("FMSShoulderMobility", 2.0)));

            return dependencies;
        }

        protected override IModuleUI CreateUserInterface()
        {
            this._moduleUI.Module = this;
            return this._moduleUI;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Each service name is the module ID plus a suffix, so an ID of "X" registers
            // "X.bodyview", "X.printdefinition" and "X.data".
            broker.AddModuleService(this.ID + ".bodyview", new GetFMSBodyViewData(this.GetBodyViewLayer));
            broker.AddModuleService(this.ID + ".printdefinition", new GetFMSPrintData(this.GetPrintDefintion));
            broker.AddModuleService(this.ID + ".data", new EvmeVio.Modules.MuscleChecks.GetModuleData(this.DoGetModuleData));
            broker.AddModuleDataWatcher(this.ID, "datachanged", this._dataChangeWatcher);
        }

        /// <summary>
        /// Returns null when the module is not in use, when no data set or record exists, or when
        /// the first record is not FMSModuleData. Otherwise it wraps the three point values with
        /// the single-sided flag from Config.
        /// </summary>
        private FMSData DoGetModuleData(string customerId)
        {
            if (!this.InUse)
            {
                return null;
            }

            List<ModuleDataSet> dataSets = this.Controller.GetModuleData(customerId);
            if (dataSets == null)
            {
                return null;
            }

            if (dataSets.Count == 0)
            {
                return null;
            }

            ModuleDataSet dataSet = dataSets[0];
            if (dataSet.DataSet == null)
            {
                return null;
            }

            if (dataSet.DataSet.Count == 0)
            {
                return null;
            }

            var data = dataSet.DataSet[0] as FMSModuleData;
            if (data == null)
            {
                return null;
            }

            return new FMSData(data.Points, data.PointsLeft, data.PointsRight, this.Config.Input.SingleSided);
        }

        private FMSPrintResult GetPrintDefintion(string customerId)
        {
            if (!this.InUse)
            {
                return null;
            }

            // This helper does no InUse check of its own, so the check above is the only gate.
            FMSModuleData data = this.GetModuleData(customerId);
            if (data == null)
            {
                return null;
            }

            return new FMSPrintResult(
                this.ID, 
                this.Info.DisplayName, 
                this.Config.Description, 
                data.Points, 
                data.PointsLeft, 
                data.PointsRight, 
                data.Note);
        }

        /// <summary>
        /// Unlike the other two services, this one does not check InUse. It shows the lower of this
        /// screen's points and the observed modules' worst value: observed 2 and own 1 give 1, and
        /// observed -1 falls back to own points. It returns true only when this screen's own Points
        /// is 0 or more, although print points are set whenever a record exists.
        /// </summary>
        private bool GetBodyViewLayer(string customerId, BodyViewData data)
        {
            FMSModuleData fmsModuleData = this.GetModuleData(customerId);
            if (fmsModuleData != null)
            {
                int worstInLinelunge = this.GetWorstValueFromObservedModules();
                if (worstInLinelunge == -1 || fmsModuleData.Points < worstInLinelunge)
                {
                    worstInLinelunge = fmsModuleData.Points;
                }

                BodyView.SetPrintPoints(this, worstInLinelunge, data);

                if (fmsModuleData.Points >= 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first record of the first data set, or null when either list is null or
        /// empty, or when the cast fails.
        /// </summary>
        private FMSModuleData GetModuleData(string customerId)
        {
            List<ModuleDataSet> dataSets = this.Controller.GetModuleData(customerId);
            if (dataSets == null || dataSets.Count == 0)
            {
                return null;
            }

            ModuleDataSet dataSet = dataSets[0];
            if (dataSet.DataSet == null || dataSet.DataSet.Count == 0)
            {
                return null;
            }

            return dataSet.DataSet[0] as FMSModuleData;
        }

        #endregion

        #region Properties

        /// <summary>
        /// This fixed code matches the value returned by the ModuleData classes.
        /// </summary>
        public override long ActivationCode
        {
            get
            {
                return 8480L;
            }
        }

        public override bool Required
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}

/*
 * Plugs one movement-screen test into the module framework: it declares its dependencies, hands
 * out a shared UI, and publishes broker services for body view, print and score data under its ID.
 * Configure must run first, since Config feeds the UI, the watcher registration and most lookups.
 * The newest score reported by each observed module is kept in _moduleResults, and the lowest of
 * these is combined with the customer's own Points for the body view. FMSModuleData holds the
 * stored scores and turns them into XML and report values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.FunctionalMovementScreen.Properties;
using EvmeVio.Modules.FunctionalMovementScreen.Summary;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
    public class FMSModule : AbstractStatisticsModule
    {
        /// <summary>
        /// The same watcher instance goes to the UI and is registered with the broker under
        /// "datachanged", which links the two.
        /// </summary>
        private readonly DataChangedWatcher _dataChangeWatcher = new DataChangedWatcher();
        /// <summary>
        /// Maps an observed module ID to the last value it reported; later reports for the same ID
        /// overwrite earlier ones.
        /// </summary>
        private readonly Dictionary<string, int> _moduleResults = new Dictionary<string, int>();
        private readonly FMSModuleUI _ui;

        public FMSModule()
        {
            _ui = new FMSModuleUI {Module = this, DataChangedWatcher = _dataChangeWatcher};
        }

        internal FMSConfiguration Config { get; set; }

        #region "Module Methods"

        public override long ActivationCode
        {
            // Builds a throwaway data object just to ask the concrete subclass for its code.
            get { return ((FMSModuleData) CreateDataObject()).GetActivationCode(); }
        }

        public override bool Required
        {
            get { return false; }
        }

        #endregion

        #region "Overrides"

        protected override List<ModuleDependency> CreateDependencies()
        {
            var ret = new List<ModuleDependency>();
            ret.Add(new ModuleDependency("FMSBodyViewHandler", 2.0));
            // The OR combination is met when at least one of the seven test modules is present,
            // alongside the body view handler.
            ret.Add(new CombinedModuleDependency(CombinedModuleDependency.CombineTypes.OR,
                new[]
                {
                    new ModuleDependency("FMSTrunkStabilityPushUp", 2.0),
                    new ModuleDependency("FMSActiveStraightLegRaise", 2.0),
                    new ModuleDependency("FMSDeepSquat", 2.0),
                    new ModuleDependency("FMSHurdleStep", 2.0),
                    new ModuleDependency("FMSInLineLunge", 2.0),
                    new ModuleDependency("FMSRotationalStability", 2.0),
                    new ModuleDependency("FMSShoulderMobility", 2.0)
                }));

            return ret;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Service names are the module ID plus a suffix, so a module with ID "X" offers
            // "X.bodyview", "X.printdefinition" and "X.data".
            broker.AddModuleService(ID + ".bodyview", new GetFMSBodyViewData(GetBodyViewLayer));
            broker.AddModuleService(ID + ".printdefinition", new GetFMSPrintData(GetPrintDefintion));
            broker.AddModuleService(ID + ".data", new GetModuleData(DoGetModuleData));
            broker.AddModuleDataWatcher(ID, "datachanged", _dataChangeWatcher);
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            // Nothing is registered when Configure has not run yet or the configuration disables
            // observing changes.
            if (Config != null && Config.Watcher.ObserverChanges)
            {
                foreach (var observedId in Config.Watcher.Modules)
                {
                    broker.RegisterToDataWatcher(observedId, "datachanged",
                        ObserverdModulesChanged);
                }
            }
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        protected override void Configure(XmlNode config)
        {
            Config = FMSConfiguration.FromXml(config);
            _ui.Configure(Config);
        }

        #endregion

        #region "Implementation"

        public void ObserverdModulesChanged(object sender, DataChangeEventArgs args)
        {
            // The cast throws InvalidCastException when a watcher sends any other
            // DataChangeEventArgs type.
            var observArgs = (FMSDataChangedEventArgs) args;
            _moduleResults[observArgs.ModuleId] = observArgs.Value;
            _ui.RefreshSummary();
        }

        /// <summary>
        ///     Get the respective alpha layer for overlay map
        /// </summary>
        /// <param name="mapName">alphamap name</param>
        /// <returns>Image</returns>
        private static Image GetAlphaMap(string mapName)
        {
            return (Image) Resources.ResourceManager.GetObject(mapName);
        }

        /// <summary>
        /// Only the first entry of the first dataset is used; null is returned when either list is
        /// null or empty, or when that entry is not an FMSModuleData.
        /// </summary>
        private FMSModuleData GetModuleData(string customerId)
        {
            var data = Controller.GetModuleData(customerId);
            if (data == null || data.Count == 0)
                return null;

            var dataset = data[0];
            if (dataset.DataSet == null || dataset.DataSet.Count == 0)
                return null;

            return dataset.DataSet[0] as FMSModuleData;
        }

        private bool GetBodyViewLayer(string customerId, BodyViewData data)
        {
            var fmsData = GetModuleData(customerId);
            if (fmsData != null)
            {
                // With observed results {A: 2, B: 1} and Points 3, the minimum 1 is kept; with no
                // observed results (-1) the module's own Points are used. A Points of -1 is lower
                // than any score, so it replaces an observed value.
                var observedStar = GetWorstValueFromObservedModules();
                if (observedStar == -1 || fmsData.Points < observedStar)
                    observedStar = fmsData.Points;

                BodyView.SetPrintPoints(this, observedStar, data);

                // Reports true only when this customer has an actual score of 0 or more.
                return fmsData.Points >= 0;
            }
            return false;
        }

        private FMSPrintResult GetPrintDefintion(string customerId)
        {
            // No print entry is produced while the module is not in use or the customer has no
            // data.
            if (!InUse)
                return null;

            var fmsData = GetModuleData(customerId);
            if (fmsData == null)
                return null;

            return new FMSPrintResult(ID, Info.DisplayName, Config.Description,
                fmsData.Points, fmsData.PointsLeft, fmsData.PointsRight, fmsData.Note);
        }

        internal int GetWorstValueFromObservedModules()
        {
            // Returns the lowest reported value, or -1 when no observed module has reported yet.
            if (_moduleResults.Count > 0)
                return _moduleResults.Min(r => r.Value);

            return -1;
        }

        internal BodyViewData.OverlayType GetAlphaOverlayType()
        {
            return Config.Input.Type;
        }

        internal int GetAlphaLayerIndex()
        {
            return Config.Input.Layer;
        }

        internal Image GetAlphaMap()
        {
            string mapName;
            // Any gender value other than Male falls through to the female map, and an empty
            // configured name yields no map at all.
            if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)Customer.GenderType.Male)
            {
                if (String.IsNullOrEmpty(Config.Input.AlphaMapMale))
                    return null;

                mapName = Config.Input.AlphaMapMale;
            }
            else
            {
                if (string.IsNullOrEmpty(Config.Input.AlphaMapFemale))
                    return null;

                mapName = Config.Input.AlphaMapFemale;
            }

            return GetAlphaMap(mapName);
        }

        private FMSData DoGetModuleData(string customerId)
        {
            // Repeats the lookup of GetModuleData, but also requires the module to be in use and
            // wraps the three scores together with the single-sided setting.
            if (!InUse)
                return null;

            //
            // Fetch data from the controller ...
            //
            var moduleData = Controller.GetModuleData(customerId);

            //
            // Check for valid data ...
            //
            if (moduleData == null)
                return null;

            if (moduleData.Count == 0)
                return null;

            var dataset = moduleData[0];
            if (dataset.DataSet == null)
                return null;

            if (dataset.DataSet.Count == 0)
                return null;

            var data = dataset.DataSet[0] as FMSModuleData;
            if (data == null)
                return null;

            return new FMSData(data.Points, data.PointsLeft, data.PointsRight, Config.Input.SingleSided);
        }

        #endregion
    }

    /// <summary>
    ///     FMS Module data base type. Implements all reporting aspects that are
    ///     independand from actual test.
    /// </summary>
    public abstract class FMSModuleData : AbstractReportModuleData
    {
        #region FMS Data

        /// <summary>
        /// -1 marks a score that has not been entered; ToReportParameter skips such records.
        /// </summary>
        [DataField("Points", DataFieldTypes.Integer)] public int Points = -1;

        [DataField("Comment", false, DataFieldTypes.Text)] public string Note = string.Empty;
        [DataField("PointsLeft", DataFieldTypes.Integer)] public int PointsLeft = -1;
        [DataField("PointsRight", DataFieldTypes.Integer)] public int PointsRight = -1;

        #endregion

        public abstract long GetActivationCode();

        #region Module Report Data

        /// <summary>
        ///     Returns a XML element containing all info that describes the state of the module
        ///     at the time the method is called.
        /// </summary>
        /// <param name="module">Reference to  the module</param>
        /// <param name="doc">XML document that is used to create the element</param>
        /// <param name="images">Image collection. Used in case a module uses graphics</param>
        /// <returns></returns>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc,
            Dictionary<string, Image> images)
        {
            // Produces an element like <data points="2" comment="" pointsLeft="-1"
            // pointsRight="-1"/>, carrying unentered side scores as -1.
            var elem = doc.CreateElement("data");
            elem.SetAttribute("points", Points.ToString());
            elem.SetAttribute("comment", Note);
            elem.SetAttribute("pointsLeft", PointsLeft.ToString());
            elem.SetAttribute("pointsRight", PointsRight.ToString());
            return elem;
        }

        // Reporting: Bar Chart Report
        #region IReportable interface mehods

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // A missing or deleted check, or an unentered score, leaves this record out of the
            // report.
            if (relatedCheck == null || relatedCheck.IsDeleted)
                return null;

            if (Points == -1)
                return null;

            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof (double), Points, Points);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedYellowGreen);
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            // Returning 0 for an empty array avoids dividing by zero.
            if (parameter.Length == 0)
                return 0;

            // Unboxes each parameter as int and uses integer division, so scores 3, 2 and 2
            // average to 7/3 = 2.
            return parameter.Sum(param => (int) param.Parameter)/parameter.Length;
        }

        #endregion

        #endregion
    }
}

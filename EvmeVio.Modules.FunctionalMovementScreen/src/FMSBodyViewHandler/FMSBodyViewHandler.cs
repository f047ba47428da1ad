/*
 * Collects movement-screen scores pushed by other modules and shows them in its UI, offers a
 * broker service that returns a customer's stored record, and defines that record. Configure must
 * run before RegisterToWatchers: the static configuration it stores supplies the watched module
 * ids, and without it no subscription is made. Each "datachanged" event replaces that module's
 * left/right pair in a shared dictionary, which is then handed whole to the UI. ModuleData holds
 * per-side colour values bound to database columns and, when written to report XML, attaches the
 * warning and image of the first configured scale entry that matches.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using WarningLevel = EvmeVio.GUI.Controls.BodyView.Warning.WarningLevel;
using EvmeVio.Application.DataObjects;

#endregion

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSBodyViewHandler
{
    /// <summary>
    /// Left/right score pair in which -1 marks a side that has no score.
    /// </summary>
    internal class FMSResult
    {
        internal FMSResult(int left, int right)
        {
            this.Left = left;
            this.Right = right;
        }

        /// <summary>
        /// Uses the scored side when the other is -1, otherwise the lower of the two, e.g. Left 2,
        /// Right 3 gives 2; Left -1, Right 3 gives 3; both -1 gives -1.
        /// </summary>
        public Int32 CombinedScore
        {
            get
            {
                if (this.Left == -1) return this.Right;
                if (this.Right == -1) return this.Left;
                return (this.Left < this.Right) ? this.Left : this.Right;
            }
        }

        public Int32 Left { get; private set; }

        public Int32 Right { get; private set; }
    }

    public class Module : AbstractStatisticsModule
    {
        #region Variables Declaration

        private readonly ModuleUI _ui;
        /// <summary>
        /// Keyed by the sending module's id, so only the latest pair per module is kept.
        /// </summary>
        private readonly Dictionary<String, FMSResult> _moduleResults = new Dictionary<String, FMSResult>();
        /// <summary>
        /// Static so ModuleData can read it through Module.Configuration; every instance shares it
        /// and each Configure call replaces it.
        /// </summary>
        private static Configuration _config;

        #endregion

        #region Properties Declaration

        internal static Configuration Configuration
        {
            get
            {
                return _config;
            }
        }

        public override Boolean AutoActivate
        {
            get
            {
                return true;
            }
        }

        public override Int64 ActivationCode
        {
            get
            {
                return 8480;
            }
        }

        public override Boolean Required
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Constructor

        public Module()
        {
            this._ui = new ModuleUI();
        }

        #endregion

        #region Functions

        /// <summary>
        /// Subscribes to "datachanged" on every configured module id; while _config is null this
        /// registers nothing.
        /// </summary>
        public override void RegisterToWatchers(IModuleBroker broker)
        {
            if (_config != null)
            {
                foreach (var item in _config.Watcher.Modules)
                {
                    broker.RegisterToDataWatcher(item, "datachanged", this.ObservedModulesChanged);
                }
            }
        }

        public void ObservedModulesChanged(object sender, DataChangeEventArgs args)
        {
            // A direct cast, so an event whose args are not FMSDataChangedEventArgs throws
            // InvalidCastException here.
            FMSDataChangedEventArgs arg = (FMSDataChangedEventArgs)args;
            // Replaces the pair for a known module or adds a new entry.
            if (this._moduleResults.ContainsKey(arg.ModuleId)) this._moduleResults[arg.ModuleId] = new FMSResult(arg.Left, arg.Right);
            else this._moduleResults.Add(arg.ModuleId, new FMSResult(arg.Left, arg.Right));
            // The UI gets the whole dictionary each time, not just the changed entry.
            this._ui.ValueReceived(this._moduleResults);
        }

        protected override void Configure(XmlNode config)
        {
            var xConfig = Configuration.FromXml(config);
            _config = xConfig;
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override IModuleUI CreateUserInterface()
        {
            return this._ui;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Exposes the lookup to other modules under the service name "fmsBodyview".
            broker.AddModuleService("fmsBodyview", new GetFMSBodyViewHandlerData(this.GetFMSBodyViewHandler));
        }

        #region Delegates Declaration

        public delegate ModuleData GetFMSBodyViewHandlerData(String customerId, BodyViewData data);

        #endregion

        #region Handlers

        /// <summary>
        /// The body-view argument is not used; only the customer id picks the record.
        /// </summary>
        private ModuleData GetFMSBodyViewHandler(String customerId, BodyViewData data)
        {
            return GetModuleData(customerId);
        }

        /// <summary>
        /// Returns null when there is no data set, or the first set is empty; otherwise the first
        /// item of the first set, or null if that item is not a ModuleData.
        /// </summary>
        private ModuleData GetModuleData(String customerId)
        {
            List<ModuleDataSet> dataSet = base.Controller.GetModuleData(customerId);
            if (dataSet == null || dataSet.Count == 0)
            {
                return null;
            }
            ModuleDataSet set = dataSet[0];
            if (set.DataSet == null || set.DataSet.Count == 0)
            {
                return null;
            }
            return set.DataSet[0] as ModuleData;
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Colour fields default to -1 when no value is set. The KeepManualValue flags carry no
    /// DataField attribute, so they are not bound to table columns.
    /// </summary>
    [DataTable("FMSBodyViewHandler")]
    public class ModuleData : AbstractReportModuleData
    {
        [DataField("FFMSASLRColorLeft", DataFieldTypes.Integer)]
        public Int32 FFMSASLRColorLeft = -1;
        public Boolean FFMSASLRKeepManualValueLeft = false;

        [DataField("FFMSASLRColorRight", DataFieldTypes.Integer)]
        public Int32 FFMSASLRColorRight = -1;
        public Boolean FFMSASLRKeepManualValueRight = false;

        [DataField("FMSIliopsoasColorLeft", DataFieldTypes.Integer)]
        public Int32 FMSIliopsoasColorLeft = -1;
        public Boolean FMSIliopsoasKeepManualValueLeft = false;

        [DataField("FMSIliopsoasColorRight", DataFieldTypes.Integer)]
        public Int32 FMSIliopsoasColorRight = -1;
        public Boolean FMSIliopsoasKeepManualValueRight = false;

        [DataField("FMSDeepsquatAColorLeft", DataFieldTypes.Integer)]
        public Int32 FMSDeepsquatAColorLeft = -1;
        public Boolean FMSDeepsquatAKeepManualValueLeft = false;

        [DataField("FMSDeepsquatAColorRight", DataFieldTypes.Integer)]
        public Int32 FMSDeepsquatAColorRight = -1;
        public Boolean FMSDeepsquatAKeepManualValueRight = false;

        [DataField("FMSDeepsquatBColorLeft", DataFieldTypes.Integer)]
        public Int32 FMSDeepsquatBColorLeft = -1;
        public Boolean FMSDeepsquatBKeepManualValueLeft = false;

        [DataField("FMSDeepsquatBColorRight", DataFieldTypes.Integer)]
        public Int32 FMSDeepsquatBColorRight = -1;
        public Boolean FMSDeepsquatBKeepManualValueRight = false;

        [DataField("FMSInlineLungeColorLeft", DataFieldTypes.Integer)]
        public Int32 FMSInlineLungeColorLeft = -1;
        public Boolean FMSInlineLungeKeepManualValueLeft = false;

        [DataField("FMSInlineLungeColorRight", DataFieldTypes.Integer)]
        public Int32 FMSInlineLungeColorRight = -1;
        public Boolean FMSInlineLungeKeepManualValueRight = false;

        [DataField("FMSRotStabColorLeft", DataFieldTypes.Integer)]
        public Int32 FMSRotStabColorLeft = -1;
        public Boolean FMSRotStabKeepManualValueLeft = false;

        [DataField("FMSRotStabColorRight", DataFieldTypes.Integer)]
        public Int32 FMSRotStabColorRight = -1;
        public Boolean FMSRotStabKeepManualValueRight = false;

        [DataField("FFMSShoulderMobColorLeft", DataFieldTypes.Integer)]
        public Int32 FMSShoulderMobColorLeft = -1;
        public Boolean FMSShoulderMobKeepManualValueLeft = false;

        [DataField("FMSShoulderMobColorRight", DataFieldTypes.Integer)]
        public Int32 FMSShoulderMobColorRight = -1;
        public Boolean FMSShoulderMobKeepManualValueRight = false;

        [DataField("FMSPushupAColor", DataFieldTypes.Integer)]
        public Int32 FMSPushupAColor = -1;
        public Boolean FMSPushupAKeepManualValue = false;

        [DataField("FMSPushupBColor", DataFieldTypes.Integer)]
        public Int32 FMSPushupBColor = -1;
        public Boolean FMSPushupBKeepManualValue = false;

        /// <summary>
        /// Always returns a "dataitem" element; warning attributes appear only when a configured
        /// scale entry matches combinedResult and carries a warning.
        /// </summary>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<String, Image> images)
        {
            XmlElement root = doc.CreateElement("dataitem");

            Int32 combinedResult = 0;

            Configuration config = Module.Configuration;
            if (config != null)
            {
                if (config.ScaleValues != null)
                {
                    foreach (Configuration.ScaleValueConfiguration scale in config.ScaleValues)
                    {
                        // Only the first entry whose Value equals combinedResult is used; later
                        // entries with the same value are never reached.
                        if (scale.Value == combinedResult)
                        {
                            // A match with no warning level or empty text ends the search and
                            // leaves the element without attributes.
                            if (scale.WarningLevel == WarningLevel.None || scale.Warning == null || scale.Warning == String.Empty) break;

                            root.SetAttribute("warningLevel", scale.WarningLevel.ToString());
                            root.SetAttribute("warning", scale.Warning);

                            String warningImageId = "";
                            Image warningImage = null;

                            // A level other than High, Normal or VeryHigh leaves the id empty, so
                            // warningLevel and warning are set but no image attribute is added.
                            switch (scale.WarningLevel)
                            {
                                case WarningLevel.High:
                                    warningImageId = "warning.high";
                                    warningImage = GUITools.GetImageById("WarningLevelHigh", false);
                                    break;
                                case WarningLevel.Normal:
                                    warningImageId = "warning.normal";
                                    warningImage = GUITools.GetImageById("WarningLevelNormal", false);
                                    break;
                                case WarningLevel.VeryHigh:
                                    warningImageId = "warning.veryhigh";
                                    warningImage = GUITools.GetImageById("WarningLevelVeryHigh", false);
                                    break;
                            }

                            if (warningImageId != "" && warningImage != null)
                            {
                                // The images dictionary is shared across items; each id is added
                                // once and later items refer to it by key.
                                if (!images.ContainsKey(warningImageId))
                                {
                                    images.Add(warningImageId, warningImage);
                                }

                                root.SetAttribute("warningImage", warningImageId);
                            }
                            break;
                        }
                    }
                }
            }

            return root;
        }

        public override Object CreateAverage(IReportParameter[] parameter)
        {
            // An empty array yields a boxed Int32 0, while other input yields a Double, e.g. 2, 3
            // and 4 give 9 / 3 = 3.0. Each Parameter must be a boxed Int32 or the cast throws.
            if (parameter.Length == 0) return 0;
            return (Double)parameter.Sum(param => (Int32)param.Parameter) / parameter.Length;
        }

        public override IScale CreateReportScale()
        {
            return null;
        }

        public override IReportParameter ToReportParameter(String providerId, Customer customer, Check relatedCheck)
        {
            return null;
        }
    }
}

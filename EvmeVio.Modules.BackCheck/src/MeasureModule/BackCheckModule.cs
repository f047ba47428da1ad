using System.Collections.Generic;
using System.Drawing;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Modules.MuscleChecks.Summary;
using System.Xml;

namespace EvmeVio.Modules.BackCheck.MeasureModule
{
    /// <summary>
    /// A back check measure module (one pair of tests of an area): takes the forces by hand or from the
    /// "backcheckresult" watcher of the back check interface module, shows and rates them, and serves
    /// its data, body view layer and print definition to the muscle check summary and report.
    /// </summary>
    public class BackCheckModule : AbstractStatisticsModule, IBodyViewModule
    {
        #region Fields
        private readonly ModuleUI _ui;
        #endregion Fields

        #region Construct

        public BackCheckModule()
        {
            _ui = new ModuleUI();
            _ui.Module = this;
        }
        #endregion Construct

        /// <summary>
        /// The configuration from the description file (held by the UI), read by the print.
        /// </summary>
        internal BackCheckModuleConfiguration Configuration
        {
            get { return _ui.Configuration; }
        }

        #region IModule Members

        public override long ActivationCode
        {
            get { return 8482; }
        }
        public override bool Required
        {
            get
            {
                return false;
            }
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            // The source and key names are the ones the back check interface module publishes.
            broker.RegisterToDataWatcher("BackCheckInterface", "backcheckresult", BackCheckDataReceived);
        }
        #endregion IModule Members

        protected override List<ModuleDependency> CreateDependencies()
        {
            // Requires the back check interface module, which delivers the device data.
            return new List<ModuleDependency> {
				new ModuleDependency("BackCheckInterface", 1)
			};
        }
        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Services are keyed by this module's ID plus a suffix; callers look them up by these
            // exact names.
            broker.AddModuleService(ID + ".bodyview", new SetBodyViewPrintDataService(GetBodyViewLayer));
            broker.AddModuleService(ID + ".data", new GetModuleData(DoGetMCModuleData));
            broker.AddModuleService(ID + ".printdefinition", new GetPrintDefinition(DoGetPrintDefintion));
        }
        protected override void Configure(XmlNode config)
        {
            // The UI holds the configuration; GetAlphaMap*, GetAlphaLayerIndex and the print
            // definition all read it from there.
            _ui.Configuration = BackCheckModuleConfiguration.FromXmlNode(config);
        }
        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        private void BackCheckDataReceived(object sender, DataChangeEventArgs args)
        {
            _ui.DataReceived((BackCheckDataChangeEventArgs)args);
        }

        public BodyViewData.OverlayType GetAlphaOverlayType()
        {
            return BodyViewData.OverlayType.Power;
        }

        /// <summary>
        /// Any gender other than Male uses the female map. An empty map name returns null, so no
        /// overlay is drawn for that side.
        /// </summary>
        public Image GetAlphaMapLeft()
        {
            string mapName;
            if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)Customer.GenderType.Male)
            {
                if (string.IsNullOrEmpty(_ui.Configuration.Input.AlphaMapMaleLeft))
                {
                    return null;
                }
                mapName = _ui.Configuration.Input.AlphaMapMaleLeft;
            }
            else
            {
                if (string.IsNullOrEmpty(_ui.Configuration.Input.AlphaMapFemaleLeft))
                {
                    return null;
                }
                mapName = _ui.Configuration.Input.AlphaMapFemaleLeft;
            }
            return GetAlphaMap(mapName);
        }
        public Image GetAlphaMapRight()
        {
            string mapName;
            if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)Customer.GenderType.Male)
            {
                if (string.IsNullOrEmpty(_ui.Configuration.Input.AlphaMapMaleRight))
                {
                    return null;
                }
                mapName = _ui.Configuration.Input.AlphaMapMaleRight;
            }
            else
            {
                if (string.IsNullOrEmpty(_ui.Configuration.Input.AlphaMapFemaleRight))
                {
                    return null;
                }
                mapName = _ui.Configuration.Input.AlphaMapFemaleRight;
            }
            return GetAlphaMap(mapName);
        }

        public bool SingleSided
        {
            get { return false; }
        }

        /// <summary>
        /// Looks the image up by name in the module resources; a name that matches no resource
        /// yields null.
        /// </summary>
        private static Image GetAlphaMap(string mapName)
        {
            return (Image)EvmeVio.Modules.BackCheck.Properties.Resources.ResourceManager.GetObject(mapName);
        }
        public int GetAlphaLayerIndex()
        {
            return _ui.Configuration.Input.Layer;
        }

        /// <summary>
        /// Maps scale index 0..9 from dark red to dark green. -1 marks a missing or skipped value
        /// and, like any out-of-range value, is drawn transparent.
        /// </summary>
        public Color GetColor(int value)
        {
            switch (value)
            {
                case -1: // No value
                    return Color.Transparent;
                case 0:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkRed);
                case 1:
                    return GUITools.GetColor(EvmeVioColors.ScaleRed);
                case 2:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkOrange);
                case 3:
                    return GUITools.GetColor(EvmeVioColors.ScaleOrange);
                case 4:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkYellow);
                case 5:
                    return GUITools.GetColor(EvmeVioColors.ScaleYellow);
                case 6:
                    return GUITools.GetColor(EvmeVioColors.ScaleLightYellow);
                case 7:
                    return GUITools.GetColor(EvmeVioColors.ScaleLightGreen);
                case 8:
                    return GUITools.GetColor(EvmeVioColors.ScaleGreen);
                case 9:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkGreen);
                default:
                    return Color.Transparent;
            }
        }

        /// <summary>
        /// Colours both sides from the stored scores, as the measure view does; true when a score
        /// is stored.
        /// </summary>
        private bool GetBodyViewLayer(string customerId, BodyViewData data)
        {
            var moduleData = DoGetModuleData(customerId);
            if (moduleData == null)
            {
                return false;
            }

            var mcData = moduleData.ToMBackCheckData();
            BodyView.SetMusclePrintValues((IBodyViewModule)this, mcData.GetLeftScaleValue(), false, mcData.GetRightScaleValue(), false, data);
            return mcData.GetLeftScaleValue() != -1 || mcData.GetRightScaleValue() != -1;
        }

        /// <summary>
        /// Returns null when the module is not in use or no data set exists. Only the first entry
        /// of the first data set is used.
        /// </summary>
        private BackCheckModuleData DoGetModuleData(string customerId)
        {
            if (!InUse)
            {
                return null;
            }
            List<ModuleDataSet> moduleData = Controller.GetModuleData(customerId);
            if (moduleData == null)
            {
                return null;
            }
            if (moduleData.Count == 0)
            {
                return null;
            }
            ModuleDataSet set = moduleData[0];
            if (set.DataSet == null)
            {
                return null;
            }
            if (set.DataSet.Count == 0)
            {
                return null;
            }
            return (BackCheckModuleData)set.DataSet[0];
        }
        private MCData DoGetMCModuleData(string customerId)
        {
            var moduleData = DoGetModuleData(customerId);
            return moduleData == null ? null : moduleData.ToMBackCheckData();
        }

        private MCPrintConfiguration DoGetPrintDefintion()
        {
            return _ui.Configuration.Print;
        }
    }
}

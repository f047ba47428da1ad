/*
 * Connects DravoNo device results to the statistics framework. Live results from the interface
 * module arrive through the broker and are handed to the UI. Stored results for a customer are
 * offered through three broker services: a body-view layer, muscle-check data and a print
 * definition. Only the first stored entry is read, and its raw sides become 0..9 indices coloured
 * from dark red to dark green. Alpha-map names, layer index and print settings come from the
 * configuration that Configure stores on the UI.
 */
using System.Collections.Generic;
using System.Drawing;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.DravoNo;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.DravoNo.Properties;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Modules.MuscleChecks.Summary;
using System.Xml;

namespace EvmeVio.Modules.DravoNo.ResultModule
{
    public class SellazoModule : AbstractStatisticsModule, IBodyViewModule
    {
        #region Fields
        /// <summary>
        /// The one UI instance, created in the constructor and returned by CreateUserInterface; it
        /// also holds the parsed configuration that the alpha-map, layer and print calls read.
        /// </summary>
        private readonly ModuleUI _ui;
        #endregion Fields

        #region Construct

        public SellazoModule()
        {
            _ui = new ModuleUI();
            _ui.Module = this;
        }
        #endregion Construct

        #region IModule Members

        public override long ActivationCode
        {
            get { return 0x2122; }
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
            // The source and key names must match what the DravoNo interface publishes, or
            // results never reach DravoNoDataReceived.
            broker.RegisterToDataWatcher("DravoNoInterface", "dravonoresult", DravoNoDataReceived);
        }
        #endregion IModule Members

        protected override List<ModuleDependency> CreateDependencies()
        {
            // Requires the DravoNo interface module, which delivers the device data this module
            // consumes.
            return new List<ModuleDependency> {
				new ModuleDependency("DravoNoInterface", 1)
			};
        }
        /// <summary>
        /// Each service name is the module ID plus a fixed suffix, and each wraps a private method
        /// of this class that reads the customer's stored result or the print configuration.
        /// </summary>
        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleService(ID + ".bodyview", new SetBodyViewPrintDataService(GetBodyViewLayer));
            broker.AddModuleService(ID + ".data", new GetModuleData(DoGetMCModuleData));
            broker.AddModuleService(ID + ".printdefinition", new GetPrintDefinition(DoGetPrintDefintion));
        }
        /// <summary>
        /// Deserializes the module XML and replaces the UI's configuration; a node that does not
        /// match the expected layout makes the serializer throw.
        /// </summary>
        protected override void Configure(XmlNode config)
        {
            _ui.Configuration = SellazoModuleConfiguration.FromXmlNode(config);
        }
        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        /// <summary>
        /// The direct cast throws InvalidCastException if the broker delivers any other
        /// DataChangeEventArgs type.
        /// </summary>
        private void DravoNoDataReceived(object sender, DataChangeEventArgs args)
        {
            _ui.DataReceived((SellazoDataChangeEventArgs)args);
        }

        public BodyViewData.OverlayType GetAlphaOverlayType()
        {
            return BodyViewData.OverlayType.Flex;
        }

        /// <summary>
        /// Picks the map by the current customer's gender: Male uses the male name, every other
        /// value the female one. An empty or missing name returns null without a resource lookup.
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
        /// <summary>
        /// Same selection as GetAlphaMapLeft, using the right-side names.
        /// </summary>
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
        /// ResourceManager.GetObject returns null for an unknown name, which the cast passes on; a
        /// resource of another type makes the cast throw.
        /// </summary>
        private static Image GetAlphaMap(string mapName)
        {
            return (Image)EvmeVio.Modules.DravoNo.Properties.Resources.ResourceManager.GetObject(mapName);
        }
        public int GetAlphaLayerIndex()
        {
            return _ui.Configuration.Input.Layer;
        }

        /// <summary>
        /// Maps a 0..9 scale index to a colour running from dark red at 0 through orange and yellow
        /// to dark green at 9; -1 and any value outside 0..9 give transparent.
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
        /// Writes the customer's stored result into data as left and right scale indices, with both
        /// locked flags false. result never changes, so success is true exactly when data exists
        /// and a raw index is not -1. Example: IndexLeft -1, IndexRight 4.5 give indices -1 and 4
        /// and return true.
        /// </summary>
        private bool GetBodyViewLayer(string customerId, BodyViewData data)
        {
            bool result = true;
            bool success = false;
            var moduleData = DoGetModuleData(customerId);
            if (moduleData != null)
            {
                // With IsSwitched, left and right are swapped before conversion, the same way as
                // in ToMcSellazoData.
                BodyView.SetMusclePrintValues((IBodyViewModule)this,
                    DravoNoScaleConverter.GetScaleIndex(moduleData.IsSwitched ? moduleData.IndexRight : moduleData.IndexLeft), false,
                    DravoNoScaleConverter.GetScaleIndex(moduleData.IsSwitched ? moduleData.IndexLeft : moduleData.IndexRight), false,
                    data);
                if (moduleData.IndexLeft != -1 || moduleData.IndexRight != -1)
                {
                    success |= result;
                }
            }
            return success;
        }

        /// <summary>
        /// Returns null when the module is not in use, when the controller has no data or an empty
        /// list for the customer, or when the first set has no entries. Only entry 0 of set 0 is
        /// read, and the cast throws if it is not SellazoModuleData.
        /// </summary>
        private SellazoModuleData DoGetModuleData(string customerId)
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
            return (SellazoModuleData)set.DataSet[0];
        }
        /// <summary>
        /// Backs the muscle-check data service: null when no result is stored, otherwise the
        /// converted MCSellazoData.
        /// </summary>
        private MCData DoGetMCModuleData(string customerId)
        {
            var moduleData = DoGetModuleData(customerId);
            return moduleData == null ? null : moduleData.ToMcSellazoData();
        }

        private MCPrintConfiguration DoGetPrintDefintion()
        {
            return _ui.Configuration.Print;
        }
    }
}

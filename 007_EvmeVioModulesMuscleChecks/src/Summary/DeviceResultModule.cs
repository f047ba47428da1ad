using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Xml.Serialization;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.MuscleChecks.Summary
{
    /// <summary>
    /// The shared part of a result module fed by a device interface module (the DravoNo result
    /// modules, the back check measure modules): it takes the results from the interface module's
    /// watcher and serves its data, body view layer and print definition to the muscle check
    /// summary and report.
    /// </summary>
    public abstract class DeviceResultModule<TData> : AbstractStatisticsModule, IBodyViewModule where TData : AbstractModuleData
    {
        private readonly string _interfaceModuleId;
        private readonly string _resultWatcherId;

        /// <param name="interfaceModuleId">The interface module this one requires; the source of the results.</param>
        /// <param name="resultWatcherId">The watcher key the interface module publishes its results under.</param>
        protected DeviceResultModule(string interfaceModuleId, string resultWatcherId)
        {
            _interfaceModuleId = interfaceModuleId;
            _resultWatcherId = resultWatcherId;
        }

        /// <summary>The input part of the description file (held by the UI).</summary>
        protected abstract DeviceResultInputConfiguration Input { get; }
        protected abstract MCPrintConfiguration Print { get; }
        /// <summary>The module resources the alpha maps are looked up in.</summary>
        protected abstract ResourceManager AlphaMaps { get; }

        protected abstract void DataReceived(object sender, DataChangeEventArgs args);
        protected abstract MCData ToMCData(TData data);
        /// <summary>Colours both sides from the stored data; true when a value is stored.</summary>
        protected abstract bool GetBodyViewLayer(string customerId, BodyViewData data);
        public abstract BodyViewData.OverlayType GetAlphaOverlayType();

        public override bool Required
        {
            get { return false; }
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            // The source and key names must match what the interface module publishes, or
            // results never reach DataReceived.
            broker.RegisterToDataWatcher(_interfaceModuleId, _resultWatcherId, DataReceived);
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return new List<ModuleDependency> { new ModuleDependency(_interfaceModuleId, 1) };
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Services are keyed by this module's ID plus a suffix; callers look them up by these
            // exact names.
            broker.AddModuleService(ID + ".bodyview", new SetBodyViewPrintDataService(GetBodyViewLayer));
            broker.AddModuleService(ID + ".data", new GetModuleData(DoGetMCModuleData));
            broker.AddModuleService(ID + ".printdefinition", new GetPrintDefinition(() => Print));
        }

        /// <summary>
        /// Any gender other than Male uses the female map. An empty map name returns null, so no
        /// overlay is drawn for that side.
        /// </summary>
        public Image GetAlphaMapLeft()
        {
            return GetAlphaMap(Input.AlphaMapMaleLeft, Input.AlphaMapFemaleLeft);
        }

        public Image GetAlphaMapRight()
        {
            return GetAlphaMap(Input.AlphaMapMaleRight, Input.AlphaMapFemaleRight);
        }

        /// <summary>
        /// Looks the image up by name in the module resources; a name that matches no resource
        /// yields null.
        /// </summary>
        private Image GetAlphaMap(string male, string female)
        {
            string mapName = ModuleBroker.Instance.CurrentCustomer.Gender == (int)Customer.GenderType.Male ? male : female;
            return string.IsNullOrEmpty(mapName) ? null : (Image)AlphaMaps.GetObject(mapName);
        }

        public bool SingleSided
        {
            get { return false; }
        }

        public int GetAlphaLayerIndex()
        {
            return Input.Layer;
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
        /// Returns null when the module is not in use or no data set exists. Only the first entry
        /// of the first data set is used.
        /// </summary>
        protected TData DoGetModuleData(string customerId)
        {
            if (!InUse)
            {
                return null;
            }
            List<ModuleDataSet> moduleData = Controller.GetModuleData(customerId);
            if (moduleData == null || moduleData.Count == 0)
            {
                return null;
            }
            ModuleDataSet set = moduleData[0];
            if (set.DataSet == null || set.DataSet.Count == 0)
            {
                return null;
            }
            return (TData)set.DataSet[0];
        }

        private MCData DoGetMCModuleData(string customerId)
        {
            var moduleData = DoGetModuleData(customerId);
            return moduleData == null ? null : ToMCData(moduleData);
        }
    }

    /// <summary>
    /// The body view part of a device result module's input configuration.
    /// </summary>
    public class DeviceResultInputConfiguration
    {
        /// <summary>
        /// Body-view layer index returned by GetAlphaLayerIndex.
        /// </summary>
        [XmlElement("layer")]
        public int Layer;
        /// <summary>
        /// Resource names of the overlay maps. They default to empty so a missing element means no
        /// overlay, not null.
        /// </summary>
        [XmlElement("alphaMapFemaleLeft")]
        public string AlphaMapFemaleLeft = "";
        [XmlElement("alphaMapFemaleRight")]
        public string AlphaMapFemaleRight = "";
        [XmlElement("alphaMapMaleLeft")]
        public string AlphaMapMaleLeft = "";
        [XmlElement("alphaMapMaleRight")]
        public string AlphaMapMaleRight = "";
    }
}

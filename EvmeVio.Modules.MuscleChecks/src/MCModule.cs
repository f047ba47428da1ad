/*
 * Connects the muscle check to the statistics module framework and the body view. Configure must
 * run first: it fills Config, and the alpha maps, SingleSided, the print definition and the
 * stored-data lookup all read from it. RegisterWatchers publishes services under the module ID
 * with the suffixes ".data", ".bodyview" and ".printdefinition". Stored data is read through
 * Controller and wrapped in MCData. Its percentages become scale classes through MCCalculator, and
 * GetColor colors them for the body view.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.MuscleChecks.Summary;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.MuscleChecks.Properties;

namespace EvmeVio.Modules.MuscleChecks {
    public class MCModule : AbstractStatisticsModule, IBodyViewModule {
        private readonly MCModuleUI _ui;

        public MCModule() {
            // The same UI instance is later configured in Configure and handed out by
            // CreateUserInterface.
            _ui = new MCModuleUI();
            _ui.Module = this;
        }

        internal MCConfiguration Config {
            get;
            private set;
        }

        public override Image Icon {
            get { return Resources.mfts; }
        }

        public override long ActivationCode {
            get {
                // Creates a fresh data object only to ask its concrete type for the code. The cast
                // throws if that object is not an MCModuleData.
                return ((MCModuleData)CreateDataObject()).GetActivationCode();
            }
        }

        public override bool Required {
            get { return false; }
        }

        public int GetAlphaLayerIndex() {
            return Config.Input.Layer;
        }

        public BodyViewData.OverlayType GetAlphaOverlayType() {
            return Config.Input.Type;
        }

        public Image GetAlphaMapLeft() {
            string mapName;
            // A male customer gets the male map, and every other gender value gets the female one.
            // An empty map name returns null, so no map is drawn.
            if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)Customer.GenderType.Male) {
                if (string.IsNullOrEmpty(Config.Input.AlphaMapMaleLeft))
                    return null;
                mapName = Config.Input.AlphaMapMaleLeft;
            }
            else {
                if (string.IsNullOrEmpty(Config.Input.AlphaMapFemaleLeft))
                    return null;
                mapName = Config.Input.AlphaMapFemaleLeft;
            }
            return GetAlphaMap(mapName);
        }

        public Color GetColor(int value) {
            // Turns MCCalculator classes into scale colors. For example, 75% gives 3, which is
            // yellow. -1 and any value outside 0 to 5 are transparent.
            switch (value) {
                case -1:
                    return Color.Transparent;
                case 0:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkRed);
                case 1:
                    return GUITools.GetColor(EvmeVioColors.ScaleRed);
                case 2:
                    return GUITools.GetColor(EvmeVioColors.ScaleOrange);
                case 3:
                    return GUITools.GetColor(EvmeVioColors.ScaleYellow);
                case 4:
                    return GUITools.GetColor(EvmeVioColors.ScaleGreen);
                case 5:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkGreen);
                default:
                    return Color.Transparent;
            }
        }

        public Image GetAlphaMapRight() {
            string mapName;
            if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)Customer.GenderType.Male) {
                if (string.IsNullOrEmpty(Config.Input.AlphaMapMaleRight))
                    return null;
                mapName = Config.Input.AlphaMapMaleRight;
            }
            else {
                if (string.IsNullOrEmpty(Config.Input.AlphaMapFemaleRight))
                    return null;
                mapName = Config.Input.AlphaMapFemaleRight;
            }
            return GetAlphaMap(mapName);
        }

        public bool SingleSided {
            get { return Config.Input.SingleSided; }
        }

        protected override List<ModuleDependency> CreateDependencies() {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker) {
            // Other modules reach this module's data, body-view layer and print definition by
            // these names.
            broker.AddModuleService(ID + ".data", new GetModuleData(DoGetModuleData));
            broker.AddModuleService(ID + ".bodyview", new SetBodyViewPrintDataService(GetBodyViewLayer));
            broker.AddModuleService(ID + ".printdefinition", new GetPrintDefinition(DoGetPrintDefintion));
        }

        public override void RegisterToWatchers(IModuleBroker broker) {
            // Lets the UI react when the "Vorerkrankungen" module publishes a change to its
            // "lockmodules" data.
            broker.RegisterToDataWatcher("Vorerkrankungen", "lockmodules", new DataChangedEventHandler(_ui.LockStateChanged));
        }

        protected override void Configure(XmlNode config) {
            // FromXml can return null, and Config is then null for every member that reads it.
            Config = MCConfiguration.FromXml(config);
            _ui.Configure(Config);
        }

        protected override IModuleUI CreateUserInterface() {
            return _ui;
        }

        /// <summary>
        /// Pflegt die Farben in die BodyView ein.
        /// </summary>
        /// <param name="customerId">KundenId</param>
        /// <param name="data">BodyViewData Objekt welches das Rueckgabeobjekt darstellt</param>
        private bool GetBodyViewLayer(string customerId, BodyViewData data) {
            var result = false;
            // Null when the module is not in use or no stored data exists. In that case data stays
            // untouched and the method returns false.
            var inner = DoGetModuleData(customerId);
            if (inner != null) {

                // Passes scale classes, not percentages, together with the lock flags.
                BodyView.SetMusclePrintValues(this,
                    MCCalculator.GetScaleValue(inner.Left, inner.LockedLeft), inner.LockedLeft,
                    MCCalculator.GetScaleValue(inner.Right, inner.LockedRight), inner.LockedRight, data);

                // True when at least one side has a value. For example, Left 40 with Right -1
                // gives true.
                if (inner.Left != -1 || inner.Right != -1) {
                    result = true;
                }
            }
            return result;
        }

        private static Image GetAlphaMap(string mapName) {
            // Looks up the image by resource name. The name comes from the configuration.
            return (Image)Resources.ResourceManager.GetObject(mapName);
        }

        private MCPrintConfiguration DoGetPrintDefintion() {
            return Config.Print;
        }

        private MCData DoGetModuleData(string customerId) {
            // Reads only the first data set and its first entry. Any gap along that path gives
            // null rather than an exception.
            if (!InUse) {
                return null;
            }
            List<ModuleDataSet> moduleData = Controller.GetModuleData(customerId);
            if (moduleData == null) {
                return null;
            }
            if (moduleData.Count == 0) {
                return null;
            }
            ModuleDataSet result = moduleData[0];
            if (result.DataSet == null) {
                return null;
            }
            if (result.DataSet.Count == 0) {
                return null;
            }
            MCModuleData mcd = result.DataSet[0] as MCModuleData;
            if (mcd == null) {
                return null;
            }
            // SingleSided comes from the current configuration, not from the stored data.
            return new MCData(mcd.LeftValue, mcd.LockedLeft, mcd.RightValue, mcd.LockedRight, Config.Input.SingleSided);
        }

        internal void AppendPrintInfoData(XmlDocument doc, Dictionary<string, Image> images, XmlElement root) {
            root.SetAttribute("name", Config.Print.Name);
            // Writes one "muskel" element per configured muscle. Its image key is the module ID, a
            // dot and the muscle name.
            foreach (MuscleDefinition muskel in Config.Print.Muskeln) {
                string muskelId = ID + "." + muskel.Name;
                XmlElement element = doc.CreateElement("muskel");
                element.SetAttribute("name", muskel.Name);
                element.SetAttribute("image", muskelId);
                root.AppendChild(element);

                // The images dictionary may be shared across calls, so each key's image is loaded
                // and added only once.
                if (!images.ContainsKey(muskelId)) {
                    Image curImage = Image.FromStream(Resources.ResourceManager.GetStream(muskel.Image));
                    images.Add(muskelId, curImage);
                }
            }
        }
    }
}

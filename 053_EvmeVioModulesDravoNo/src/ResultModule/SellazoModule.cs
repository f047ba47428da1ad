using System.Resources;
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
    public class SellazoModule : DeviceResultModule<SellazoModuleData>
    {
        #region Fields
        private readonly ModuleUI _ui;
        #endregion Fields

        #region Construct

        // Requires the DravoNo interface module, which delivers the device data this module
        // consumes.
        public SellazoModule() : base("DravoNoInterface", "dravonoresult")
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
        #endregion IModule Members

        protected override DeviceResultInputConfiguration Input => _ui.Configuration.Input;
        protected override MCPrintConfiguration Print => _ui.Configuration.Print;
        protected override ResourceManager AlphaMaps => EvmeVio.Modules.DravoNo.Properties.Resources.ResourceManager;

        protected override void Configure(XmlNode config)
        {
            // The UI holds the configuration; GetAlphaMap*, GetAlphaLayerIndex and the print
            // definition all read it from there, so Configure must run before they are used.
            _ui.Configuration = SellazoModuleConfiguration.FromXmlNode(config);
        }
        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        protected override void DataReceived(object sender, DataChangeEventArgs args)
        {
            // The cast throws if the broker delivers a different argument type under this key.
            _ui.DataReceived((SellazoDataChangeEventArgs)args);
        }

        public override BodyViewData.OverlayType GetAlphaOverlayType()
        {
            return BodyViewData.OverlayType.Flex;
        }

        /// <summary>
        /// Returns true only when stored data exists and at least one side has a raw index other
        /// than -1; the print values are set even when that check fails.
        /// </summary>
        protected override bool GetBodyViewLayer(string customerId, BodyViewData data)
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

        protected override MCData ToMCData(SellazoModuleData moduleData)
        {
            return moduleData.ToMcSellazoData();
        }
    }
}

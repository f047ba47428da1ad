using System.Resources;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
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
    public class BackCheckModule : DeviceResultModule<BackCheckModuleData>
    {
        private readonly ModuleUI _ui;

        public BackCheckModule() : base("BackCheckInterface", "backcheckresult")
        {
            _ui = new ModuleUI();
            _ui.Module = this;
        }

        /// <summary>
        /// The configuration from the description file (held by the UI), read by the print.
        /// </summary>
        internal BackCheckModuleConfiguration Configuration
        {
            get { return _ui.Configuration; }
        }

        protected override DeviceResultInputConfiguration Input => _ui.Configuration.Input;
        protected override MCPrintConfiguration Print => _ui.Configuration.Print;
        protected override ResourceManager AlphaMaps => Properties.Resources.ResourceManager;

        public override long ActivationCode
        {
            get { return 8482; }
        }

        protected override void Configure(XmlNode config)
        {
            _ui.Configuration = BackCheckModuleConfiguration.FromXmlNode(config);
        }

        protected override void DataReceived(object sender, DataChangeEventArgs args)
        {
            _ui.DataReceived((BackCheckDataChangeEventArgs)args);
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        public override BodyViewData.OverlayType GetAlphaOverlayType()
        {
            return BodyViewData.OverlayType.Power;
        }

        protected override MCData ToMCData(BackCheckModuleData data)
        {
            return data.ToMBackCheckData();
        }

        /// <summary>
        /// Colours both sides from the stored scores, as the measure view does.
        /// </summary>
        protected override bool GetBodyViewLayer(string customerId, BodyViewData data)
        {
            var moduleData = DoGetModuleData(customerId);
            if (moduleData == null)
            {
                return false;
            }

            var mcData = moduleData.ToMBackCheckData();
            BodyView.SetMusclePrintValues(this, mcData.GetLeftScaleValue(), false, mcData.GetRightScaleValue(), false, data);
            return mcData.GetLeftScaleValue() != -1 || mcData.GetRightScaleValue() != -1;
        }
    }
}

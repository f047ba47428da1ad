/*
 * Plugs the Stress Pilot controller into the application's interface framework. User configuration
 * XML is parsed and passed to the controller. Startup sets a status bar icon according to whether
 * the program exists. Broker registration offers this instance as the "Stresspilot" module
 * service, and StartMeasuring and IsActive hand off to the controller.
 */
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.TallaNex.Stresspilot;
using log4net;

namespace EvmeVio.Application.Interfaces.TallaNex.Stresspilot
{
    /// <summary>
    /// One TallaNex device interface.
    /// </summary>
    public class StresspilotInterface : BaseEvmeVioInterface, IStresspilot
    {
        private readonly StresspilotController _stresspilot;

        /// <summary>
        /// Constructor.
        /// </summary>
        public StresspilotInterface()
        {
            _stresspilot = new StresspilotController();
        }

        /// <summary>
        /// The icon shows whether the program exists at the time this runs; nothing shown here
        /// refreshes it after the configuration changes.
        /// </summary>
        protected override void StartUpService()
        {
            ProcessAvailableIcon();
        }

        /// <summary>
        /// Null or empty text is ignored, which keeps the current config and leaves the module's
        /// enabled state as it was.
        /// </summary>
        protected override void ProcessUserConfiguration(string userConfig)
        {
            if (!string.IsNullOrEmpty(userConfig))
            {
                _stresspilot.UpdateConfig(StresspilotUserConfig.FromXml(userConfig));
            }
        }

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
        }

        protected override void ShutDownService()
        {
        }

        public override  void RegisterWatchers(IModuleBroker broker)
        {
            base.RegisterWatchers(broker);
            // Registers a delegate that returns this instance, so other modules can get
            // IStresspilot through the broker under the name "Stresspilot".
            broker.AddModuleService("Stresspilot", new GetStresspilotInterfaceDelegate(GetStresspilotInterface));
        }

        public IStresspilot GetStresspilotInterface()
        {
            return this;
        }

        private void ProcessAvailableIcon()
        {
            if(_stresspilot.IsAvailable)
            {
                EvmeVioApplication.Instance.SetStatusBarIcon(
                    "Stress Pilot Plus-Software ist angebunden.", "stresspilot", GetIcon(InterfaceStateIcon.Active));
            }
            else
            {
                EvmeVioApplication.Instance.SetStatusBarIcon(
                    "Keine Stress Pilot Plus-Software vorhanden.", "stresspilot", GetIcon(InterfaceStateIcon.Inactive));
            }
        }

        protected override void CleanUp()
        {
            _stresspilot.Dispose();
        }

        public  HRVResult StartMeasuring(Customer customer)
        {
            return _stresspilot.StartMeasuring(customer);
        }

        /// <summary>
        /// Checks the program file on each read, so it follows the current configuration.
        /// </summary>
        public  override bool IsActive
        {
            get { return  _stresspilot.IsAvailable; }
        }
    }
}

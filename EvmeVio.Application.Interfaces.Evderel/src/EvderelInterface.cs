/*
 * Plugs the scale into the host application. The base class feeds it XML configuration,
 * StartUpService passes both parsed configs to the controller singleton, and ShutDownService
 * closes the controller's serial session. Callers use StartMeasurement, which converts a Customer
 * and blocks until the measurement dialog closes. The static Status is shared with the controller,
 * and every assignment to it redraws the status bar icon.
 */
using System.Xml;

using log4net;

using JW_Common;
using JW_Data;
using JW_Data.MachineData;
using JW_Serial;
using JW_Language;

using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Interfaces.Evderel.Properties;
using EvmeVio.GUI.Controls;


namespace EvmeVio.Application.Interfaces.Evderel
{
    /// <summary>
    /// Module wrapper that loads configuration, registers itself with the broker as "EvderelScale"
    /// and forwards measurements to EvderelController.
    /// </summary>
    public class EvderelInterface : BaseEvmeVioInterface
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(EvderelInterface));
        #region Fields
        private EvderelInterfaceConfig _config = new EvderelInterfaceConfig();

        /// <summary>
        /// Model IDs matched by the switch in EvderelController.InitializeHardware; VENUS 5.5 is
        /// listed there but turned into Error.
        /// </summary>
        public static string[] SupportedScaleTypes
        {
            // Returns a new array on each call, so callers cannot alter a shared list.
            get { return new[] { "X-CONTACT 357", "XBIA 900", "VENUS 5.5", "IOI 353" }; }
        }

        public enum EvderelInterfaceStatus
        {
            Stopped,
            Started,
            Error,
            Connected,
            Disabled
        }

        /// <summary>
        /// Written by this class and by EvderelController; every set, even to the same value,
        /// refreshes the status bar through SetStatusBarIcon.
        /// </summary>
        public static EvderelInterfaceStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                SetStatusBarIcon(value);
            }
        }

        /// <summary>
        /// The initializer bypasses the setter, so no icon is set until the first assignment.
        /// </summary>
        private static EvderelInterfaceStatus _status = EvderelInterfaceStatus.Disabled;

        public override bool IsActive
        {
            // False when no user config is present.
            get { return _userConfig != null && _userConfig.IsActive; }
        }

        #endregion

        #region Public methods

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
            // A null node or unreadable XML yields a default config rather than an exception.
            _config = EvderelInterfaceConfig.FromXml(xmlNode);
        }

        protected override void StartUpService()
        {
            // Only hands over the configs; the port is opened later, once per measurement dialog.
            EvderelController.Instance.Configure(_config, _userConfig);
        }

        protected override void ProcessUserConfiguration(string userConfig)
        {
            _userConfig = EvderelUserConfig.FromXml(userConfig);
        }

        protected override void ShutDownService()
        {
            EvderelController.Instance.ShutDownService();
        }

        public override void RegisterWatchers(IModuleBroker broker)
        {
            // The delegate returns this instance, which lets other modules reach the interface
            // through the broker.
            broker.AddModuleService("EvderelScale", new GetEvderelInterfaceDelegate(GetInterface));
            base.RegisterWatchers(broker);
        }

        #endregion

        #region Private methods

        private EvderelInterface GetInterface()
        {
            return this;
        }

        #endregion
        /// <summary>
        /// Starts as an empty config and is replaced by ProcessUserConfiguration.
        /// </summary>
        private EvderelUserConfig _userConfig = new EvderelUserConfig();


        /// <summary>
        /// The name is built as "Name, GivenName", so "Doe" and "Jane" give "Doe, Jane". The size
        /// uses the current culture's ToString, so 175.5 may become "175,5". Returns null when the
        /// interface is inactive or the dialog was not confirmed.
        /// </summary>
        public EvderelResult StartMeasurement(Customer customerData, double sizeIncm)
        {
            var data = new EvderelCustomerData
            {
                Gender = customerData.Gender.ToString(),
                Age = customerData.GetAge().ToString(),
                ID = customerData.Internal.DbId.ToString(),
                Name = customerData.Name + ", " + customerData.GivenName,
                SizeInCm = sizeIncm.ToString()
            };

            return EvderelController.Instance.ShowMeasurementForm(data);
        }

        public void StopMeasurement()
        {
            EvderelController.StopMeasurement();
        }

        protected override void CleanUp()
        {
            EvderelController.Instance.CleanUp();
        }

        /// <summary>
        /// Does nothing while no UI instance exists. Each status picks a localized text key and an
        /// icon. Connected has no case of its own, so it reaches the default branch, which passes
        /// only the icon ID and the error icon.
        /// </summary>
        private static void SetStatusBarIcon(EvderelInterfaceStatus interfaceStatus)
        {
            if (EvmeVioUI.Instance == null)
            {
                return;
            }

            switch (interfaceStatus)
            {
                case EvderelInterfaceStatus.Started:
                    EvmeVioUI.Instance.PerformStatusInfoChange(EvderelController.Instance, new StateInfoEventArgs(StatusInfoType.IconText, GlobalizationManager.Instance.GetString(typeof(EvderelInterface), "EvderelActiveText"), GlobalizationManager.Instance.GetString(typeof(EvderelInterface), "EvderelIconID"), Resources.IconActive));
                    return;

                case EvderelInterfaceStatus.Disabled:
                    EvmeVioUI.Instance.PerformStatusInfoChange(EvderelController.Instance, new StateInfoEventArgs(StatusInfoType.IconText, GlobalizationManager.Instance.GetString(typeof(EvderelInterface), "EvderelDisabledText"), GlobalizationManager.Instance.GetString(typeof(EvderelInterface), "EvderelIconID"), Resources.IconInActive));
                    return;

                case EvderelInterfaceStatus.Stopped:
                    EvmeVioUI.Instance.PerformStatusInfoChange(EvderelController.Instance, new StateInfoEventArgs(StatusInfoType.IconText, GlobalizationManager.Instance.GetString(typeof(EvderelInterface), "EvderelInactiveText"), GlobalizationManager.Instance.GetString(typeof(EvderelInterface), "EvderelIconID"), Resources.IconInActive));
                    return;

                case EvderelInterfaceStatus.Error:
                    EvmeVioUI.Instance.PerformStatusInfoChange(EvderelController.Instance, new StateInfoEventArgs(StatusInfoType.IconText, GlobalizationManager.Instance.GetString(typeof(EvderelInterface), "EvderelErrorText"), GlobalizationManager.Instance.GetString(typeof(EvderelInterface), "EvderelIconID"), Resources.IconError));
                    return;

                default:
                    EvmeVioUI.Instance.PerformStatusInfoChange(EvderelController.Instance, new StateInfoEventArgs(StatusInfoType.IconText, GlobalizationManager.Instance.GetString(typeof(EvderelInterface), "EvderelIconID"), Resources.IconError));
                    return;

            }
        }

    }
}

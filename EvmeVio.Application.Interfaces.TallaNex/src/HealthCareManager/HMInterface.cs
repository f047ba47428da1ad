/*
 * Exposes HMController to the host as a plugin and as the IHealthCareManager service. The
 * lifecycle overrides feed the controller the device table from the internal XML configuration,
 * the user configuration, and the start and stop calls. RegisterWatchers publishes the measurement
 * watcher and a delegate that returns this object. Measurements come back through
 * OnReceiveMeasurementData, where the user confirms them in a dialog before they are forwarded.
 */
#region

using System.Xml;
using HMSDK;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls;
using System.Drawing;
using System.IO;
using EvmeVio.Application.DataObjects;

#endregion

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    public class HMInterface : BaseEvmeVioInterface, IHealthCareManager
    {
        private readonly HMController _healthcareManager;
        private readonly TallaNexMeasurementWatcher _watcher;
        /// <summary>
        /// Starts false and is set through the ReceiveData property, while CleanUp sets it to true.
        /// It decides whether an incoming measurement opens the dialog or only produces a status
        /// message.
        /// </summary>
        private bool _receiveData;

        #region constructors

        public HMInterface()
        {
            _watcher = new TallaNexMeasurementWatcher();
            _healthcareManager = new HMController(this);
        }

        #endregion

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
            _healthcareManager.SetConfiguration(HMInternalConfig.FromXmlNode(xmlNode));
        }

        protected override void StartUpService()
        {
           // Start reads the user configuration that was set earlier, falling back to a default
           // when none was set, and does nothing unless that configuration is active.
           _healthcareManager.Start();
        }


        protected override void ProcessUserConfiguration(string userConfig)
        {
            _healthcareManager.SetUserConfiguration(UserConfiguration.FromXml(userConfig));
        }

        protected override void ShutDownService()
        {
            // Does nothing when the SDK was never started.
            _healthcareManager.Dispose();
        }

        protected override void CleanUp()
        {
            _receiveData = true;
        }


        public override bool IsActive
        {
            get { return _healthcareManager != null && _healthcareManager.IsActive; }
        }


        public override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleDataWatcher("interfaces", "tallanex", _watcher);
            broker.AddModuleService("HealthCareManager", new GetHealthCareManagerInterfaceDelegate(GetHealthCareManagerInterface));

            base.RegisterWatchers(broker);
        }

        private IHealthCareManager GetHealthCareManagerInterface()
        {
            return this;
        }

        #region HealthCareManager Interface implementation

        public void ClearTallaNexSettings()
        {
            _healthcareManager.Clear();
        }

        public bool ScaleAvailable
        {
            get { return _healthcareManager.ScaleAvailable; }
        }

        public bool GlucometerAvailable
        {
            get { return _healthcareManager.GlucometerAvailable; }
        }

        public bool BloodPressureMeterAvailable
        {
            get { return _healthcareManager.BloodPressureMeterAvailable; }
        }

        public bool ReceiveData
        {
            set { _receiveData = value; }
        }

        #endregion
        #region internal methods

        internal Image GetIcon(InterfaceStateIcon state)
        {
            return base.GetIcon(state);
        }

        internal void OnReceiveMeasurementData(TallaNexMeasurementEventArgs args)
        {
            if (_receiveData)
            {
                var dlg = new ReceiveDataDialog(args, this);
                // The watcher is first notified with null and receives the confirmed args only
                // after OK. A cancelled dialog leaves it at null and raises no OnDataReceived.
                _watcher.OnTallaNexMeasurementChanged(null);
                args.Submit = EvmeVioUI.Instance.ShowDialog(dlg, "Messdaten wurden empfangen...", 500, 350, true, true) == System.Windows.Forms.DialogResult.OK;

                if (!args.Submit)
                {
                    return;
                }

                OnDataReceived(this, args);

                _watcher.OnTallaNexMeasurementChanged(args);
            }
            else
            {
                EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Das Gerät " + args.DeviceName +
                                                     " hat unerwartet Daten gesendet.");
            }
        }

        internal Image GetDeviceImage(DeviceType type)
        {
            HMDeviceConfiguration device = _healthcareManager.GetDevice(type);
            if (device == null)
            {
                return null;
            }
            string file = ApplicationHelperTools.ProcessPath(device.Image);

            // Null when the type has no configuration entry or the image file is missing.
            return File.Exists(file) ? Image.FromFile(file) : null;
        }

        #endregion

        public void ChangeTallaNexUserSettings(Customer customer, int activity, double height)
        {
            // Has no effect until Start has succeeded, because the controller returns early while
            // its user parameters are null.
            _healthcareManager.ChangeTallaNexUserActivity(customer, activity, height);
        }
    }
}

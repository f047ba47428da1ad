/*
 * Turns HMSDK callbacks into status-bar messages and controller updates. Each handler pulls its
 * own data from HealthManagerSDK (the newest device, a measurement, a serial number or the last
 * error) and passes ids to HMController, which resolves names and icons. Device states are kept in
 * a local dictionary so that a device going online is noticed only on the transition, and that
 * transition requests its serial number. The serial update then lets the controller map the device
 * to its configuration entry. Requests for user parameters are answered from the shared
 * HMUserCheckParams, gated by its Updated flag.
 */
#region

using System.Collections;
using System.Collections.Generic;
using HMSDK;
using log4net;
using EvmeVio.Application;

#endregion

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    internal class HMEventManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof (HMEventManager));
        private readonly HMController _controller;
        /// <summary>
        /// Holds the last reported state per "a.b" key, in the same key format as
        /// HMController.IdToString. ProcessDeviceStateOnline reads it to detect a change into
        /// Online.
        /// </summary>
        private readonly Dictionary<string, DeviceState> _deviceStates;
        private readonly HMUserCheckParams _userParams;

        internal HMEventManager(HMController controller, HMUserCheckParams userParams)
        {
            _controller = controller;
            _userParams = userParams;
            _deviceStates = new Dictionary<string, DeviceState>();
            // The gateway is shown as unavailable until OnGatewayStateChange reports otherwise.
            EvmeVioApplication.Instance.SetStatusBarIcon("tallanex Gateway ist nicht verfügbar",
                                                 "tallanex",
                                                 _controller.GetIcon(InterfaceStateIcon.Inactive));
        }

        internal void OnGatewayStateChange()
        {
            // The callback carries no data, so the plugged state is queried from the SDK each
            // time.
            if (HealthManagerSDK.GatewayPlugged())
            {
                EvmeVioApplication.Instance.SetStatusBarIcon("tallanex Gateway ist jetzt verfügbar",
                                                     "tallanex",
                                                     _controller.GetIcon(InterfaceStateIcon.Active));
            }
            else
            {
                EvmeVioApplication.Instance.SetStatusBarIcon("tallanex Gateway nicht mehr verfügbar",
                                                     "tallanex",
                                                     _controller.GetIcon(InterfaceStateIcon.Inactive));
            }
        }

        internal void OnError()
        {
            ErrorType lastType = HealthManagerSDK.GetLastError();

            // Some errors should be ignored
            // (the device and user information timeouts: a command the device left unanswered)
            if (lastType == ErrorType.DiscardCommandWithoutResponse)
            {
                return;
            }

            string message = HealthManagerSDK.GetLastErrorDescription();

            if (_logger.IsWarnEnabled)
            {
                _logger.Warn(lastType.ToString());
                _logger.Warn(message);
            }

            EvmeVioApplication.Instance.SetStatusBarText(string.Format("Tallanex-Schnittstelle meldet: {0}", message));
        }

        internal void OnNewDeviceFound()
        {
            ProcessDeviceStates();
        }

        /// <summary>
        /// Shared by OnNewDeviceFound and OnDeviceStateChanges. It fetches the device the SDK
        /// reports, registers it on first sight, reacts to its state and then records that state.
        /// </summary>
        private void ProcessDeviceStates()
        {
            // Offline is only the starting value, because GetNewDevice can set the real state
            // through ref.
            var state = DeviceState.Offline;
            byte[] deviceId = HealthManagerSDK.GetNewDevice(ref state);

            // Registering before the switch lets the status messages resolve the device name, or
            // the "a.b" key while no serial is known.
            _controller.AddNewDevice(deviceId, state);

            switch (state)
            {
                case DeviceState.Online:
                    ProcessDeviceStateOnline(deviceId);
                    break;
                case DeviceState.Offline:
                    EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Das Gerät " + _controller.GetDeviceName(deviceId) +
                                                         " ist jetzt Offline");
                    break;
                case DeviceState.Refreshing:
                    EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Das Gerät " + _controller.GetDeviceName(deviceId) +
                                                         " wird aktualisiert");
                    break;
                case DeviceState.Binding:
                    EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Das Gerät " + _controller.GetDeviceName(deviceId) +
                                                         " wird gebunden");
                    break;
                case DeviceState.Unbinding:
                    EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Das Gerät " + _controller.GetDeviceName(deviceId) +
                                                         " wird entbunden");
                    break;
                case DeviceState.Unbound:
                    ProcessDeviceStateUnbound(deviceId);
                    break;
                case DeviceState.Connecting:
                    EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Das Gerät " + _controller.GetDeviceName(deviceId) +
                                                         " wird verbunden");
                    break;
                default:
                    break;
            }

            // The state is stored only after the switch because ProcessDeviceStateOnline compares
            // against the previous state, and storing it first would hide every transition.
            string key = deviceId[0] + "." + deviceId[1];
            if (_deviceStates.ContainsKey(key))
            {
                _deviceStates[key] = state;
            }
            else
            {
                _deviceStates.Add(key, state);
            }
        }
        


        private void ProcessDeviceStateUnbound(byte[] deviceId)
        {
            EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Das Gerät " + _controller.GetDeviceName(deviceId) +
                                                 " ist nicht gebunden");
            // Binding uses the SDK call with 1 and a list holding Users.User1. A false return is
            // reported in the status bar and is not retried here.
            if (
                !HealthManagerSDK.BindDevice(deviceId, 1, new ArrayList { Users.User1 }))
            {
                EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Das Gerät " + _controller.GetDeviceName(deviceId) +
                                                     " konnte nicht gebunden werden!");
            }
        }

        private void ProcessDeviceStateOnline(byte[] deviceId)
        {
            string key = deviceId[0] + "." + deviceId[1];

            // A device with no earlier entry gets nothing here, so one whose first reported state
            // is Online is not asked for its serial number. For example, Connecting followed by
            // Online announces the device and requests its serial, while Online followed by Online
            // does nothing.
            if (_deviceStates.ContainsKey(key))
            {
                if (_deviceStates[key] != DeviceState.Online
                    && _deviceStates[key] != DeviceState.Online)
                {
                    EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Das Gerät " + _controller.GetDeviceName(deviceId) +
                                                       " ist jetzt Online");

                    var config = new ArrayList
                        {DeviceConfiguration.SerialNumber};

                    // Requests the serial-number configuration. Serial-number updates are handled
                    // by OnSerialUpdate, which lets the controller map the device to its
                    // configuration.
                    HealthManagerSDK.GetDeviceConfiguration(deviceId, config);
                }
            }
        }

        public void OnReceiveMeasurementData()
        {
            // This two-byte buffer is passed to GetMeasurement and then used as the device id for
            // the name lookups.
            var id = new byte[2];
            MeasurementType type = HealthManagerSDK.GetMeasurementType();
            var args = new TallaNexMeasurementEventArgs();

            // Each measurement type maps to the matching structure from GetMeasurement, whose
            // values are copied into args, with the device type stored as an int. Weight readings
            // and body-composition readings both count as a scale.
            switch (type)
            {
                case MeasurementType.BloodPressure:
                    var bp = (BloodPressure)HealthManagerSDK.GetMeasurement(id);
                    args.Diastolic = bp.diastolic;
                    args.Systolic = bp.systolic;
                    args.Pulse = bp.pulse;
                    args.DeviceType = (int) DeviceType.BloodPressureMonitor;
                    break;

                case MeasurementType.BloodGlucose:
                    var bg = (BloodGlucose)HealthManagerSDK.GetMeasurement(id);
                    args.Glucose = bg.glucose;
                    args.DeviceType = (int)DeviceType.BloodGlucoseMonitor;
                    break;

                case MeasurementType.BodyfatBodywaterMusclemass:
                    var bf = (BodyfatBodywaterMusclemass)HealthManagerSDK.GetMeasurement(id);
                    args.Bodyfat = bf.bodyFat;
                    args.Bodywater = bf.bodyWater;
                    args.Musclemass = bf.muscleMass;
                    args.DeviceType = (int) DeviceType.Scale;
                    break;
                case MeasurementType.WeightImpedance:
                    var wi = (WeightImpedance)HealthManagerSDK.GetMeasurement(id);
                    args.Impedance = wi.impedance;
                    args.Weight = wi.weight;
                    args.DeviceType = (int)DeviceType.Scale;
                    break;
                case MeasurementType.None:
                    args = null;
                    break;
            }

            // Only MeasurementType.None produces null here. An unlisted type leaves args without
            // measurement values, and that args is still forwarded.
            if (args == null)
            {
                return;
            }

            args.DeviceName = _controller.GetDeviceName(id);
            EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Messdatendaten wurden vom Gerät " + _controller.GetDeviceName(id) +
                                                 " empfangen.");

            // HMController passes args on to HMInterface, which decides whether to show them.
            _controller.OnReceiveMeasurementData(args);
        }

        public void OnDeviceStateChanges()
        {
            ProcessDeviceStates();
        }

        /// <summary>
        /// Answers a device's request for user parameters, at most once per settings change.
        /// Updated is reset by OnTallaNexUserSettingsChanged.
        /// </summary>
        public void OnUpdateUserParameter()
        {
            var id = new byte[2];

            // The parameters are read from the SDK before the Updated check, so each request
            // fetches them even when no answer is sent.
            UserParameters user = HealthManagerSDK.GetDeviceUserParameters(id);

            if (_userParams.Updated)
            {
                return;
            }

            // SetParams overwrites age, gender, height and activity in the parameters fetched
            // above and leaves their other fields as read.
            _userParams.SetParams(ref user);
            if (!HealthManagerSDK.SetDeviceUserParameters(id, user))
            {
                EvmeVioApplication.Instance.SetStatusBarText("Tallanex: Der Userstatus von " + _controller.GetDeviceName(id) +
                                                     " konnte nicht übertragen werden");
            }
            else
            {
                EvmeVioApplication.Instance.SetStatusBarText("Tallanex: Der Userstatus von " + _controller.GetDeviceName(id) +
                                                     " wurde erfolgreich aktualisiert");
                // Updated is set only after a successful send, so a failed transfer is tried again
                // on the next request.
                _userParams.Updated = true;
            }
        }

        public void OnSerialUpdate()
        {
            // This two-byte id buffer is handed to GetDeviceSerialNumber and then used as the
            // device key.
            var id = new byte[2];

            SerialNumber sn = HealthManagerSDK.GetDeviceSerialNumber(id);
            // This must come before the name and icon lookups below, because storing the serial is
            // what maps the device to its configuration entry.
            _controller.SetDeviceSerialNumber(id, sn);

            string tooltip = "TallaNex: " + _controller.GetDeviceName(id) +
                             " ist einsatzbereit";

            EvmeVioApplication.Instance.SetStatusBarIcon(tooltip,
                                                 _controller.GetStatusIconId(id),
                                                 _controller.GetDeviceIcon(id));
            // The text shows both the raw "a.b" key and the resolved name.
            EvmeVioApplication.Instance.SetStatusBarText("TallaNex: Das Gerät " + id[0] + "." + id[1] +
                                                 " wurde erkannt als: " +
                                                 _controller.GetDeviceName(id));
        }
    }
}

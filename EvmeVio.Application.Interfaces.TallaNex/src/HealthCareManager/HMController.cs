/*
 * Manages the device gateway session through the static HealthManagerSDK and keeps a registry of
 * the devices seen so far, keyed by the "a.b" string built from the first two id bytes. Start runs
 * only when the user configuration is active. It starts the SDK, creates an HMEventManager and
 * wires that manager's handlers to SDK events, and Dispose undoes all of this, so the two can run
 * again as a pair. The event manager calls back into AddNewDevice, SetDeviceSerialNumber and the
 * name and icon lookups. HMInterface supplies icons and receives finished measurements, and device
 * names and icons come from the HMInternalConfig table.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using HMSDK;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;

#endregion

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    internal class HMController
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (HMController));
        private readonly HMInterface _interface;
        private HMInternalConfig _configuration;
        /// <summary>
        /// The SdkEvent fields hold the delegates handed to the SDK, so they stay referenced for as
        /// long as the controller lives.
        /// </summary>
        private SdkEvent _deviceStateChangesEvent;
        private SdkEvent _errorEvent;
        private HMEventManager _eventManager;
        /// <summary>
        /// Created only inside Start, so the availability properties, Clear and the device lookups
        /// need Start to have succeeded first.
        /// </summary>
        private Dictionary<string, HMDeviceInformation> _knownDevices;
        private SdkEvent _measurementDataEvent;
        private SdkEvent _newDeviceFoundEvent;
        private SdkEvent _plugEvent;
        private SdkEvent _serialUpdateEvent;
        /// <summary>
        /// True only between a successful HealthManagerSDK.Start and Dispose; it blocks a second
        /// start and a stop of an SDK that never started.
        /// </summary>
        private bool _started;
        private SdkEvent _updateUserParameter;
        private HMUserCheckParams _userParams;
        private UserConfiguration _userConfig;

        /// <summary>
        /// Leaves _interface null, so GetIcon and OnReceiveMeasurementData need an instance made
        /// with the other constructor.
        /// </summary>
        internal HMController()
        {
            _configuration = new HMInternalConfig();
        }

        public HMController(HMInterface hMInterface)
        {
            _interface = hMInterface;
            _configuration = new HMInternalConfig();
        }

        internal void SetUserConfiguration(UserConfiguration userConfiguration)
        {
            _userConfig = userConfiguration ?? new UserConfiguration();
        }



        /// <summary>
        /// A device counts as available only once its serial number has arrived, because
        /// IsDeviceAvailable skips devices without a known device type.
        /// </summary>
        internal bool ScaleAvailable
        {
            get { return IsDeviceAvailable(DeviceType.Scale); }
        }

        internal bool GlucometerAvailable
        {
            get { return IsDeviceAvailable(DeviceType.BloodGlucoseMonitor); }
        }

        internal bool BloodPressureMeterAvailable
        {
            get { return IsDeviceAvailable(DeviceType.BloodPressureMonitor); }
        }

        public void SetConfiguration(HMInternalConfig config)
        {
            // Replaces the device table, but devices that are already mapped keep the entry they
            // looked up when their serial number arrived.
            _configuration = config;
        }

        public void AddNewDevice(byte[] id, DeviceState state)
        {
            string stringId = IdToString(id);

            // Only the first report of an id is stored, and later states for the same id are not
            // written back here.
            if (!_knownDevices.ContainsKey(stringId))
            {
                _knownDevices.Add(stringId, new HMDeviceInformation(this, stringId, id, state));
            }
        }

        private static string IdToString(IList<byte> id)
        {
            // Needs at least two bytes; for example, id {3, 7} gives "3.7". HMEventManager builds
            // the same key by string concatenation, so both dictionaries use the same keys.
            return string.Format("{0}.{1}", id[0], id[1]);
        }

        public string GetDeviceName(byte[] id)
        {
            string stringId = IdToString(id);

            if (!_knownDevices.ContainsKey(stringId))
            {
                return stringId;
            }

            HMDeviceInformation info = _knownDevices[stringId];

            // The name comes from the configuration entry matched when the serial number arrives.
            // Until then, or when no entry matches, the "a.b" key is shown, just as it is for
            // unknown ids.
            return info.Name ?? info.Id;
        }

        internal Image GetIcon(InterfaceStateIcon state)
        {
            return _interface.GetIcon(state);
        }

        internal void Start()
        {
            try
            {
                if (_userConfig == null)
                {
                    _userConfig = new UserConfiguration();
                }
                // The !_started check makes a second call do nothing while the SDK is running.
                if (_userConfig.IsActive && !_started)
                {
                    // A fresh registry is created on each start, so devices from an earlier
                    // session do not survive a Dispose and restart.
                    _knownDevices = new Dictionary<string, HMDeviceInformation>();
                    // SDK logging goes, at error level only, to a file under the path that
                    // ApplicationHelperTools.ProcessPath resolves from the $COMMON_USER_PATH
                    // token.
                    HealthManagerSDK.SetLogFileName(ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_PATH",
                                                                                                    "logs\\HMSDK.log")));
                    HealthManagerSDK.SetLogLevel(LogLevel.Error);
                    HealthManagerSDK.EnableLog();
                    // When the SDK reports false, no handlers are registered and no event manager
                    // is created.
                    _started = HealthManagerSDK.Start();

                    if (_started)
                    {
                        // This instance is shared with the event manager, so the settings pushed
                        // through ChangeTallaNexUserActivity are the ones sent to devices.
                        _userParams = new HMUserCheckParams();
                        _eventManager = new HMEventManager(this, _userParams);
                        _plugEvent = _eventManager.OnGatewayStateChange;
                        _newDeviceFoundEvent = _eventManager.OnNewDeviceFound;
                        _deviceStateChangesEvent = _eventManager.OnDeviceStateChanges;
                        _errorEvent = _eventManager.OnError;
                        _serialUpdateEvent = _eventManager.OnSerialUpdate;
                        _measurementDataEvent = _eventManager.OnReceiveMeasurementData;
                        _updateUserParameter = _eventManager.OnUpdateUserParameter;
                        // All seven event types registered here are removed again in Dispose.
                        HealthManagerSDK.AddEvent(EventType.OnGatewayChangedState, _plugEvent);
                        HealthManagerSDK.AddEvent(EventType.OnNewDeviceFound, _newDeviceFoundEvent);
                        HealthManagerSDK.AddEvent(EventType.OnDeviceStateChanges, _newDeviceFoundEvent);
                        HealthManagerSDK.AddEvent(EventType.OnError, _errorEvent);
                        HealthManagerSDK.AddEvent(EventType.OnDeviceUpdateSerialNumber, _serialUpdateEvent);
                        HealthManagerSDK.AddEvent(EventType.OnReceivedMeasurement, _measurementDataEvent);
                        HealthManagerSDK.AddEvent(EventType.OnDeviceUpdateUserParameters, _updateUserParameter);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception during start-up is logged as a warning with its stack trace instead
                // of reaching the host.
                Logger.Warn("Tallanex interface not startet: " + ex.Message +
                            "\r\n" + ex.StackTrace);
            }
        }

        internal void OnReceiveMeasurementData(TallaNexMeasurementEventArgs args)
        {
            _interface.OnReceiveMeasurementData(args);
        }

        internal void Dispose()
        {
            // Returns at once when Start did not succeed, so a call without a prior start does
            // nothing.
            if (!_started)
            {
                return;
            }

            HealthManagerSDK.RemoveEvent(EventType.OnError);
            HealthManagerSDK.RemoveEvent(EventType.OnDeviceUpdateSerialNumber);
            HealthManagerSDK.RemoveEvent(EventType.OnGatewayChangedState);
            HealthManagerSDK.RemoveEvent(EventType.OnNewDeviceFound);
            HealthManagerSDK.RemoveEvent(EventType.OnDeviceStateChanges);
            HealthManagerSDK.RemoveEvent(EventType.OnReceivedMeasurement);
            HealthManagerSDK.RemoveEvent(EventType.OnDeviceUpdateUserParameters);

            HealthManagerSDK.DisableLog();
            HealthManagerSDK.ExitAndWait();

            // Resetting the flag lets a later Start run the full start-up again.
            _started = false;
        }

        internal void SetDeviceSerialNumber(byte[] id, SerialNumber sn)
        {
            string stringId = IdToString(id);

            // Serial numbers for ids not yet registered through AddNewDevice are dropped.
            if (_knownDevices.ContainsKey(stringId))
            {
                _knownDevices[stringId].SetSerialNumber(sn);
            }
        }

        internal string GetStatusIconId(byte[] id)
        {
            string stringId = IdToString(id);

            if (_knownDevices.ContainsKey(stringId))
            {
                return _knownDevices[stringId].StatusIconId;
            }

            return null;
        }

        internal Image GetDeviceIcon(byte[] id)
        {
            string stringId = IdToString(id);

            if (_knownDevices.ContainsKey(stringId))
            {
                HMDeviceInformation info = _knownDevices[stringId];
                if (info.IconId != null)
                {
                    // The icon path from the configuration goes through ProcessPath. The result is
                    // null for an unknown id, a missing icon entry or a file that does not exist.
                    return LoadIcon(ApplicationHelperTools.ProcessPath(info.IconId));
                }
                return null;
            }

            return null;
        }

        private Image LoadIcon(string file)
        {
            if (File.Exists(file))
            {
                return Image.FromFile(file);
            }
            return null;
        }

        internal void ChangeTallaNexUserActivity(Customer customer, int activity, double height)
        {
            if (_userParams == null)
            {
                return;
            }
            // Resets the shared Updated flag and stores the new customer values before the scales
            // are asked again.
            _userParams.OnTallaNexUserSettingsChanged(customer, activity, height);
            // DeviceTypeAvailable is tested first because DeviceType reads the serial number and
            // would throw for a device whose serial has not arrived.
            IEnumerable<string> all = from key in _knownDevices.Keys
                                      where _knownDevices[key].DeviceTypeAvailable
                                      where _knownDevices[key].DeviceType == DeviceType.Scale
                                      select key;
            foreach (string key in all)
            {
                // Asks each ready scale for its user-parameter configuration. User-parameter
                // updates are handled by HMEventManager.OnUpdateUserParameter, which sends the new
                // values once per settings change.
                HealthManagerSDK.GetDeviceConfiguration(_knownDevices[key].DeviceId,
                                                        new ArrayList {DeviceConfiguration.UserParameters});
            }
        }

        internal HMDeviceConfiguration GetDevice(DeviceType type)
        {
            return _configuration.GetDevice(type);
        }

        internal void Clear()
        {
            // Clears the memory of every registered device, not only scales.
            foreach (string id in _knownDevices.Keys)
            {
                HealthManagerSDK.ClearDeviceMemory(_knownDevices[id].DeviceId);
            }
        }

        private bool IsDeviceAvailable(DeviceType deviceType)
        {
            // Uses the same filter order as ChangeTallaNexUserActivity, so devices without a
            // serial are dropped before their type is read.
            return (from key in _knownDevices.Keys
            where _knownDevices[key].DeviceTypeAvailable
            where _knownDevices[key].DeviceType == deviceType
            select key).Any();
        }

        public bool IsActive
        {
            get { return _userConfig != null && _userConfig.IsActive; }
        }


    }
}

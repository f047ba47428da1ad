/*
 * Connects the configured card reader to the application's customer identification. When active,
 * it creates a CardReaderDevice, registers itself with the CRM, and reports scanned card numbers
 * as customer id tokens, but only while identification mode is on. The service lifecycle and user
 * configuration changes drive RegisterDevice and UnregisterDevice. Flags track whether the service
 * has started, whether a device is registered, whether identification is running and whether
 * shutdown has begun. The LEDs show the state: red while waiting for a card in identification
 * mode, green while a detected card is present.
 */
using System;
using EvmeVio.Application.CustomerRelationManagement;
using System.Xml;
using System.Drawing;
using log4net;

namespace EvmeVio.Application.Interfaces.GATReader
{
    public class GatCardReaderInterface : BaseEvmeVioInterface, ICustomerIdentificationDevice
    {
        public string DisplayName() => Info.DisplayName;

        public event CustomerIdentificationEventHandler OnCustomerIdTokenReceived;

        UserConfiguration _configuration = new UserConfiguration();

        ICardReaderDevice _currentDevice;
        bool _deviceRegistered;
        bool _isStarted;
        bool _inIdentificationMode;
        private bool _shuttingdown;

        /// <summary>
        /// Requires a registered device, since _currentDevice is used here without a null check.
        /// </summary>
        public void StartIdentification()
        {
            _currentDevice.SetLed(LedType.Green, false);
            _currentDevice.SetLed(LedType.Red, true);
            EvmeVioApplication.Instance.SetStatusBarIcon(Info.DisplayName, Info.Id, Image.FromFile(ApplicationHelperTools.ProcessPath(Info.Icons.IconActive)));
            _inIdentificationMode = true;
        }

        public void StopIdentification()
        {
            _inIdentificationMode = false;
            _currentDevice?.SetLed(LedType.Red, false);
            _currentDevice?.SetLed(LedType.Green, false);
            EvmeVioApplication.Instance.SetStatusBarIcon(Info.DisplayName, Info.Id, Image.FromFile(ApplicationHelperTools.ProcessPath(Info.Icons.IconInactive)));
        }

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
            
        }

        protected override void StartUpService()
        {
            // If registration throws, the error is logged and _isStarted stays false, so later
            // configuration changes do not register a device.
            try
            {
                if (_configuration.IsActive)
                    RegisterDevice();

                _isStarted = true;
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetLogger(GetType());
                logger.Error(ex);
                logger.Error(ex.Message, ex);
            }
        }

        protected override void ProcessUserConfiguration(string userConfig)
        {
            var previousConfiguration = _configuration;
            _configuration = UserConfiguration.FromXml(userConfig);
            if (_isStarted)
            {
                // A registered reader is rebuilt only when it is deactivated or when its type or
                // authcode changes. A change to Beep alone keeps the reader, since Beep is read at
                // each detection. Example: with the reader active and the type unchanged, a new
                // authcode unregisters the reader and then registers one with the new code.
                if (_deviceRegistered && (!_configuration.IsActive
                    || !Equals(previousConfiguration.DeviceType, _configuration.DeviceType)
                    || !Equals(previousConfiguration.AuthCode, _configuration.AuthCode))) UnregisterDevice();
                if (!_deviceRegistered && _configuration.IsActive) RegisterDevice();
            }
        }

        protected override void ShutDownService()
        {
            // Set before unregistering, so the CRM unregistration and the status icon reset are
            // skipped during shutdown.
            _shuttingdown = true;
            UnregisterDevice();
            _isStarted = false;
        }

        private void UnregisterDevice()
        {
            // Identification is stopped first, so the LEDs are switched off while the device still
            // exists.
            if (_inIdentificationMode) StopIdentification();
            if(!_shuttingdown)
            {
                EvmeVioApplication.Instance.CRM.UnregisterCustomerIdentificationDevice(this);
                EvmeVioApplication.Instance.SetStatusBarIcon(Info.DisplayName, Info.Id, null);
            }
            if (_currentDevice != null)
            {
                _currentDevice.Stop();
                _currentDevice.CardDetected -= CurrentDeviceCardDetected;
                _currentDevice.CardLost -= CurrentDeviceCardLost;
                _currentDevice.Dispose();
                _currentDevice = null;
            }
            _deviceRegistered = false;
        }

        private void RegisterDevice()
        {
            // Handlers are attached before Start opens the device, so no detection after opening
            // is missed; if creation fails, it throws before any registration.
            _currentDevice = CardReaderDevice.CreateReader(_configuration.DeviceType, _configuration.AuthCode);
            _currentDevice.CardDetected += CurrentDeviceCardDetected;
            _currentDevice.CardLost += CurrentDeviceCardLost;
            EvmeVioApplication.Instance.CRM.RegisterCustomerIdentificationDevice(this);
            EvmeVioApplication.Instance.SetStatusBarIcon(Info.DisplayName, Info.Id, Image.FromFile(ApplicationHelperTools.ProcessPath(Info.Icons.IconInactive)));
            _deviceRegistered = true;
            _currentDevice.Start();
        }

        protected override void CleanUp()
        {
        }

        void CurrentDeviceCardLost(object sender, CardEventArgs args)
        {
            _currentDevice.SetLed(LedType.Green, false);
        }

        void CurrentDeviceCardDetected(object sender, CardEventArgs args)
        {
            // Cards seen outside identification mode are ignored, but CardReaderDevice still
            // tracks them, so a card left on the reader is not reported when identification
            // starts.
            if (!_inIdentificationMode) return;

            _currentDevice.SetLed(LedType.Green, true);
            if (_configuration.Beep)
                _currentDevice.Beep();

            if(OnCustomerIdTokenReceived != null)
                OnCustomerIdTokenReceived(this, new CustomerIdentificationEventArgs(Info.DisplayName, args.UniqueCardNumber));
        }
    }
}

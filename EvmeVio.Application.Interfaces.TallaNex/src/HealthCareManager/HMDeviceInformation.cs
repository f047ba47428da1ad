/*
 * Holds what is known about one device: its raw and "a.b" ids and the state it was first reported
 * in. Once SetSerialNumber supplies a serial, it also holds the configuration entry for the device
 * type, and Name and the icon ids are read from that entry. Before then, those properties return
 * null and DeviceType must not be read.
 */
#region

using HMSDK;

#endregion

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    internal class HMDeviceInformation
    {
        private readonly HMController _controller;
        private HMDeviceConfiguration _device;
        private SerialNumber _serial;
        private DeviceState _state;

        internal HMDeviceInformation(HMController controller, string id, byte[] deviceId, DeviceState state)
        {
            _controller = controller;
            DeviceId = deviceId;
            Id = id;
            _state = state;
        }

        public string Id { get; private set; }

        public string Name
        {
            get { return _device != null ? _device.Name : null; }
        }

        public string StatusIconId
        {
            get { return _device != null ? _device.StatusBarId : null; }
        }

        public string IconId
        {
            get { return _device != null ? _device.Icon : null; }
        }

        public string ImageId
        {
            get { return _device != null ? _device.Image : null; }
        }

        public UserParameters CurrentUserParams { get; private set; }

        public byte[] DeviceId { get; private set; }

        /// <summary>
        /// Throws while no serial is set, so callers check DeviceTypeAvailable first.
        /// </summary>
        public DeviceType DeviceType
        {
            get { return _serial.deviceType; }
        }

        public bool DeviceTypeAvailable
        {
            get { return _serial != null; }
        }

        public void SetSerialNumber(SerialNumber sn)
        {
            _serial = sn;
            if (_serial != null)
            {
                MapDeviceType(_serial.deviceType);
            }

            // Each serial update also resets CurrentUserParams to a fresh UserParameters.
            CurrentUserParams = new UserParameters();
        }

        public void SetUserParams(UserParameters userParams)
        {
            CurrentUserParams = userParams;
        }

        private void MapDeviceType(DeviceType type)
        {
            // The entry is captured once here, so a later change to the controller's configuration
            // does not reach this device.
            _device = _controller.GetDevice(type);
        }
    }
}

/*
 * Lists configuration items as distinct power-of-two values, so OR-combining them works, e.g.
 * DateTime|Firmware = 5.
 */
using System;

namespace HMSDK
{
    public enum DeviceConfiguration
    {
        DateTime = 1,
        SerialNumber = 2,
        Firmware = 4,
        IEEEMacAddress = 8,
        UserSetting = 16,
        DeviceStatus = 32,
        UserParameters = 64
    }
}

// Plain stand-in for the DShowNET DirectShow wrapper (camera devices), which is not served. There
// is no DirectShow here: the stand-in reports a usable DirectX and one video input device, the
// stand-in camera whose frames the Emgu.CV stand-in's Capture generates. Other categories list
// no devices.
using System;
using System.Collections;

namespace DShowNET
{
    public static class DsUtils
    {
        public static bool IsCorrectDirectXVersion()
        {
            return true;
        }
    }

    /// <summary>
    /// Device categories of the DirectShow system device enumerator.
    /// </summary>
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860bb310-5d01-11d0-bd3b-00a0c911ce86");
    }
}

namespace DShowNET.Device
{
    public class DsDevice
    {
        public DsDevice(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public static class DsDev
    {
        /// <summary>
        /// Lists the devices of a category; false when there are none.
        /// </summary>
        public static bool GetDevicesOfCat(Guid category, out ArrayList devices)
        {
            devices = new ArrayList();
            if (category == FilterCategory.VideoInputDevice)
                devices.Add(new DsDevice("Stand-in camera"));
            return devices.Count > 0;
        }
    }
}

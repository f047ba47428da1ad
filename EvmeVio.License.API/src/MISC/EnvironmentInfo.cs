/*
 * Reads hardware identifiers through WMI: the first processor's ID, the BIOS serial number and the
 * MAC of the first physical network adapter. Each property runs a fresh query on every read. It
 * returns an empty string if any step throws, including a missing property or a null property
 * value.
 */
using System;
using System.Management;

namespace EvmeVio.License.API.MISC
{
    public static class EnvironmentInfo
    {
        public static string CpuInfo
        {
            get
            {
                try
                {
                    var cpuInfo = string.Empty;
                    var managClass = new ManagementClass("win32_processor");
                    // ReSharper disable once InvertIf
                    foreach (ManagementObject managObj in managClass.GetInstances())
                    {
                        if (cpuInfo != "")
                            continue;

                        // Only the first instance is read, and if its value is null the resulting
                        // exception empties the whole result instead of trying the next processor.
                        cpuInfo = managObj.Properties["processorID"].Value.ToString();
                        break;
                    }
                    return cpuInfo;
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        public static string BiosSerial
        {
            get
            {
                try
                {
                    var serialInfo = string.Empty;
                    // Uses the same first-instance pattern as CpuInfo, applied to the BIOS class.
                    var managClass = new ManagementClass("win32_bios");
                    // ReSharper disable once InvertIf
                    foreach (ManagementObject managObj in managClass.GetInstances())
                    {
                        if (serialInfo != "")
                            continue;

                        serialInfo = managObj.Properties["SerialNumber"].Value.ToString();
                        break;
                    }
                    return serialInfo;
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        public static string MacAddress
        {
            get
            {
                try
                {
                    var macInfo = string.Empty;
                    var managClass = new ManagementClass("win32_networkadapter");
                    // ReSharper disable once InvertIf
                    foreach (ManagementObject managObj in managClass.GetInstances())
                    {
                        if (macInfo != "")
                            continue;

                        // Compares with "True", the string form of true, so a non-physical adapter
                        // is skipped, but an adapter with a null flag throws and makes the whole
                        // result empty.
                        if (managObj.Properties["PhysicalAdapter"].Value.ToString() != true.ToString())
                            continue;

                        // A physical adapter with no MAC value also throws and yields "" instead
                        // of moving on.
                        macInfo = managObj.Properties["MACAddress"].Value.ToString();
                        break;
                    }
                    return macInfo;
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }
    }
}

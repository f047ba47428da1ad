/*
 * Lists the machine's disk drives through Windows Management Instrumentation. Model and interface
 * type come from Win32_DiskDrive, and serial numbers come from Win32_PhysicalMedia, paired with
 * the drives by enumeration order rather than by any shared key.
 */
using System.Collections.Generic;
using System.Management;

namespace EvmeVio.Application.Tools.Information
{
    public static class SystemInformation
    {
        public class HardDrive
        {
            public string Model { get; set; }
            public string Type { get; set; }
            public string SerialNo { get; set; }
        }

        public static HardDrive[] GetHDSystemInformation()
        {
            var result = new List<HardDrive>();

            var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
            foreach (ManagementObject wmi_HD in searcher.Get())
            {
                var hd = new HardDrive();
                hd.Model = wmi_HD["Model"] == null ? "" : wmi_HD["Model"].ToString();
                hd.Type = wmi_HD["InterfaceType"] == null ? "" : wmi_HD["InterfaceType"].ToString();
                result.Add(hd);
            }

            // The n-th physical medium gives the serial for the n-th drive. Extra media add
            // entries with only SerialNo set; drives without a matching medium keep SerialNo null.
            var searcher2 = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

            int driveCount = 0;
            foreach (ManagementObject wmi_HD in searcher2.Get())
            {
                if (result.Count == driveCount)
                    result.Add(new HardDrive());
                var hd = result[driveCount];
                if (wmi_HD["SerialNumber"] == null)
                    hd.SerialNo = "None";
                else
                    hd.SerialNo = wmi_HD["SerialNumber"].ToString();
                driveCount++;
            }

            return result.ToArray();
        }
    }
}

using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;

namespace EvmeVio.Application.Tools.ErrorReporting
{
    /// <summary>
    /// The data of one error report: licence, machine statistics, the exception and the user's
    /// text. <see cref="ToUrlString"/> gives it as form data for the report upload.
    /// </summary>
    public class ErrorReport
    {
        public Exception Exception { get; set; }
        public string CustomText { get; set; }
        public bool Anonymize { get; set; }
        public string VersionCode { get; set; }
        public string LicenseCompany { get; set; }
        public string LicenseType { get; set; }
        public string LicenseUser { get; set; }
        /// <summary>
        /// User, Os and MachineType are taken when the report is created. Setting them afterwards
        /// overrides them.
        /// </summary>
        public string User { get; set; } = Environment.UserName;
        public string Time { get; set; }
        public string Os { get; set; } = Environment.OSVersion.ToString();
        public string MachineType { get; set; } = Environment.Is64BitOperatingSystem ? "x64" : "x86";
        public string RamAvailable { get; set; }
        public string RamUsage { get; set; }
        public string ProcessRamUsage { get; set; }
        public string Cpu { get; set; }
        public string HddCount { get; set; }
        public string HddUsage { get; set; }
        public string HddSpace { get; set; }

        /// <summary>
        /// The fields as url-encoded form data; with <see cref="Anonymize"/> the licence company
        /// and user are left out.
        /// </summary>
        public string ToUrlString()
        {
            var sb = new StringBuilder();
            Append(sb, "version", VersionCode);
            Append(sb, "licenseType", LicenseType);
            // Besides the licence fields, the Windows user name is also left out.
            if (!Anonymize)
            {
                Append(sb, "licenseCompany", LicenseCompany);
                Append(sb, "licenseUser", LicenseUser);
                Append(sb, "user", User);
            }
            Append(sb, "time", Time);
            Append(sb, "os", Os);
            Append(sb, "machineType", MachineType);
            Append(sb, "ramAvailable", RamAvailable);
            Append(sb, "ramUsage", RamUsage);
            Append(sb, "processRamUsage", ProcessRamUsage);
            Append(sb, "cpu", Cpu);
            Append(sb, "hddCount", HddCount);
            Append(sb, "hddUsage", HddUsage);
            Append(sb, "hddSpace", HddSpace);
            Append(sb, "text", CustomText);
            // Exception.ToString includes the stack trace and inner exceptions. With no exception
            // the pair reads "exception=".
            Append(sb, "exception", Exception?.ToString());
            return sb.ToString();
        }

        private static void Append(StringBuilder sb, string name, string value)
        {
            // The & goes only between pairs, as in "version=1&licenseType=2".
            if (sb.Length > 0)
                sb.Append('&');
            // UrlEncode turns a space into "+" and "&" or "=" into "%26" or "%3d", so a value
            // cannot split a pair.
            sb.Append(name).Append('=').Append(HttpUtility.UrlEncode(value ?? ""));
        }

        /// <summary>
        /// Physical memory of the machine (Windows GlobalMemoryStatusEx).
        /// </summary>
        public static class MemoryStats
        {
            [StructLayout(LayoutKind.Sequential)]
            public class MemoryStatus
            {
                /// <summary>
                /// GlobalMemoryStatusEx requires the structure's size in Length before the call.
                /// </summary>
                public uint Length = (uint)Marshal.SizeOf(typeof(MemoryStatus));
                public uint MemoryLoad;
                public ulong TotalPhysical;
                public ulong AvailPhysical;
                public ulong TotalPageFile;
                public ulong AvailPageFile;
                public ulong TotalVirtual;
                public ulong AvailVirtual;
                public ulong AvailExtendedVirtual;
            }

            [DllImport("kernel32.dll", SetLastError = true)]
            [return: MarshalAs(UnmanagedType.Bool)]
            private static extern bool GlobalMemoryStatusEx([In, Out] MemoryStatus buffer);

            public static MemoryStatus GetMemorystatusEx()
            {
                var status = new MemoryStatus();
                // The return value is ignored, so on failure every field except Length stays 0.
                GlobalMemoryStatusEx(status);
                return status;
            }
        }
    }
}

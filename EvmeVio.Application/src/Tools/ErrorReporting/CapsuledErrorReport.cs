/*
 * Wraps the single ErrorReport exposed by ErrorReportService, so every property and method reads
 * or writes that shared object and separate instances of this class see the same state. Callers
 * fill it through GetLIcenseDataForErrorReport and GetSystemStatisticsForErrorReport. After that,
 * UpdateReport renders a tab-indented text summary and GetBytes ASCII-encodes the report's
 * ToUrlString output. Those two only show gathered values if the gathering methods ran first. Each
 * system probe has its own try block, so one failed probe leaves the others' values in place.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Text;
using log4net;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Tools.ErrorReporting
{
    public class CapsuledErrorReport
    {
        #region Properties

        /// <summary>
        /// There is no backing field: every access goes back to ErrorReportService.ErrorReport, so
        /// a replaced report is picked up at once. Only NoContactData guards against it being null.
        /// </summary>
        private ErrorReport _errorReport
        {
            get { return ErrorReportService.ErrorReport; }
        }

        public bool NoContactData
        {
            get
            {
                // True when there is no report, no company, or a company made only of whitespace;
                // for example "   " trims to "" and counts as no contact data.
                return _errorReport == null || _errorReport.LicenseCompany == null ||
                               string.IsNullOrEmpty(_errorReport.LicenseCompany.Trim());
            }
        }

        /// <summary>
        /// Exception which should be sent in the error report
        /// </summary>
        public Exception Exception
        {
            get { return _errorReport.Exception; }
            set { _errorReport.Exception = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Values go in through {0} placeholders, so null fields print as nothing. The exception is
        /// appended last in its full ToString form, including the stack trace. Time, memory, CPU
        /// and disk lines stay empty until GetSystemStatisticsForErrorReport has run.
        /// </summary>
        public string UpdateReport()
        {
            StringBuilder m = new StringBuilder();
                m.AppendFormat("\tLicense:");
            m.AppendLine();
            m.AppendFormat("\t\tProduct:{0}", _errorReport.LicenseType);
            m.AppendLine();
            m.AppendFormat("\t\tCompany:{0}", _errorReport.LicenseCompany);
            m.AppendLine();
            m.AppendFormat("\t\tUser:{0}", _errorReport.LicenseUser);
            m.AppendLine();
            m.AppendFormat("Timestamp:{0}", _errorReport.Time);
            m.AppendLine();
            m.AppendLine("Environment: ");
            m.AppendFormat("\tOS:{0}", _errorReport.Os);
            m.AppendLine();
            m.AppendFormat("\tMemory:");
            m.AppendLine();
            m.AppendFormat("\t\tTotal:{0}", _errorReport.RamAvailable);
            m.AppendLine();
            m.AppendFormat("\t\tUsage:{0}", _errorReport.RamUsage);
            m.AppendLine();
            m.AppendFormat("\tCPU:{0}", _errorReport.Cpu);
            m.AppendLine();
            m.AppendFormat("\tArchitecture:{0}", _errorReport.MachineType);
            m.AppendLine();
            m.AppendFormat("\tHDD:");
            m.AppendLine();
            m.AppendFormat("\t\tCount:{0}", _errorReport.HddCount);
            m.AppendLine();
            m.AppendFormat("\t\tFree:{0}", _errorReport.HddUsage);
            m.AppendLine();
            m.AppendFormat("\t\tTotal:{0}", _errorReport.HddSpace);
            m.AppendLine();
            m.AppendFormat("\tUser:{0}", _errorReport.User);
            m.AppendLine();
            m.AppendFormat("{0}", _errorReport.Exception);
            m.AppendLine();

            return m.ToString();
        }

        /// <summary>
        /// Returns true when the company is null or blank, the same result as NoContactData, except
        /// that the report itself is not checked for null here.
        /// </summary>
        public bool CompanyAvailable { get { return _errorReport.LicenseCompany == null || string.IsNullOrEmpty(_errorReport.LicenseCompany.Trim()); } }

        public string CustomText {
            get { return _errorReport.CustomText; }
            set { _errorReport.CustomText = value; } }

        public bool Anonymize { get { return _errorReport.Anonymize; } set { _errorReport.Anonymize = value; } }

        public byte[] GetBytes()
        {
            // Encoding.ASCII replaces any character outside the ASCII range, such as an accented
            // letter in a company name, with '?'.
            return Encoding.ASCII.GetBytes(_errorReport.ToUrlString());
        }

        public void GetLIcenseDataForErrorReport()
        {
            // The version code is set even when no application or user manager exists yet, for
            // example during early startup.
            _errorReport.VersionCode = ApplicationHelperTools.GetStringVersion();

            if (EvmeVioApplication.Instance != null && EvmeVioApplication.Instance.UserManager != null)
            {
                LicenseData license = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
                _errorReport.LicenseCompany = license.ToAddressString();
                _errorReport.LicenseType = license.ProductIdentifier + " " + ApplicationHelperTools.GetStringVersion();

                User user = EvmeVioApplication.Instance.UserManager.GetCurrentUser();
                // Without a current user, LicenseUser keeps whatever value it had before.
                if (user != null) { _errorReport.LicenseUser = user.Name; }
            }
        }

        public void GetSystemStatisticsForErrorReport()
        {
            // The invariant culture keeps the timestamp format independent of the machine's
            // regional settings.
            try { _errorReport.Time = DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture); }
            catch { }

            try
            {
                _errorReport.ProcessRamUsage =
                    Process.GetCurrentProcess().PrivateMemorySize64.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            catch { }

            try
            {
                // RamUsage is derived as total minus available physical memory; for example, a
                // total of 16000 with 6000 available gives 10000.
                ErrorReport.MemoryStats.MemoryStatus ms = ErrorReport.MemoryStats.GetMemorystatusEx();
                _errorReport.RamAvailable = ms.TotalPhysical.ToString(System.Globalization.CultureInfo.InvariantCulture);
                _errorReport.RamUsage = (ms.TotalPhysical - ms.AvailPhysical).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            catch { }

            try
            {
                // WMI query over every processor; with several processors, the name of the last
                // non-null entry wins, and with none the CPU field becomes an empty string.
                ManagementObjectSearcher searcher = new
                ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");
                ManagementObjectCollection queryCollection = searcher.Get();
                String cpu_info = String.Empty;
                foreach (ManagementObject mo in queryCollection)
                {
                    if (mo != null)
                    {
                        cpu_info = mo["Name"].ToString();
                    }

                }

                _errorReport.Cpu = cpu_info;
            }
            catch { }

            System.IO.DriveInfo[] ds = null;

            try
            {
                ds = System.IO.DriveInfo.GetDrives();
            }
            catch (Exception exc)
            {
                LogManager.GetLogger(typeof(ErrorReport)).Error(exc);
                _errorReport.HddCount = "error requesting DriveInfo";
            }

            // Clears all three fields so the += below build fresh strings instead of appending to
            // values left from an earlier call.
            _errorReport.HddCount = _errorReport.HddUsage = _errorReport.HddSpace = "";

            if (ds != null)
            {
                // The count covers every drive returned, including ones whose size query fails
                // below and so get no entry.
                _errorReport.HddCount = ds.Length.ToString(System.Globalization.CultureInfo.InvariantCulture);

                foreach (System.IO.DriveInfo d in ds)
                {
                    // Querying the size of a drive that is not ready, such as an empty optical
                    // drive, throws. The error is logged and only that drive is skipped. Example
                    // output: a 536870912000-byte drive with a quarter free gives "C:\: 500GB; "
                    // and "C:\: 25%; ", since ##.### drops trailing zeros.
                    try
                    {
                        _errorReport.HddSpace += string.Format("{0}: {1:##.###}GB; ",
                                                     d.Name, d.TotalSize / 1024d / 1024d / 1024d);

                        _errorReport.HddUsage += string.Format("{0}: {1:##.###}%; ",
                            d.Name, Math.Round(((double)d.TotalFreeSpace / (double)d.TotalSize) * 100.0, 3));
                    }
                    catch (Exception exc)
                    {
                        LogManager.GetLogger(typeof(ErrorReport)).Error(exc);
                    }
                }
            }
        }

        #endregion
    }
}

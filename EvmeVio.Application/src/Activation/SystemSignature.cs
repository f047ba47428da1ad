/*
 * Builds a hardware fingerprint of the running Windows machine and compares fingerprints. It draws
 * on WMI processor, video controller, baseboard and disk drive instances plus network interfaces,
 * and round-trips as XML. GetSystemSignature first reads FileOverride; on its first call, that
 * reads machineSignature.key from the common user path, decodes it into SignatureFileContent and
 * caches the outcome in a static flag. A successfully decoded file is returned, marked Virtual, in
 * place of a live probe. CheckAgainstCurrentSystem and Matches share one rule: a shared CPU id
 * plus an equal, non-empty mainboard id, or either of those plus a shared disk serial or disk
 * signature.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using EvmeVio.Application.Activation;
using log4net;

namespace EvmeVio.Application.Activation
{
    /// <summary>
    /// represents a hardware or software system. Two instances can be compared, to
    /// see if the same hardware + software is available
    /// </summary>
    public class SystemSignature
    {
        /// <summary>
        /// One serializer for the type, shared by ToXml and FromXml, so the XML mapping is built
        /// once per process.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(SystemSignature));
        /// <summary>
        /// XmlSerializer writes and reads these public fields by name, so renaming one changes the
        /// XML format and existing key files stop round-tripping.
        /// </summary>
        public string SecurityCode = string.Empty;
        /// <summary>
        /// Lists start empty rather than null, so the Any/Contains checks in the comparison methods
        /// work on a bare new instance.
        /// </summary>
        public List<string> CPUIds = new List<string>();
        public List<string> GPUIds = new List<string>();
        public List<string> DiskIds = new List<string>();
        public List<string> DiskSignatures = new List<string>();
        public List<string> MACAddresses = new List<string>();
        /// <summary>
        /// Null on a new instance; GetSystemSignature fills it from GetBaseId, which never yields
        /// an empty value.
        /// </summary>
        public string MainBoardId;
        /// <summary>
        /// Set to true only for signatures read from the key file; a Virtual instance passes
        /// CheckAgainstCurrentSystem without any comparison.
        /// </summary>
        public bool Virtual;
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize.
        /// </summary>
        public SystemSignature() { }

        /// <summary>
        /// Joins CPU ids, then GPU ids, then MainBoardId with no separator, and hashes the result.
        /// Null entries and a null board id add nothing, and CPU ids ["AB","C"] and ["A","BC"] give
        /// the same key.
        /// </summary>
        public string HardwareKey
        {
            get
            {
                var cpuString = string.Empty;
                foreach (var cpu in CPUIds)
                {
                    cpuString += cpu;
                }
                var gpuString = String.Empty;
                foreach (var gpu in GPUIds)
                {
                    gpuString += gpu;
                }
                // Upgrade.Test compares the first field of a decrypted upgrade secret with
                // HardwareKey, so changing how the key is built invalidates every stored upgrade.
                return GenerateSHA256String(cpuString + gpuString + MainBoardId);
            }
        }

        /// <summary>
        /// Null means not yet looked up. After FileOverride's first full read it holds true or
        /// false for the process lifetime, so a key file added or removed later is not noticed.
        /// </summary>
        private static bool? _fileOverride;

        /// <summary>
        /// determines, if a local file exists unter %ProgramData%\machineSignature.key. If so, a virtual
        /// system signature will be assumed.
        /// </summary>
        /// <remarks>The file must hold encrypted equivalent of the return value of ToXml.
        /// This will allow us to create licenses until they expire without knowing any hardware signatures</remarks>
        public static bool FileOverride
        {
            get
            {
                if (!_fileOverride.HasValue)
                {
                    //1. try access a file machineSignature.key
                    var userOverrideFileLink = Path.Combine(ApplicationHelperTools.ProcessPath("$COMMON_USER_PATH"),
                        "machineSignature.key");
                    // With no key file, SignatureFileContent is left unset and the override is
                    // off.
                    if (File.Exists(userOverrideFileLink))
                    {
                        // DecodeSignatureFile sets _fileOverride through its out parameter; on any
                        // failure it returns null with the flag false.
                        SignatureFileContent = DecodeSignatureFile(userOverrideFileLink, out _fileOverride);
                    }
                    else
                    {
                        _fileOverride = false;
                    }
                }
                if (!_fileOverride.HasValue)
                {
                    return false;
                }
                return _fileOverride.Value;
            }
        }

        /// <summary>
        /// Returned by GetSystemSignature whenever FileOverride is true, which only happens after a
        /// successful decode.
        /// </summary>
        public static SystemSignature SignatureFileContent { get; private set; }

        /// <summary>
        /// decodes the signature file
        /// </summary>
        /// <param name="file"></param>
        /// <param name="fileOverride"></param>
        /// <returns></returns>
        private static SystemSignature DecodeSignatureFile(string file, out bool? fileOverride)
        {
            // With the file gone, the method reports no override and hands back a signature from
            // GetSystemSignature.
            if (!File.Exists(file))
            {
                fileOverride = false;
                return GetSystemSignature();
            }

            try
            {
                var encrypted = File.ReadAllText(file);
                // The file text goes through ApplicationHelperTools.DecodeConnectionString, and
                // the output must be XML of the shape ToXml writes.
                var contents = ApplicationHelperTools.DecodeConnectionString(encrypted);

                // FromXml returns null for unreadable XML; the following Virtual assignment then
                // throws, and the catch turns that into null with no override.
                var signature = FromXml(contents);
                //1. mark the signature as virtual
                signature.Virtual = true;
                
                // Set before the content check so the check can still turn the override off.
                fileOverride = true;

                // signatures of machineSignature.key shouldn't be checked
                // against uuid of mainboard. As signatures are supposed
                // to be portable across machines, validation based on
                // mainboard's uudi often renders it useless.
                // validateSignature shouldn't be necessary at all, as
                // it requires signature file to have at least 2 of 4
                // checks present, which often they don't.

                if (signature.CPUIds.Count < 1 || string.IsNullOrEmpty(signature.CPUIds[0]) || signature.GPUIds.Count < 1 || string.IsNullOrEmpty(signature.GPUIds[0]))
                {
                    // The file is accepted only when the first CPU id and the first GPU id are
                    // both non-empty. A file with CPU ids but an empty GPU list, for example,
                    // yields null and FileOverride false.
                    fileOverride = false;
                    return null;
                }
                return signature;
            }
            catch (Exception)
            {
                fileOverride = false;
                return null;
            }
        }

        /// <summary>
        /// UTF-8 bytes of the input, hashed with SHA-256, become 64 uppercase hex characters.
        /// </summary>
        public static string GenerateSHA256String(string inputString)
        {
            SHA256 sha256 = SHA256.Create();
            byte[] bytes = Encoding.UTF8.GetBytes(inputString);
            byte[] hash = sha256.ComputeHash(bytes);
            return GetStringFromHash(hash);
        }

        private static string GetStringFromHash(byte[] hash)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "X2" gives two uppercase digits per byte with a leading zero, so 10 becomes
                // "0A".
                result.Append(hash[i].ToString("X2"));
            }
            return result.ToString();
        }

        /// <summary>
        /// detects the current system's signature
        /// </summary>
        /// <returns></returns>
        public static SystemSignature GetSystemSignature()
        {
            //check, if there's a file override
            if (FileOverride)
            {
                // Reached only when the key file decoded and passed its CPU/GPU check, so this is
                // a non-null Virtual signature.
                return SignatureFileContent;
            }
            // Every call probes WMI and the network interfaces afresh. The ToList calls force the
            // lazy CPU and GPU iterators to run here.
            return new SystemSignature
            {
                Virtual = false,
                CPUIds = GetCpuIds().ToList(),
                GPUIds = GetGpuIds().ToList(),
                MACAddresses = GetMacAddresses(),
                MainBoardId = GetBaseId(),
                DiskIds = GetDiskSerials(),
                DiskSignatures = GetDiskSignatures()
            };
        }

        /// <summary>
        /// A StringWriter reports UTF-16, so the XML declaration names utf-16. FromXml reads it
        /// back through a StringReader, where that declaration does not get in the way.
        /// </summary>
        public string ToXml()
        {
            using (var sw = new StringWriter())
            {
                sw.NewLine = Environment.NewLine;
                Serializer.Serialize(sw, this);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Never throws. Empty input, malformed XML, or a root of another type all give null.
        /// </summary>
        public static SystemSignature FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }
            try
            {
                using (var sw = new StringReader(xml))
                {
                    return Serializer.Deserialize(sw) as SystemSignature;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// compares this instance to the current system
        /// </summary>
        /// <returns></returns>
        public bool CheckAgainstCurrentSystem()
        {
            // When an override is active, this is the key-file signature rather than live
            // hardware.
            var currentSignature = GetSystemSignature();
            // Key-file signatures pass without any hardware comparison.
            if (Virtual)
            {
                return true;
            }

            var cpuOk = currentSignature.CPUIds.Any(cpuId => CPUIds.Contains(cpuId));
            var mainboardOk = currentSignature.MainBoardId == MainBoardId;
            // A missing current board id never counts as a match, even when this instance's id is
            // also empty.
            if (string.IsNullOrEmpty(currentSignature.MainBoardId))
            {
                mainboardOk = false;
            }
            // Disk serials and disk signatures each match if any single value is shared.
            var diskOk = currentSignature.DiskIds.Any(diskID => DiskIds.Contains(diskID));
            var diskSigOk = currentSignature.DiskSignatures.Any(diskSig => DiskSignatures.Contains(diskSig));

            // A new CPU with the same board and one shared disk serial passes. A shared CPU with
            // no board or disk match fails. A shared CPU and board pass on their own.
            if (cpuOk && mainboardOk) return true;
            if ((cpuOk || mainboardOk) && (diskOk || diskSigOk)) return true;

            return false;
        }

        /// <summary>
        /// determines, if two system signatures can be considered to describe the 'same hardware'
        /// </summary>
        /// <param name="otherHardware"></param>
        /// <returns></returns>
        public bool Matches(SystemSignature otherHardware)
        {
            // Same scoring as CheckAgainstCurrentSystem, with otherHardware in place of the live
            // system and no Virtual shortcut. Only otherHardware's board id is checked for
            // emptiness.
            var cpuOk = otherHardware.CPUIds.Any(cpuId => CPUIds.Contains(cpuId));
            var mainboardOk = otherHardware.MainBoardId == MainBoardId;
            if (string.IsNullOrEmpty(otherHardware.MainBoardId))
            {
                mainboardOk = false;
            }
            var diskOk = otherHardware.DiskIds.Any(diskID => DiskIds.Contains(diskID));
            var diskSigOk = otherHardware.DiskSignatures.Any(diskSig => DiskSignatures.Contains(diskSig));

            if (cpuOk && mainboardOk) return true;
            if ((cpuOk || mainboardOk) && (diskOk || diskSigOk)) return true;

            return false;
        }

        /// <summary>
        /// Scores four facts, one point each, and needs two. The board counts only above four
        /// characters after trimming, so GetBaseId's fallback "none" scores nothing. For example,
        /// CPU ids plus disk serials with board "none" scores 2 and passes.
        /// </summary>
        public bool ValidateSignature()
        {
            var GF_CPU = CPUIds.Count > 0;
            var GF_BOARD = !string.IsNullOrEmpty(MainBoardId) && MainBoardId.Trim().Length > 4;
            var GF_DISK = DiskIds.Count > 0;
            var GF_DISK_SIG = DiskSignatures.Count > 0;
            int score = (GF_CPU ? 1 : 0) +
                (GF_BOARD ? 1 : 0) +
                (GF_DISK ? 1 : 0) +
                (GF_DISK_SIG ? 1 : 0);
            
            if (score >= 2)
                return true;

            return false;
        }

        #region helpers

        /// <summary>
        /// queries WMI for a certain property a return a list of the values
        /// </summary>
        /// <param name="wmiClass">name, e.g. "Win32_Processor"</param>  
        /// <param name="wmiProperty">property, e.g. "ProcessorId"</param> 
        /// <returns></returns>
        private static List<string> identifier(string wmiClass, string wmiProperty, string wmiMustBeTrue)
        {
            // Keeps a value only from instances whose wmiMustBeTrue property reads "True". A null
            // filter value throws outside the try and ends the call, while a failed read of
            // wmiProperty just skips that instance.
            List<string> result = new List<string>();
            ManagementClass mc = new ManagementClass(wmiClass);
            foreach (ManagementObject mo in mc.GetInstances())
            {
                if (mo[wmiMustBeTrue].ToString() == "True")
                {
                    try
                    {
                        result.Add(mo[wmiProperty].ToString());
                    }
                    catch { }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every instance of the class; the caller enumerates the collection.
        /// </summary>
        private static ManagementObjectCollection ManagementObjects(string wmiClass)
        {
            ManagementClass mc = new ManagementClass(wmiClass);
            return mc.GetInstances();
        }

        /// <summary>
        /// Gives null when the property is null or reading it throws, for example when the class
        /// has no such property. An empty string passes through unchanged.
        /// </summary>
        private static string identifier(ManagementBaseObject mo, string wmiProperty)
        {
            try
            {
                var v = mo[wmiProperty];
                return v == null ? null : v.ToString();
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// queruying the Windows Setting Instrumentation . gets the values of a given
        /// property
        /// </summary>
        /// <param name="wmiClass"></param>
        /// <param name="wmiProperty"></param>
        /// <returns></returns>
        private static List<string> identifier(string wmiClass, string wmiProperty)
        {
            // Keeps values longer than two characters that are not all whitespace, untrimmed: "AB"
            // is dropped, while " 123 " is kept as is. Duplicates are kept, and errors skip only
            // the failing instance.
            List<string> result = new List<string>();
            ManagementClass mc = new ManagementClass(wmiClass);
            foreach (ManagementObject mo in mc.GetInstances())
            {
                try
                {
                    var v = mo[wmiProperty];
                    var sv = v == null ? null : v.ToString();
                    if (!string.IsNullOrEmpty(sv) && sv.Length > 2)
                        if (!string.IsNullOrEmpty(sv.Trim()))
                            result.Add(sv);
                }
                catch
                {
                }
            }
            return result;
        }

        #region cpu

        /// <summary>
        /// Lazy: the WMI query runs on enumeration, yielding one entry per processor. It falls back
        /// from UniqueId to ProcessorId, then to Name (or Manufacturer) joined to MaxClockSpeed;
        /// Name "X" with speed 3000 gives "X3000".
        /// </summary>
        public static IEnumerable<string> GetCpuIds()
        {
            foreach (ManagementObject wmiObject in ManagementObjects("Win32_Processor"))
            {
                var result = identifier(wmiObject, "UniqueId");
                if (string.IsNullOrEmpty(result))
                {
                    result = identifier(wmiObject, "ProcessorId");
                    if (string.IsNullOrEmpty(result))
                    {
                        result = identifier(wmiObject, "Name");
                        if (string.IsNullOrEmpty(result))
                        {
                            result = identifier(wmiObject, "Manufacturer");
                        }
                        // The clock speed is appended only when a name or manufacturer string
                        // exists; if both are null the entry stays null.
                        if (result != null)
                        {
                            result += identifier(wmiObject, "MaxClockSpeed");
                        }
                    }
                }
                // May yield null, which HardwareKey treats as empty text.
                yield return result;
            }
        }

        #endregion

        #region disks

        /// <summary>
        /// returns the serial numbers of the disk hardware
        /// </summary>
        /// <returns></returns>
        public static List<string> GetDiskSerials()
        {
            // Subject to identifier's length and whitespace filter.
            return identifier("Win32_DiskDrive", "SerialNumber");
        }

        /// <summary>
        /// returns the signatures of the disks
        /// </summary>
        /// <returns></returns>
        public static List<string> GetDiskSignatures()
        {
            return identifier("Win32_DiskDrive", "Signature");
        }

        #endregion

        #region mainboard

        /// <summary>
        /// gets the Uniqiue serial Number of the current mainboard
        /// </summary>
        /// <returns></returns>
        public static string GetBaseId()
        {
            // First baseboard serial that passes identifier's filter, otherwise "none".
            var result = identifier("Win32_BaseBoard", "SerialNumber");
            var value = "none";
            if (result != null && result.Count >= 1 && !string.IsNullOrEmpty(result[0])) value = result[0];
            return value;
        }

        #endregion

        #region network

        /// <summary>
        /// gets the physical addresses of network cards, ethernet cards first
        /// </summary>
        /// <returns></returns>
        public static List<string> GetMacAddresses()
        {
            // Loopback interfaces are dropped. Sorting descending on "is Ethernet" puts Ethernet
            // first, and the stable sort keeps the rest in enumeration order. Each address is
            // uppercase hex without separators, and an interface with no address gives an empty
            // string.
            return
                System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                      .Where(n => n.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback) //Exclude loopback (localhost) interface
                      .OrderByDescending(n => n.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet) //Ethernet interfaces first
                      .Select(n => n.GetPhysicalAddress())
                      .Select(p => p.ToString()).ToList();
        }

        #endregion

        #region graphiccard

        /// <summary>
        /// Lazy, one entry per video controller. After DeviceID, the later fallbacks run only when
        /// the previous value is exactly "", so a null PNPDeviceID is yielded as null.
        /// </summary>
        public static IEnumerable<string> GetGpuIds()
        {
            foreach (ManagementObject wmiObject in ManagementObjects("Win32_VideoController"))
            {
                var result = identifier(wmiObject, "DeviceID");
                if (string.IsNullOrEmpty(result))
                {
                    result = identifier(wmiObject, "PNPDeviceID");
                    if (result == "")
                    {
                        result = identifier(wmiObject, "Name");
                        if (result == "")
                        {
                            result = identifier(wmiObject, "VideoProcessor");
                        }
                    }
                }
                yield return result;
            }
        }

        #endregion

        #endregion

    }
}

/*
 * Fetches license data and turns it into License objects. DownloadLicense uses a license.lic file
 * in the expanded data path if one exists, and otherwise authenticates and retrieves the file from
 * the license server. CreateLicenseFromBytes DES-decrypts such bytes into UTF-16 XML and
 * deserializes them. Failures in downloading or parsing are logged and returned as null rather
 * than thrown.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using log4net;
using EvmeVio.License.API;
using EvmeVio.License.API.API;
using EvmeVio.License.API.Authentication;
using EvmeVio.License.API.Exceptions;

namespace EvmeVio.Components.Licensing
{
    internal static class LicenseHelper
    {
        /// <summary>
        /// Key and IV of the DES decryptor in DecodeLicFile; they must match the ones used when the
        /// license files were encrypted.
        /// </summary>
        private static readonly byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static readonly byte[] KEY = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private static XmlSerializer LicXmlSerializer { get; } = new XmlSerializer(typeof(License));

        /// <summary>
        /// Returns null on any failure, such as a wrong key, broken padding or XML that does not
        /// fit the License layout, after logging the error.
        /// </summary>
        internal static License CreateLicenseFromBytes(byte[] data)
        {
            try
            {
                using (var ms = new MemoryStream(data))
                {
                    using (var sr = new StringReader(DecodeLicFile(ms)))
                    {
                        return (License)LicXmlSerializer.Deserialize(sr);
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.GetLogger("License").Warn("Error while deserializing license xml file");
                LogManager.GetLogger("License").Error(e);
                return null;
            }
        }

        internal static string DecodeLicFile(Stream s)
        {
            string xml;
            var cryptoTransform = new DESCryptoServiceProvider().CreateDecryptor(KEY, IV);
            // The decrypted bytes are read as UTF-16 (Encoding.Unicode), and disposing the reader
            // also closes the CryptoStream and the passed stream.
            using (var sr = new StreamReader(new CryptoStream(s, cryptoTransform, CryptoStreamMode.Read), Encoding.Unicode))
            {
                xml = sr.ReadToEnd();
            }
            return xml;
        }

        internal static Stream DownloadLicense(string dataPath, License license)
        {
            // Environment variables in the path are expanded, so a setting such as %APPDATA%\Data
            // resolves to the user's folder.
            var fullPath = Environment.ExpandEnvironmentVariables(dataPath);
            // A local license.lic takes priority over the server, and in that case the license
            // argument is not used.
            if (LocalLicenseExists(fullPath))
            {
                return ImportLocalLicense(fullPath);
            }

            LogManager.GetLogger("License").Info($"Loading license from server by license {license.ContractNr}/{license.Contractor.Id}");
            return AuthenticateAndDownload(license.Contractor.Id, license.SerialHash, fullPath);
        }

        internal static Stream DownloadLicense(string dataPath, string id, string serial)
        {
            var fullPath = Environment.ExpandEnvironmentVariables(dataPath);
            if (LocalLicenseExists(fullPath))
            {
                return ImportLocalLicense(fullPath);
            }
            return AuthenticateAndDownload(id, serial, fullPath);
        }

        private static Stream ImportLocalLicense(string dataPath)
        {
            var filename = CreateLicenseFilename(dataPath);
            LogManager.GetLogger("License").Info($"Loading {filename}");
            return new FileStream(filename, FileMode.Open, FileAccess.Read);
        }

        private static bool LocalLicenseExists(string dataPath)
        {
            var filename = CreateLicenseFilename(dataPath);
            if (File.Exists(filename))
            {
                return true;
            }

            LogManager.GetLogger("License").Info($"License file does not exists: {filename}");
            return false;
        }
        
        private static string CreateLicenseFilename(string dataPath)
        {
            return Path.Combine(dataPath, "license.lic");
        }

        private static Stream AuthenticateAndDownload(string id, string serial, string datapath)
        {
            try
            {
                // The serial is a comma-separated list of byte values: "12,7,255" becomes {12, 7,
                // 255}. A value like "256" or a non-number throws here and, like any
                // authentication failure, ends as a logged null.
                var auth = Authentication.Authenticate(id, serial?.Split(',').Select(byte.Parse).ToArray(), datapath);
                return DownloadLicense(auth);
            }
            catch (Exception e)
            {
                LogManager.GetLogger("License").Error(e);
                return null;
            }
        }

        private static Stream DownloadLicense(Auth auth)
        {
            LogManager.GetLogger("License").Info("Downloading License from LicenseServer");
            try
            {
                // The server's file bytes are wrapped unchanged; they are decrypted only later by
                // CreateLicenseFromBytes, once they have been stored.
                return new MemoryStream(new LicenseApi(auth).RetreieveLicenseFile());
            }
            catch (Exception e)
            {
                LogManager.GetLogger("License").Error(e);
                return null;
            }
        }
    }
}

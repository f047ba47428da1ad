using System;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace EvmeVio.Application.Dongle.HardwareLocked
{
    public static class Utilities
    {
        private static string _hardwareKey = string.Empty;
        private static string _windowsKey = string.Empty;

        /// <summary>
        /// Builds the machine fingerprint and RSA-encrypts it with the given public XML key, so
        /// only the private key holder can read it. The fingerprint must fit
        /// GetMaxDataLength(Configuration.KeySize) bytes as UTF-8, or Encrypt throws.
        /// </summary>
        public static string GenerateSoftwareHardwareHash(string publicKey)
        {
            return AsymmetricEncryption.EncryptText(GenerateSoftwareHardwareKey(), Configuration.KeySize, publicKey);
        }

        /// <summary>
        /// Fingerprint format is "cpu_productkey_mac". It is computed once per process and cached;
        /// hardware changes after the first call are not seen until restart.
        /// </summary>
        public static string GenerateSoftwareHardwareKey()
        {
            if (string.IsNullOrEmpty(_hardwareKey))
            {
                _hardwareKey = string.Format("{0}_{1}_{2}", CpuID(), WindowsCDKey, GetMac());
            }
            return _hardwareKey;
        }

        /// <summary>
        /// Returns the processorID of the first Win32_processor instance only, so multi-socket
        /// machines report one CPU. Empty string when WMI returns no instances.
        /// </summary>
        public static string CpuID()
        {
            var theCpuID = string.Empty;

            var theClass = new ManagementClass("win32_processor");

            foreach (ManagementObject obj in theClass.GetInstances())
            {
                if (theCpuID == "")
                {
                    theCpuID = obj.Properties["processorID"].Value.ToString();
                    break;
                }
            }

            return theCpuID;
        }

        /// <summary>
        /// Takes the first adapter with a non-empty MAC address in WMI enumeration order.
        /// Enumeration order decides which adapter is used, so adding or removing adapters can
        /// change the fingerprint.
        /// </summary>
        public static string GetMac()
        {
            var theMAC = string.Empty;

            var theClass = new ManagementClass("Win32_NetworkAdapter");
            foreach (ManagementObject theObj in theClass.GetInstances())
            {
                if ((theObj != null) && (theObj["MacAddress"] != null))
                {
                    theMAC = theObj["MACAddress"].ToString();
                    if (theMAC != string.Empty)
                    {
                        break;
                    }
                }
            }

            return theMAC;
        }

        /// <summary>
        /// Decodes the product key from the DigitalProductId registry value and caches it for the
        /// process.
        /// </summary>
        public static string WindowsCDKey
        {
            get
            {
                if (!string.IsNullOrEmpty(_windowsKey))
                    return _windowsKey;

                var registryHKLM = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                var productId = (byte[])registryHKLM.GetValue("DigitalProductId", new byte[] { });

                // The first read can return nothing, for example from a 32-bit process redirected
                // to the WOW64 view. The retry walks the 64-bit view explicitly.
                if (productId == null || productId.Length == 0)
                {
                    var reg = new Win32Registry();
                    var software = reg.OpenSubKey(Registry.LocalMachine, "SOFTWARE", false, Win32Registry.RegWow64Options.KEY_WOW64_64KEY);
                    var microsoft = reg.OpenSubKey(software, "Microsoft", false, Win32Registry.RegWow64Options.KEY_WOW64_64KEY);
                    var windowsNt = reg.OpenSubKey(microsoft, "Windows NT", false, Win32Registry.RegWow64Options.KEY_WOW64_64KEY);
                    var currentVersion = reg.OpenSubKey(windowsNt, "CurrentVersion", false, Win32Registry.RegWow64Options.KEY_WOW64_64KEY);
                    productId = (byte[]) currentVersion.GetValue("DigitalProductId", new byte[] {});
                }


                var cdKey = "";
                var v6 = 28;

                // Base-24 decoding of bytes 52..66 (15 bytes). Each outer pass divides that
                // 15-byte big number by 24 in place; the remainder picks the next character, and
                // characters are prepended, so the key is built from the right. The array has to
                // hold at least 67 bytes or this throws.
                do
                {
                    long key = 0;

                    var j = 14;
                    while (j >= 0)
                    {
                        key *= 256;
                        key += Convert.ToInt64(productId[52 + j]);
                        productId[52 + j] = Convert.ToByte(Convert.ToInt64(Math.Floor((double)(key / 24f))) & Convert.ToInt64(255));
                        key %= 24;

                        j--;
                    }

                    v6--;

                    var num2 = (int)key;
                    char ch = "BCDFGHJKMPQRTVWXY2346789"[num2];

                    cdKey = ch + cdKey;
                    // Inserts a dash after every 5 characters, giving 25 characters in 5 groups
                    // (29 with dashes). The extra decrement accounts for the dash position so the
                    // loop still ends at v6 < 0.
                    if ((((29 - v6) % 6) == 0) && (v6 != -1))
                    {
                        v6--;
                        cdKey = "-" + cdKey;
                    }
                } while (v6 >= 0);

                _windowsKey = cdKey;
                return cdKey;
            }
        }


        /// <summary>
        /// Returns the dash-separated groups of the decoded key, usually 5.
        /// </summary>
        public static string[] WindowsCDKeyParts
        {
            get { return WindowsCDKey.Split('-'); }
        }

        public static class Configuration
        {
            public static readonly int KeySize = 4096;
        }

        public static class AsymmetricEncryption
        {
            /// <summary>
            /// Never assigned, so it stays false and PKCS#1 v1.5 padding is used. Data encrypted
            /// with one setting must be decrypted with the same one.
            /// </summary>
            static bool _optimalAsymmetricEncryptionPadding;

            public static void GenerateKeys(int keySize, out string publicKey, out string publicAndPrivateKey)
            {
                using (var RSA = new RSACryptoServiceProvider(keySize))
                {
                    publicKey = RSA.ToXmlString(false);
                    publicAndPrivateKey = RSA.ToXmlString(true);
                }
            }

            /// <summary>
            ///   Encrypt text using RSA
            /// </summary>
            /// <param name="text"> text to be enrypted </param>
            /// <param name="keySize"> Size of the key </param>
            /// <param name="publicKeyXml"> XML based public key </param>
            public static string EncryptText(string text, int keySize, string publicKeyXml)
            {
                return Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(text), keySize, publicKeyXml));
            }

            /// <summary>
            ///   Encrypt byte[] using RSA
            /// </summary>
            /// <param name="data"> byte[] to be encrypted </param>
            /// <param name="keySize"> Size of the key </param>
            /// <param name="publicKeyXml"> XML based public key </param>
            public static byte[] Encrypt(byte[] data, int keySize, string publicKeyXml)
            {
                // Length is checked before the key size, so an invalid keySize can still fail with
                // the length message.
                if (data == null || data.Length == 0) throw new ArgumentException("Data are empty", "data");

                int maxLength = GetMaxDataLength(keySize);
                if (data.Length > maxLength) throw new ArgumentException(string.Format("Maximum data length is {0}", maxLength), "data");
                if (!IsKeySizeValid(keySize)) throw new ArgumentException("Key size is not valid", "keySize");
                if (string.IsNullOrEmpty(publicKeyXml)) throw new ArgumentException("Key is null or empty", "publicKeyXml");

                // The key size given to the constructor is replaced by the size from the imported
                // XML key, so keySize only affects validation and the length limit.
                using (var provider = new RSACryptoServiceProvider(keySize))
                {
                    provider.FromXmlString(publicKeyXml);
                    return provider.Encrypt(data, _optimalAsymmetricEncryptionPadding);
                }
            }

            /// <summary>
            ///   Decrypt a text using RSA
            /// </summary>
            /// <param name="text"> encrypted string to be decrypted </param>
            /// <param name="keySize"> Size of the key </param>
            /// <param name="publicAndPrivateKeyXml"> XML based public and private key </param>
            public static string DecryptText(string text, int keySize, string publicAndPrivateKeyXml)
            {
                var bytes = Decrypt(Convert.FromBase64String(text), keySize, publicAndPrivateKeyXml);
                return Encoding.UTF8.GetString(bytes);
            }

            /// <summary>
            ///   Decrypt a byte[] using RSA
            /// </summary>
            /// <param name="data"> encrypted byte[] to be decrypted </param>
            /// <param name="keySize"> Size of the key </param>
            /// <param name="publicAndPrivateKeyXml"> XML based public and private key </param>
            public static byte[] Decrypt(byte[] data, int keySize, string publicAndPrivateKeyXml)
            {
                if (data == null || data.Length == 0) throw new ArgumentException("Data are empty", "data");
                if (!IsKeySizeValid(keySize)) throw new ArgumentException("Key size is not valid", "keySize");
                if (string.IsNullOrEmpty(publicAndPrivateKeyXml)) throw new ArgumentException("Key is null or empty", "publicAndPrivateKeyXml");

                using (var provider = new RSACryptoServiceProvider(keySize))
                {
                    provider.FromXmlString(publicAndPrivateKeyXml);
                    return provider.Decrypt(data, _optimalAsymmetricEncryptionPadding);
                }
            }

            /// <summary>
            /// Largest plaintext in bytes for the key size. Example: 4096 bits without OAEP gives
            /// (4096-384)/8+37 = 501, which is 512 minus 11 bytes of PKCS#1 padding. With OAEP it
            /// gives 471, which is 512 minus 41.
            /// </summary>
            public static int GetMaxDataLength(int keySize)
            {
                if (_optimalAsymmetricEncryptionPadding)
                {
                    return ((keySize - 384) / 8) + 7;
                }
                return ((keySize - 384) / 8) + 37;
            }

            /// <summary>
            /// Key size must be a multiple of 8 bits between 384 and 16384 inclusive.
            /// </summary>
            public static bool IsKeySizeValid(int keySize)
            {
                return keySize >= 384 &&
                          keySize <= 16384 &&
                            keySize % 8 == 0;
            }
        }
    }


}

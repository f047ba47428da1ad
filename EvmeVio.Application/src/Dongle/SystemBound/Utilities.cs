/*
 * Builds a machine fingerprint from the first processor id, the Windows product key decoded from
 * the registry and the first adapter MAC address. The three parts are joined with underscores and
 * cached after the first call. AsymmetricEncryption wraps RSACryptoServiceProvider with XML keys,
 * UTF-8 text and Base64 ciphertext, so GenerateSoftwareHardwareHash can encrypt the fingerprint
 * with a public key and SystemBoundDongle can decrypt it with the private one. The cached strings
 * start empty, and an empty computed value is computed again on the next call.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using System.Management;

namespace EvmeVio.Application.Dongle.SystemBound
{
	public static class Utilities
	{
		/// <summary>
		/// Configuration for different keys
		/// </summary>
		public static class Configuration
		{
			/// <summary>
			/// RSA-Key size.
			/// </summary>
			public static readonly Int32 KeySize = 4096;			
		}

		/// <summary>
		/// Utilities
		/// </summary>
		public static class AsymmetricEncryption
		{
			/// <summary>
			/// Keeps its default of false in the shown code, which selects PKCS#1 v1.5 padding for
			/// Encrypt and Decrypt and the larger limit in GetMaxDataLength.
			/// </summary>
			private static Boolean _optimalAsymmetricEncryptionPadding;

			/// <summary>
			/// Generate keys
			/// </summary>
			/// <param name="keySize">Key size</param>
			/// <param name="publicKey">Public key</param>
			/// <param name="publicAndPrivateKey">Private key</param>
			public static void GenerateKeys(Int32 keySize, out String publicKey, out String publicAndPrivateKey)
			{
				// Both XML strings come from one freshly generated key pair; the second one also
				// includes the private parameters.
				using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(keySize))
				{
					publicKey = rsa.ToXmlString(false);
					publicAndPrivateKey = rsa.ToXmlString(true);
				}
			}

			/// <summary>
			/// Asymmetric encryption
			/// </summary>
			/// <param name="text">Text</param>
			/// <param name="keySize">Key size</param>
			/// <param name="publicKeyXml">Public key</param>
			/// <returns>Ciphered text</returns>
			public static String EncryptText(String text, Int32 keySize, String publicKeyXml)
			{
				Byte[] data = Encoding.UTF8.GetBytes(text);
				return Convert.ToBase64String(Encrypt(data, keySize, publicKeyXml));
			}

			/// <summary>
			/// Asymmetric encryption
			/// </summary>
			/// <param name="data">Data</param>
			/// <param name="keySize">Key size</param>
			/// <param name="publicKeyXml">Public key</param>
			/// <returns>Ciphered data</returns>
			public static Byte[] Encrypt(Byte[] data, Int32 keySize, String publicKeyXml)
			{
				// Checks run in this order: empty data, length over GetMaxDataLength, key size,
				// missing key; each failure throws ArgumentException naming the parameter.
				if (data == null || data.Length == 0)
					throw new ArgumentException("Data are empty", "data");

				Int32 maxLength = GetMaxDataLength(keySize);

				if (data.Length > maxLength)
					throw new ArgumentException(String.Format("Maximum data length is {0}", maxLength), "data");

				if (!IsKeySizeValid(keySize))
					throw new ArgumentException("Key size is not valid", "keySize");

				if (String.IsNullOrEmpty(publicKeyXml))
					throw new ArgumentException("Key is null or empty", "publicKeyXml");

				using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider(keySize))
				{
					provider.FromXmlString(publicKeyXml);
					return provider.Encrypt(data, _optimalAsymmetricEncryptionPadding);
				}
			}

			/// <summary>
			/// Decrypt text
			/// </summary>
			/// <param name="text">Text</param>
			/// <param name="keySize">Key size</param>
			/// <param name="publicAndPrivateKeyXml">Private key</param>
			/// <returns>Deciphered text</returns>
			public static String DecryptText(String text, Int32 keySize, String publicAndPrivateKeyXml)
			{
				// Base64 text is decoded, decrypted and read back as UTF-8, mirroring EncryptText;
				// malformed Base64 throws FormatException.
				Byte[] data = Convert.FromBase64String(text);
				Byte[] decryptedData = Decrypt(data, keySize, publicAndPrivateKeyXml);
				return Encoding.UTF8.GetString(decryptedData);
			}

			/// <summary>
			/// Decrypt data
			/// </summary>
			/// <param name="data">Data</param>
			/// <param name="keySize">Key size</param>
			/// <param name="publicAndPrivateKeyXml">Private key</param>
			/// <returns>Deciphered data</returns>
			public static Byte[] Decrypt(Byte[] data, Int32 keySize, String publicAndPrivateKeyXml)
			{
				if (data == null || data.Length == 0)
					throw new ArgumentException("Data are empty", "data");

				if (!IsKeySizeValid(keySize))
					throw new ArgumentException("Key size is not valid", "keySize");

				if (String.IsNullOrEmpty(publicAndPrivateKeyXml))
					throw new ArgumentException("Key is null or empty", "publicAndPrivateKeyXml");

				using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider(keySize))
				{
					provider.FromXmlString(publicAndPrivateKeyXml);
					return provider.Decrypt(data, _optimalAsymmetricEncryptionPadding);
				}
			}

			/// <summary>
			/// Gets maximum data length
			/// </summary>
			/// <param name="keySize">Key size</param>
			public static Int32 GetMaxDataLength(Int32 keySize)
			{
				// For a 4096-bit key, (4096 - 384) / 8 = 464, plus 37 gives 501 bytes without
				// OAEP, or 464 + 7 = 471 with it.
				if (_optimalAsymmetricEncryptionPadding)
				{
					return ((keySize - 384) / 8) + 7;
				}
				else
				{
					return ((keySize - 384) / 8) + 37;
				}
			}

			/// <summary>
			/// Checks key size string
			/// </summary>
			/// <param name="keySize">Key size</param>
			/// <returns>Check result</returns>
			public static Boolean IsKeySizeValid(Int32 keySize)
			{
				// Accepts 384 to 16384 bits in steps of 8: 4096 passes, while 4100 fails because
				// 4100 % 8 = 4.
				return keySize >= 384 &&
						keySize <= 16384 &&
						keySize % 8 == 0;
			}
		}
        #region Properties
        /// <summary>
        /// Cached fingerprint and cached product key; an empty string means not yet computed.
        /// </summary>
        private static string _hardwareKey = string.Empty;
        private static string _windowsKey = string.Empty;

        /// <summary>
        /// Decodes the registry value DigitalProductId into a 25-character key split into five
        /// groups by dashes, and caches the result.
        /// </summary>
        public static string WindowsCDKey
        {
            get
            {
                if (!string.IsNullOrEmpty(_windowsKey))
                {
                    return _windowsKey;
                }

                // Read DigitalProductId from Registry, at position 0x34 to position 0x34 + 14.
                byte[] digitalProductId = (byte[])Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").GetValue("DigitalProductId", new byte[0]);

                // If the normal registry view has no value, the same path is read again through
                // Win32Registry with the 64-bit view flag.
                if (digitalProductId == null || digitalProductId.Length == 0)
                {
                    // Windows Server 2003 / Windows XP 64-Bit
                    Win32Registry reg = new Win32Registry();
                    Microsoft.Win32.RegistryKey lm_sw = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("Windows NT").OpenSubKey("CurrentVersion");
                    Microsoft.Win32.RegistryKey softwareKey = reg.OpenSubKey(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE", false, Win32Registry.RegWow64Options.KEY_WOW64_64KEY);
                    Microsoft.Win32.RegistryKey microsoftKey = reg.OpenSubKey(softwareKey, "Microsoft", false, Win32Registry.RegWow64Options.KEY_WOW64_64KEY);
                    Microsoft.Win32.RegistryKey windowsNTKey = reg.OpenSubKey(microsoftKey, "Windows NT", false, Win32Registry.RegWow64Options.KEY_WOW64_64KEY);
                    digitalProductId = (byte[])reg.OpenSubKey(windowsNTKey, "CurrentVersion", false, Win32Registry.RegWow64Options.KEY_WOW64_64KEY).GetValue("DigitalProductId", new byte[0]);
                }

                //Convert it all to Base24
                const string digits = "BCDFGHJKMPQRTVWXY2346789";
                string key = "";
                int count = 28;

                do
                {
                    long indexarith = 0;
                    // Each pass treats bytes 52 to 66 as one 15-byte number, with byte 66 least
                    // significant. It divides that number by 24 in place and keeps the remainder,
                    // which picks the next digit from the right.
                    long indexb = 14;

                    do
                    {
                        indexarith = indexarith * 256;
                        indexarith += Convert.ToInt64(digitalProductId[indexb + 52]);
                        digitalProductId[indexb + 52] = Convert.ToByte((Convert.ToInt64(Math.Floor((double)(indexarith / 24f)))) & (Convert.ToInt64(255)));
                        indexarith = indexarith % 24;
                        --indexb;
                    } while (indexb >= 0);

                    // count starts at 28 and drops once per digit and once per dash. A dash is
                    // added when the reduced count is 23, 17, 11 or 5, which is after every fifth
                    // digit, giving 25 digits and 4 dashes.
                    count = count - 1;
                    key = digits.Substring((int)indexarith, 1) + key;

                    // Insert the '-' after every 5 characters
                    if ((count + 1) % 6 == 0 && count != -1)
                    {
                        count = count - 1;
                        key = '-' + key;
                    }
                }
                while (count >= 0);

                _windowsKey = key;
                return key;
            }
        }

        public static string[] WindowsCDKeyParts
        {
            get
            {
                // Splits the cached key on its dashes, giving five groups of five characters.
                return WindowsCDKey.Split('-');
            }
        }
        #endregion
        #region General
        /// <summary>
        /// Encrypts the fingerprint with the given public key at the 4096-bit key size; the Base64
        /// result is what DecryptText restores for SystemBoundDongle.
        /// </summary>
        public static string GenerateSoftwareHardwareHash(String publicKey)
		{
			return AsymmetricEncryption.EncryptText(GenerateSoftwareHardwareKey(), Configuration.KeySize, publicKey);
		}

		public static string GenerateSoftwareHardwareKey()
		{
            if (String.IsNullOrEmpty(_hardwareKey))
			{
				// SystemBoundDongleData compares its decrypted key text against exactly this
				// underscore-joined string, so changing the parts or their order makes existing
				// key files fail validation.
				_hardwareKey = string.Format("{0}_{1}_{2}", CpuID(), WindowsCDKey, GetMac());
			}
			return _hardwareKey;
		}		
        /// <summary>
        /// Returns processorID from the first WMI Win32_Processor instance, or an empty string when
        /// there is none.
        /// </summary>
        public static string CpuID()
		{
			String cpuid = string.Empty;

            ManagementClass managClass = new ManagementClass("win32_processor");
			ManagementObjectCollection managCollec = managClass.GetInstances();

			foreach (ManagementObject managObj in managCollec) 
			{
				if (cpuid == "") 
				{
					cpuid = managObj.Properties["processorID"].Value.ToString();
					break;
				}
			}	
		
			return cpuid;
		}
		/// <summary>
		/// Walks WMI Win32_NetworkAdapter instances and returns the first non-empty MAC address it
		/// meets. The order in which WMI lists adapters decides which MAC is used, and the result
		/// is empty if no adapter has one.
		/// </summary>
		public static string GetMac()
		{
			string strReturnValue = string.Empty;
			//Net Adapter class
			ManagementClass netAdapterClass = new ManagementClass("Win32_NetworkAdapter");
			foreach (ManagementObject netAdapter in netAdapterClass.GetInstances())
			{
				if (netAdapter != null && netAdapter["MacAddress"] != null)
				{
					//Get Mac Address
					strReturnValue = netAdapter["MACAddress"].ToString();

					//Mac has found, do not continue
					if (!string.IsNullOrEmpty(strReturnValue))
					{
						break;
					}
				}
			}

			return strReturnValue;
		}
		#endregion Utilities
	}
}

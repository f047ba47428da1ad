/*
 * Encrypts and decrypts strings with Rijndael, using a key and IV derived from a password through
 * Rfc2898DeriveBytes with a fixed salt. Plain text is handled as UTF-16 and cipher text as Base64.
 * DecryptString reverses EncryptString only when the same password is given.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EvmeVio.Application.Tools.Cryptography
{
    public class Encryption
    {
        /// <summary>
        /// Both directions share this salt, so it must stay the same for existing cipher texts to
        /// decrypt.
        /// </summary>
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

        #region Public functions

        // Function to encrypt a string
        public static string EncryptString(string clearText, string password)
        {
            // Only an exact empty string returns early, and the result is an empty string.
            if (clearText == string.Empty)
                return string.Empty;

            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(password, Salt);
            // Takes the first 32 derived bytes as the key and the next 16 as the IV. DecryptString
            // requests them in the same order, which gives it the same pair.
            return Convert.ToBase64String(EncryptString(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16)));
        }

        // Function to decrypt a string
        public static string DecryptString(string cipherText, string password)
        {
            if (cipherText == string.Empty)
                return string.Empty;

            // Text that is not valid Base64 makes this call throw FormatException.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(password, Salt);
            byte[] decryptedData = DecryptString(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
            return Encoding.Unicode.GetString(decryptedData);
        }

        #endregion

        #region Helper functions

        // Function to Encrypt a String


        static private byte[] EncryptString(byte[] clearText, byte[] key, byte[] iv)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = key;
            alg.IV = iv;
            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearText, 0, clearText.Length);
            // Closing the stream flushes the final padded block into ms; calling ToArray before
            // Close would miss it.
            cs.Close();
            return ms.ToArray();
        }

        // Function to Decrypt a String
        static private byte[] DecryptString(byte[] cipherData, byte[] key, byte[] iv)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = key;
            alg.IV = iv;
            CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();
            return ms.ToArray();
        }
        #endregion
    }

}

using System;
using System.Security.Cryptography;
using System.Text;

namespace EvmeVio.OAuth
{
    /// <summary>
    /// Encrypts the API key and the stored authorization to a Base64 string with AES (CBC) and reads them back.
    /// </summary>
    public class SimpleAES
    {
        // Key material placeholder; supply the real 32 bytes.
        private static readonly byte[] Key = new byte[32];

        // Key material placeholder; supply the real 16 bytes.
        private static readonly byte[] Vector = new byte[16];

        public string EncryptToString(string text)
        {
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(Key, Vector))
            {
                var data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public string DecryptString(string encrypted)
        {
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(Key, Vector))
            {
                var data = Convert.FromBase64String(encrypted);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}

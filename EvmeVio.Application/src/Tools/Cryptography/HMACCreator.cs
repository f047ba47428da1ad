/*
 * Computes an HMAC-MD5 of the text with the key, ASCII-encoding both, and returns the digest as
 * uppercase hex.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace EvmeVio.Application.Tools.Cryptography
{
    public static class HMACCreator
    {
        public static string CreateHMAC(string text, string key)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            Byte[] textBytes = encoding.GetBytes(text);
            HMACMD5 HMAC = new HMACMD5(encoding.GetBytes(key));
            return ByteToString(HMAC.ComputeHash(textBytes));
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, so 10 becomes "0A" and a 16-byte digest
        /// gives 32 characters.
        /// </summary>
        private static string ByteToString(byte[] buff)
        {
            string sbinary = "";

            for (int i = 0; i < buff.Length; i++)
            {
                sbinary += buff[i].ToString("X2"); // hex format
            }
            return (sbinary);
        }
    }
}

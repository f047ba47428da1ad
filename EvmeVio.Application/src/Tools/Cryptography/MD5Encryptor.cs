/*
 * Hashes the UTF-16 bytes of a password with MD5, producing 16 bytes. GetStringFromBytes decodes
 * bytes with Encoding.Default, so its result depends on that encoding.
 */
using System.Security.Cryptography;
using System.Text;

namespace EvmeVio.Application.Tools.Cryptography
{
    public static class MD5Encryptor
    {
        public static byte[] EncryptPassword(string password)
        {
            return MD5.Create().ComputeHash(Encoding.Unicode.GetBytes(password));
        }

        public static string GetStringFromBytes(byte[] encryptedBytes)
        {
            return Encoding.Default.GetString(encryptedBytes);
        }
    }
}

/*
 * Wraps the byte cipher for text: Encrypt encodes the string (UTF-8 by default), encrypts it and
 * returns Base64, and Decrypt reverses these steps.
 */
using System;
using System.Linq;
using System.Text;

namespace EvmeVio.License.Common.Encryption
{
    public class StringEncryption : EncryptionBase
    {
        public StringEncryption() : base(Vector, Password) { }

        static StringEncryption()
        {
            // This runs before the first instance is built and replaces the shared static arrays
            // with 32-byte slices, which gives a 256-bit block; Password starts one byte later
            // than Vector.
            Vector = Vector.Skip(256).Take(32).ToArray();
            Password = Password.Skip(257).Take(32).ToArray();
        }

        public string Encrypt(string data, Encoding encoding = null)
        {
            return Convert.ToBase64String(base.Encrypt((encoding ?? Encoding.UTF8).GetBytes(data)));
        }
        public string Decrypt(string data, Encoding encoding = null)
        {
            return (encoding ?? Encoding.UTF8).GetString(Decrypt(Convert.FromBase64String(data)));
        }
    }
}

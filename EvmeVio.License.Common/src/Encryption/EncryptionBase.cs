/*
 * Encrypts and decrypts byte arrays with Rijndael in CBC mode, using a key and initialization
 * vector fixed when a subclass constructs the base. The block size comes from the vector's length
 * in bits, and the constructor requires it to be a nonzero power of two. Each Encrypt or Decrypt
 * call builds and disposes its own cipher, so no cipher state carries over between calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace EvmeVio.License.Common.Encryption
{
    public abstract class EncryptionBase
    {
        private readonly byte[] _initVector;
        private readonly int _keySize;
        private readonly byte[] _password;

        protected EncryptionBase(byte[] vector, byte[] password)
        {
            _initVector = vector;
            _password = password;
            _keySize = _initVector.Length*8;
            // Clearing the lowest set bit leaves zero only for a power of two: a 32-byte vector
            // gives 256 and passes, while a 24-byte one gives 192, and 192 & 191 = 128, so it
            // throws.
            if (_keySize == 0 || (_keySize & (_keySize - 1)) != 0)
                throw new ArgumentException("Password have to be a lenth with a power of two");
        }
        protected byte[] Encrypt(byte[] data)
        {
            var passwordBytes = _password;
            using (var symmetricKey = new RijndaelManaged())
            {
                // The block size is set to the vector's length so the vector fits as the CBC IV,
                // and the password array is passed in as the key.
                symmetricKey.BlockSize = _keySize;
                symmetricKey.Mode = CipherMode.CBC;
                using (var encryptor = symmetricKey.CreateEncryptor(passwordBytes, _initVector))
                {
                    using (var ms = new MemoryStream())
                    using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        cs.Write(data, 0, data.Length);
                        // This writes the final padded block; without it, the last partial block
                        // would be missing from the stream's bytes.
                        cs.FlushFinalBlock();

                        return ms.ToArray();
                    }
                }
            }
        }

        protected byte[] Decrypt(byte[] data)
        {
            var passwordBytes = _password;
            using (var symmetricKey = new RijndaelManaged())
            {
                symmetricKey.BlockSize = _keySize;
                symmetricKey.Mode = CipherMode.CBC;
                using (var decryptor = symmetricKey.CreateDecryptor(passwordBytes, _initVector))
                {
                    using (var memoryStream = new MemoryStream(data))
                    {
                        using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                        {
                            // Padding only ever adds bytes, so the plaintext fits in a buffer the
                            // size of the ciphertext, and Take(r) keeps only the bytes the read
                            // returned.
                            var b = new byte[data.Length];
                            var r = cryptoStream.Read(b, 0, b.Length);
                            return b.Take(r).ToArray();
                        }
                    }
                }
            }
        }


        // Key material placeholder; supply the real 1024 bytes.
        internal static byte[] Vector = new byte[1024];

        // Key material placeholder; supply the real 1024 bytes.
        internal static byte[] Password = new byte[1024];
    }
}

/*
 * Wraps BouncyCastle RSA with PKCS#1 v1.5 padding for strings exchanged as Base64. Keys are read
 * as PEM: the decrypt methods take the PEM text as a string, while EncryptWithPublic reads an
 * embedded resource named "Keyfile.ppk" located through the Cryptography type. Each call processes
 * one RSA block, so the input must fit within one key-size block.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.OpenSsl;

namespace EvmeVio.Application.Activation
{
    internal class Cryptography
    {
        /// <summary>
        /// Initialised for decryption with a public key, so it reverses an operation made with the
        /// matching private key. The PEM must hold a public key object, or the cast fails.
        /// </summary>
        internal static string RsaDecryptWithPublic(string base64Input, string publicKey)
        {
            var bytesToDecrypt = Convert.FromBase64String(base64Input);

            //get a stream from the string
            var decryptEngine = new Pkcs1Encoding(new RsaEngine());

            using (var txtreader = new StringReader(publicKey))
            {
                var keyParameter = (AsymmetricKeyParameter)new PemReader(txtreader).ReadObject();

                decryptEngine.Init(false, keyParameter);
            }

            var decrypted = Encoding.UTF8.GetString(decryptEngine.ProcessBlock(bytesToDecrypt, 0, bytesToDecrypt.Length));
            return decrypted;
        }

        internal static string RsaDecryptWithPrivate(string base64Input, string privateKey)
        {
            var bytesToDecrypt = Convert.FromBase64String(base64Input);

            //get a stream from the string
            var decryptEngine = new Pkcs1Encoding(new RsaEngine());

            using (var txtreader = new StringReader(privateKey))
            {
                // Expects a PEM holding a full key pair; only the private half is used.
                var keyPair = (AsymmetricCipherKeyPair)new PemReader(txtreader).ReadObject();

                decryptEngine.Init(false, keyPair.Private);
            }

            var decrypted = Encoding.UTF8.GetString(decryptEngine.ProcessBlock(bytesToDecrypt, 0, bytesToDecrypt.Length));
            return decrypted;
        }

        public static string EncryptWithPublic(string clearText)
        {
            var bytesToEncrypt = Encoding.UTF8.GetBytes(clearText);

            var encryptEngine = new Pkcs1Encoding(new RsaEngine());

            // If the resource is missing, the stream is null and the StreamReader constructor
            // throws.
            using (var txtreader = new StreamReader(typeof(Cryptography).Assembly.GetManifestResourceStream(typeof(Cryptography), "Keyfile.ppk")))
            {
                var keyParameter = (AsymmetricKeyParameter)new PemReader(txtreader).ReadObject();

                encryptEngine.Init(true, keyParameter);
            }

            // The clear text is UTF-8 encoded before encryption, and the ciphertext is returned as
            // Base64.
            var encrypted = Convert.ToBase64String(encryptEngine.ProcessBlock(bytesToEncrypt, 0, bytesToEncrypt.Length));
            return encrypted;
        }
    }
}

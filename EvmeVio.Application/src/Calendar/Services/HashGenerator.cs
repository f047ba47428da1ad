/*
 * Turns a string into a fixed-length uppercase hex key. GenerateKey serializes the value with
 * BinaryFormatter into bytes, hashes the bytes with MD5 and writes the 16 digest bytes as 32 hex
 * characters. Failures are not thrown; they end as a null key, so callers must handle null.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace EvmeVio.Application.Calendar.Services
{
    class HashGenerator
    {
        private static readonly object locker = new object();

        public static string GenerateKey(string source)
        {
            try
            {
                // If serialization fails, ObjectToByteArray returns null, and ComputeHash then
                // catches the ArgumentNullException from MD5, so the result is a null key.
                return ComputeHash(ObjectToByteArray(source));
            }
            catch (AmbiguousMatchException)
            {
                return null;
            }
        }

        internal static string ComputeHash(byte[] objectAsBytes)
        {
            var md5 = new MD5CryptoServiceProvider();
            try
            {
                var result = md5.ComputeHash(objectAsBytes);

                // Build the final string by converting each byte
                // into hex and appending it to a StringBuilder
                var sb = new StringBuilder();
                for (var i = 0; i < result.Length; i++)
                {
                    // X2 writes each byte as two uppercase hex digits, e.g. 10 becomes "0A", so
                    // every key has the same length.
                    sb.Append(result[i].ToString("X2"));
                }

                // And return it
                return sb.ToString();
            }
            catch (ArgumentNullException)
            {
                return null;
            }
        }

        private static byte[] ObjectToByteArray(Object objectToSerialize)
        {
            var fs = new MemoryStream();
            var formatter = new BinaryFormatter();
            try
            {
                // The static lock lets only one Serialize call run at a time across all callers.
                lock (locker)
                {
                    formatter.Serialize(fs, objectToSerialize);
                }
                return fs.ToArray();
            }
            catch (SerializationException)
            {
                return null;
            }
            finally
            {
                fs.Close();
            }
        }
    }
}

/*
 * Wraps a key string and turns it into the per-request header token. ToAuthString packs the key
 * with the machine name, user, CPU, BIOS and MAC identifiers and the current time into JSON. It
 * hashes that JSON with MD5, then wraps an encrypted Base64 copy plus the checksum in a second
 * Base64 JSON. ToString and FromString convert only the key through StringEncryption, and equality
 * and hashing also depend only on the key.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using EvmeVio.License.API.MISC;
using EvmeVio.License.Common.Encryption;
using Newtonsoft.Json;

namespace EvmeVio.License.API.Authentication
{
    public class Auth
    {
        /// <summary>
        /// Holds text such as "license;{id}" or a server auth reply, and is the only state Equals
        /// and GetHashCode compare.
        /// </summary>
        internal string AuthKey { get; set; }

        #region System Info
        private string MachineName
        {
            get
            {
                return Environment.MachineName;
            }
        }

        private string Username
        {
            get
            {
                return Environment.UserName;
            }
        }

        private string CpuId
        {
            get
            {
                return EnvironmentInfo.CpuInfo;
            }
        }

        private string BiosSerial
        {
            get
            {
                return EnvironmentInfo.BiosSerial;
            }
        }

        private string MacAddress
        {
            get
            {
                return EnvironmentInfo.MacAddress;
            }
        }

        private DateTime CurrentDateTime
        {
            get
            {
                // Uses local time, so tokens built at different moments carry different timestamps
                // and checksums.
                return DateTime.Now;
            }
        }
        #endregion
        #region Constructor

        // Needed for FromString method
        private Auth()
        {
        }

        internal Auth(string key)
        {
            AuthKey = key;
        }

        #endregion


        public override string ToString()
        {
            var str = new StringEncryption();
            // Only AuthKey is encrypted, and the machine details are not part of this form.
            return str.Encrypt(AuthKey);
        }


        public static Auth FromString(string serialized)
        {
            var str = new StringEncryption();
            return new Auth { AuthKey = str.Decrypt(serialized) };
        }

        protected bool Equals(Auth other)
        {
            return string.Equals(AuthKey, other.AuthKey);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means a subclass instance never equals a base Auth with the
            // same key.
            if (obj.GetType() != GetType()) return false;
            return Equals((Auth)obj);
        }

        public override int GetHashCode()
        {
#pragma warning disable RECS0145 // Avoid checking same condition twice in an expression
            // A null key hashes to 0, consistent with Equals treating two null keys as equal.
            return AuthKey == null ? 0 : AuthKey.GetHashCode();
#pragma warning restore RECS0145 // Avoid checking same condition twice in an expression
        }

        internal string ToAuthString()
        {
            var json = new StringWriter();
            var jsonSerializer = new JsonSerializer();
            jsonSerializer.Serialize(json, new
            { 
                auth = AuthKey, 
                machine_name = MachineName,
                username = Username,
                cpu_id = CpuId,
                bios_serial = BiosSerial, 
                mac_address = MacAddress,
                dt = CurrentDateTime
            });

            //Convert the DTO to an Auth checksum
            var byteArray = Encoding.UTF8.GetBytes(json.ToString());
            // Hashes the exact UTF-8 JSON bytes into 32 uppercase hex digits, and the same bytes
            // are Base64-encoded and encrypted into param below.
            var hashedString = string.Join("", MD5.Create().ComputeHash(byteArray).Select(b => b.ToString("X2")).ToArray());

            var json2 = new StringWriter();
            jsonSerializer.Serialize(json2, new
            {
                param = new StringEncryption().Encrypt(Convert.ToBase64String(byteArray)),
                checksum = hashedString

            });
            byteArray = Encoding.UTF8.GetBytes(json2.ToString());
            // Returns Base64 of the outer JSON {param, checksum}, which WebRequest sends as the
            // "mc-auth-key" header.
            return Convert.ToBase64String(byteArray);
        }
    }
}

/*
 * Holds an OAuth token pair and its expiry, and converts it to and from a single string for token
 * stores by joining the three fields with "::" and passing the result through SimpleAES.
 */
using System;
using EvmeVio.OAuth;

namespace EvmeVio.Components.APIWrapper.OAuth
{
    public class Authorization
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime AccessTokenValidUntil { get; set; }

        public override string ToString()
        {
            // The expiry is written with ToBinary so that FromBinary restores both the ticks and
            // the DateTimeKind.
            return new SimpleAES().EncryptToString($"{this.AccessToken}::{this.RefreshToken}::{this.AccessTokenValidUntil.ToBinary()}");
        }

        public static Authorization FromString(string str)
        {
            var decryptedString = new SimpleAES().DecryptString(str);
            return Authorization.ParseString(decryptedString);
        }

        private static Authorization ParseString(string decryptString)
        {
            // RemoveEmptyEntries drops blank fields, so an empty access or refresh token leaves
            // fewer than three parts and the check below throws; a field that itself contains "::"
            // yields more than three parts.
            var info = decryptString.Split(new[] {"::"}, StringSplitOptions.RemoveEmptyEntries);
            if (info.Length != 3)
            {
                throw new ArgumentOutOfRangeException(nameof(decryptString));
            }

            var result = new Authorization
            {
                AccessToken = info[0],
                RefreshToken = info[1],
                AccessTokenValidUntil = DateTime.FromBinary(long.Parse(info[2]))
            };
            return result;
        }
    }
}

/*
 * Holds an access token, refresh token and expiry and round-trips them through one encrypted
 * string: ToString joins the three with "::" and encrypts them with SimpleAES, and FromString
 * decrypts, splits and rebuilds them.
 */
using System;

namespace EvmeVio.OAuth
{
    public class Authorization
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }

        public DateTime AccessTokenValidUntil { get; set; }

        public override string ToString()
        {
            return new SimpleAES().EncryptToString($"{AccessToken}::{RefreshToken}::{AccessTokenValidUntil.ToBinary()}");
        }

        public static Authorization FromString(string str)
        {
            var decryptString = new SimpleAES().DecryptString(str);
            return ParseString(decryptString);
        }

        private static Authorization ParseString(string decryptString)
        {
            // Empty pieces are dropped, so a null or empty token leaves fewer than three parts and
            // the string is rejected, as is a token that itself contains "::".
            var values = decryptString.Split(new[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
            if (values.Length != 3)
                throw new ArgumentOutOfRangeException(nameof(decryptString));
            return new Authorization {
                AccessToken = values[0],
                RefreshToken = values[1],
                AccessTokenValidUntil = DateTime.FromBinary(long.Parse(values[2]))
            };
        }
    }
}

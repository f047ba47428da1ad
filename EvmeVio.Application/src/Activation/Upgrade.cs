using System;
using EvmeVio.Application.Activation;

namespace EvmeVio.Application.Activation
{
    /// <summary>
    /// Holds a secret from the upgrade service. It is valid only for this machine's HardwareKey and
    /// only near the time it was issued.
    /// </summary>
    public class Upgrade
    {
        /// <summary>
        /// holts RSA with the goal of time and hwkey assertion
        /// </summary>
        public string Secret;

        public Upgrade() { }
        public Upgrade(UpgradeResult result)
        {
            Secret = result.secret;
        }
        public Upgrade(string secret)
        {
            Secret = secret;
        }

        /// <summary>
        /// This is checked again on every read, against the current hardware and the local clock.
        /// </summary>
        public bool Valid { get { return Test(Secret); } }

        private static string Decrypt(string secret)
        {
            return Cryptography.RsaDecryptWithPublic(secret, ActivationConfig.PublicK);
        }

        internal static bool Test(string secret)
        {
            if (string.IsNullOrEmpty(secret)) return false;

            // The decrypted text must have exactly two parts, "hardwareKey;timestamp"; any other
            // number of ';' separators fails.
            var decrypted = Decrypt(secret).Split(';');
            if (decrypted == null || decrypted.Length != 2) return false;
            // A secret issued for another machine's HardwareKey is rejected.
            if (decrypted[0] != ActivationService.CurrentHardware.HardwareKey) return false;
            DateTime clientTimestamp;
            if (!DateTime.TryParse(decrypted[1], out clientTimestamp)) return false;

            // we shouldn't be allowing clients to create new signature files
            // so reducing the time to 3days of "painless" operation.
            // 3 days is also setup servers' inaccuracies, e.g. between different
            // timezones and manufacturing and release process is.
            if (Math.Abs(clientTimestamp.Subtract(DateTime.Now).TotalDays) > 3) return false;
            return true;
        }
    }
}

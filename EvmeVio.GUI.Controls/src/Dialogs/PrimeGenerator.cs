using System;

namespace EvmeVio.GUI.Controls.Dialogs
{
    /// <summary>
    /// Picks the prime the error report text is encoded with (SendErrorReportDialog.Encrypt): a
    /// random prime above every character code (65535) that still fits the five digits each
    /// encoded character is written with.
    /// </summary>
    internal static class PrimeGenerator
    {
        private static readonly Random Random = new Random();

        public static int GeneratePrime()
        {
            while (true)
            {
                int candidate = Random.Next(65537, 100000);
                if (IsPrime(candidate))
                    return candidate;
            }
        }

        private static bool IsPrime(int n)
        {
            if (n % 2 == 0)
                return false;
            for (int d = 3; d * d <= n; d += 2)
                if (n % d == 0)
                    return false;
            return true;
        }
    }
}

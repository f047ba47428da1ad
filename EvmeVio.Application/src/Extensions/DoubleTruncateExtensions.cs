using System;

namespace EvmeVio.Application
{
    /// <summary>
    /// Score helpers of the device modules (DravoNo, BackCheck).
    /// </summary>
    public static class DoubleTruncateExtensions
    {
        /// <summary>
        /// Cuts the value to the given number of decimals without rounding, e.g. 7.89 with 1 gives
        /// 7.8; -1 (no score) stays -1.
        /// </summary>
        public static double TruncateDigits(this double value, int digits)
        {
            double factor = Math.Pow(10, digits);
            return Math.Truncate(value * factor) / factor;
        }
    }
}

/*
 * Buckets a percentage into the body view's colour scale.
 */
namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    internal static class EasyTorqueCalculator
    {
        /// <summary>
        /// Each bound is exclusive, so 50.0 gives 2 while 49.9 gives 1; zero or less gives -1 and
        /// 110 or more gives 5.
        /// </summary>
        internal static int GetScaleValue(double percent)
        {
            if (percent <= 0.0)
            {
                return -1;
            }
            if (percent < 30.0)
            {
                return 0;
            }
            if (percent < 50.0)
            {
                return 1;
            }
            if (percent < 70.0)
            {
                return 2;
            }
            if (percent < 90.0)
            {
                return 3;
            }
            if (percent < 110.0)
            {
                return 4;
            }
            return 5;
        }
    }
}

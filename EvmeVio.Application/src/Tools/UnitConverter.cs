/*
 * Static helpers that convert speeds between mph and km/h and between km/h and m/s, plus a pair
 * that scales by a fixed factor of 0.239. kJToW divides by that factor, so it undoes WTokJ.
 */
namespace EvmeVio.Application.Tools
{
    public static class UnitConverter
    {
        public static double MphToKmh(double kmh)
        {
            // 1 mile is 1.609344 km, so 100 gives 160.9344.
            return (kmh*1.609344);
        }

        public static double KmhToMph(double mph)
        {
            return (mph/1.609344);
        }

        public static double kmhToMs(double kmh)
        {
            // 3.6 follows from 1000 m per 3600 s, so 36 km/h gives 10 m/s, and MsToKmh multiplies
            // it back.
            return kmh / 3.6;
        }

        public static double MsToKmh(double ms)
        {
            return ms * 3.6;
        }

        public static double WTokJ(double kiloWatt)
        {
            return kiloWatt * 0.239;
        }

        public static double kJToW(double kiloJoule)
        {
            return kiloJoule / 0.239;
        }

        public static double RunnerMsTokJ(double ms)
        {
            return 0.0;
        }
    }
}

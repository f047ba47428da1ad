/*
 * Maps a resting pulse to a scale value by finding its range in Module.Configuration.ScaleValues.
 */
using System.Linq;

namespace EvmeVio.Modules.RequiredModules.Ruhepuls
{
    class PulsCalculator
    {
        internal static int GetPulsValue(double puls)
        {
            // -1 means no pulse; -1 is also returned when there is no configuration, no ranges or
            // no match.
            if (puls == -1)
            {
                return -1;
            }

            Configuration config = Module.Configuration;
            if (config == null)
            {
                return -1;
            }

            if (config.ScaleValues == null)
            {
                return -1;
            }

            foreach (ScaleValueConfiguration value in config.ScaleValues)
            {
                // Min is inclusive and Max exclusive, and -1 leaves that side open; the first
                // match wins. With Min 60 and Max 80, 79.9 matches but 80 does not.
                if ((value.Min != -1 && puls >= value.Min && value.Max != -1 && puls < value.Max) ||
                    (value.Min == -1 && value.Max != -1 && puls < value.Max) ||
                    (value.Min != -1 && puls >= value.Min && value.Max == -1))
                {
                    return value.Value;
                }
            }

            return -1;
        }
    }
}

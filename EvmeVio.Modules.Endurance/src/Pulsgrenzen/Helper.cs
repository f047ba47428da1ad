/*
 * Formats pulse and load ranges as display strings and computes training heart-rate zones with the
 * Karvonen method. The calculator keeps its zone percentages in static fields shared by every
 * caller, so a value written through its setters affects every later CalcKarvonenformel call.
 * CalcKarvonenformel estimates maximum pulse from age and fills both the 1 and 2 bound fields of
 * the passed set from its resting pulse.
 */
using System;

using System.Globalization;
using EvmeVio.Modules.Endurance.Stufentest;

namespace EvmeVio.Modules.Endurance.Pulsgrenzen {
    public static class Helper {
        /// <summary>
        /// Appends the suffix only when source is 0; any other source value returns the plain
        /// range.
        /// </summary>
        public static string CreateString(double v1, double v2, int source) {
            string retVal =  CreateString(v1, v2);
            if (source == 0) retVal += " (AS)";
            return retVal;
        }
        public static string CreateString(int v1, int v2) {
            return CreateString((double)v1, (double)v2);
        }

        /// <summary>
        /// Non-positive values count as absent: (80, 120) gives "80 - 120", (80, 0) gives "80", (0,
        /// 120) gives "120" and (0, 0) gives an empty string.
        /// </summary>
        public static string CreateString(double v1, double v2) {
            string retVal = "";
            if (v1 > 0) retVal = v1.ToString();
            if (v1 > 0 && v2 > 0) retVal += " - ";
            if (v2 > 0) retVal += v2.ToString();
            return retVal;
        }
        /// <summary>
        /// Math.Round rounds halves to even by default, so 72.5 becomes "72" and 73.5 becomes "74".
        /// </summary>
        internal static string CreateString(double value) {
            return ((int)Math.Round(value, 0)).ToString(CultureInfo.CurrentCulture);
        }
        /// <summary>
        /// The lower check runs first, so when both bounds are non-positive the result is the
        /// "&lt;" form, e.g. (0, 0) gives "&lt; 0".
        /// </summary>
        internal static string CreateLoadString(double lower, double upper) {
            if (lower <= 0) {
                return "< " + upper.ToString();
            }
            if (upper <= 0) {
                return "> " + lower.ToString();
            }
            return lower.ToString() + " - " + upper.ToString();
        }
    }


    public static class KarvonenformelCalculator {
        private static double _RecomUpperPercentage = -1;
        private static double _RecomLowerPercentage = -1;
        /// <summary>
        /// The defaults form adjoining bands, GA1 50-60, GA2 60-70, GA3 70-85 and GA4 85-100
        /// percent, with each upper value equal to the next band's lower value.
        /// </summary>
        private static double _GA4UpperPercentage = 100;
        private static double _GA4LowerPercentage = 85;
        private static double _GA3UpperPercentage = 85;
        private static double _GA3LowerPercentage = 70;
        private static double _GA2UpperPercentage = 70;
        private static double _GA2LowerPercentage = 60;
        private static double _GA1UpperPercentage = 60;
        private static double _GA1LowerPercentage = 50;

        /// <summary>
        /// These write-only setters replace the shared static percentages, so the new values apply
        /// to every later calculation in the process.
        /// </summary>
        internal static double RecomUpper {
            set {
                _RecomUpperPercentage = value;
            }
        }
        internal static double RecomLower {
            set {
                _RecomLowerPercentage = value;
            }
        }

        internal static double GA1Upper {
            set {
                _GA1UpperPercentage = value;
            }
        }
        internal static double GA1Lower {
            set {
                _GA1LowerPercentage = value;
            }
        }

        internal static double GA2Upper {
            set {
                _GA2UpperPercentage = value;
            }
        }
        internal static double GA2Lower {
            set {
                _GA2LowerPercentage = value;
            }
        }

        internal static double GA3Upper {
            set {
                _GA3UpperPercentage = value;
            }
        }
        internal static double GA3Lower {
            set {
                _GA3LowerPercentage = value;
            }
        }

        internal static double GA4Upper {
            set {
                _GA4UpperPercentage = value;
            }
        }
        internal static double GA4Lower {
            set {
                _GA4LowerPercentage = value;
            }
        }

        /// <summary>
        /// The result is truncated toward zero: age 40 gives 208 - 28 = 180, and age 45 gives 208 -
        /// 31.5 = 176.5, cast to 176.
        /// </summary>
        internal static int GetMaxPulse(int age) {
            return (int)(208 - (.7 * age));
        }

        /// <summary>
        /// Leaves the set untouched unless RuhePuls is greater than -1. Otherwise it marks the set
        /// as Karvonen-sourced and fills both max pulses and all sixteen bounds.
        /// </summary>
        internal static void CalcKarvonenformel(ref PulsgrenzenSet set, int age) {
            if (set.RuhePuls > -1) {
                set.SourceType = ModuleUI.StufentestSourceType.Karvonenformel;
                int max = GetMaxPulse(age);
                set.MaxPulse = set.MaxPulse2 = GetMaxPulse(age);
                // Each bound is rest + round((max - rest) * pct / 100). With max 180 and rest 60,
                // GA4 upper is 60 + 120 = 180, GA4 lower is 60 + 102 = 162 and GA1 lower is 60 +
                // 60 = 120.
                set.GA4UpperPuls1 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA4UpperPercentage / 100));
                set.GA4LowerPuls1 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA4LowerPercentage / 100));

                set.GA3UpperPuls1 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA3UpperPercentage / 100));
                set.GA3LowerPuls1 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA3LowerPercentage / 100));

                set.GA2UpperPuls1 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA2UpperPercentage / 100));
                set.GA2LowerPuls1 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA2LowerPercentage / 100));

                set.GA1UpperPuls1 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA1UpperPercentage / 100));
                set.GA1LowerPuls1 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA1LowerPercentage / 100));

                // max is recomputed from the same age, so the second group of bounds comes out
                // identical to the first.
                max = GetMaxPulse(age);
                set.GA4UpperPuls2 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA4UpperPercentage / 100));
                set.GA4LowerPuls2 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA4LowerPercentage / 100));

                set.GA3UpperPuls2 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA3UpperPercentage / 100));
                set.GA3LowerPuls2 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA3LowerPercentage / 100));

                set.GA2UpperPuls2 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA2UpperPercentage / 100));
                set.GA2LowerPuls2 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA2LowerPercentage / 100));

                set.GA1UpperPuls2 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA1UpperPercentage / 100));
                set.GA1LowerPuls2 = set.RuhePuls + (int)Math.Round((max - set.RuhePuls) * (_GA1LowerPercentage / 100));
            }
        }
    }
}

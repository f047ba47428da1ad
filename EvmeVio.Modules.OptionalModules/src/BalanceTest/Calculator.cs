/*
 * Turns the raw balance-test trials held in a ModuleData into derived scores and writes them back
 * onto the same object. GetScores is the entry point. It combines the six trials of each direction
 * and side into one reach distance through ValueCombine. It then builds composite scores against
 * arm or leg length, and absolute left/right differences. The value -1 marks a missing or unusable
 * value throughout, and each helper passes it on instead of computing with it.
 */
using System;

namespace EvmeVio.Modules.OptionalModules.BalanceTest
{
    /// <summary>
    /// The BT calculator. Calculates derived values without influencing UI
    /// </summary>
    public static class Calculator
    {
        /// <summary>
        /// Recalculates derived sum and difference results
        /// </summary>
        /// <param name="md">the module</param>
        public static void GetScores(ModuleData md)
        {
            // The twelve reach distances are stored first because the leg-side differences further
            // down read these stored fields rather than recomputing them; moving this block below
            // them would feed those differences old values.
            md.ReachDistancePMLeft = ReachDistancePMLeft(md);
            md.ReachDistanceANLeft = ReachDistanceANLeft(md);
            md.ReachDistancePLLeft = ReachDistancePLLeft(md);
            md.ReachDistanceMELeft = ReachDistanceMELeft(md);
            md.ReachDistanceSLLeft = ReachDistanceSLLeft(md);
            md.ReachDistanceILLeft = ReachDistanceILLeft(md);

            md.ReachDistancePMRight = ReachDistancePMRight(md);
            md.ReachDistanceANRight = ReachDistanceANRight(md);
            md.ReachDistancePLRight = ReachDistancePLRight(md);
            md.ReachDistanceMERight = ReachDistanceMERight(md);
            md.ReachDistanceSLRight = ReachDistanceSLRight(md);
            md.ReachDistanceILRight = ReachDistanceILRight(md);

            // Upper-body composites use the ME, SL and IL reach distances against arm length; they
            // recompute the reach distances from the trial fields, which GetScores itself never
            // writes.
            md.CompositeScoreObenLinks = CompositeFormula(ReachDistanceMELeft(md), ReachDistanceSLLeft(md), ReachDistanceILLeft(md), md.ArmlaengeL);
            md.CompositeScoreObenRechts = CompositeFormula(ReachDistanceMERight(md), ReachDistanceSLRight(md), ReachDistanceILRight(md), md.ArmlaengeR);

            // Both branches set the IL, ME and SL differences alike; only SeitendifferenzAL
            // depends on this check, and when either arm length is -1 it is not assigned at all
            // and keeps whatever value it held before.
            if (md.ArmlaengeL == -1 || md.ArmlaengeR == -1)
            {
                md.SeitendifferenzIL = Seitendifferenz(ReachDistanceILLeft(md), ReachDistanceILRight(md));
                md.SeitendifferenzME = Seitendifferenz(ReachDistanceMELeft(md), ReachDistanceMERight(md));
                md.SeitendifferenzSL = Seitendifferenz(ReachDistanceSLLeft(md), ReachDistanceSLRight(md));
            }
            else
            {
                md.SeitendifferenzIL = Seitendifferenz(ReachDistanceILLeft(md), ReachDistanceILRight(md));
                md.SeitendifferenzME = Seitendifferenz(ReachDistanceMELeft(md), ReachDistanceMERight(md));
                md.SeitendifferenzSL = Seitendifferenz(ReachDistanceSLLeft(md), ReachDistanceSLRight(md));
                // Example: arm lengths 72 and 70 give 2; the result never tells which side is
                // longer.
                md.SeitendifferenzAL = Seitendifferenz(md.ArmlaengeL, md.ArmlaengeR);
            }

            // Same pattern for the legs: SeitendifferenzBL is assigned only when neither leg
            // length is -1, while the AN, PL and PM differences come from the reach-distance
            // fields stored at the top.
            if (md.BeinlaengeL == -1 || md.BeinlaengeR == -1)
            {
                md.SeitendifferenzAN = Seitendifferenz(md.ReachDistanceANLeft, md.ReachDistanceANRight);
                md.SeitendifferenzPL = Seitendifferenz(md.ReachDistancePLLeft, md.ReachDistancePLRight);
                md.SeitendifferenzPM = Seitendifferenz(md.ReachDistancePMLeft, md.ReachDistancePMRight);
            }
            else
            {
                md.SeitendifferenzAN = Seitendifferenz(md.ReachDistanceANLeft, md.ReachDistanceANRight);
                md.SeitendifferenzPL = Seitendifferenz(md.ReachDistancePLLeft, md.ReachDistancePLRight);
                md.SeitendifferenzPM = Seitendifferenz(md.ReachDistancePMLeft, md.ReachDistancePMRight);
                md.SeitendifferenzBL = Seitendifferenz(md.BeinlaengeL, md.BeinlaengeR);
            }

            // Lower-body composites combine PM, AN and PL with leg length; a -1 from any reach
            // distance or a missing leg length yields -1.
            md.CompositeScoreUntenLinks = CompositeFormula(ReachDistancePMLeft(md), ReachDistanceANLeft(md), ReachDistancePLLeft(md), md.BeinlaengeL);
            md.CompositeScoreUntenRechts = CompositeFormula(ReachDistancePMRight(md), ReachDistanceANRight(md), ReachDistancePLRight(md), md.BeinlaengeR);
        }

        #region Derived values

        /* derived values of the raw data */

        private static double Seitendifferenz(double valueLeft, double valueRight)
        {
            // Only the exact value -1 counts as missing here; other negative inputs still produce
            // an absolute difference. Example: 42 and 45 give 3, while 42 and -1 give -1.
            if (valueLeft == -1 || valueRight == -1)
                return -1;
            return Math.Abs(valueLeft - valueRight);
        }

        /* Seitendifferenz in Prozent */
        public static double SeitendifferenzInProzent(double valueLeft, double valueRight, out BadSide badSide)
        {
            // Any negative input, the -1 marker included, returns -1, and BadSide.Unevaluated
            // records that no comparison was made.
            if (valueLeft < 0 || valueRight < 0)
            {
                badSide = BadSide.Unevaluated;
                return -1;
            }

            double result;
            if (valueLeft < valueRight)
            {
                // The gap is taken as a percentage of the larger value. Example: left 45, right 50
                // gives 100 * 5 / 50 = 10, which meets the 10 percent limit, so the left side is
                // flagged.
                result = 100 * (valueRight - valueLeft) / valueRight;
                //LOGIC: 10% soll eine Grenze darstellen welche zu Beachten ist.
                badSide = result >= 10 ? BadSide.Left : BadSide.Equal;
            }
            else
            {
                // Reached when left is larger or both are equal; equal values give 0 and
                // BadSide.Equal, but two zeros give 0 / 0, which is NaN for doubles.
                result = 100 * (valueLeft - valueRight) / valueLeft;

                if (valueRight < valueLeft)
                {
                    // Example: left 50, right 46 gives 8, under the limit, so the sides count as
                    // equal.
                    badSide = result >= 10 ? BadSide.Right : BadSide.Equal;
                }
                else
                {
                    badSide = BadSide.Equal;
                }
            }
            return result;
        }

        private static double CompositeFormula(double reach1, double reach2, double reach3, double limbLength)
        {
            // Any non-positive input returns -1, which also catches the -1 coming from incomplete
            // trials. Example: reaches 60, 70 and 80 with limb length 90 give 210 / 270 * 100,
            // about 77.8.
            if (reach1 <= 0 || reach2 <= 0 || reach3 <= 0 || limbLength <= 0)
                return -1;

            //LOGIC: Composite-Score ist der Mittelwert der drei Reach-Distance-Werte bezogen auf 
            //LOGIC: den Mittelwert der drei Extremitäten in Bezug zur Anfangsgröße der Extremität. Prozentangabe 
            return (((reach1 + reach2 + reach3) / (3 * limbLength)) * 100);
        }

        /// <summary>
        /// Combines values by the average of the last three or the best of six
        /// </summary>
        /// <param name="v1">value1</param>
        /// <param name="v2">value2</param>
        /// <param name="v3">value3</param>
        /// <param name="v4">value4</param>
        /// <param name="v5">value5</param>
        /// <param name="v6">value6</param>
        /// <param name="combineMethod">the combine method</param>
        /// <returns>result</returns>
        private static double ValueCombine(double v1, double v2, double v3, double v4, double v5, double v6,
            BTCombineMethod combineMethod)
        {
            //LOGIC: mid or best of value sets
            if (combineMethod == BTCombineMethod.BestOfSix)
            {
                // Best of six takes the largest of all six trials, so a -1 in some trials is
                // ignored as long as one trial is larger.
                return MaxValueOfSix(v1, v2, v3, v4, v5, v6);
            }
            else
            {
                // Any other combine method uses only trials four to six and ignores the first
                // three entirely.
                return MedianOfThree(v4, v5, v6);
            }
        }

        /// <summary>
        /// Creates the average of three values
        /// </summary>
        /// <param name="v1">value1</param>
        /// <param name="v2">value2</param>
        /// <param name="v3">value3</param>
        /// <returns>averaged value</returns>
        public static double MedianOfThree(double v1, double v2, double v3)
        {
            // Returns the arithmetic mean: 10, 20 and 60 give 30. A single non-positive trial
            // makes the whole result -1.
            if (v1 <= 0 || v2 <= 0 || v3 <= 0)
                return -1;
            else
                return (v1 + v2 + v3) / 3;
        }

        /// <summary>
        /// Gets the best value of six values
        /// </summary>
        /// <param name="v1">value1</param>
        /// <param name="v2">value2</param>
        /// <param name="v3">value3</param>
        /// <param name="v4">value4</param>
        /// <param name="v5">value5</param>
        /// <param name="v6">value6</param>
        /// <returns>best value</returns>
        public static double MaxValueOfSix(double v1, double v2, double v3, double v4, double v5, double v6)
        {
            // No -1 check is made here: a missing trial loses to any positive value. All six at -1
            // give -1, and all six at 0 give 0, and CompositeFormula rejects both.
            return Math.Max(
                        Math.Max(
                            Math.Max(
                                Math.Max(
                                    Math.Max(v1, v2),
                                        v3),
                                   v4),
                               v5),
                           v6);
        }

        #endregion

        /* proxy to access reach distances as Combined-Values */
        #region Reach Distance (Combine the three measurements into one)

        public static double ReachDistancePMLeft(ModuleData md)
        {
            // Each proxy passes the six trials of one direction and side in order 1 to 6, so
            // trials 4 to 6 are the ones averaged when best-of-six is not selected.
            return ValueCombine(md.MeasurementPM1L, md.MeasurementPM2L, md.MeasurementPM3L, md.MeasurementPM4L, md.MeasurementPM5L, md.MeasurementPM6L, md.CombineMethod);
        }

        public static double ReachDistancePMRight(ModuleData md)
        {
            return ValueCombine(md.MeasurementPM1R, md.MeasurementPM2R, md.MeasurementPM3R, md.MeasurementPM4R, md.MeasurementPM5R, md.MeasurementPM6R, md.CombineMethod);
        }

        public static double ReachDistanceANLeft(ModuleData md)
        {
            return ValueCombine(md.MeasurementAN1L, md.MeasurementAN2L, md.MeasurementAN3L, md.MeasurementAN4L, md.MeasurementAN5L, md.MeasurementAN6L, md.CombineMethod);
        }

        public static double ReachDistanceANRight(ModuleData md)
        {
            return ValueCombine(md.MeasurementAN1R, md.MeasurementAN2R, md.MeasurementAN3R, md.MeasurementAN4R, md.MeasurementAN5R, md.MeasurementAN6R, md.CombineMethod);
        }

        public static double ReachDistancePLLeft(ModuleData md)
        {
            return ValueCombine(md.MeasurementPL1L, md.MeasurementPL2L, md.MeasurementPL3L, md.MeasurementPL4L, md.MeasurementPL5L, md.MeasurementPL6L, md.CombineMethod);
        }

        public static double ReachDistancePLRight(ModuleData md)
        {
            return ValueCombine(md.MeasurementPL1R, md.MeasurementPL2R, md.MeasurementPL3R, md.MeasurementPL4R, md.MeasurementPL5R, md.MeasurementPL6R, md.CombineMethod);
        }

        public static double ReachDistanceMELeft(ModuleData md)
        {
            return ValueCombine(md.MeasurementME1L, md.MeasurementME2L, md.MeasurementME3L, md.MeasurementME4L, md.MeasurementME5L, md.MeasurementME6L, md.CombineMethod);
        }

        public static double ReachDistanceMERight(ModuleData md)
        {
            return ValueCombine(md.MeasurementME1R, md.MeasurementME2R, md.MeasurementME3R, md.MeasurementME4R, md.MeasurementME5R, md.MeasurementME6R, md.CombineMethod);
        }

        public static double ReachDistanceSLLeft(ModuleData md)
        {
            return ValueCombine(md.MeasurementSL1L, md.MeasurementSL2L, md.MeasurementSL3L, md.MeasurementSL4L, md.MeasurementSL5L, md.MeasurementSL6L, md.CombineMethod);
        }

        public static double ReachDistanceSLRight(ModuleData md)
        {
            return ValueCombine(md.MeasurementSL1R, md.MeasurementSL2R, md.MeasurementSL3R, md.MeasurementSL4R, md.MeasurementSL5R, md.MeasurementSL6R, md.CombineMethod);
        }

        public static double ReachDistanceILLeft(ModuleData md)
        {
            return ValueCombine(md.MeasurementIL1L, md.MeasurementIL2L, md.MeasurementIL3L, md.MeasurementIL4L, md.MeasurementIL5L, md.MeasurementIL6L, md.CombineMethod);
        }

        public static double ReachDistanceILRight(ModuleData md)
        {
            return ValueCombine(md.MeasurementIL1R, md.MeasurementIL2R, md.MeasurementIL3R, md.MeasurementIL4R, md.MeasurementIL5R, md.MeasurementIL6R, md.CombineMethod);
        }

        #endregion
    }
}

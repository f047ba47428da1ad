/*
 * Converts raw measurement results into scale points through five stateless lookups that share no
 * data and can be called in any order. Each lookup maps a small integer range with a switch and
 * returns -1 for any result outside that range.
 */
namespace EvmeVio.Modules.Endurance.ClueMedical
{
    /// <summary>
    /// No scale available for this module, so create one with the following values:
    /// 
    /// Values from VHF Messungen:
    /// Ergebnis 5 -> 0 Punkte, 4 -> 1 Punkt, 3 -> 2 Punkte, 2 -> 3 Punkte, 1 -> 4 Punkte
    /// 
    /// HRVCV:
    /// Ergebnis 1 -> 1 Punkt, 2 -> 3 Punkte, 3 -> 5 Punkte, 4 -> 4 Punkte, 5 -> 3 Punkte, 6 -> 2 Punkte, 7 -> 1 Punkt, 8 -> 0 Punkte, 9 -> 1 Punkt
    /// 
    /// Stress:
    /// Ergebnis 1 -> 0 Punkte, 2 -> 1 Punkt, 3 -> 4 Punkte, 4 -> 3 Punkte, 5 -> 2 Punkte
    /// 
    /// Balance:
    /// Ergebnis 1 -> 0 Punkte, 2 -> 2 Punkte, 3 -> 1 Punkt, 4 -> 0 Punkte, 5 -> 0 Punkte
    /// 
    /// </summary>
    internal static class ClueMedicalScaleValues
    {
        /// <summary>
        /// Inverts the 1–5 result as points = 5 - result, so result 2 gives 3 points; 0, 6 or any
        /// other value gives -1.
        /// </summary>
        internal static int GetVhfScaleValue(int result)
        {
            switch (result)
            {
                case 1:
                    return 4;
                case 2:
                    return 3;
                case 3:
                    return 2;
                case 4:
                    return 1;
                case 5:
                    return 0;
            }
            // -1 is the out-of-range marker in all five lookups; being negative, it cannot be
            // mistaken for a real score, which runs from 0 to 5.
            return -1;
        }

        /// <summary>
        /// Points peak at 5 for result 3, then drop by one per step to 0 at result 8; result 9
        /// climbs back to 1, and values outside 1–9 give -1.
        /// </summary>
        internal static int GetHrvcvScaleValue(int result)
        {
            switch (result)
            {
                case 1:
                    return 1;
                case 2:
                    return 3;
                case 3:
                    return 5;
                case 4:
                    return 4;
                case 5:
                    return 3;
                case 6:
                    return 2;
                case 7:
                    return 1;
                case 8:
                    return 0;
                case 9:
                    return 1;
            }
            return -1;
        }

        /// <summary>
        /// Result 3 scores highest (4 points) and result 5 falls to 2, while results 1 and 2 give
        /// only 0 and 1.
        /// </summary>
        internal static int GetStressScaleValue(int result)
        {
            switch (result)
            {
                case 1:
                    return 0;
                case 2:
                    return 1;
                case 3:
                    return 4;
                case 4:
                    return 3;
                case 5:
                    return 2;
            }
            return -1;
        }

        /// <summary>
        /// Only results 2 and 3 earn points (2 and 1); results 1, 4 and 5 all give a valid 0.
        /// </summary>
        internal static int GetBalanceScaleValue(int result)
        {
            switch (result)
            {
                case 1:
                    return 0;
                case 2:
                    return 2;
                case 3:
                    return 1;
                case 4:
                    return 0;
                case 5:
                    return 0;
            }
            return -1;
        }

        /// <summary>
        /// Same mapping as GetVhfScaleValue, so result 4 gives 1 point and result 5 gives 0.
        /// </summary>
        internal static int GetGesamtScaleValue(int result)
        {
            switch (result)
            {
                case 1:
                    return 4;
                case 2:
                    return 3;
                case 3:
                    return 2;
                case 4:
                    return 1;
                case 5:
                    return 0;
            }
            return -1;
        }
    }
}

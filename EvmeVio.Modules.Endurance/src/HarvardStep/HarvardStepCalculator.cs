/*
 * Turns three input values into a Harvard step index and then rates that index from 4 down to 0
 * using age and gender bands. The two methods share no state, so a caller stores the result of
 * GetIndex and later passes it to GetIndexValue. A lower index gives a higher rating number.
 */
using System;

namespace EvmeVio.Modules.Endurance.HarvardStep
{
    class HarvardStepCalculator
    {
        /// <summary>
        /// Sums the three inputs, subtracts 200 and divides by ten. For example, 70, 120 and 100
        /// give (290 - 200) / 10 = 9.0. The result is never negative, so it can never equal -1.
        /// </summary>
        internal static double GetIndex(double rp, double bp, double ep)
        {
            double index = ((rp + bp + ep) - 200) / 10;
            // A negative result is clamped to 0, so it still gets the top rating.
            // A result of exactly 0 is kept.
            if (index < 0)
	            index = 0;
	        else
	            index = Math.Round(index,2);
        	// The result has at most two decimals. Rounding uses the default midpoint-to-even
        	// rule, so 9.125 comes back as 9.12.
        	return index;
        }

        /// <summary>
        /// Chooses a table by gender: 0 picks the first table and any other value picks the second.
        /// It then chooses an age bracket: under 20, 20-29, 30-39, 40-49 or 50 and over. Negative
        /// ages land in the first bracket. Inside each bracket the thresholds cover every real
        /// number.
        /// </summary>
        internal static int GetIndexValue(double index, int age, int gender)
        {
            // -1 is the unset marker in the stored data, so it passes through unrated instead of
            // scoring as a very low index.
            if (index == -1)
                return -1;

            /* männlich */
            if (gender == 0)
            {
                /* 0-19 Jahre */
                if (age < 20)
                {
                    // Example: 16.5 falls in the inclusive 16 to 17 band and rates 1, while 17.01
                    // rates 0.
                    if (index < 10)
                        return 4;
                    if (index >= 10 && index < 13)
                        return 3;
                    if (index >= 13 && index < 16)
                        return 2;
                    if (index >= 16 && index <= 17)
                        return 1;
                    if (index > 17)
                        return 0;
                }
                /* 20-29 Jahre */
                else if (age >= 20 && age < 30)
                {
                    if (index < 10)
                        return 4;
                    if (index >= 10 && index < 13)
                        return 3;
                    if (index >= 13 && index < 16)
                        return 2;
                    if (index >= 16 && index <= 17)
                        return 1;
                    if (index > 17)
                        return 0;
                }
                /* 30-39 Jahre */
                else if (age >= 30 && age < 40)
                {
                    if (index < 10)
                        return 4;
                    if (index >= 10 && index < 13)
                        return 3;
                    if (index >= 13 && index < 15)
                        return 2;
                    if (index >= 15 && index <= 17)
                        return 1;
                    if (index > 17)
                        return 0;
                }
                /* 40-49 Jahre */
                else if (age >= 40 && age < 50)
                {
                    // From age 40 on, the thresholds drop by one, so an index of 9 rates 3 here
                    // but 4 in the younger brackets.
                    if (index < 9)
                        return 4;
                    if (index >= 9 && index < 12)
                        return 3;
                    if (index >= 12 && index < 15)
                        return 2;
                    if (index >= 15 && index <= 16)
                        return 1;
                    if (index > 16)
                        return 0;
                }
                /* ab 50 Jahre */
                else if (age >= 50)
                {
                    if (index < 9)
                        return 4;
                    if (index >= 9 && index < 12)
                        return 3;
                    if (index >= 12 && index < 14)
                        return 2;
                    if (index >= 14 && index <= 16)
                        return 1;
                    if (index > 16)
                        return 0;
                }
            }
            /* weiblich */
            else
            {
                /* 0-19 Jahre */
                if (age < 20)
                {
                    // The second table starts higher: 10.5 rates 4 here but 3 in the first table.
                    if (index < 11)
                        return 4;
                    if (index >= 11 && index < 15)
                        return 3;
                    if (index >= 15 && index < 17)
                        return 2;
                    if (index >= 17 && index <= 18)
                        return 1;
                    if (index > 18)
                        return 0;
                }
                /* 20-29 Jahre */
                else if (age >= 20 && age < 30)
                {
                    if (index < 11)
                        return 4;
                    if (index >= 11 && index < 15)
                        return 3;
                    if (index >= 15 && index < 17)
                        return 2;
                    if (index >= 17 && index <= 18)
                        return 1;
                    if (index > 18)
                        return 0;
                }
                /* 30-39 Jahre */
                else if (age >= 30 && age < 40)
                {
                    if (index < 11)
                        return 4;
                    if (index >= 11 && index < 15)
                        return 3;
                    if (index >= 15 && index < 17)
                        return 2;
                    if (index >= 17 && index <= 18)
                        return 1;
                    if (index > 18)
                        return 0;
                }
                /* 40-49 Jahre */
                else if (age >= 40 && age < 50)
                {
                    if (index < 10)
                        return 4;
                    if (index >= 10 && index < 13)
                        return 3;
                    if (index >= 13 && index < 15)
                        return 2;
                    if (index >= 15 && index <= 16)
                        return 1;
                    if (index > 16)
                        return 0;
                }
                /* ab 50 Jahre */
                else if (age >= 50)
                {
                    // Here the band for 3 runs from 9 up to, but not including, 13. So 12.5 rates
                    // 3, while the first table's 50+ bracket rates it 2.
                    if (index < 9)
                        return 4;
                    if (index >= 9 && index < 13)
                        return 3;
                    if (index >= 13 && index < 15)
                        return 2;
                    if (index >= 15 && index <= 16)
                        return 1;
                    if (index > 16)
                        return 0;
                }
            }

            // Reached only when every comparison failed, which for a double means NaN.
            return -1;
        }
    }
}

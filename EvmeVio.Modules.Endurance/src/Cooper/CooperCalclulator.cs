/*
 * Maps a distance in metres to a class from 1 to 6 and to a value read from a table in 100 m
 * steps. GetIndex picks a band by gender code and age, then compares the distance in kilometres
 * against five thresholds, so longer distances give lower class numbers. GetO2Aufnahme snaps the
 * distance to the nearest 100 m and reads a fixed table. Both methods are static and keep no
 * state, and both return -1 when no class or table entry applies.
 */
using System;

namespace EvmeVio.Modules.Endurance.Cooper
{
    class CooperCalclulator
    {
        /// <summary>
        /// Gender 0 selects the men's table and any other value selects the women's table; age is
        /// in whole years. The input -1 is returned unchanged as -1 so an unset distance stays
        /// unset, and every other value is divided by 1000 before the band comparisons, so callers
        /// pass metres.
        /// </summary>
        internal static int GetIndex(double strecke, int age, int gender)
        {
            if (strecke == -1)
            {
                return -1;
            }
            // Example: 2500 m becomes 2.5 km. Every threshold below is in km, so without this step
            // nearly any real distance would exceed the top threshold and land in class 1.
            strecke /= 1000; //in Kilometer eintragen lassen


            /* Männlich */
            if (gender == 0)
            {
                // Men's bands are under 30, 30 to 39, 40 to 49, 50 to 59 and 60 or older, so every
                // integer age falls into exactly one band; unlike the women's table there is no
                // separate under-20 band.
                if (age < 30)
                {
                    // Example: a 25-year-old man running 2500 m gives 2.5 km, which fails the
                    // first three tests, matches 2.4 to 2.64 and returns 3.
                    if (strecke < 1.95)
                    {
                        return 6;
                    }
                    else if (strecke >= 1.95 && strecke < 2.11)
                    {
                        return 5;
                    }
                    else if (strecke >= 2.11 && strecke < 2.4)
                    {
                        return 4;
                    }
                    else if (strecke >= 2.4 && strecke < 2.64)
                    {
                        return 3;
                    }
                    else if (strecke >= 2.64 && strecke <= 2.82)
                    {
                        // Only the class 2 range closes its upper end, so exactly 2.82 km still
                        // scores 2 and class 1 needs strictly more; every band in both tables
                        // splits the same way.
                        return 2;
                    }
                    else if (strecke > 2.82)
                    {
                        // Together the six tests cover every finite distance, so a band never
                        // falls through for a real number; only NaN fails every comparison and
                        // reaches the final return.
                        return 1;
                    }
                }

                else if (age >= 30 && age < 40)
                {
                    if (strecke < 1.89)
                    {
                        return 6;
                    }
                    else if (strecke >= 1.89 && strecke < 2.1)
                    {
                        return 5;
                    }
                    else if (strecke >= 2.1 && strecke < 2.34)
                    {
                        return 4;
                    }
                    else if (strecke >= 2.34 && strecke < 2.51)
                    {
                        return 3;
                    }
                    else if (strecke >= 2.51 && strecke <= 2.7)
                    {
                        return 2;
                    }
                    else if (strecke > 2.7)
                    {
                        return 1;
                    }
                }

                else if (age >= 40 && age < 50)
                {
                    if (strecke < 1.82)
                    {
                        return 6;
                    }
                    else if (strecke >= 1.82 && strecke < 2.0)
                    {
                        return 5;
                    }
                    else if (strecke >= 2.0 && strecke < 2.24)
                    {
                        return 4;
                    }
                    else if (strecke >= 2.24 && strecke < 2.46)
                    {
                        return 3;
                    }
                    else if (strecke >= 2.46 && strecke <= 2.64)
                    {
                        return 2;
                    }
                    else if (strecke > 2.64)
                    {
                        return 1;
                    }
                }
                else if (age >= 50 && age < 60)
                {
                    if (strecke < 1.65)
                    {
                        return 6;
                    }
                    else if (strecke >= 1.65 && strecke < 1.87)
                    {
                        return 5;
                    }
                    else if (strecke >= 1.87 && strecke < 2.1)
                    {
                        return 4;
                    }
                    else if (strecke >= 2.1 && strecke < 2.32)
                    {
                        return 3;
                    }
                    else if (strecke >= 2.32 && strecke <= 2.53)
                    {
                        return 2;
                    }
                    else if (strecke > 2.53)
                    {
                        return 1;
                    }
                }

                else if (age >= 60)
                {
                    // Men aged 60 and above share this one band, with no upper age limit.
                    if (strecke < 1.39)
                    {
                        return 6;
                    }
                    else if (strecke >= 1.39 && strecke < 1.65)
                    {
                        return 5;
                    }
                    else if (strecke >= 1.65 && strecke < 1.94)
                    {
                        return 4;
                    }
                    else if (strecke >= 1.94 && strecke < 2.13)
                    {
                        return 3;
                    }
                    else if (strecke >= 2.13 && strecke <= 2.48)
                    {
                        return 2;
                    }
                    else if (strecke > 2.48)
                    {
                        return 1;
                    }
                }
            }
            else
            {
                // Women's bands start with an under-20 band and then step by ten years up to 49;
                // women aged 50 or more match none of these and use the shared table after this
                // chain.
                if (age < 20) //Frauen
                {
                    if (strecke < 1.54)
                    {
                        return 6;
                    }
                    else if (strecke >= 1.54 && strecke < 1.79)
                    {
                        return 5;
                    }
                    else if (strecke >= 1.79 && strecke < 1.97)
                    {
                        return 4;
                    }
                    else if (strecke >= 1.97 && strecke < 2.16)
                    {
                        return 3;
                    }
                    else if (strecke >= 2.16 && strecke <= 2.32)
                    {
                        return 2;
                    }
                    else if (strecke > 2.32)
                    {
                        return 1;
                    }
                }

                else if (age >= 20 && age < 30)//Frauen
                {
                    // Example: a 24-year-old woman at 2000 m gives 2.0 km, which lies in the 1.90
                    // to 2.08 range and returns 3.
                    if (strecke < 1.50)
                    {
                        return 6;
                    }
                    else if (strecke >= 1.50 && strecke < 1.70)
                    {
                        return 5;
                    }
                    else if (strecke >= 1.70 && strecke < 1.90)
                    {
                        return 4;
                    }
                    else if (strecke >= 1.90 && strecke < 2.08)
                    {
                        return 3;
                    }
                    else if (strecke >= 2.08 && strecke <= 2.22)
                    {
                        return 2;
                    }
                    else if (strecke > 2.22)
                    {
                        return 1;
                    }
                }

                else if (age >= 30 && age < 40) //Frauen
                {
                    if (strecke < 1.41)
                    {
                        return 6;
                    }
                    else if (strecke >= 1.41 && strecke < 1.58)
                    {
                        return 5;
                    }
                    else if (strecke >= 1.58 && strecke < 1.79)
                    {
                        return 4;
                    }
                    else if (strecke >= 1.79 && strecke < 2.0)
                    {
                        return 3;
                    }
                    else if (strecke >= 2.0 && strecke <= 2.14)
                    {
                        return 2;
                    }
                    else if (strecke > 2.14)
                    {
                        return 1;
                    }
                }
                else if (age >= 40 && age < 50) //Frauen
                {
                    if (strecke < 1.34)
                    {
                        return 6;
                    }
                    else if (strecke >= 1.34 && strecke < 1.50)
                    {
                        return 5;
                    }
                    else if (strecke >= 1.50 && strecke < 1.70)
                    {
                        return 4;
                    }
                    else if (strecke >= 1.70 && strecke < 1.90)
                    {
                        return 3;
                    }
                    else if (strecke >= 1.90 && strecke <= 2.08)
                    {
                        return 2;
                    }
                    else if (strecke > 2.08)
                    {
                        return 1;
                    }
                }
                // Reached by women aged 50 or older, since each women's band above returns for any
                // finite distance; example: a 55-year-old woman at 1800 m gives 1.8 km, between
                // 1.76 and 1.89 inclusive, and returns 2.
                if (strecke < 1.25)
                {
                    return 6;
                }
                else if (strecke >= 1.25 && strecke < 1.39)
                {
                    return 5;
                }
                else if (strecke >= 1.39 && strecke < 1.58)
                {
                    return 4;
                }
                else if (strecke >= 1.58 && strecke < 1.76)
                {
                    return 3;
                }
                else if (strecke >= 1.76 && strecke <= 1.89)
                {
                    return 2;
                }
                else if (strecke > 1.89)
                {
                    return 1;
                }
            }
            // Reached only when no comparison succeeded, which the band tests allow just for a NaN
            // distance.
            return -1; ;
        }


        /// <summary>
        /// Takes metres, unlike the kilometre comparisons in GetIndex, and returns the entry for
        /// the distance rounded to the nearest 100 m, or -1 when that rounded distance lies outside
        /// 1500 to 3800 m.
        /// </summary>
        internal static double GetO2Aufnahme(double strecke)
        {
            // Math.Round with no mode rounds halves to even, so 2450 m gives 24.5, rounds to 24
            // and reads the 2400 entry, while 2550 m gives 25.5, rounds to 26 and reads 2600; the
            // unset value -1 rounds to 0 and falls to default.
            switch ((int)(100 * (Math.Round(strecke / 100, 0))))
            {
                case (1500): return 28.2;
                case (1600): return 29.9;
                case (1700): return 31.6;
                case (1800): return 33.8;
                case (1900): return 35.0;
                case (2000): return 36.7;
                case (2100): return 38.4;
                case (2200): return 40.1;
                case (2300): return 41.7;
                case (2400): return 43.4;
                case (2500): return 45.1;
                case (2600): return 46.9;
                case (2700): return 48.6;
                case (2800): return 50.4;
                case (2900): return 52.1;
                case (3000): return 53.8;
                case (3100): return 55.5;
                case (3200): return 57.2;
                case (3300): return 58.9;
                case (3400): return 60.6;
                case (3500): return 62.3;
                case (3600): return 64.0;
                case (3700): return 65.7;
                case (3800): return 67.4;
                // Distances rounding below 1500 or above 3800 m, including 0, have no entry.
                default: return -1;
            }
        }
    }
}

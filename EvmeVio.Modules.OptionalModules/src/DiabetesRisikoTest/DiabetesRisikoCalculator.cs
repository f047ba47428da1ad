/*
 * Holds the score tables for the diabetes risk test, with -1 meaning "missing" throughout. Age is
 * turned into points, total points into a risk percentage, and that percentage into a scale index
 * and display text. GetResultIndex separately sorts the points into a result from 0 to 3. It
 * raises the result by one when a glucose reading reaches the lower threshold for its unit, and
 * sets hasDiabetes when the reading reaches the upper one. The result index then selects the
 * result text, education text and hint.
 */
using System;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;

namespace EvmeVio.Modules.OptionalModules.DiabetesRisikoTest
{
    using Application = EvmeVio.Localization.Application;

    public static class DiabetesRisikoCalculator
    {
        #region Types
        public enum GlukoseMeasureTye
        {
            HbA1cProzent,
            HbA1cMmolProMol,
            GlukoseMgProDl,
            GlokoseMmolProL
        }

        #endregion

        #region Get points, risc, map risc, get text

        /// <summary>
        /// Age is measured against DateTime.Now. Under 35 gives 0 points and 35–39 gives 1. From 40
        /// each five-year band adds 3 points: 40–44 gives 4, up to 70–74 giving 22, and 75 or older
        /// gives 25. For example, age 52 gives 10 points.
        /// </summary>
        internal static int GetAgePoints(Customer currentCustomer)
        {
            int points = currentCustomer.GetAge(DateTime.Now);
            if (points < 35)
            {
                return 0;
            }
            else if (points < 40)
            {
                return 1;
            }
            else if (points < 45)
            {
                return 4;
            }
            else if (points < 50)
            {
                return 7;
            }
            else if (points < 55)
            {
                return 10;
            }
            else if (points < 60)
            {
                return 13;
            }
            else if (points < 65)
            {
                return 16;
            }
            else if (points < 70)
            {
                return 19;
            }
            else if (points < 75)
            {
                return 22;
            }

            return 25;
        }

        /// <summary>
        /// Each bound is exclusive, and -1 passes through unchanged. For example, 60 points falls
        /// in the 56–62 band and gives 5. A score of 105 or more gives 100.
        /// </summary>
        internal static int GetDiabetesRiscInPercent(int points)
        {
            if (points == -1)
            {
                return -1;
            }
            else if (points < 39)
            {
                return 0;
            }
            else if (points < 46)
            {
                return 1;
            }
            else if (points < 56)
            {
                return 2;
            }
            else if (points < 63)
            {
                return 5;
            }
            else if (points < 70)
            {
                return 10;
            }
            else if (points < 75)
            {
                return 20;
            }
            else if (points < 78)
            {
                return 30;
            }
            else if (points < 81)
            {
                return 40;
            }
            else if (points < 90)
            {
                return 50;
            }
            else if (points < 105)
            {
                return 80;
            }

            return 100;
        }

        /// <summary>
        /// Only the exact percentages produced by GetDiabetesRiscInPercent have their own index,
        /// running from 9 for 0 down to 1 for 50. The values 80, 100 and any other number fall
        /// through to index 0. For example, 5 maps to 6.
        /// </summary>
        internal static int MapRiscToScaleIndex(int risc)
        {
            if (risc == -1)
            {
                return -1;
            }
            else if (risc == 0)
            {
                return 9;
            }
            else if (risc == 1)
            {
                return 8;
            }
            else if (risc == 2)
            {
                return 7;
            }
            else if (risc == 5)
            {
                return 6;
            }
            else if (risc == 10)
            {
                return 5;
            }
            else if (risc == 20)
            {
                return 4;
            }
            else if (risc == 30)
            {
                return 3;
            }
            else if (risc == 40)
            {
                return 2;
            }
            else if (risc == 50)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// -1 becomes empty text, and any other value becomes its decimal string.
        /// </summary>
        internal static string GetSimpleRiscText(int risc)
        {
            if (risc == -1)
            {
                return string.Empty;
            }

            return risc.ToString();
        }

        /// <summary>
        /// Only the arguments 0, 1 and 2 have their own texts. Every other value, including -1,
        /// gets the "more than ten" text.
        /// </summary>
        internal static string GetComplexRiscText(int risc)
        {
            switch (risc)
            {
                case 2:
                    return Application.Diabetes_SixToTen;

                case 1:
                    return Application.Diabetes_TwoToFive;

                case 0:
                    return Application.Diabetes_LessThanTwo;
            }

            return Application.Diabetes_MoreThanTen;
        }

        #endregion

        #region Get result

        /// <summary>
        /// Points below 46 give result 0, 46–56 give 1, 57–63 give 2 and above 63 give 3, while -1
        /// points leave the result at -1. If glucose is -1, that result is returned with
        /// hasDiabetes false. Otherwise hasDiabetes depends on the upper threshold for the unit,
        /// and a reading at or above the lower threshold adds one, capped at 3. For example, 50
        /// points with 110 mg/dl gives 1, then 2, and no diabetes. With -1 points and 110 mg/dl,
        /// the result is Math.Min(3, 0), which is 0.
        /// </summary>
        internal static int GetResultIndex(int points, double glukose, out bool hasDiabetes, GlukoseMeasureTye measureType)
        {
            int result = -1;

            if (points > -1)
            {
                if (points < 46)
                {
                    result = 0;
                }
                else if (points < 57)
                {
                    result = 1;
                }
                else if (points <= 63)
                {
                    result = 2;
                }
                else
                {
                    hasDiabetes = false;
                    result = 3;
                }
            }

            // glukose fehlt
            if (glukose == -1)
            {
                hasDiabetes = false;
                return result;
            }

            // Mit Diabetes
            if ((measureType == GlukoseMeasureTye.HbA1cProzent && glukose >= 6.5) ||
                (measureType == GlukoseMeasureTye.HbA1cMmolProMol && glukose >= 48) ||
                (measureType == GlukoseMeasureTye.GlukoseMgProDl && glukose >= 126) ||
                (measureType == GlukoseMeasureTye.GlokoseMmolProL && glukose >= 7))
            {
                hasDiabetes = true;
            }
            else
            {
                hasDiabetes = false;
            }

            // check up
            if ((measureType == GlukoseMeasureTye.HbA1cProzent && glukose < 5.7) ||
                (measureType == GlukoseMeasureTye.HbA1cMmolProMol && glukose < 39) ||
                (measureType == GlukoseMeasureTye.GlukoseMgProDl && glukose < 100) ||
                (measureType == GlukoseMeasureTye.GlokoseMmolProL && glukose < 5.6))
            {
                return result;
            }

            // Math.Min keeps result 3 from becoming 4.
            return Math.Min(3, result + 1);

        }

        /// <summary>
        /// Result 3, -1 and any other value not listed all get the high-risk text.
        /// </summary>
        internal static string GetResultText(int result)
        {
            switch (result)
            {
                case 0:
                    return Application.Diabetes_LowRisk;

                case 1:
                    return Application.Diabetes_StillLowRisk;

                case 2:
                    return Application.Diabetes_ModerateRisk;
            }

            return Application.Diabetes_HighRisk;
        }

        /// <summary>
        /// The moderate and high texts are each followed by a blank line. When hasDiabetes is true,
        /// its text replaces everything instead of being appended. Results 0, 1 and -1 produce an
        /// empty string unless hasDiabetes is true.
        /// </summary>
        internal static string GetResultEducation(int result, bool hasDiabetes)
        {
            string text = string.Empty;

            if (result == 2)
            {
                text += Application.Diabetes_EduModerateRisk;
                text += "\r\n\r\n";
            }

            if (result == 3)
            {
                text += Application.Diabetes_EduHighRisk;
                text += "\r\n\r\n";
            }

            if (hasDiabetes)
            {
                text = Application.Diabetes_EduAlreadyDiabetes;
            }

            return text;
        }

        /// <summary>
        /// Result 0 has no hint. Result 3, -1 and any other value not listed get the diabetes hint.
        /// </summary>
        internal static string GetResultHint(int result)
        {
            switch (result)
            {
                case 0:
                    return string.Empty;

                case 1:
                    return Application.Diabetes_HintIndex1;

                case 2:
                    return Application.Diabetes_HintIndex2;

            }

            return Application.Diabetes_HintDiabetes;
        }

        #endregion
    }
}

/*
 * Computes a daily rate from size, weight, a gender code and age with a gender-split linear
 * formula, rounded to two decimals. Any code other than Male uses the second formula. Above a BMI
 * of 30 the weight is first moved toward size minus 100.
 */
using EvmeVio.Application.DataObjects;
using System;

namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
 static class MinimumVolumeCalculator
    {
        internal static double CalcMinimumVolume(double size, double weight, int gender, int age, double bmi)
        {
            double result;

            if (bmi > 30.0)
            {
                double msize = size - 100.0; //Richardson
                // Example: size 180 and weight 120 give 80 + 40 * 0.25 = 90.
                weight= msize + (weight - msize)*0.25;
            }
            
            
            if (gender == (int)Customer.GenderType.Male)
            {
                result = 66.47 + (13.7 * weight) + (5.0 * size) - (6.8 * age);
            }
            else
            {
                result = 655.1 + (9.6 * weight) + (1.8 * size) - (4.7 * age);
            }


            return Math.Round(result,2);

        }
    }
}

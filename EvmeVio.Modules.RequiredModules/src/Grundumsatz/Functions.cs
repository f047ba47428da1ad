/*
 * Computes a basal metabolic rate in kilocalories from weight, size and age with a separate linear
 * formula per gender, and converts between kilocalories and kilojoules with the factor 4.186; the
 * kilojoule variant is the kilocalorie result times that factor.
 */
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.Tanita;

namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
    static class Functions
    {
        internal static double BMRHarrisBenedictBrocaKCal(Customer.GenderType gender, double weight, double size, double age)
        {
            // Any gender other than Male takes the second formula; male, weight 80, size 180, age
            // 40 gives 272 + 2754 - 272 - 961 = 1793.
            return gender == Customer.GenderType.Male
                ? 3.4 * weight + 15.3 * size - 6.8 * age - 961.0
                : 2.4 * weight + 9.0 * size - 4.7 * age - 65.0;
        }

        internal static double BMRHarrisBenedictBrocaKJ(Customer.GenderType gender, double weight, double size, double age)
        {
            return Functions.BMRHarrisBenedictBrocaKCal(gender, weight, size, age) * 4.186;
        }

        internal static double KJtoKCal(double kJ)
        {
            return kJ / 4.186;
        }

        internal static double KCaltoKJ(double kCal)
        {
            return kCal * 4.186;
        }

    }
}

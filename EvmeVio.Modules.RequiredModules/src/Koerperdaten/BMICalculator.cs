/*
 * Computes body mass index from height in centimetres and weight, and maps a BMI or a height onto
 * point scores. CalcBMI produces the value that GetRiscfactorPoints and GetBMIValue take. Each
 * method uses -1 as the marker for missing input and hands a -1 input straight back. GetBMIValue
 * reads Module.Configuration, and a configured external calculator takes precedence over the
 * configured scale ranges.
 */
using EvmeVio.Application;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    internal static class BMICalculator
    {
        #region Methods

        internal static double CalcBMI(double size, double weight)
        {
            // Zero or negative input yields -1 instead of dividing by zero.
            if (weight <= 0 || size <= 0)
                return -1;

            // Example: size 180 and weight 81 give 1.8 m, and 81 / 3.24 = 25.0, rounded to two
            // places.
            var convertedSize = size/100;
            return System.Math.Round(weight/(convertedSize*convertedSize), 2);
        }

        internal static int GetRiscfactorPoints(double bmi)
        {
            if (bmi == -1)
                return -1;
            // Each bound is inclusive: a BMI of 25.0 gives 2 points, while 25.01 gives 3.
            if (bmi <= 19)
                return 0;
            if (bmi <= 23)
                return 1;
            if (bmi <= 25)
                return 2;
            if (bmi <= 30)
                return 3;
            if (bmi <= 35)
                return 7;
            return 8;
        }

        internal static int GetBMIValue(double bmi)
        {
            if (bmi == -1)
                return -1;

            var configuration = Module.Configuration;

            if (configuration == null)
                return -1;

            // When an external type name is configured, it receives the current customer's gender
            // and age, and getting no calculator instance means -1.
            if (!string.IsNullOrEmpty(configuration.ExternalCalculation))
            {
                var externalCalculator = System.Type.GetType(configuration.ExternalCalculation).TryCreateInstance() as ExternalBMIValueCalculator;
                if (externalCalculator == null)
                    return -1;
                return externalCalculator.GetBMIValue((Application.DataObjects.Customer.GenderType) ModuleBroker.Instance.CurrentCustomer.Gender, ModuleBroker.Instance.CurrentCustomer.GetAge(), bmi);
            }  

            if (configuration.ScaleValues == null)
                return -1;

            foreach (var scaleValue in configuration.ScaleValues)
            {
                // Min is inclusive, Max is exclusive, and -1 leaves that side open. The first
                // matching entry wins, and an entry with both bounds at -1 never matches. Example:
                // Min 25, Max 30 matches 25 but not 30.
                if ((scaleValue.Min != -1 && bmi >= scaleValue.Min && scaleValue.Max != -1 && bmi < scaleValue.Max) ||
                    (scaleValue.Min == -1 && scaleValue.Max != -1 && bmi < scaleValue.Max) ||
                    (scaleValue.Min != -1 && bmi >= scaleValue.Min && scaleValue.Max == -1))
                    return scaleValue.Value;
            }

            return -1;      
        }

        public static int GetDiabetesRiskPoints(double checkedSize)
        {
            if (checkedSize == -1)
                return -1;
            // These bounds are exclusive: 175.9 gives 5 points, while 176 gives 3.
            if (checkedSize < 152)
                return 11;
            if (checkedSize < 160)
                return 9;
            if (checkedSize < 168)
                return 7;
            if (checkedSize < 176)
                return 5;
            if (checkedSize < 184)
                return 3;
            if (checkedSize < 192)
                return 1;
            return 0;
        }
        #endregion
    }
}

/*
 * Checks text typed for a user-defined value and turns it into a number. It applies the configured
 * range and, for anything other than Double, rounds the result to an integer.
 */
namespace EvmeVio.Modules.OptionalModules.SimpleTest
{
    using Application.Modules;
    using System;

    public class ValueValidator
    {
        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public UserModuleValueType ValueType { get; set; }

        /// <summary>
        /// Returns true with double.MinValue for null or empty input, so "no value" counts as
        /// valid. Text that cannot be parsed in the current culture, or falls outside
        /// MinValue..MaxValue, returns false.
        /// </summary>
        public bool GetValidatedValue(string input, out double value)
        {
            try
            {
                if (string.IsNullOrEmpty(input))
                {
                    value = double.MinValue;
                    return true;
                }
                if (!double.TryParse(input, out value))
                {
                    return false;
                }

                if (value < this.MinValue)
                {
                    return false;
                }

                if (value > this.MaxValue)
                {
                    return false;
                }

                if (this.ValueType == UserModuleValueType.Double)
                {
                    return true;
                }

                // Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4. A value
                // outside the int range makes it throw, and the catch then reports failure with
                // double.MinValue.
                value = Convert.ToInt32(value);
                return true;
            }
            catch
            {
                value = double.MinValue;
                return false;
            }
        }
    }
}

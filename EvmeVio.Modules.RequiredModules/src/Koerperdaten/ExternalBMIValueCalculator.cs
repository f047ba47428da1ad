using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    /// <summary>
    /// This interface is used to inject an external class to provide the Körpermassendaten with an ExternalBMIValueCalculator without adding dependencies
    /// to other Modules.
    /// </summary>
    public interface ExternalBMIValueCalculator
    {
        /// <summary>
        /// The returned int is the rating for the given gender, age and BMI; the implementation is
        /// supplied from outside so this module needs no reference to the module that rates it.
        /// </summary>
        int GetBMIValue(Customer.GenderType gender, int age, double bmi);
    }
}

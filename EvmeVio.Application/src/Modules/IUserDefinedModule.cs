/*
 * Defines value kinds for user-defined modules and the contract for their configuration and
 * per-customer print data.
 */
namespace EvmeVio.Application.Modules
{
    public enum UserModuleValueType
    {
        IntValue,
        DoubleValue, 
        Scale10,
        Double,
        Integer
    }

    public interface IUserDefinedModule
    {
        AbstractModuleData GetPrintModuleData(string customerId);
        UserModuleContentConfiguration Configuration { set; get; }
    }
}

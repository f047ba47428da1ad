/*
 * A signature for any method that returns a waist value as a double for a customer id.
 */
namespace EvmeVio.Modules.OptionalModules.Umfangsmessung
{
    public delegate double GetWaistDelegate(string customerId);
}

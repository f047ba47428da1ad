/*
 * Delegates that supply a weight and height pair, either with no arguments or for a given customer
 * id.
 */
namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    public delegate KoerperdatenResult KoerperdatenService();

    public delegate KoerperdatenResult KoerperdatenPersistentService(string customerId);

    public struct KoerperdatenResult
    {
        public double Weight;
        public double Height;
    }
}

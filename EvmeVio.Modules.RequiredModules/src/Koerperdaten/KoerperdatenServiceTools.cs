/*
 * Reads the current customer's stored height and weight through the module service registered as
 * "Koerperdaten.persistent". Each method returns -1 when that service is unavailable or is not a
 * KoerperdatenPersistentService, which is the missing-value marker BMICalculator expects. Each
 * method invokes the service on its own with the customer's internal id, so reading both values
 * costs two calls.
 */
#region
using EvmeVio.Application.Broker;
#endregion

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    public static class KoerperdatenServiceTools
    {
        #region Methods

        public static double GetSizeFromService()
        {
            var size = -1d;

            if (ModuleBroker.Instance.ServiceAvailable("Koerperdaten.persistent"))
            {
                var service = ModuleBroker.Instance.GetModuleService("Koerperdaten.persistent") as KoerperdatenPersistentService;
                if (service != null)
                {
                    size = service.Invoke(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId).Height;
                }
            }

            return size;
        }

        public static double GetWeightFromService()
        {
            var weight = -1d;

            if (ModuleBroker.Instance.ServiceAvailable("Koerperdaten.persistent"))
            {
                var service = ModuleBroker.Instance.GetModuleService("Koerperdaten.persistent") as KoerperdatenPersistentService;
                if (service != null)
                {
                    weight = service.Invoke(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId).Weight;
                }
            }

            return weight;
        }

        #endregion
    }
}

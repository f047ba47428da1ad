/*
 * Lets the stylesheet call a module service by id with customer and check ids. It returns that
 * service's string, or an empty string when no such service is available.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Application.Printing
{
    public class XslServiceExtension
    {
        public string CallService(string serviceId, string customerId, string checkId)
        {
            //check if the service is available
            if (ModuleBroker.Instance.ServiceAvailable(serviceId))
            {
                var callXls = (CallXslServiceDelegate)ModuleBroker.Instance.GetModuleService(serviceId);
                return callXls(customerId, checkId);
            }
            return "";
        }
    }
}

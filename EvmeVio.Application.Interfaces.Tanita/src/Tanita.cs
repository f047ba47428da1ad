/*
 * Resolves the scale service again on every access by invoking the module broker's service for
 * "TanitaScale"; the result is null when that service is unavailable or is not an ITanitaScale.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Application.Interfaces.Tanita
{
    public static class Tanita
    {
        public static ITanitaScale Instance
        {
            get
            {
                if (!ModuleBroker.Instance.ServiceAvailable("TanitaScale"))
                    return null;

                return ModuleBroker.Instance.GetModuleService("TanitaScale").DynamicInvoke() as ITanitaScale;
            }
        }
    }
}

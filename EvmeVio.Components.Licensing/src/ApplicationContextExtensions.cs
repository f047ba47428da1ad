/*
 * Gives application code a one-call way to fetch the registered ILicenseComponent from an
 * IApplicationContext through its generic component lookup.
 */
using EvmeVio.ApplicationFramework;

namespace EvmeVio.Components.Licensing
{
    public static class ApplicationContextExtensions
    {   
        public static ILicenseComponent GetLicenseComponent(this IApplicationContext context)
        {
            return context.GetComponent<ILicenseComponent>();
        }
    }
}

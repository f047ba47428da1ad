/*
 * Adds a shortcut that fetches the registered ApiWrapperComponent from an application context and
 * returns it as IApiWrapper.
 */
using EvmeVio.ApplicationFramework;

namespace EvmeVio.Components.APIWrapper
{
    public static class ApplicationContextExtensions
    {
        public static IApiWrapper GetApi(this IApplicationContext context) => context.GetComponent<ApiWrapperComponent>();
    }
}

/*
 * Holds process-wide settings: the base address joined onto token URLs and a boolean flag.
 */
namespace EvmeVio.Components.APIWrapper.OAuth
{
    internal static class Configuration
    {
        public static string UrlBase { get; set; } = "https://auth.evmevio.com/";
        public static bool DefaultBrowser { get; set; } = true;
    }
}

/*
 * Process-wide static settings that any caller can change: a base URL and a browser flag, each
 * with a default.
 */
namespace EvmeVio.OAuth
{
    public static class Configuration
    {
        public static string UrlBase { get; set; } = "https://oauth.tokenhost.example/";
        public static bool DefaultBrowser { get; set; } = true;
    }
}

/*
 * Holds the endpoints and client credentials that the interceptor passes to every call; the base
 * URLs have defaults, while the keys, secret and scope stay null until set.
 */
namespace EvmeVio.Components.APIWrapper
{
    public class ApiConfiguration
    {
        public string ApiBaseUrl { get; set; } = "https://api.evmevio.example/";
        public string AuthBaseUrl { get; set; } = "https://auth.evmevio.example/";
        public string ClientSecret { get; set; }
        public string ClientKey { get; set; }
        public string Scope { get; set; }
        public string ApiKey { get; set; }
    }
}

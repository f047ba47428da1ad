/*
 * Runs one RestSharp request on a client with a logger; the result may be null.
 */
using RestSharp;

namespace EvmeVio.Components.APIWrapper.RestSharp
{
    internal interface IClientExecutor
    {
        object? Execute(IRestClient client, IRestRequest request, IApiLogger logger);
    }
}

/*
 * Runs a request with RestSharp's typed Execute, deserializes the body into TResultType, validates
 * the response and returns the data as object. The class is instantiated by reflection per return
 * type, which lets the interceptor handle calls whose result type is known only at run time.
 */
using System;
using System.Net;
using log4net;
using RestSharp;

namespace EvmeVio.Components.APIWrapper.RestSharp
{
    internal class GenericClientExecutor<TResultType> : IClientExecutor where TResultType : new()
    {
        public object Execute(IRestClient client, IRestRequest request, IApiLogger logger)
        {
            LogManager.GetLogger("Api").Debug($"Calling api on {request.Resource}");
            var start = DateTime.Now;
            var response = client.Execute<TResultType>(request);
            var duration = DateTime.Now - start;
            GenericClientExecutor<TResultType>.ValidateResponse(logger, response, start, duration);
            return response.Data;
        }

        private static void ValidateResponse(IApiLogger logger, IRestResponse<TResultType> response, DateTime start,
            TimeSpan duration)
        {
            LogManager.GetLogger("Api").Debug($"Response received from {response.ResponseUri}");
            // A null body counts as an error even with status OK, so an empty or undeserializable
            // OK response ends in ApiRemoteException.
            if (response.Data == null || response.StatusCode != HttpStatusCode.OK)
            {
                RestSharpHelper.ProcessServerErrors(logger, response, start, duration);
            }

            // This check is reached only when the status is OK and data is present, because
            // ProcessServerErrors always throws.
            if (response.ErrorException != null)
            {
                throw new ApiException(response.ErrorMessage, response.ErrorException);
            }

            logger?.Log(start, (int) duration.TotalMilliseconds, $"{response.ResponseUri}", (int) response.StatusCode,
                response.StatusDescription);
            LogManager.GetLogger("Api").Info($"{response.StatusCode} ({(int) duration.TotalMilliseconds} ms) {response.ResponseUri}");
        }
    }
}

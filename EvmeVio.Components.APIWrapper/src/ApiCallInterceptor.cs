/*
 * Handles every intercepted proxy call. It obtains a bearer-authorized RestSharp client, turns the
 * method's ApiCallAttribute and arguments into a request, runs it and stores the outcome as the
 * invocation's return value. Methods that return a Stream get the raw response bytes; all others
 * go through a GenericClientExecutor closed over the return type, which deserializes the body. The
 * configuration, token store and logger are fixed at construction and shared by every call through
 * the proxy, so a token saved by one call is reused by the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Castle.DynamicProxy;
using log4net;
using EvmeVio.Components.APIWrapper.RestSharp;
using RestSharp;

namespace EvmeVio.Components.APIWrapper
{
    internal class ApiCallInterceptor : IInterceptor
    {
        /// <summary>
        /// Not used for calls; each call builds its own client from this interceptor's
        /// configuration and the current bearer token.
        /// </summary>
        private static IRestClient _client;
        private readonly ApiConfiguration _configuration;
        private readonly IApiLogger _logger;
        private readonly ITokenStore _tokenStore;

        public ApiCallInterceptor(ApiConfiguration configuration, ITokenStore tokenStore, IApiLogger logger)
        {
            this._configuration = configuration;
            this._tokenStore = tokenStore;
            this._logger = logger;
        }

        public void Intercept(IInvocation invocation)
        {
            // A return type of Stream or any subclass selects the raw-bytes path; every other
            // return type is deserialized.
            if (typeof(Stream).IsAssignableFrom(invocation.Method.ReturnType))
            {
                this.InterceptWithStream(invocation);
                return;
            }

            this.InterceptWithData(invocation);
        }

        private void InterceptWithStream(IInvocation invocation)
        {
            var start = DateTime.Now;
            // The client is built on each call, so authorization failures surface on the
            // call rather than at proxy creation.
            var restClient = RestSharpHelper.CreateAuthorizedClient(this._configuration.ApiBaseUrl, this._tokenStore,
                this._configuration.ApiKey, this._configuration.ClientKey, this._configuration.ClientSecret,
                this._configuration.Scope);

            var request = RestSharpHelper.CreateRequestFromMethod(invocation.Method, invocation.Arguments);
            var response = restClient.Execute(request);
            var duration = DateTime.Now - start;
            LogManager.GetLogger("Api").Debug($"Response received from {response.ResponseUri}");
            // ProcessServerErrors always throws, so only OK responses reach the lines below.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                RestSharpHelper.ProcessServerErrors(this._logger, response, start, duration);
            }

            // An OK status can still carry a transport or read error, which is raised here as
            // ApiException.
            if (response.ErrorException != null)
            {
                throw new ApiException(response.ErrorMessage, response.ErrorException);
            }

            this._logger?.Log(start, (int) duration.TotalMilliseconds, $"{response.ResponseUri}", (int) response.StatusCode,
                response.StatusDescription);
            LogManager.GetLogger("Api").Info($"{response.StatusCode} ({(int) duration.TotalMilliseconds} ms) {response.ResponseUri}");
            // The body is handed back as a new MemoryStream over RawBytes, so the caller reads it
            // after the HTTP exchange has finished.
            invocation.ReturnValue = new MemoryStream(response.RawBytes);
        }

        private void InterceptWithData(IInvocation invocation)
        {
            // The executor type is closed over the method's return type at run time. Because
            // GenericClientExecutor requires new(), a return type without a public parameterless
            // constructor makes this line throw.
            var executor = typeof(GenericClientExecutor<>).MakeGenericType(invocation.Method.ReturnType);
            var restClient = RestSharpHelper.CreateAuthorizedClient(this._configuration.ApiBaseUrl, this._tokenStore,
                this._configuration.ApiKey, this._configuration.ClientKey, this._configuration.ClientSecret,
                this._configuration.Scope);

            var request = RestSharpHelper.CreateRequestFromMethod(invocation.Method, invocation.Arguments);
            // The executor is created through the non-generic IClientExecutor, so the typed
            // Execute call can be made without knowing the result type at compile time.
            var client = (IClientExecutor) Activator.CreateInstance(executor);
            var result = client.Execute(restClient, request, this._logger);
            invocation.ReturnValue = result;
        }
    }
}

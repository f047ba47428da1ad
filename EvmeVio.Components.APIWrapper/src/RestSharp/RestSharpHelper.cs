/*
 * Builds RestSharp clients and requests from proxy method metadata and turns failed responses into
 * exceptions. Each call first gets a client carrying a bearer token from AuthorizationHelper.
 * CreateRequestFromMethod then reads the method's ApiCallAttribute, picks at most one argument as
 * the body and maps every other argument to a URL segment or query parameter. ProcessServerErrors
 * logs a failed response and always throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using log4net;
using EvmeVio.Components.APIWrapper.OAuth;
using RestSharp;
using RestSharp.Authenticators;

namespace EvmeVio.Components.APIWrapper.RestSharp
{
    internal static class RestSharpHelper
    {
        internal static RestClient CreateAuthorizedClient(string baseUrl, ITokenStore tokenStore, string apiKey, string clientId, string clientSecret, string scope)
        {
            try
            {
                var auth = AuthorizationHelper.Authorize(tokenStore, apiKey, clientId, clientSecret, scope);
                var client = new RestClient(baseUrl);
                // The access token is sent as an "Authorization: Bearer" header on every request
                // made by this client.
                var authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(auth?.AccessToken, "Bearer");
                client.Authenticator = authenticator;
                return client;
            }
            catch (Exception ex)
            {
                // Any authorization or construction failure is wrapped in ApiException, so callers
                // see a single exception type for client creation.
                throw new ApiException("Cannot create RestClient", ex);
            }
        }

        public static RestRequest CreateRequestFromMethod(MethodInfo method, object[] arguments)
        {
            return CreateRequestFromMethod(method, arguments, DataFormat.Json);
        }

        public static RestRequest CreateRequestFromMethod(MethodInfo method, object[] arguments, DataFormat dataFormat)
        {
            var attribute = method.GetCustomAttributes<ApiCallAttribute>().FirstOrDefault();
            if (attribute == null)
            {
                throw new Exception("No ApiCallAttribute has been defined");
            }

            // Enum.Parse is case-sensitive, so the attribute's verb must match a Method member
            // name exactly; an unknown verb throws ArgumentException.
            var request = new RestRequest(attribute.Url, (Method) Enum.Parse(typeof(Method), attribute.HttpMethod))
            {
                RequestFormat=dataFormat
            };

            // The body is chosen before the other parameters so that its name can be excluded from
            // the URL and query mapping.
            var body = CreateBody(request, attribute, method, arguments);
            CreateParameters(request, method, arguments, attribute.Url, body);

            return request;
        }

        /// <summary>
        /// Example: with Url "users/{id}" on a method (int id, string filter, Query q) and no body
        /// name, q is the JSON body, id fills the {id} segment and filter becomes a query
        /// parameter; a null argument is sent as an empty string.
        /// </summary>
        private static void CreateParameters(RestRequest request, MethodInfo method, IReadOnlyList<object> arguments, string uri, string bodyAttribute)
        {
            var methodParameterInfos = method.GetParameters();
            for (var i = 0; i < methodParameterInfos.Length; i++)
            {
                if (methodParameterInfos[i].Name == bodyAttribute)
                {
                    continue;
                }

                // Matching uses the exact, case-sensitive parameter name inside braces.
                if (uri.Contains("{" + methodParameterInfos[i].Name + "}"))
                {
                    request.AddUrlSegment(methodParameterInfos[i].Name, arguments[i]?.ToString() ?? string.Empty);
                }
                else
                {
                    request.AddQueryParameter(methodParameterInfos[i].Name, arguments[i]?.ToString() ?? string.Empty);
                }
            }
        }

        private static string CreateBody(RestRequest request, ApiCallAttribute attribute, MethodInfo method,
            object[] arguments)
        {
            var methodInfo = method.GetParameters();
            if (arguments.Length != methodInfo.Length)
            {
                throw new ArgumentException($"{nameof(arguments)} length does not match methodinfo parameters length", nameof(arguments));
            }

            // Without a body name, the first parameter whose type is not primitive, Guid or string
            // becomes the JSON body; decimal, DateTime and enum types are not primitive, so they
            // qualify as well.
            if (attribute.BodyArgumentName == null)
            {
                // take first complex object;
                for (var i = 0; i < methodInfo.Length; i++)
                {
                    if (methodInfo[i].ParameterType.IsPrimitive || methodInfo[i].ParameterType == typeof(Guid) || methodInfo[i].ParameterType == typeof(string))
                    {
                        continue;
                    }

                    request.AddJsonBody(arguments[i]);
                    return methodInfo[i].Name;
                }
            }
            else
            {
                // With a body name, the parameter is matched ignoring case and serialized in the
                // request's RequestFormat. The returned name is the method's own spelling, which
                // CreateParameters then compares exactly.
                for (var i = 0; i < methodInfo.Length; i++)
                {
                    if (!string.Equals(methodInfo[i].Name, attribute.BodyArgumentName,
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        continue;
                    }

                    request.AddBody(arguments[i]);
                    return methodInfo[i].Name;
                }
            }

            // Null means there is no body, so every parameter goes to the URL or the query string.
            return null;
        }

        public static void ProcessServerErrors(IApiLogger logger, IRestResponse response, DateTime start, TimeSpan duration)
        {
            // Status 0 together with an exception means no HTTP response arrived, so the error
            // message is logged in place of the URI.
            if (response.StatusCode == 0 && response.ErrorException != null)
            {
                logger?.Log(start, (int) duration.TotalMilliseconds, response.ErrorMessage, 0, "Error");
                throw new ApiRemoteException((HttpStatusCode) 0, response.ErrorMessage, response.ErrorException);
            }

            logger?.Log(start, (int) duration.TotalMilliseconds, $"{response.ResponseUri}", (int) response.StatusCode,
               response.StatusDescription);
            LogManager.GetLogger("Api").Info($"{response.StatusCode} ({(int) duration.TotalMilliseconds} ms) {response.ResponseUri}");
            LogManager.GetLogger("Api").Debug(response.Content);
            // The response body becomes the message of the inner exception, which keeps the
            // server's error details available to callers.
            throw new ApiRemoteException(response.StatusCode, $"{response.ResponseUri}: {(int) response.StatusCode} {response.StatusDescription}",
                new Exception(response.Content));
        }
    }
}

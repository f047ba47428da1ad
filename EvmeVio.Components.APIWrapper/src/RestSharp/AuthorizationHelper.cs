/*
 * Produces a usable OAuth authorization for each API call from a token store. A stored token is
 * reused, a missing one is requested, and an expired one is refreshed or, if refreshing throws,
 * requested anew. Every new or refreshed token is written back to the store, so later calls on the
 * same store skip the request. If no token can be obtained, the failure surfaces as
 * AuthorizationFailedException.
 */
using System;
using System.IO;
using System.Net;
using log4net;
using EvmeVio.Components.APIWrapper.OAuth;
using Authorization = EvmeVio.Components.APIWrapper.OAuth.Authorization;

namespace EvmeVio.Components.APIWrapper.RestSharp
{
    internal static class AuthorizationHelper
    {
        public static Authorization Authorize(ITokenStore tokenStore, string apiKey, string clientId, string clientSecret, string scope)
        {
            // A stored string that cannot be decrypted or parsed throws here, and this method does
            // not catch that exception.
            var auth = AuthorizationHelper.LoadToken(tokenStore);
            if (auth == null)
            {
                auth = AuthorizationHelper.Authorize(apiKey, clientId, clientSecret, scope);
                if (auth != null)
                {
                    AuthorizationHelper.SaveToken(tokenStore, auth);
                }
            }

            if (auth == null)
            {
                throw new AuthorizationFailedException($"API Oauth failed. Cannot request access token.");
            }

            // The expiry is compared with local time: a token valid until 10:00 and checked at
            // 10:05 is refreshed, while at 09:59 it is used as is.
            if (DateTime.Now > auth.AccessTokenValidUntil) // token expired, refresh it
            {
                var oauthRefresh = new AuthorizationManager(clientId, clientSecret, auth);
                try
                {
                    auth = oauthRefresh.Refresh();
                    if (auth != null)
                    {
                        AuthorizationHelper.SaveToken(tokenStore, auth);
                    }
                }
                catch (Exception ex)
                {
                    // Any refresh failure falls back to a full new authorization, whose own
                    // failures propagate as exceptions.
                    LogManager.GetLogger("Api").Error(ex);
                    auth = AuthorizationHelper.Authorize(apiKey, clientId, clientSecret, scope);
                    if (auth != null)
                    {
                        AuthorizationHelper.SaveToken(tokenStore, auth);
                    }
                }
            }

            if (auth != null)
            {
                return auth;
            }

            throw new AuthorizationFailedException($"API Oauth failed. Cannot request access token.");
        }

        private static Authorization Authorize(string apiKey, string clientId, string clientSecret, string scope)
        {
            var oAuth = new AuthorizationManager(clientId, clientSecret, scope, null);
            // request new authorization
            try
            {
                return oAuth.Authorize(apiKey);
            }
            catch (WebException wex)
            {
                // When the server answered with an error body, that text becomes the exception
                // message; with no response, the original WebException is rethrown. Exceptions
                // thrown inside this handler are not caught by the sibling catch below.
                var stream = wex.Response?.GetResponseStream();
                if (stream == null)
                {
                    throw;
                }

                using (var reader = new StreamReader(stream))
                {
                    throw new AuthorizationFailedException(reader.ReadToEnd(), wex);
                }
            }  
            catch (Exception ex)
            {
                // Any other failure from the authorization manager is wrapped, with the original
                // as the inner exception.
                throw new AuthorizationFailedException($"Error while OAuth -> new authorization", ex);
            }
        }

        private static Authorization LoadToken(ITokenStore tokenStore)
        {
            var token = tokenStore.LoadToken();
            if (token != null)
            {
                return Authorization.FromString(token);
            }

            return null;
        }

        private static void SaveToken(ITokenStore tokenStore, Authorization auth)
        {
            // A null authorization is ignored, so a failed refresh leaves the stored token
            // untouched.
            if (auth == null)
            {
                return;
            }

            tokenStore.SaveToken(auth.ToString());
        }
    }
}

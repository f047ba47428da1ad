/*
 * Gets OAuth tokens from the token endpoint under Configuration.UrlBase through three grants:
 * password (taken from a decrypted API key), refresh token and authorization code. Each call
 * form-encodes a parameter dictionary, POSTs it with WebRequest, reads the whole reply and parses
 * it with JsmnParser, copying access_token, refresh_token and expires_in into a new Authorization.
 * The first constructor prepares the password and code grants with scope and redirect URI. The
 * second carries an existing Authorization, which Refresh needs. AuthorizeUrl gives the address
 * for the browser step that produces the code for GetAuthorizationByCode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using log4net;
using EvmeVio.Components.APIWrapper.OAuth.Json;

namespace EvmeVio.Components.APIWrapper.OAuth
{
    internal class AuthorizationManager
    {
        /// <summary>
        /// Only the second constructor sets _authorization, and only Refresh reads it; only the
        /// first constructor sets _scope and _redirectUri.
        /// </summary>
        private readonly Authorization? _authorization;
        private readonly string? _clientId;
        private readonly string? _clientSecret;
        private readonly string? _redirectUri;
        private readonly string? _scope;

        public AuthorizationManager(string clientId, string clientSecret, string scope, string? redirectUri = null)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            _scope = scope;
            _redirectUri = redirectUri;
        }

        public AuthorizationManager(string? clientId, string? clientSecret, Authorization? authorization)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            _authorization = authorization;
        }

        /// <summary>
        /// Static HTML whose only script closes the window it loads in.
        /// </summary>
        public static string Response { get; } =
            @"<html><head><script type=""text/javascript"">window.open('', '_self').close()</script></head><body></body></html>";

        /// <summary>
        /// Each query value is URL-encoded; a missing redirect URI is replaced by a fixed literal
        /// rather than left out.
        /// </summary>
        public string AuthorizeUrl =>
            $"{Configuration.UrlBase}Authorization/grant?client_id={HttpUtility.UrlEncode(_clientId)}&scope={HttpUtility.UrlEncode(_scope)}&response_type=code&redirect_uri={HttpUtility.UrlEncode(_redirectUri ?? "REDIRECT_HERE")}";

        /// <summary>
        /// Configuration.UrlBase is joined without adding a slash, so it must end with '/', as its
        /// default does.
        /// </summary>
        public string TokenUrl => $"{(Configuration.UrlBase)}oauth/token";

        public Authorization Authorize(string apiKey)
        {
            // The API key is decrypted back into the username and password for the password grant;
            // a bad key throws here, before any request is made.
            var authUser = AuthUser.CreateFromApiKey(apiKey);
            var request = WebRequest.Create(TokenUrl);
            var body = new Dictionary<string, string>
            {
                ["client_id"] = _clientId, ["client_secret"] = _clientSecret, ["username"] = authUser.Username,
                ["password"] = authUser.Password, ["grant_type"] = "password",
                ["redirect_uri"] = HttpUtility.UrlEncode(_redirectUri), ["scope"] = _scope
            };
            // The method has to be set before GetRequestStream, and the body has to be written and
            // the stream closed before GetResponse sends the request.
            request.Method = "POST";
            // Each pair becomes key=encoded value, joined by '&', for example
            // client_id=abc&grant_type=password.
            var postData = string.Join("&",
                body.Select(d => string.Format("{0}={1}", d.Key, HttpUtility.UrlEncode(d.Value))).ToArray());
            Trace.WriteLine("Get Token from: " + TokenUrl);
            var data = Encoding.UTF8.GetBytes(postData);
            using (var stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            // Only failures while reading or parsing the reply are logged to the "oauth" logger
            // and then rethrown unchanged; this includes the WebException that GetResponse throws
            // for an error status.
            try
            {
                using var reader = new StreamReader(request.GetResponse().GetResponseStream());
                var json = reader.ReadToEnd();
                var parser = new JsmnParser();
                var tokens = parser.Parse(json.ToCharArray(), json.Length);
                var valueTokens = parser.BuildValueTokens(tokens, json);
                var authorization = new Authorization();
                // expires_in becomes a local time, so 3600 received at 10:00 gives 11:00. A
                // missing expires_in leaves the expiry at its default, and a non-integer value
                // makes int.Parse throw.
                valueTokens.FirstOrDefault()?.Children.ForEach(c =>
                {
                    if (c.Value == "access_token")
                        authorization.AccessToken = c.Children.FirstOrDefault()?.Value;
                    if (c.Value == "refresh_token")
                        authorization.RefreshToken = c.Children.FirstOrDefault()?.Value;
                    if (c.Value == "expires_in")
                        authorization.AccessTokenValidUntil =
                            DateTime.Now.AddSeconds(int.Parse(c.Children.FirstOrDefault()?.Value ?? "0"));
                });

                return authorization;
            }
            catch (Exception e)
            {
                LogManager.GetLogger("oauth").Error(e);
                throw;
            }
        }

        public Authorization Refresh()
        {
            // Refresh works only on an instance built with the second constructor; otherwise it
            // throws before any network call.
            if (_authorization == null) throw new ArgumentNullException(nameof(_authorization));

            var request = WebRequest.Create(TokenUrl);
            // Only the refresh token is sent. The result is a new Authorization, so if the reply
            // leaves out refresh_token, the returned RefreshToken is null rather than the old
            // value.
            var body = new Dictionary<string, string>
            {
                ["client_id"] = _clientId, ["client_secret"] = _clientSecret,
                ["refresh_token"] = _authorization.RefreshToken, ["grant_type"] = "refresh_token"
            };
            request.Method = "POST";
            var postData = string.Join("&",
                body.Select(d => string.Format("{0}={1}", d.Key, HttpUtility.UrlEncode(d.Value))).ToArray());
            var data = Encoding.UTF8.GetBytes(postData);
            using (var stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            // Unlike in Authorize, errors from the response or from parsing here are not logged
            // before they propagate.
            using var reader = new StreamReader(request.GetResponse().GetResponseStream());
            var json = reader.ReadToEnd();
            var parser = new JsmnParser();
            var tokens = parser.Parse(json.ToCharArray(), json.Length);
            var valueTokens = parser.BuildValueTokens(tokens, json);
            var authorization = new Authorization();
            valueTokens.FirstOrDefault()?.Children.ForEach(c =>
            {
                if (c.Value == "access_token")
                    authorization.AccessToken = c.Children.FirstOrDefault()?.Value;
                if (c.Value == "refresh_token")
                    authorization.RefreshToken = c.Children.FirstOrDefault()?.Value;
                if (c.Value == "expires_in")
                    authorization.AccessTokenValidUntil =
                        DateTime.Now.AddSeconds(int.Parse(c.Children.FirstOrDefault()?.Value ?? "0"));
            });

            return authorization;
        }

        /// <summary>
        /// Reads the access and refresh tokens and expires_in, as Refresh does.
        /// </summary>
        public Authorization GetAuthorizationByCode(string code)
        {
            // A null or empty code is rejected before any request is built.
            if (string.IsNullOrEmpty(code)) throw new ArgumentNullException(nameof(code));
            var request = WebRequest.Create(TokenUrl);
            var body = new Dictionary<string, string>
            {
                ["client_id"] = _clientId, ["client_secret"] = _clientSecret, ["code"] = code,
                ["grant_type"] = "authorization_code", ["redirect_uri"] = _redirectUri
            };
            request.Method = "POST";
            var postData = string.Join("&",
                body.Select(d => string.Format("{0}={1}", d.Key, HttpUtility.UrlEncode(d.Value))).ToArray());
            var data = Encoding.UTF8.GetBytes(postData);
            using (var stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            using var reader = new StreamReader(request.GetResponse().GetResponseStream());
            var json = reader.ReadToEnd();
            var parser = new JsmnParser();
            var tokens = parser.Parse(json.ToCharArray(), json.Length);
            var valueTokens = parser.BuildValueTokens(tokens, json);
            var authorization = new Authorization();
            valueTokens.FirstOrDefault()?.Children.ForEach(c =>
            {
                if (c.Value == "access_token")
                    authorization.AccessToken = c.Children.FirstOrDefault()?.Value;
                if (c.Value == "refresh_token")
                    authorization.RefreshToken = c.Children.FirstOrDefault()?.Value;
                if (c.Value == "expires_in")
                    authorization.AccessTokenValidUntil =
                        DateTime.Now.AddSeconds(int.Parse(c.Children.FirstOrDefault()?.Value ?? "0"));
            });

            return authorization;
        }
    }
}

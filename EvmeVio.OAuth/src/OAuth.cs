/*
 * Obtains OAuth tokens from the server at Configuration.UrlBase through three grants: an
 * authorization code obtained through the browser and a local HTTP listener, a password built from
 * an API key, and a refresh token. Each grant POSTs form-encoded parameters to TokenUrl, parses
 * the JSON reply with JsmnParser, and copies access_token, refresh_token and expires_in from the
 * top-level object into a new Authorization. The browser flow runs on a background thread through
 * DefferedHelper and sets _redirectUri and _state before AuthorizeUrl is built. The code exchange
 * reuses that redirect URI, so these steps must stay in this order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using EvmeVio.OAuth.Deferred;
using EvmeVio.OAuth.Json;

namespace EvmeVio.OAuth
{
    public class OAuth
    {
        /// <summary>
        /// Set only by the constructor that takes an Authorization; Refresh requires it.
        /// </summary>
        private readonly Authorization _authorization;
        private readonly string _clientId;
        private readonly string _clientSecret;
        private readonly string _scope;
        /// <summary>
        /// Null unless given to the first constructor or set by Authorize().
        /// </summary>
        private string _redirectUri;
        private string _state;
        /// <summary>
        /// Page sent back to the browser after the redirect; its script tries to close the tab.
        /// </summary>
        private static readonly string Response = "<html><head><script type=\"text/javascript\">window.open('', '_self').close()</script></head><body></body></html>";

        public OAuth(string clientId, string clientSecret, string scope, string redirectUri = null)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            _scope = scope;
            _redirectUri = redirectUri;
        }

        /// <summary>
        /// For refreshing an existing grant; scope and redirect URI stay null.
        /// </summary>
        public OAuth(string clientId, string clientSecret, Authorization authorization)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            _authorization = authorization;
        }

        /// <summary>
        /// Query values are URL-encoded. Without a redirect URI a fixed placeholder is sent, and
        /// state is appended only once Authorize() has created one.
        /// </summary>
        public string AuthorizeUrl => $"{Configuration.UrlBase}Authorization/grant?client_id={HttpUtility.UrlEncode(_clientId)}&scope={HttpUtility.UrlEncode(_scope)}&response_type=code&redirect_uri={HttpUtility.UrlEncode(_redirectUri?? "REDIRECT_HERE")}{(_state != null ? "&state=" + HttpUtility.UrlEncode(_state) : "")}";
        public string TokenUrl => $"{Configuration.UrlBase}oauth/token";

        /// <summary>
        /// Returns at once with a promise that settles on a background thread once the browser is
        /// redirected back. It resolves with the exchanged tokens, or with null when the redirect
        /// carries no code or carries a state that does not match.
        /// </summary>
        public IPromise<Authorization, Exception,double> Authorize()
        {
            var when = DefferedHelper.When<Authorization, Exception, double>(() =>
            {
                using (HttpListener listener = new HttpListener())
                {
                    int port = PortHelper.FindRandomPort();
                    string prefix = $"http://localhost:{port}/oauth/";
                    listener.Prefixes.Add(prefix);
                    listener.Start();
                    _redirectUri = prefix;
                    _state = CreateState();
                    // With DefaultBrowser off nothing here opens AuthorizeUrl, but the listener
                    // still waits for a redirect.
                    if (Configuration.DefaultBrowser)
                    {
                        // Process.Start with a URL hands it to the shell, which opens it with the
                        // default handler.
                        Process.Start(AuthorizeUrl);
                    }
                    // Blocks until the first request arrives; only that request is handled before
                    // the listener is disposed.
                    HttpListenerContext context = listener.GetContext();
                    HttpListenerRequest request = context.Request;
                    HttpListenerResponse response = context.Response;
                    // The closing page is written before the query is checked, so the browser
                    // receives it whether or not the grant succeeds.
                    byte[] buffer = Encoding.UTF8.GetBytes(Response);
                    response.ContentLength64 = buffer.Length;
                    using (Stream output = response.OutputStream)
                    {
                        output.Write(buffer, 0, buffer.Length);
                    }

                    // The state must equal the one generated for this attempt under ordinal
                    // comparison, so a redirect from another attempt is not exchanged.
                    if (request.QueryString.AllKeys.Contains("code") &&
                        string.Equals(request.QueryString["state"], _state, StringComparison.Ordinal))
                    {
                        return GetAuthorizationByCode(request.QueryString["code"]);
                    }
                    else
                    {
                        return null;
                    }
                }
            });
            return when;
        }

        /// <summary>
        /// Produces 32 random bytes from the cryptographic generator as 64 lowercase hex
        /// characters; BitConverter gives "0A-FF" for bytes 10 and 255, which becomes "0aff".
        /// </summary>
        private static string CreateState()
        {
            var bytes = new byte[32];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// Password grant: AuthUser turns apiKey into a username and password that are sent
        /// together with the client credentials.
        /// </summary>
        public Authorization Authorize(string apiKey)
        {
            var user = AuthUser.CreateFromApiKey(apiKey);
            var tokenRequest = WebRequest.Create(TokenUrl);
            var parameters = new Dictionary<string, string>
            {
                ["client_id"] = _clientId,
                ["client_secret"] = _clientSecret,
                ["username"] = user.Username,
                ["password"] = user.Password,
                ["grant_type"] = "password",
                ["redirect_uri"] = HttpUtility.UrlEncode(_redirectUri),
                ["scope"] = _scope
            };
            tokenRequest.Method = "POST";
            // Each value is URL-encoded and the pairs are joined with &, giving a body such as
            // client_id=...&grant_type=password&scope=...
            var post = string.Join("&", parameters.Select(d => $"{d.Key}={HttpUtility.UrlEncode(d.Value)}").ToArray());
            Trace.WriteLine("Get Token from: " + TokenUrl);
            var data = Encoding.UTF8.GetBytes(post);
            using (var stream = tokenRequest.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            // Only the response phase is wrapped; failures there, including the WebException
            // thrown for error statuses, are written to Trace and rethrown unchanged.
            try
            {
                using (var reader = new StreamReader(tokenRequest.GetResponse().GetResponseStream()))
                {
                    var result = reader.ReadToEnd();
                    var jsmnParser = new JsmnParser();
                    var parse = jsmnParser.Parse(result.ToCharArray(), result.Length);
                    var jToken = jsmnParser.BuildValueTokens(parse, result);
                    var authorization = new Authorization();
                    // The first root is the top-level object, and its children are key tokens
                    // whose first child is the value. For {"access_token":"x","expires_in":3600}
                    // this gives AccessToken x, no RefreshToken, and an expiry one hour after the
                    // local current time.
                    jToken.FirstOrDefault()?.Children.ForEach(
                        c =>
                        {
                            if (c.Value == "access_token")
                            {
                                authorization.AccessToken = c.Children.FirstOrDefault()?.Value;
                            }
                            if (c.Value == "refresh_token")
                            {
                                authorization.RefreshToken = c.Children.FirstOrDefault()?.Value;
                            }
                            if (c.Value == "expires_in")
                            {
                                // A missing value counts as 0 seconds; a non-integer value such as
                                // 3600.5 makes int.Parse throw.
                                authorization.AccessTokenValidUntil = 
                                    DateTime.Now.AddSeconds(int.Parse(c.Children.FirstOrDefault()?.Value ?? "0"));
                            }
                        });
                    return authorization;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Refresh-token grant using the stored Authorization. It returns a new Authorization and
        /// leaves the stored one unchanged, so calling it again sends the original refresh token.
        /// </summary>
        public Authorization Refresh()
        {
            if (_authorization == null)
                throw new ArgumentNullException(nameof(_authorization));
            var tokenRequest = WebRequest.Create(TokenUrl);
            var parameters = new Dictionary<string, string>
            {
                ["client_id"] = _clientId,
                ["client_secret"] = _clientSecret,
                ["refresh_token"] = _authorization.RefreshToken,
                ["grant_type"] = "refresh_token"
            };
            tokenRequest.Method = "POST";
            var post = string.Join("&", parameters.Select(d => $"{d.Key}={HttpUtility.UrlEncode(d.Value)}").ToArray());
            var data = Encoding.UTF8.GetBytes(post);
            using (var stream = tokenRequest.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            using (var reader = new StreamReader(tokenRequest.GetResponse().GetResponseStream()))
            {
                var result = reader.ReadToEnd();
                var jsmnParser = new JsmnParser();
                var parse = jsmnParser.Parse(result.ToCharArray(), result.Length);
                var jToken = jsmnParser.BuildValueTokens(parse, result);
                var authorization = new Authorization();
                // Uses the same key mapping as the password grant; a reply without refresh_token
                // leaves RefreshToken null.
                jToken.FirstOrDefault()?.Children.ForEach(
                    c =>
                    {
                        if (c.Value == "access_token")
                        {
                            authorization.AccessToken = c.Children.FirstOrDefault()?.Value;
                        }
                        if (c.Value == "refresh_token")
                        {
                            authorization.RefreshToken = c.Children.FirstOrDefault()?.Value;
                        }
                        if (c.Value == "expires_in")
                        {
                            authorization.AccessTokenValidUntil =
                                DateTime.Now.AddSeconds(int.Parse(c.Children.FirstOrDefault()?.Value ?? "0"));
                        }
                    });
                return authorization;
            }
        }

        /// <summary>
        /// Authorization-code grant; redirect_uri is whatever _redirectUri holds, which is the
        /// listener prefix after Authorize() and the constructor value otherwise.
        /// </summary>
        public Authorization GetAuthorizationByCode(string code)
        {
            // Null and empty codes are both rejected with ArgumentNullException.
            if (string.IsNullOrEmpty(code))
                throw new ArgumentNullException(nameof(code));
            var tokenRequest = WebRequest.Create(TokenUrl);
            var parameters = new Dictionary<string, string>
            {
                ["client_id"] = _clientId,
                ["client_secret"] = _clientSecret,
                ["code"] = code,
                ["grant_type"] = "authorization_code",
                ["redirect_uri"] = _redirectUri,
            };
            tokenRequest.Method = "POST";
            var post = string.Join("&", parameters.Select(d => $"{d.Key}={HttpUtility.UrlEncode(d.Value)}").ToArray());
            var data = Encoding.UTF8.GetBytes(post);
            using (var stream = tokenRequest.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            using (var reader = new StreamReader(tokenRequest.GetResponse().GetResponseStream()))
            {
                var result = reader.ReadToEnd();
                var jsmnParser = new JsmnParser();
                var parse = jsmnParser.Parse(result.ToCharArray(), result.Length);
                var jToken = jsmnParser.BuildValueTokens(parse, result);
                var authorization = new Authorization();
                jToken.FirstOrDefault()?.Children.ForEach(
                    c =>
                    {
                        if (c.Value == "access_token")
                        {
                            authorization.AccessToken = c.Children.FirstOrDefault()?.Value;
                        }
                        if (c.Value == "refresh_token")
                        {
                            authorization.RefreshToken = c.Children.FirstOrDefault()?.Value;
                        }
                        if (c.Value == "expires_in")
                        {
                            authorization.AccessTokenValidUntil =
                                DateTime.Now.AddSeconds(int.Parse(c.Children.FirstOrDefault()?.Value ?? "0"));
                        }
                    });
                return authorization;
            }
        }
    }
}

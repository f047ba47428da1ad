/*
 * Turns a username and password into an encrypted API key and back again. ToApiKey escapes both
 * values into a small JSON object and encrypts it with SimpleAES; CreateFromApiKey decrypts it and
 * reads the fields back with JsmnParser.
 */
using System;
using System.Linq;
using EvmeVio.Components.APIWrapper.OAuth.Json;
using EvmeVio.OAuth;

namespace EvmeVio.Components.APIWrapper.OAuth
{
    internal class AuthUser
    {
        public string Username { get; set; }
        public string Password { get; set; }

        public string ToApiKey()
        {
            var aes = new SimpleAES();
            // Backslashes are doubled before quotes are escaped, so the backslash added for a
            // quote is not doubled too: the password a"b becomes a\"b. A null value joins as an
            // empty string.
            var json = "{\"username\":\"" + Username?.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",\"password\":\"" +
                       Password?.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}";
            var apiKey = aes.EncryptToString(json);
            return apiKey;
        }

        internal static AuthUser CreateFromApiKey(string apiKey)
        {
            var simpleAes = new SimpleAES();
            var json = simpleAes.DecryptString(apiKey);
            try
            {
                var parser = new JsmnParser();
                var tokens = parser.Parse(json.ToCharArray(), json.Length);
                var valueTokens = parser.BuildValueTokens(tokens, json);
                var user = new AuthUser();
                // The first root token is the object, and each child is a key whose first child
                // holds the raw value text. A missing key leaves its property null. Parser
                // failures become "Invalid json", but a decryption failure above is not wrapped.
                valueTokens.FirstOrDefault()?.Children.ForEach(c =>
                {
                    if (c.Value == "username")
                        user.Username = c.Children.FirstOrDefault()?.Value.Replace("\\\"", "\"").Replace("\\\\", "\\");
                    if (c.Value == "password")
                        user.Password = c.Children.FirstOrDefault()?.Value.Replace("\\\"", "\"").Replace("\\\\", "\\");
                });
                return user;
            }
            catch (Exception ex)
            {
                throw new Exception("Invalid json", ex);
            }
        }
    }
}

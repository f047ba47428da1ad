/*
 * Turns a username and password into an encrypted API key and back. ToApiKey builds a small JSON
 * object by hand, escaping each field, and encrypts it to a Base64 string with SimpleAES.
 * CreateFromApiKey decrypts that string, parses it with JsmnParser and reverses the escaping on
 * the two known fields.
 */
using System;
using System.Linq;
using EvmeVio.OAuth.Json;

namespace EvmeVio.OAuth
{
    public class AuthUser
    {
        public string Username { get; set; }
        public string Password { get; set; }

        public string ToApiKey()
        {
            var aes = new SimpleAES();
            // Backslashes are doubled before quotes are escaped, so a"b becomes a\"b. A null field
            // concatenates as nothing, so it comes back as an empty string.
            var json = "{\"username\":\"" + Username?.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",\"password\":\"" +
                       Password?.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}";
            return aes.EncryptToString(json);
        }

        public static AuthUser CreateFromApiKey(string apiKey)
        {
            var aes = new SimpleAES();
            // Decryption sits outside the try, so bad Base64 or a decryption error is not wrapped
            // as "Invalid json".
            var decryptString = aes.DecryptString(apiKey);
            try
            {
                var jsmnParser = new JsmnParser();
                var parse = jsmnParser.Parse(decryptString.ToCharArray(), decryptString.Length);
                var jToken = jsmnParser.BuildValueTokens(parse, decryptString);
                var user = new AuthUser();
                // Keys other than username and password are ignored, and a missing key leaves its
                // property null.
                jToken.FirstOrDefault()?.Children.ForEach(
                    c =>
                    {
                        if (c.Value == "username")
                        {
                            user.Username = c.Children.FirstOrDefault()?.Value.Replace("\\\"", "\"").Replace("\\\\", "\\");
                        }
                        if (c.Value == "password")
                        {
                            user.Password = c.Children.FirstOrDefault()?.Value.Replace("\\\"", "\"").Replace("\\\\", "\\");
                        }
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

using System.Net;
using System.Text;
using System.Threading.Tasks;
using EvmeVio.License.API;
using EvmeVio.License.API.API;
using EvmeVio.License.API.Authentication;
using EvmeVio.License.API.Exceptions;
using EvmeVio.License.Common.Encryption;
using Xunit;

namespace EvmeVio.Tests.Leaves
{
    public class LicenseApiTests
    {
        /// <summary>
        /// The licence string the service keeps is the encrypted auth key; reading it back gives
        /// the same key, and writing it again the same string.
        /// </summary>
        [Fact]
        public void LicenceStringEncryptionRoundTrip()
        {
            // Longer than one block and with non-ASCII characters, so several blocks and
            // multi-byte text both go through.
            const string key = "license;Studio 4711 – Zweigstelle Süd, mit einem Schlüssel, der länger als ein Block ist";
            string licence = new StringEncryption().Encrypt(key);

            // The stored string must not be the key in plain form.
            Assert.NotEqual(key, licence);
            Assert.Equal(key, new StringEncryption().Decrypt(licence));
            // Parsing and printing an Auth must give the same string back.
            Assert.Equal(licence, Auth.FromString(licence).ToString());
        }

        /// <summary>
        /// A stand-in licence server on this machine refuses every request; the call reports the
        /// refusal with the server's code.
        /// </summary>
        [Fact]
        public void AuthenticationAgainstRefusingServerThrowsWithItsCode()
        {
            int port = LocalPort.Free();

            // BaseUrl is static; restored in finally so later tests reach the configured server
            // again.
            string baseUrl = ApiConfiguration.BaseUrl;
            using (var server = new HttpListener())
            {
                server.Prefixes.Add($"http://127.0.0.1:{port}/");
                server.Start();
                string authHeader = null;
                // Serves exactly one request and then ends.
                var refusing = Task.Run(() =>
                {
                    var context = server.GetContext();
                    // Captured to check that the auth key header was sent even though the request
                    // is refused.
                    authHeader = context.Request.Headers["mc-auth-key"];
                    var body = Encoding.UTF8.GetBytes("{\"Code\":\"API_403\",\"Message\":\"licence refused\"}");
                    context.Response.StatusCode = 403;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                try
                {
                    ApiConfiguration.BaseUrl = $"http://127.0.0.1:{port}";
                    var error = Assert.Throws<ApiException>(() => new AuthAPI("4711").Authenticate());

                    // The message starts with the WebExceptionStatus name, ProtocolError for an
                    // HTTP error status.
                    Assert.StartsWith(WebExceptionStatus.ProtocolError.ToString(), error.Message);
                    Assert.Equal("API_403", error.Response.Code);
                    // Bounded at 10 s so a request that never arrived fails instead of hanging.
                    Assert.True(refusing.Wait(10000));
                    Assert.False(string.IsNullOrEmpty(authHeader));
                }
                finally
                {
                    ApiConfiguration.BaseUrl = baseUrl;
                }
            }
        }
    }
}

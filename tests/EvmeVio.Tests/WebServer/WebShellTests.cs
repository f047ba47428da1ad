using System.Net;
using System.Net.Http;
using DotNetBrowser;
using EvmeVio.Windows.Application.Configuration;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// The web shell (WPF, not run here) up to its window: the identity headers its browser adds to
    /// every request, as the server reads them.
    /// </summary>
    [Collection(WebServerHost.Collection)]
    public class WebShellTests
    {
        private readonly WebServerHost _server;

        public WebShellTests(WebServerHost server)
        {
            _server = server;
        }

        [Fact]
        public void TheServerTakesTheUserFromTheHeadersOfTheBrowser()
        {
            // These arguments are what the browser delegate writes into the headers; createdBy and
            // mandatorId are checked against them below.
            ApplicationConfiguration.CreateFromArgs(new[] { "--userid", "shell-user", "--username", "Erika Müller", "--mandator", "0007", "--contentlevel", "2" });
            // The URL is never requested; only the headers the delegate adds to it are used.
            var request = new BeforeSendHeadersParams("http://localhost:13999/backoffice/invoices");
            new BrowserNetworkDelegates().OnBeforeSendHeaders(request);

            // The server sees the headers exactly as the browser would send them.
            var response = _server.Send(HttpMethod.Put, "api/locations", "{\"displayName\":\"Studio\"}",
                request.Headers.GetHeader("MC-Authorization"), request.Headers.GetHeader("MC-ContentLevel"));
            var created = JToken.Parse(WebServerHost.Text(response));

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("Erika Müller", (string) created["createdBy"]);
            Assert.Equal("0007", (string) created["mandatorId"]);
        }
    }
}

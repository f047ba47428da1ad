using System.Net;
using System.Net.Http;
using DotNetBrowser;
using EvmeVio.Windows.Application.Configuration;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// The web shell (WPF, not run here) up to its window: its command line, and the identity
    /// headers its browser adds to every request, as the server reads them.
    /// </summary>
    [Collection(WebServerHost.Collection)]
    public class WebShellTests
    {
        private readonly WebServerHost _server;

        public WebShellTests(WebServerHost server)
        {
            _server = server;
        }

        /// <summary>
        /// Options not given keep their defaults, arguments for the server are left to it; a bad
        /// value leaves an unparsed configuration.
        /// </summary>
        [Fact]
        public void TheCommandLineGivesTheConfiguration()
        {
            ApplicationConfiguration.CreateFromArgs(new[] { "--username", "Erika Muster", "--maximized", "server.port=14000" });
            var configuration = ApplicationConfiguration.Instance;
            Assert.Equal("Erika Muster", configuration.CurrentUserName);
            Assert.True(configuration.Maximized);
            Assert.Equal(13999, configuration.ApplicationServerPort);
            Assert.Equal("/backoffice/invoices", configuration.Url);
            Assert.Equal(DatabaseType.SqLite, configuration.DatabaseType);

            ApplicationConfiguration.CreateFromArgs(new[] { "--port", "high" });
            Assert.Equal(0, ApplicationConfiguration.Instance.ApplicationServerPort);
            Assert.Null(ApplicationConfiguration.Instance.Url);
        }

        [Fact]
        public void TheServerTakesTheUserFromTheHeadersOfTheBrowser()
        {
            ApplicationConfiguration.CreateFromArgs(new[] { "--userid", "shell-user", "--username", "Erika Müller", "--mandator", "0007", "--contentlevel", "2" });
            var request = new BeforeSendHeadersParams("http://localhost:13999/backoffice/invoices");
            new BrowserNetworkDelegates().OnBeforeSendHeaders(request);

            var response = _server.Send(HttpMethod.Put, "api/locations", "{\"displayName\":\"Studio\"}",
                request.Headers.GetHeader("MC-Authorization"), request.Headers.GetHeader("MC-ContentLevel"));
            var created = JToken.Parse(WebServerHost.Text(response));

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("Erika Müller", (string) created["createdBy"]);
            Assert.Equal("0007", (string) created["mandatorId"]);
        }
    }
}

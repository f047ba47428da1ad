using System.Net;
using System.Net.Http;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// The index page on its configured routes.
    /// </summary>
    [Collection(WebServerHost.Collection)]
    public class IndexTests
    {
        private readonly WebServerHost _server;

        public IndexTests(WebServerHost server)
        {
            _server = server;
        }

        [Theory]
        [InlineData("")]
        [InlineData("backoffice/invoices")]
        public void TheIndexPageAnswersItsRoutes(string path)
        {
            var response = _server.Client.GetAsync(path).Result;

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("text/html", response.Content.Headers.ContentType.MediaType);
            Assert.Contains("<title>EvmeVio</title>", WebServerHost.Text(response));
        }
    }
}

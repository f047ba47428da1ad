using System.Net;
using System.Net.Http;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// The index page on its configured routes and the static content of the mapped folder
    /// (Content below the program folder).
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

        [Fact]
        public void StaticContentIsServedFromTheContentFolder()
        {
            var style = _server.Client.GetAsync("Printing/Layouts/css/default.style.css").Result;
            Assert.Equal(HttpStatusCode.OK, style.StatusCode);
            Assert.Equal("text/css", style.Content.Headers.ContentType.MediaType);

            Assert.Equal(HttpStatusCode.OK, _server.Client.GetAsync("index.html").Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, _server.Client.GetAsync("missing.js").Result.StatusCode);
        }
    }
}

using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// What every request goes through: the user taken from MC-Authorization and MC-ContentLevel,
    /// the CORS headers, the answer for an unknown id and the error middleware.
    /// </summary>
    [Collection(WebServerHost.Collection)]
    public class RequestRulesTests
    {
        private readonly WebServerHost _server;

        public RequestRulesTests(WebServerHost server)
        {
            _server = server;
        }

        private HttpResponseMessage CreateLocation(string user, string contentLevel = "3") =>
            _server.Send(HttpMethod.Put, "api/locations", "{\"displayName\":\"Studio\"}", user, contentLevel);

        /// <summary>
        /// "id;name;mandator": the name is URL-decoded; without name and mandator they are
        /// "system" and "0000".
        /// </summary>
        [Theory]
        [InlineData("u-7;Erika%20M%C3%BCller;0042", "Erika Müller", "0042")]
        [InlineData("u-7;Erika+Muster", "Erika Muster", "0000")]
        [InlineData("u-7", "system", "0000")]
        public void TheAuthorizationHeaderGivesTheUserAndMandatorOfTheRecord(string header, string name, string mandator)
        {
            var created = JToken.Parse(WebServerHost.Text(CreateLocation(header)));

            Assert.Equal(name, (string) created["createdBy"]);
            Assert.Equal(mandator, (string) created["mandatorId"]);
        }

        /// <summary>
        /// Without an id, without the content level header or without both headers there is no
        /// user, also on a thread that served a user before.
        /// </summary>
        [Fact]
        public void ARequestWithoutUserIsNotAuthorized()
        {
            for (var i = 0; i < 8; i++)
            {
                Assert.Equal(HttpStatusCode.OK, CreateLocation("u-7;Erika;0001").StatusCode);
                foreach (var response in new[] { CreateLocation(null, null), CreateLocation(";Erika;0001"), CreateLocation("u-7;Erika;0001", null) })
                {
                    Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
                    Assert.StartsWith("No valid user found", (string) JToken.Parse(WebServerHost.Text(response))["error"]);
                }
            }
        }

        [Fact]
        public void EveryAnswerCarriesTheCorsHeaders()
        {
            var answer = _server.Send(HttpMethod.Get, "api/locations");
            Assert.Equal("*", answer.Headers.GetValues("Access-Control-Allow-Origin").Single());
            Assert.Equal("POST,GET,PUT,DELETE", answer.Headers.GetValues("Access-Control-Allow-Methods").Single());
            Assert.Contains("MC-Authorization", answer.Headers.GetValues("Access-Control-Allow-Headers").Single());
        }

        [Fact]
        public void AnUnknownIdIsNotFound()
        {
            var missing = _server.Send(HttpMethod.Get, "api/locations/no-such-id");
            Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
            Assert.Equal("error", (string) JToken.Parse(WebServerHost.Text(missing))["status"]);
        }

        /// <summary>
        /// A content level that is no number fails before any controller runs; the error
        /// middleware answers with a plain error, without the exception.
        /// </summary>
        [Fact]
        public void AFailureOutsideTheControllersIsAnsweredByTheErrorMiddleware()
        {
            var response = CreateLocation("u-7;Erika;0001", "high");

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Equal("Internal server error", WebServerHost.Text(response));
        }
    }
}

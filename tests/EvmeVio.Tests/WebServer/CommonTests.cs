using System.Linq;
using System.Net;
using System.Net.Http;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// The common controllers over HTTP: locations, text templates and users.
    /// </summary>
    [Collection(WebServerHost.Collection)]
    public class CommonTests
    {
        private readonly WebServerHost _server;

        public CommonTests(WebServerHost server)
        {
            _server = server;
        }

        [Fact]
        public void LocationsAreCreatedReadUpdatedCountedAndDeleted()
        {
            var created = _server.Json(HttpMethod.Put, "api/locations", "{\"displayName\":\"Studio Nord\",\"city\":\"Hamburg\"}");
            var id = (string) created["domainId"];

            Assert.Equal("Hamburg", (string) _server.Json(HttpMethod.Get, $"api/locations/{id}")["city"]);
            // POST to the id updates the record and answers with the updated fields.
            Assert.Equal("Kiel", (string) _server.Json(HttpMethod.Post, $"api/locations/{id}", "{\"displayName\":\"Studio Nord\",\"city\":\"Kiel\"}")["city"]);
            Assert.Contains(_server.Json(HttpMethod.Get, "api/locations"), l => (string) l["domainId"] == id);
            // At least one, since other tests on the shared server add locations too.
            Assert.True((int) _server.Json(HttpMethod.Get, "api/locations/count")["count"] >= 1);

            _server.Json(HttpMethod.Delete, $"api/locations/{id}");
            // Unlike the course planner meta data, a deleted location is gone and answers 404.
            Assert.Equal(HttpStatusCode.NotFound, _server.Send(HttpMethod.Get, $"api/locations/{id}").StatusCode);
        }

        /// <summary>
        /// A query of group and language finds the service's GetByGroupAndLanguage; making one
        /// template the default is a route of its own.
        /// </summary>
        [Fact]
        public void TextTemplatesAreFoundByGroupAndLanguageAndOneIsMadeDefault()
        {
            var first = _server.Json(HttpMethod.Put, "api/common/texttemplates", "{\"text\":\"Hallo\",\"group\":\"greeting\",\"language\":\"de\"}");
            var second = _server.Json(HttpMethod.Put, "api/common/texttemplates", "{\"text\":\"Moin\",\"group\":\"greeting\",\"language\":\"de\"}");

            // Making a template the default is a PUT without a body.
            var made = _server.Json(HttpMethod.Put, $"api/common/texttemplates/{second["domainId"]}/makeDefault");
            Assert.True((bool) made["default"]);

            var found = _server.Json(HttpMethod.Get, "api/common/texttemplates?group=greeting&language=de");
            // The query's order is not part of the contract, so the texts are sorted first.
            // Exactly two means no other test may add greeting templates in de.
            Assert.Equal(new[] { "Hallo", "Moin" }, found.Select(t => (string) t["text"]).OrderBy(t => t));
            Assert.Equal("Moin", (string) found.Single(t => (bool) t["default"])["text"]);
            // The query returns the same records that were created, not copies with new ids.
            Assert.Equal(first["domainId"], found.Single(t => (string) t["text"] == "Hallo")["domainId"]);
        }

        /// <summary>
        /// /api/user/me is the user of the MC-Authorization header, with the header's content
        /// level.
        /// </summary>
        [Fact]
        public void TheCurrentUserIsTheUserOfTheAuthorizationHeader()
        {
            _server.Json(HttpMethod.Put, "api/user", "{\"domainId\":\"user-me\",\"name\":\"Muster\",\"givenName\":\"Erika\",\"isActive\":true,\"contentLevel\":1}");

            // The stored content level is 1; the answer must carry the header's level 2 instead.
            var me = _server.Send(HttpMethod.Get, "api/user/me", user: "user-me;Erika;0001", contentLevel: "2");
            var json = Newtonsoft.Json.Linq.JToken.Parse(WebServerHost.Text(me));

            Assert.Equal(HttpStatusCode.OK, me.StatusCode);
            Assert.Equal("Muster", (string) json["name"]);
            Assert.Equal(2, (int) json["contentLevel"]);
            // Without a contentLevel argument the rights route must still accept the user.
            Assert.Equal(HttpStatusCode.OK, _server.Send(HttpMethod.Get, "api/user/me/rights", user: "user-me;Erika;0001").StatusCode);
        }
    }
}

using System.Net;
using System.Net.Http;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// Course and room meta data: change-logged records, so deleting marks them deleted.
    /// </summary>
    [Collection(WebServerHost.Collection)]
    public class CoursePlannerTests
    {
        private readonly WebServerHost _server;

        public CoursePlannerTests(WebServerHost server)
        {
            _server = server;
        }

        [Theory]
        [InlineData("api/courseplanner/coursemetadata")]
        [InlineData("api/courseplanner/roommetadata")]
        public void MetaDataIsCreatedUpdatedAndSoftDeleted(string path)
        {
            // Both routes take the same name and description body.
            var created = _server.Json(HttpMethod.Put, path, "{\"name\":\"Yoga\",\"description\":\"Morning\"}");
            var id = (string) created["domainId"];
            // The create answer carries the change-log tag.
            Assert.NotNull(created["internalETag"]);

            Assert.Equal("Evening", (string) _server.Json(HttpMethod.Post, $"{path}/{id}", "{\"name\":\"Yoga\",\"description\":\"Evening\"}")["description"]);

            // Delete answers with the record, marked deleted, rather than an empty body.
            var deleted = _server.Json(HttpMethod.Delete, $"{path}/{id}");
            Assert.Equal(id, (string) deleted["domainId"]);
            // After the soft delete the list still answers.
            Assert.Equal(HttpStatusCode.OK, _server.Send(HttpMethod.Get, path).StatusCode);
        }
    }
}

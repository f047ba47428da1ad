/*
 * Every test shares one server from the collection fixture, so records made by one test stay for
 * the next. Each test therefore reads its own location or group. Calls that must succeed go
 * through Json, which asserts a success status and parses the body. Send is used where the raw
 * response matters, such as export headers, PDF bytes or a 404.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// The evaluation endpoints over HTTP. Customers are made through the back-office customer
    /// endpoint; the check-ins come from the server's seed files (March 2024). One test for each
    /// kind of evaluation: counts in a period with their exports, a heat map, the groups kept.
    /// </summary>
    [Collection(WebServerHost.Collection)]
    public class EvaluationTests
    {
        /// <summary>
        /// Used as both ends of the period, so a customer created during the run falls within a
        /// one-day range.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        private readonly WebServerHost _server;

        public EvaluationTests(WebServerHost server)
        {
            _server = server;
        }

        private void CreateCustomer(string location, string lastName)
        {
            _server.Json(HttpMethod.Put, "api/backoffice/customers",
                new JObject { ["firstName"] = "Erika", ["lastName"] = lastName, ["gender"] = 1, ["crmLocationId"] = location }.ToString());
        }

        private static string Range(string from, string to, string location = null) =>
            new JObject { ["from"] = from, ["to"] = to, ["locationId"] = location }.ToString();

        /// <summary>
        /// Only check-ins count (not check-outs): per day of the period and in the week-hour
        /// heat map, whose days run Monday 1 to Sunday 7.
        /// </summary>
        [Fact]
        public void CheckInsAreCountedPerDayAndHour()
        {
            var result = _server.Json(HttpMethod.Post, "api/evaluation/checkin", Range("2024-03-04", "2024-03-06", "north"));

            // The range 4 to 6 March 2024 gives one entry per day, Monday to Wednesday; only
            // Tuesday the 5th has check-ins, two of them.
            Assert.Equal(new[] { 0, 2, 0 }, result["checkIns"].Select(d => (int) d["count"]));
            var tuesday = result["dayHeatmap"].Single(d => (int) d["day"] == 2);
            // The hour slots are taken by index, so slots 9 and 18 each hold one check-in, which
            // together make Tuesday's two.
            Assert.Equal(1, (int) tuesday["hours"][9]["count"]);
            Assert.Equal(1, (int) tuesday["hours"][18]["count"]);
            // The heat map ends with Sunday as day 7, so its days are ordered Monday first.
            Assert.Equal(7, (int) result["dayHeatmap"].Last()["day"]);
        }

        [Fact]
        public void CustomersOfALocationAreListedWithTheirCountsAndExportedAsCsvAndPdf()
        {
            // A location of its own keeps other customers out, since Single below fails on a
            // second row.
            CreateCustomer("customers", "Muster");

            var result = _server.Json(HttpMethod.Post, "api/evaluation/customers",
                new JObject { ["from"] = Today, ["to"] = Today, ["locationId"] = "customers", ["showCheckInCount"] = true }.ToString());
            Assert.Equal("Muster", (string) result["result"].Single()["customerLastName"]);

            var csv = _server.Send(HttpMethod.Get, $"api/evaluation/customers/csv?from={Today}&to={Today}&locationId=customers");
            Assert.Equal(HttpStatusCode.OK, csv.StatusCode);
            Assert.Contains("Muster", WebServerHost.Text(csv));
            // The download name carries the period's from and to dates.
            Assert.Contains($"customer_evaluation_{Today}_{Today}.csv", csv.Content.Headers.ContentDisposition.ToString());

            var pdf = _server.Send(HttpMethod.Get, $"api/evaluation/customers/pdf?from={Today}&to={Today}&locationId=customers");
            Assert.Equal(HttpStatusCode.OK, pdf.StatusCode);
            // Every PDF file starts with the "%PDF" signature.
            Assert.StartsWith("%PDF", WebServerHost.Text(pdf));
        }

        [Fact]
        public void GroupsAreCreatedReadAndDeleted()
        {
            var created = _server.Json(HttpMethod.Put, "api/evaluation/groups", "{\"name\":\"Rücken\",\"groupId\":\"back\"}");
            // Later requests address the group by the returned domainId, not by the groupId sent.
            var id = (string) created["domainId"];

            Assert.Equal("Rücken", (string) _server.Json(HttpMethod.Get, $"api/evaluation/groups/{id}")["name"]);
            _server.Json(HttpMethod.Delete, $"api/evaluation/groups/{id}");
            // Send rather than Json, because Json asserts success and would fail on the expected
            // 404.
            Assert.Equal(HttpStatusCode.NotFound, _server.Send(HttpMethod.Get, $"api/evaluation/groups/{id}").StatusCode);
        }
    }
}

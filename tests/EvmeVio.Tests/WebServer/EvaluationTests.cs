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
    /// endpoint, each test at a location of its own; check-ins, the appointment and the FMS check
    /// come from the server's seed files (March 2024).
    /// </summary>
    [Collection(WebServerHost.Collection)]
    public class EvaluationTests
    {
        private static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        private readonly WebServerHost _server;

        public EvaluationTests(WebServerHost server)
        {
            _server = server;
        }

        private void CreateCustomer(string location, string lastName, int gender = 1, string insurance = null)
        {
            _server.Json(HttpMethod.Put, "api/backoffice/customers",
                new JObject { ["firstName"] = "Erika", ["lastName"] = lastName, ["gender"] = gender, ["crmLocationId"] = location, ["firmaKrankenkasse"] = insurance }.ToString());
        }

        private static string Range(string from, string to, string location = null) =>
            new JObject { ["from"] = from, ["to"] = to, ["locationId"] = location }.ToString();

        [Fact]
        public void ActivationCountsTheCustomersCreatedInThePeriodAndExportsThemAsCsv()
        {
            CreateCustomer("activation", "Muster");
            CreateCustomer("activation", "Beispiel", gender: 0);

            var result = _server.Json(HttpMethod.Post, "api/evaluation/activation", Range(Today, Today, "activation"));
            Assert.Equal(2, (int) result["profileResult"]["countAllProfiles"]);

            var csv = _server.Send(HttpMethod.Get, $"api/evaluation/activation/csv?from={Today}&to={Today}&locationId=activation");
            Assert.Equal(HttpStatusCode.OK, csv.StatusCode);
            Assert.Equal("text/comma-separated-values", csv.Content.Headers.ContentType.MediaType);
            Assert.Contains($"evmevio_Kundenverteilung_{Today}_{Today}.csv", csv.Content.Headers.ContentDisposition.ToString());
        }

        [Fact]
        public void AppointmentsOfThePeriodAreCountedWithTheirParticipation()
        {
            var result = _server.Json(HttpMethod.Post, "api/evaluation/appointments", Range("2024-03-04", "2024-03-06"));

            Assert.Equal(1, (int) result["overAll"]["countAll"]);
            var days = result["utilizationProgress"].ToList();
            Assert.Equal(3, days.Count);
            Assert.Equal(1, (int) days[1]["utilization"]["countParticipated"]);
        }

        [Fact]
        public void BgfCountsTheHealthInsurancesOfTheNewCustomersAndExportsThemAsCsv()
        {
            CreateCustomer("bgf", "Muster", insurance: "AOK");
            CreateCustomer("bgf", "Beispiel");

            var result = _server.Json(HttpMethod.Post, "api/evaluation/bgf", Range(Today, Today, "bgf"));
            Assert.Equal(2, (int) result["krankenkassen"]["gesamtCount"]);
            Assert.Equal(1, (int) result["krankenkassen"]["hasKrankenkasseCount"]);

            var csv = _server.Send(HttpMethod.Get, $"api/evaluation/bgf/csv?from={Today}&to={Today}&locationId=bgf");
            Assert.Equal(HttpStatusCode.OK, csv.StatusCode);
            Assert.Contains($"evmevio_BGF_Auswertungen_{Today}_{Today}.csv", csv.Content.Headers.ContentDisposition.ToString());
        }

        [Fact]
        public void ChecksCountTheFmsTestsByMonthAndExportThemAsCsv()
        {
            var result = _server.Json(HttpMethod.Post, "api/evaluation/check", Range("2024-01-01", "2024-12-31"));

            Assert.Equal(1, (int) result["fms"]["count"]);
            var year = result["fms"]["years"].Single();
            Assert.Equal(2024, (int) year["year"]);
            Assert.Equal(1, (int) year["monthsCount"][2]);

            var csv = _server.Send(HttpMethod.Get, "api/evaluation/check/csv?from=2024-01-01&to=2024-12-31");
            Assert.Equal(HttpStatusCode.OK, csv.StatusCode);
            Assert.Contains("evmevio_Check-Auswertungen.csv", csv.Content.Headers.ContentDisposition.ToString());
        }

        /// <summary>
        /// Only check-ins count (not check-outs): per day of the period and in the week-hour
        /// heat map, whose days run Monday 1 to Sunday 7.
        /// </summary>
        [Fact]
        public void CheckInsAreCountedPerDayAndHour()
        {
            var result = _server.Json(HttpMethod.Post, "api/evaluation/checkin", Range("2024-03-04", "2024-03-06", "north"));

            Assert.Equal(new[] { 0, 2, 0 }, result["checkIns"].Select(d => (int) d["count"]));
            var tuesday = result["dayHeatmap"].Single(d => (int) d["day"] == 2);
            Assert.Equal(1, (int) tuesday["hours"][9]["count"]);
            Assert.Equal(1, (int) tuesday["hours"][18]["count"]);
            Assert.Equal(7, (int) result["dayHeatmap"].Last()["day"]);
        }

        [Fact]
        public void CustomersOfALocationAreListedWithTheirCountsAndExportedAsCsvAndPdf()
        {
            CreateCustomer("customers", "Muster");

            var result = _server.Json(HttpMethod.Post, "api/evaluation/customers",
                new JObject { ["from"] = Today, ["to"] = Today, ["locationId"] = "customers", ["showCheckInCount"] = true }.ToString());
            Assert.Equal("Muster", (string) result["result"].Single()["customerLastName"]);

            var csv = _server.Send(HttpMethod.Get, $"api/evaluation/customers/csv?from={Today}&to={Today}&locationId=customers");
            Assert.Equal(HttpStatusCode.OK, csv.StatusCode);
            Assert.Contains("Muster", WebServerHost.Text(csv));
            Assert.Contains($"customer_evaluation_{Today}_{Today}.csv", csv.Content.Headers.ContentDisposition.ToString());

            var pdf = _server.Send(HttpMethod.Get, $"api/evaluation/customers/pdf?from={Today}&to={Today}&locationId=customers");
            Assert.Equal(HttpStatusCode.OK, pdf.StatusCode);
            Assert.StartsWith("%PDF", WebServerHost.Text(pdf));
        }

        [Fact]
        public void CrmLocationsAreCreatedReadAndUpdated()
        {
            var created = _server.Json(HttpMethod.Put, "api/evaluation/crmlocations", "{\"locationId\":\"north\",\"displayName\":\"Nord\"}");
            var id = (string) created["domainId"];

            Assert.Equal("Nord", (string) _server.Json(HttpMethod.Get, $"api/evaluation/crmlocations/{id}")["displayName"]);
            Assert.Equal("Nord-Ost", (string) _server.Json(HttpMethod.Post, $"api/evaluation/crmlocations/{id}", "{\"locationId\":\"north\",\"displayName\":\"Nord-Ost\"}")["displayName"]);
        }

        [Fact]
        public void GroupsAreCreatedReadAndDeleted()
        {
            var created = _server.Json(HttpMethod.Put, "api/evaluation/groups", "{\"name\":\"Rücken\",\"groupId\":\"back\"}");
            var id = (string) created["domainId"];

            Assert.Equal("Rücken", (string) _server.Json(HttpMethod.Get, $"api/evaluation/groups/{id}")["name"]);
            _server.Json(HttpMethod.Delete, $"api/evaluation/groups/{id}");
            Assert.Equal(HttpStatusCode.NotFound, _server.Send(HttpMethod.Get, $"api/evaluation/groups/{id}").StatusCode);
        }
    }
}

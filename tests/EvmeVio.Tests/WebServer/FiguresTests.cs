using System.Linq;
using System.Net.Http;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// Money and rates come back from the database as they were entered, and receipts are found
    /// by payment day.
    /// </summary>
    [Collection(WebServerHost.Collection)]
    public class FiguresTests
    {
        private readonly WebServerHost _server;

        public FiguresTests(WebServerHost server)
        {
            _server = server;
        }

        [Fact]
        public void FiguresComeBackAsEnteredAndReceiptsAreFoundByPaymentDay()
        {
            var article = _server.Json(HttpMethod.Put, "api/backoffice/articles", "{\"articleNo\":\"F-1\",\"name\":\"Massage\",\"price\":110.7,\"taxRate\":0.19,\"factor\":1.2}");
            var read = _server.Json(HttpMethod.Get, $"api/backoffice/articles/{article["domainId"]}");
            // Compared exactly as doubles, so the values must come back without rounding drift.
            Assert.Equal(new[] { 110.7, 0.19, 1.2 }, new[] { "price", "taxRate", "factor" }.Select(key => (double) read[key]));

            // Tax is a fraction, as in the article's taxRate.
            _server.Json(HttpMethod.Put, "api/backoffice/receipts", "{\"paymentDay\":\"2021-06-01T10:00:00\",\"amount\":110.7,\"tax\":0.19,\"invoiceNo\":\"2021-0001\"}");
            _server.Json(HttpMethod.Put, "api/backoffice/receipts", "{\"paymentDay\":\"2021-06-03T09:00:00\",\"amount\":20.5,\"tax\":0.07,\"invoiceNo\":\"2021-0002\"}");

            // The range is by day: 1 June 10:00 is inside a range ending 2 June, and 3 June is
            // not.
            var found = _server.Json(HttpMethod.Get, "api/backoffice/receipts?dateFrom=2021-06-01&dateTo=2021-06-02").Single();
            Assert.Equal("2021-0001", (string) found["invoiceNo"]);
            Assert.Equal(110.7, (double) found["amount"]);
            Assert.Equal(0.19, (double) found["tax"]);
        }
    }
}

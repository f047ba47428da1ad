using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// The back-office controllers over HTTP. The invoice 2024-0001 with its item and
    /// configuration comes from the server's seed files; creating an invoice needs the licence.
    /// </summary>
    [Collection(WebServerHost.Collection)]
    public class BackOfficeTests
    {
        private readonly WebServerHost _server;

        public BackOfficeTests(WebServerHost server)
        {
            _server = server;
        }

        /// <summary>
        /// An article's collection names other articles by id; /{id}/collection returns them.
        /// </summary>
        [Fact]
        public void AnArticleCollectionListsTheArticlesItNames()
        {
            var towel = _server.Json(HttpMethod.Put, "api/backoffice/articles", "{\"articleNo\":\"A-1\",\"name\":\"Towel\",\"price\":2.5}");
            // The collection is a JSON string inside the article, not a nested array; ArticleCount
            // is sent as a string too.
            var set = _server.Json(HttpMethod.Put, "api/backoffice/articles",
                new JObject { ["articleNo"] = "S-1", ["name"] = "Sauna set", ["collection"] = new JArray(new JObject { ["ArticleId"] = towel["domainId"], ["ArticleCount"] = "2" }).ToString() }.ToString());

            var collection = _server.Json(HttpMethod.Get, $"api/backoffice/articles/{set["domainId"]}/collection");

            Assert.Equal("Towel", (string) collection.Single()["name"]);
            // Single needs article number S-1 to exist only once on the shared server, so no other
            // test may reuse it.
            Assert.Equal("Sauna set", (string) _server.Json(HttpMethod.Get, "api/backoffice/articles?articleNo=S-1").Single()["name"]);
        }

        [Fact]
        public void CustomersAreCreatedAndTheirProfilesListed()
        {
            var created = _server.Json(HttpMethod.Put, "api/backoffice/customers", "{\"firstName\":\"Max\",\"lastName\":\"Muster\",\"city\":\"Kiel\"}");

            Assert.Equal("Kiel", (string) _server.Json(HttpMethod.Get, $"api/backoffice/customers/{created["domainId"]}")["city"]);
            Assert.NotEmpty(_server.Json(HttpMethod.Get, "api/backoffice/customers/profiles"));
        }

        /// <summary>
        /// The default configuration is made on first use and is the same record afterwards.
        /// </summary>
        [Fact]
        public void TheDefaultInvoiceConfigurationIsMadeOnce()
        {
            // Asked twice so the second call must return the record the first one made, not a new
            // one.
            var first = _server.Json(HttpMethod.Get, "api/backoffice/invoices/configuration/default");
            var second = _server.Json(HttpMethod.Get, "api/backoffice/invoices/configuration/default");

            Assert.True((bool) first["isDefault"]);
            // Tax rates are fractions: 0, 7 % and 19 %.
            Assert.Equal(new[] { 0, 0.07, 0.19 }, first["taxRates"].Select(r => (double) r));
            Assert.Equal(first["domainId"], second["domainId"]);
        }

        [Fact]
        public void AnInvoiceIsReadListedAndPrintedAsPdfAndPageImage()
        {
            // invoice-1 and its single item come from the seed files.
            var invoice = _server.Json(HttpMethod.Get, "api/backoffice/invoices/invoice-1");
            Assert.Equal("Back training", (string) invoice["invoiceItems"].Single()["text"]);
            Assert.Equal("EUR", (string) invoice["configuration"]["currency"]);

            // Single means the seeded invoice must stay the only one in state 1; a test adding
            // another would break this.
            Assert.Equal("2024-0001", (string) _server.Json(HttpMethod.Get, "api/backoffice/invoices/list?invoiceState=1").Single()["invoiceNo"]);

            var pdf = _server.Send(HttpMethod.Get, "api/backoffice/invoices/invoice-1/pdf");
            Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
            // The header value is quoted and built from the invoice number and the recipient's
            // name.
            Assert.Equal("\"2024-0001_Erika_Muster.pdf\"", pdf.Content.Headers.ContentDisposition.FileName);
            Assert.StartsWith("%PDF", WebServerHost.Text(pdf));

            // The seeded invoice prints on one page, and rasterized pages are numbered from 1.
            Assert.Equal(1, (int) _server.Json(HttpMethod.Get, "api/backoffice/invoices/invoice-1/pdf/pageCount")["count"]);
            var page = _server.Send(HttpMethod.Get, "api/backoffice/invoices/invoice-1/pdf/rasterized/1");
            Assert.Equal("image/png", page.Content.Headers.ContentType.MediaType);
        }

        /// <summary>
        /// The sender of a new invoice comes from the licence; there is none, so it is refused.
        /// </summary>
        [Fact]
        public void CreatingAnInvoiceIsRefusedWithoutALicence()
        {
            var response = _server.Send(HttpMethod.Put, "api/backoffice/invoices", "{\"recipientName\":\"Max Muster\",\"invoiceDate\":\"2024-03-05\"}");

            // The refusal arrives as a 500 with an error body, not as a 4xx status.
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Equal("license data not found", (string) JToken.Parse(WebServerHost.Text(response))["error"]);
            // The server logs the licence path it looked for under its data folder; the text is
            // matched word for word.
            Assert.Contains("License file does not exists: " + System.IO.Path.Combine(_server.DataPath, "license.lic"), _server.Output);
        }

        /// <summary>
        /// Open items (state 0) are summed per customer.
        /// </summary>
        [Fact]
        public void OpenInvoiceItemsAreBillablePerCustomer()
        {
            // A fresh customer id keeps these sums apart from other tests' items on the shared
            // server.
            var customer = Guid.NewGuid().ToString();
            _server.Json(HttpMethod.Put, "api/backoffice/customers", $"{{\"domainId\":\"{customer}\",\"firstName\":\"Max\",\"lastName\":\"Billable\"}}");
            _server.Json(HttpMethod.Put, "api/backoffice/invoices/items", $"{{\"relatedCustomer\":\"{customer}\",\"itemState\":0,\"text\":\"Massage\",\"price\":40}}");
            _server.Json(HttpMethod.Put, "api/backoffice/invoices/items", $"{{\"relatedCustomer\":\"{customer}\",\"itemState\":0,\"text\":\"Sauna\",\"price\":12.5}}");

            var billable = _server.Json(HttpMethod.Get, "api/backoffice/invoices/items/billable").Single(b => (string) b["customerId"] == customer);

            Assert.Equal("Max Billable", (string) billable["customerName"]);
            Assert.Equal(2, (int) billable["openItemsCount"]);
            // 40 + 12.5 = 52.5 over the two open items.
            Assert.Equal(52.5, (double) billable["openAmount"]);
        }

        /// <summary>
        /// A layout is made from an uploaded PDF (here the printed invoice); its first page is
        /// served as an image.
        /// </summary>
        [Fact]
        public void ALayoutIsMadeFromAnUploadedPdfAndServesItsPageImage()
        {
            var pdf = _server.Send(HttpMethod.Get, "api/backoffice/invoices/invoice-1/pdf").Content.ReadAsByteArrayAsync().Result;
            var upload = new HttpRequestMessage(HttpMethod.Post, "api/backoffice/invoice/layout/pdf");
            // Send is not used here, so the identity headers are set by hand: user id, name and
            // mandator, separated by semicolons.
            upload.Headers.TryAddWithoutValidation("MC-Authorization", "u-1;Erika;0001");
            upload.Headers.TryAddWithoutValidation("MC-ContentLevel", "3");
            var file = new ByteArrayContent(pdf);
            file.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
            upload.Content = new MultipartFormDataContent { { file, "file", "letter.pdf" } };

            var response = _server.Client.SendAsync(upload).Result;
            var layout = JToken.Parse(WebServerHost.Text(response));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // A layout made from an upload gets this default name.
            Assert.Equal("unbenannt", (string) layout["name"]);

            var image = _server.Send(HttpMethod.Get, $"api/backoffice/invoice/layout/{layout["domainId"]}/image/1");
            Assert.Equal("image/png", image.Content.Headers.ContentType.MediaType);
            // The body must start with the PNG signature bytes.
            Assert.Equal(new byte[] { 0x89, (byte) 'P', (byte) 'N', (byte) 'G' }, image.Content.ReadAsByteArrayAsync().Result.Take(4));
        }

        [Fact]
        public void TheReceiptDateRangeStartsAtTheFirstPayment()
        {
            // The range is only right if no receipt on the shared server is paid before this one.
            _server.Json(HttpMethod.Put, "api/backoffice/receipts", "{\"paymentDay\":\"2020-01-15T10:00:00\",\"amount\":119,\"invoiceNo\":\"2020-0001\"}");

            var range = _server.Json(HttpMethod.Get, "api/backoffice/receipts/daterange");

            // The time of day is dropped: the 10:00 payment gives midnight of that day.
            Assert.Equal(new DateTime(2020, 1, 15), (DateTime) range["minDate"]);
        }
    }
}

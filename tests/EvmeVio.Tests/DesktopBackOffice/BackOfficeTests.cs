using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.DesktopBackOffice
{
    public class BackOfficeTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-desktopbackoffice-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void BehindTheLicenceCheckArticlesAreListedBookedAndTheirInvoiceAndReceiptShown()
        {
            var result = DesktopStart.CreateDomain<BackOfficeRun>().Run(_dataFolder);

            // The invoice area's dashboard page, served by the program's local web service, before anything is booked.
            Assert.Contains("billable=\"0,00 €\"", result.EmptyDashboard);
            // The customer's buy-now list holds both articles (by number and by name).
            Assert.Equal("100 (Training 100);200 (Training 200);Training 100 (100);Training 200 (200)", result.Articles);
            // Booked twice for the customer: 2 x 119 gross.
            Assert.Equal("Training 200 x2 238 True", result.BookedItems);
            Assert.Contains("billable=\"200,00 €\"", result.Dashboard);
            // The invoice area's button started the back office program with the invoices address, the program's database,
            // data folder, user, licence location and content level.
            Assert.Equal(result.Expected, result.BackOfficeArguments);
            // The back office's invoice is listed as open, its receipt in the month's sales.
            Assert.Contains("<openInvoices sumOpenAmount=\"238,00 €\"><invoice ", result.Dashboard);
            Assert.Contains("recipient=\"Erika Muster\" invoiceNo=\"R-1\"", result.Dashboard);
            Assert.Contains("gross=\"119,00 €\" net=\"100,00 €\" tax=\"19,00 €\"", result.Dashboard);
        }
    }
}

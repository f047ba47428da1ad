using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Autofac;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Components;
using EvmeVio.ApplicationFramework.Configuration;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.BL.Services;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Components.Licensing;
using EvmeVio.Components.PrintService;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;
using EvmeVio.Tests.LicenceService;
using EvmeVio.Tests.ServerData;
using Xunit;

namespace EvmeVio.Tests.ServerServices
{
    /// <summary>
    /// Tests in one xUnit collection share the SQLite fixture and never run in parallel with each
    /// other, so the database and process-wide settings below are not touched concurrently.
    /// </summary>
    [Collection(SQLiteDatabase.Collection)]
    public class InvoiceServiceTests
    {
        private readonly SQLiteDatabase _db;

        public InvoiceServiceTests(SQLiteDatabase db)
        {
            _db = db;
        }

        [Fact]
        public void AnInvoiceIsNumberedStoredAndPrintedToAFile()
        {
            var date = new DateTime(2044, 5, 6);
            var container = ServerContainer.Build(_db);
            var context = container.Resolve<IApplicationContext>();
            var invoices = container.Resolve<InvoiceService>();
            // A fresh folder per run, so the printed PDF cannot clash with a file left by another
            // run.
            var dataPath = Path.Combine(Path.GetTempPath(), "evmevio-serverservices-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataPath);
            // The culture and the working directory are saved here so the finally block can put
            // them back even when an assertion fails.
            var culture = Thread.CurrentThread.CurrentCulture;
            var workingDirectory = Directory.GetCurrentDirectory();
            using (var licenceServer = new RefusingLicenceServer())
            {
                try
                {
                    Options.Settings["application", "datapath"] = dataPath;
                    Options.Settings["application", "licenseserverurl"] = licenceServer.Url;
                    // As in the server: the components start with the context (the licensing one
                    // asks the licence server here), the print layouts lie under the working
                    // directory.
                    ((IComponent)context.GetLicenseComponent()).Start(context);
                    // The print layouts are looked up relative to the working directory, so it
                    // must point at the test binaries before printing.
                    Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

                    var invoice = new Invoice
                    {
                        InvoiceDate = date, DueDate = date.AddDays(14), RecipientName = "Max Muster", RecipientCity = "Kiel",
                        InvoiceItems = new[] { new InvoiceItem { Text = "Rückenkurs", Amount = 1, PricePerUnit = 119, Price = 119, TaxRate = 0.19 } }
                    };
                    // Creating through the service takes the sender from the licence, and a licence
                    // server that refuses gives none: the test begins behind that check, where
                    // the invoice is numbered and stored with its items and configuration.
                    using (var unitOfWork = _db.Factory.Create())
                    {
                        // The invoice, its items and its configuration are committed together, or
                        // none of them is stored.
                        var transaction = unitOfWork.WithTransaction();
                        // The same token is stamped on the invoice and passed to the item and
                        // configuration saves.
                        var token = container.Resolve<ConcurrencyTokenService>().CreateConcurrencyToken(unitOfWork, "invoice");
                        invoice.InvoiceNo = container.Resolve<InvoiceNumberGenerator>().GenerateInvoiceNumber(unitOfWork, date);
                        invoice.InternalETag = token;
                        invoice.DomainId = container.Resolve<MCInvoiceEntityService>()
                            .Create(unitOfWork, container.Resolve<IDtoEntityMapper>().Map<MCInvoice>(invoice)).DomainId;
                        // ToList enumerates the result, so any deferred saving runs before the
                        // commit.
                        container.Resolve<InvoiceItemService>().SaveItemsInInvoice(unitOfWork, token, invoice).ToList();
                        container.Resolve<InvoiceConfigurationService>().SaveConfigurationForInvoice(unitOfWork, token, invoice);
                        transaction.Commit();
                    }

                    using (var unitOfWork = _db.Factory.Create())
                    {
                        // The expected number is the invoice date 2044-05-06 as 20440506 followed
                        // by 000001, the first invoice of that day.
                        var stored = invoices.GetByInvoiceNo(unitOfWork, "20440506000001").Single();
                        Assert.Equal(119, invoices.GetById(unitOfWork, stored.DomainId).InvoiceItems.Single().Price);

                        var pdf = invoices.GetAsPdf(unitOfWork, stored.DomainId, "default", out var filename);
                        var file = Path.Combine(dataPath, filename + ".pdf");
                        using (var output = File.Create(file))
                            pdf.CopyTo(output);

                        // The file name is the invoice number and the recipient, with the space in
                        // "Max Muster" turned into an underscore.
                        Assert.Equal("20440506000001_Max_Muster", filename);
                        Assert.StartsWith("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 4));
                        using (var printed = File.OpenRead(file))
                            Assert.Equal(1, context.GetPrintService().GetPdfPageCount(printed));
                    }
                }
                finally
                {
                    // The settings, culture and working directory are process state shared with
                    // the other tests of the collection.
                    Thread.CurrentThread.CurrentCulture = culture;
                    Directory.SetCurrentDirectory(workingDirectory);
                    // Null clears the settings again for the next test.
                    Options.Settings["application", "licenseserverurl"] = null;
                    Options.Settings["application", "datapath"] = null;
                    Directory.Delete(dataPath, true);
                }
            }
        }
    }
}

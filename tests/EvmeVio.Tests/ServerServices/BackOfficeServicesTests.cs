using System;
using System.IO;
using System.Linq;
using Autofac;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Tests.ServerData;
using Newtonsoft.Json;
using PdfSharp.Pdf;
using Xunit;

namespace EvmeVio.Tests.ServerServices
{
    /// <summary>
    /// Shares the SQLiteDatabase fixture with the other tests of this collection, never in
    /// parallel.
    /// </summary>
    [Collection(SQLiteDatabase.Collection)]
    public class BackOfficeServicesTests
    {
        private readonly SQLiteDatabase _db;
        private readonly IContainer _container;

        public BackOfficeServicesTests(SQLiteDatabase db)
        {
            _db = db;
            // Each test gets its own container over the shared database.
            _container = ServerContainer.Build(db);
        }

        [Fact]
        public void ArticlesCustomersItemsReceiptsAndLayoutsAreStoredAndFound()
        {
            // The GUID suffixes make these values unique across runs, so the Single lookups below
            // find only this test's rows.
            var articleNo = "A-" + Guid.NewGuid().ToString("N");
            var lastName = "Muster" + Guid.NewGuid().ToString("N");
            var invoiceNo = "R-" + Guid.NewGuid().ToString("N");
            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                var articles = _container.Resolve<ArticleService>();
                // The towel's number extends the set's number, so the Single lookup by articleNo
                // further down also checks that article numbers are not matched by prefix.
                var towel = articles.Create(unitOfWork, new Article { ArticleNo = articleNo + "-1", Name = "Handtuch", Price = 2.5 });
                var set = articles.Create(unitOfWork, new Article
                {
                    ArticleNo = articleNo, Name = "Saunaset", Price = 10,
                    Collection = JsonConvert.SerializeObject(new[] { new CollectionItem { ArticleId = towel.DomainId } })
                });
                var customer = _container.Resolve<CustomerService>().Create(unitOfWork, new Customer { FirstName = "Max", LastName = lastName });
                _container.Resolve<InvoiceItemService>().Create(unitOfWork, new InvoiceItem { RelatedCustomer = customer.DomainId, Text = "Sauna", Price = 12.5 });
                _container.Resolve<ReceiptService>().Create(unitOfWork, new Receipt { InvoiceNo = invoiceNo, Amount = 12.5, Type = ReceiptType.Cash });
                // The layout is made from a two-page PDF, so two background images are expected.
                var layout = _container.Resolve<InvoiceLayoutService>().CreateFromPdf(unitOfWork, TwoPagePdf());
                transaction.Commit();

                // These queries run after the commit, in the same unit of work.
                Assert.Equal(new[] { "Handtuch" }, articles.GetCollectionFor(unitOfWork, set.DomainId).Select(a => a.Name));
                Assert.Equal(2, _container.Resolve<InvoiceLayoutService>().GetBackgroundImagesByLayoutId(unitOfWork, layout.DomainId).Length);
            }

            using (var unitOfWork = _db.Factory.Create())
            {
                Assert.Equal("Saunaset", _container.Resolve<ArticleService>().GetByArticleNo(unitOfWork, articleNo).Single().Name);
                var customer = _container.Resolve<CustomerService>().GetByQuery(unitOfWork, lastName).Single();
                var billable = _container.Resolve<InvoiceItemService>().GetBillableItems(unitOfWork).Single(item => item.CustomerId == customer.DomainId);
                // The one item of 12.5 is open: amount 12.5, count 1.
                Assert.Equal(new object[] { 12.5, 1 }, new object[] { billable.OpenAmount, billable.OpenItemsCount });
                Assert.Equal(12.5, _container.Resolve<ReceiptService>().GetByInvoiceNo(unitOfWork, invoiceNo).Single().Amount);
                // Without a stored default configuration one is made with the program's defaults.
                Assert.Equal("EUR", _container.Resolve<InvoiceConfigurationService>().GetDefaultConfiguration(unitOfWork).Currency);
            }
        }

        /// <summary>
        /// Builds two blank pages. Passing false to Save leaves the stream open, and the position
        /// is reset so readers start at the beginning.
        /// </summary>
        private static MemoryStream TwoPagePdf()
        {
            var document = new PdfDocument();
            document.AddPage();
            document.AddPage();
            var stream = new MemoryStream();
            document.Save(stream, false);
            stream.Position = 0;
            return stream;
        }
    }
}

using System;
using Autofac;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Tests.ServerData;
using Xunit;

namespace EvmeVio.Tests.ServerServices
{
    /// <summary>
    /// The invoice number rules: yyyyMMdd and a six-digit counter per year, numbers already taken
    /// are skipped, a manual number is taken only once.
    /// </summary>
    [Collection(SQLiteDatabase.Collection)]
    public class InvoiceNumberTests
    {
        private readonly SQLiteDatabase _db;
        private readonly InvoiceNumberGenerator _generator;

        public InvoiceNumberTests(SQLiteDatabase db)
        {
            _db = db;
            // The generator comes from the container, over the shared database.
            _generator = ServerContainer.Build(db).Resolve<InvoiceNumberGenerator>();
        }

        [Fact]
        public void TheCounterRunsThroughTheYearAndSkipsTakenNumbers()
        {
            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                // The number is the date as yyyyMMdd followed by the year's counter in six digits,
                // starting at 000001.
                Assert.Equal("20410305000001", _generator.GenerateInvoiceNumber(unitOfWork, new DateTime(2041, 3, 5)));
                // Validating a number in the generated format takes its counter 2, so the next
                // generated number skips to 3.
                _generator.Validate(unitOfWork, new DateTime(2041, 3, 6), "20410306000002");
                Assert.Equal("20410306000003", _generator.GenerateInvoiceNumber(unitOfWork, new DateTime(2041, 3, 6)));
                // A new year starts its counter at 1 again.
                Assert.Equal("20420101000001", _generator.GenerateInvoiceNumber(unitOfWork, new DateTime(2042, 1, 1)));
                transaction.Commit();
            }
        }

        [Fact]
        public void AManualNumberIsTakenOnlyOnce()
        {
            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                // A free manual number is returned unchanged and stored.
                Assert.Equal("R-2043-1", _generator.Validate(unitOfWork, new DateTime(2043, 1, 2), "R-2043-1"));
                transaction.Commit();
            }

            using (var unitOfWork = _db.Factory.Create())
            {
                // The second unit of work sees the committed number and rejects it with a plain
                // Exception.
                var exception = Assert.Throws<Exception>(() => _generator.Validate(unitOfWork, new DateTime(2043, 1, 3), "R-2043-1"));
                Assert.Equal("Selected invoice number exists", exception.Message);
                // A manual number has counter 0, so the generated ones of its year still start at 1.
                Assert.Equal("20430104000001", _generator.GenerateInvoiceNumber(unitOfWork, new DateTime(2043, 1, 4)));
            }
        }
    }
}

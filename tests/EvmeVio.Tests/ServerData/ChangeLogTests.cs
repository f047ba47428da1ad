using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using EvmeVio.ApplicationFramework.Automapper;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL;
using EvmeVio.BL.Authorization;
using EvmeVio.BL.Extensions;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Services;
using EvmeVio.Entities.BackOffice;
using NHibernate.Linq;
using Xunit;

namespace EvmeVio.Tests.ServerData
{
    /// <summary>
    /// Tests in one xUnit collection share the SQLiteDatabase fixture and never run in parallel
    /// with each other, so rows from earlier tests stay in the database.
    /// </summary>
    [Collection(SQLiteDatabase.Collection)]
    public class ChangeLogTests
    {
        private readonly SQLiteDatabase _db;
        /// <summary>
        /// The service is built by hand rather than from the container, and its type argument makes
        /// the base service work on the repository defined below.
        /// </summary>
        private readonly InvoiceService _service = new InvoiceService(new ActivatorRepositoryFactory(), new AutomapperEntityMerger());

        public ChangeLogTests(SQLiteDatabase db)
        {
            _db = db;
        }

        [Fact]
        public void SoftDeleteKeepsTheRowAndStoresTheToken()
        {
            // A fresh domain id keeps this test's row apart from the others in the shared
            // database.
            var domainId = Guid.NewGuid().ToString();
            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                _service.Create(unitOfWork, new MCInvoice { DomainId = domainId, InvoiceNo = "R-7", Created = DateTime.Now, LastChange = DateTime.Now });
                transaction.Commit();
            }

            // No transaction here: the change-logged soft delete commits the unit of work itself.
            using (var unitOfWork = _db.Factory.Create())
            {
                Assert.True(_service.SoftDelete(unitOfWork, domainId, "token-1").IsDeleted);
                // An unknown domain id gives null rather than an exception.
                Assert.Null(_service.SoftDelete(unitOfWork, Guid.NewGuid().ToString(), "token-2"));
            }

            using (var unitOfWork = _db.Factory.Create())
            {
                // The token passed to SoftDelete ends up in InternalETag, which GetByETag filters
                // on.
                var stored = _service.GetByETag(unitOfWork, "token-1").Single();
                Assert.Equal(new object[] { domainId, "R-7", true }, new object[] { stored.DomainId, stored.InvoiceNo, stored.IsDeleted });
                Assert.Contains(_service.GetDeleted(unitOfWork), invoice => invoice.DomainId == domainId);
                Assert.DoesNotContain(_service.GetNonDeleted(unitOfWork), invoice => invoice.DomainId == domainId);
            }
        }

        [Fact]
        public void BusinessDataComesFromTheAuthorizedUser()
        {
            var context = new MCContext(new ContainerBuilder().Build());
            using (var unitOfWork = _db.Factory.Create())
            {
                context.Authorize(null);
                // Without an authorized user, business data cannot be configured.
                Assert.Throws<MCAuthorizationException>(() => unitOfWork.ConfigureBusinessdata(context));

                context.Authorize(new MCUser { Username = "trainer", MandatorId = "0042" });
                unitOfWork.ConfigureBusinessdata(context);
                // Configuring a second time with the same user is allowed.
                unitOfWork.ConfigureBusinessdata(context);
                // The unit of work keeps what it took at configuration, so withdrawing the user
                // afterwards changes none of the values checked below.
                context.Authorize(null);

                Assert.Equal(new object[] { "0042", "trainer", false },
                    new object[] { unitOfWork.MandatorId(), unitOfWork.CurrentUser().Username, unitOfWork.FilterByMandator() });
            }
        }

        /// <summary>
        /// The program's change-logged service base over a repository made for the test.
        /// </summary>
        public class InvoiceService : MCChangeLoggedEntityService<InvoiceRepository, MCInvoice>
        {
            public InvoiceService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger)
                : base(repositoryFactory, entityMerger)
            {
            }
        }

        public class InvoiceRepository : GenericEntityRepository<MCInvoice, int>, IMCChangeLoggedEntityRepository<MCInvoice>
        {
            public InvoiceRepository(IUnitOfWork unitOfWork)
                : base(unitOfWork)
            {
            }

            public MCInvoice Create(MCInvoice entity, string domainId)
            {
                entity.DomainId = domainId;
                return Create(entity);
            }

            /// <summary>
            /// FirstOrDefault gives null when no row matches and the first row when several do.
            /// </summary>
            public MCInvoice GetByDomainId(string id) => CurrentSession.Query<MCInvoice>().FirstOrDefault(e => e.DomainId == id);

            public MCInvoice GetByDomainId(Guid id) => GetByDomainId(id.ToString());

            /// <summary>
            /// ToList runs the query at once, while the session is still open.
            /// </summary>
            public IEnumerable<MCInvoice> GetNonDeleted() => GetAll().Where(e => !e.IsDeleted).ToList();

            public IEnumerable<MCInvoice> GetDeleted() => GetAll().Where(e => e.IsDeleted).ToList();

            public IEnumerable<MCInvoice> GetByETag(string token) => GetAll().Where(e => e.InternalETag == token).ToList();
        }
    }
}

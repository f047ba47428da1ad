/*
 * Tests the NHibernate data layer on the shared SQLite database: entities of several areas are
 * stored and read back, a factory opened with expose set to "update" still finds stored rows, an
 * uncommitted transaction leaves no row, and the customer mapping's MySQL schema script is checked
 * for one column type.
 */
using System;
using EvmeVio.ApplicationFramework.Configuration;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Cms;
using EvmeVio.Entities.Common;
using EvmeVio.Entities.CoursePlanner;
using EvmeVio.Entities.Evaluation;
using EvmeVio.BL.Entities;
using EvmeVio.Entities.Mappings.NHibernate.BackOffice;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate.Dialect;
using Xunit;

namespace EvmeVio.Tests.ServerData
{
    /// <summary>
    /// Every class in this collection gets the same SQLiteDatabase instance, and xUnit does not run
    /// them in parallel with each other.
    /// </summary>
    [Collection(SQLiteDatabase.Collection)]
    public class DataLayerTests
    {
        private readonly SQLiteDatabase _db;

        public DataLayerTests(SQLiteDatabase db)
        {
            _db = db;
        }

        [Fact]
        public void AnEntityOfEachAreaIsStoredAndReadBack()
        {
            var bone = new MCAeBone { DeutscherName = "Oberarmknochen", LateinischerName = "Humerus" };
            var check = new MCCheck { Title = "Eingangscheck", IsFinished = true, CheckDate = new DateTime(2020, 5, 4) };
            var customer = new MCCustomer { FirstName = "Max", LastName = "Muster", AllowMails = true };
            var user = new MCUser { Name = "Trainer", IsActive = true };
            var room = new MCRoomMetaData { Name = "Kursraum 1", InternalETag = "etag-1" };

            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                var repository = new TestRepository<MCEntity>(unitOfWork);
                // Each entity gets its base fields through Stamp before it is created.
                foreach (var entity in new MCEntity[] { bone, check, customer, user, room })
                    repository.Create(Stamp(entity));
                transaction.Commit();
            }

            // Reading in a second unit of work, after the commit, checks what the first one wrote.
            using (var unitOfWork = _db.Factory.Create())
            {
                Assert.Equal("Humerus", new TestRepository<MCAeBone>(unitOfWork).GetById(bone.Id).LateinischerName);
                Assert.Equal("Eingangscheck", new TestRepository<MCCheck>(unitOfWork).GetById(check.Id).Title);
                Assert.True(new TestRepository<MCCustomer>(unitOfWork).GetById(customer.Id).AllowMails);
                Assert.Equal("Trainer", new TestRepository<MCUser>(unitOfWork).GetById(user.Id).Name);
                Assert.Equal("etag-1", new TestRepository<MCRoomMetaData>(unitOfWork).GetById(room.Id).InternalETag);
            }
        }

        [Fact]
        public void UpdateExposeKeepsTheStoredRows()
        {
            var bone = new MCAeBone { LateinischerName = "Ulna" };
            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                new TestRepository<MCAeBone>(unitOfWork).Create((MCAeBone)Stamp(bone));
                transaction.Commit();
            }

            // The new UnitOfWorkFactory reads this setting; the finally block puts back "create",
            // the value the fixture set, so later tests see it unchanged.
            Options.Settings["database", "expose"] = "update";
            try
            {
                using (var factory = new UnitOfWorkFactory())
                using (var unitOfWork = factory.Create())
                    Assert.Equal("Ulna", new TestRepository<MCAeBone>(unitOfWork).GetById(bone.Id).LateinischerName);
            }
            finally
            {
                Options.Settings["database", "expose"] = "create";
            }
        }

        [Fact]
        public void AnUnfinishedTransactionIsRolledBackWhenItsUnitOfWorkIsDisposed()
        {
            var bone = new MCAeBone { LateinischerName = "Radius" };
            using (var unitOfWork = _db.Factory.Create())
            {
                // The transaction is begun but never committed; the unit of work's disposal rolls
                // it back, so the next lookup returns null.
                unitOfWork.WithTransaction();
                new TestRepository<MCAeBone>(unitOfWork).Create((MCAeBone)Stamp(bone));
            }

            using (var unitOfWork = _db.Factory.Create())
                Assert.Null(new TestRepository<MCAeBone>(unitOfWork).GetById(bone.Id));
        }

        [Fact]
        public void TheCustomerTableIsCreatedWithMySqlColumnTypes()
        {
            var configuration = Fluently.Configure().Database(MySQLConfiguration.Standard)
                .Mappings(m => m.FluentMappings.Add<MCCustomerMapping>()).BuildConfiguration();
            // The creation statements are joined into one string so that Contains searches all of
            // them at once.
            Assert.Contains("Gender TINYINT,", string.Join(";", configuration.GenerateSchemaCreationScript(new MySQL5Dialect())));
        }

        /// <summary>
        /// Fills the base fields each entity needs before Create: a new DomainId on every call, the
        /// mandator "0000", one moment for Created and LastChange, and version 1. It returns the
        /// entity it was given.
        /// </summary>
        private static MCEntity Stamp(MCEntity entity)
        {
            entity.DomainId = Guid.NewGuid().ToString();
            entity.MandatorId = "0000";
            entity.Created = entity.LastChange = DateTime.Now;
            entity.Version = 1;
            return entity;
        }
    }
}

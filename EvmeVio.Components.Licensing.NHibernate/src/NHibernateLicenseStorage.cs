/*
 * Keeps one license blob in the database, treating the first MCLicense row returned as the
 * license. Each operation opens its own unit of work from the context's Autofac container and
 * resolves a license repository bound to it, so no session outlives a call. Saving updates the
 * existing row or creates one inside a transaction. Errors in saving or deleting are logged and
 * rolled back, not rethrown.
 */
using System;
using System.Linq;
using Autofac;
using log4net;
using EvmeVio.ApplicationFramework.Database;

namespace EvmeVio.Components.Licensing.NHibernate
{
    public class NHibernateLicenseStorage : ILicenseStorage
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(NHibernateLicenseStorage));
        private readonly ApplicationFramework.IApplicationContext _context;

        public NHibernateLicenseStorage(ApplicationFramework.IApplicationContext context)
        {
            Logger.Info("Using NHibernate License Storage");
            _context = context;
        }

        public byte[] GetLicense()
        {
            using (var ctx = CreateUnitOfWork())
            {
                // Returns null when the table is empty; if several rows exist, whichever row
                // GetAll yields first is returned.
                return CreateRepository(ctx).GetAll().FirstOrDefault()?.LicenseData;
            }
        }

        public void SaveLicense(byte[] license)
        {
            using (var ctx = CreateUnitOfWork())
            {
                var transaction = ctx.WithTransaction();
                try
                {
                    var repo = CreateRepository(ctx);
                    // Updating an existing row keeps storage to a single license instead of adding
                    // a row on each save.
                    var licenseEntity = repo.GetAll().FirstOrDefault();

                    if (licenseEntity != null)
                    {
                        licenseEntity.LicenseData = license;
                        repo.Update(licenseEntity);
                    }
                    else
                    {
                        var newLicense = new MCLicense
                        {
                            LicenseData = license
                        };
                        repo.Create(newLicense);
                    }

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The exception does not propagate, so the caller returns normally and the log
                    // is the only record of the failure.
                    Logger.Error(ex);
                    transaction.Rollback();
                }
            }
        }

        public void DeleteLicense()
        {
            using (var ctx = CreateUnitOfWork())
            {
                var transaction = ctx.WithTransaction();
                try
                {
                    var repo = CreateRepository(ctx);
                    var licenseEntity = repo.GetAll().FirstOrDefault();
                    if (licenseEntity != null)
                    {
                        repo.Delete(licenseEntity);
                    }

                    // Commit runs even when no row existed, so deleting with no stored license
                    // just ends an empty transaction.
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    transaction.Rollback();
                }
            }
        }

        private IUnitOfWork CreateUnitOfWork()
        {
            // Each call gets a new unit of work, which the using blocks in the callers dispose.
            return _context.Container.Resolve<IUnitOfWorkFactory>().Create();
        }

        private ILicenseRepository CreateRepository(IUnitOfWork unitOfWork)
        {
            return _context.Container.Resolve<IRepositoryFactory>().Create<ILicenseRepository>(unitOfWork);
        }
    }
}

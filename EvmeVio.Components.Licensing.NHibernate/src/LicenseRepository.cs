/*
 * Exposes MCLicense persistence through the generic MCRepository base, scoped to the unit of work
 * passed to its constructor.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;

namespace EvmeVio.Components.Licensing.NHibernate
{
    public class LicenseRepository : MCRepository<MCLicense>, ILicenseRepository
    {
        public LicenseRepository(IUnitOfWork unitOfWork)
          : base(unitOfWork)
        {
        }
    }
}

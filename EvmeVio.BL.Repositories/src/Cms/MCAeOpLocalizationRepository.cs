/*
 * Data access for MCAeOpLocalization built solely on MCRepository, so GetById and GetByDomainId
 * hide records of other mandators when mandator filtering is enabled.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeOpLocalizationRepository : MCRepository<MCAeOpLocalization>, IMCAeOpLocalizationRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeOpLocalizationRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

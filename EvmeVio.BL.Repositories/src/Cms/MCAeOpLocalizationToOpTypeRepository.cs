/*
 * Repository for MCAeOpLocalizationToOpType that inherits all behavior from MCRepository; each
 * Update increments Version by one, for example from 1 after creation to 2.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeOpLocalizationToOpTypeRepository : MCRepository<MCAeOpLocalizationToOpType>, IMCAeOpLocalizationToOpTypeRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeOpLocalizationToOpTypeRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

/*
 * Stores MCAeFracture entities using only the logic inherited from MCRepository.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    /// <summary>
    /// GetById returns null for a record of another mandator when mandator filtering is active.
    /// </summary>
    public class MCAeFractureRepository : MCRepository<MCAeFracture>, IMCAeFractureRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeFractureRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

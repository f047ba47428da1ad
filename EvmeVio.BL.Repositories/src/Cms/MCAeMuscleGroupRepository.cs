/*
 * Reads and writes MCAeMuscleGroup entities through inherited MCRepository methods; GetByDomainId
 * returns null when the match belongs to another mandator under filtering.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeMuscleGroupRepository : MCRepository<MCAeMuscleGroup>, IMCAeMuscleGroupRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeMuscleGroupRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

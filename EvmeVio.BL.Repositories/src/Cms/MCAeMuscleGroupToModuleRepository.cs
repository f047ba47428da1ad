/*
 * Exposes MCRepository operations for MCAeMuscleGroupToModule unchanged; created rows get
 * CreatedBy and ChangedBy from the current user's Username, or "System" when there is none.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeMuscleGroupToModuleRepository : MCRepository<MCAeMuscleGroupToModule>, IMCAeMuscleGroupToModuleRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeMuscleGroupToModuleRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

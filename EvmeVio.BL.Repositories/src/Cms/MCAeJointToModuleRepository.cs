/*
 * Data access for MCAeJointToModule, with no members of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    /// <summary>
    /// Inherited Create keeps a DomainId set by the caller unless it is empty or the empty GUID.
    /// </summary>
    public class MCAeJointToModuleRepository : MCRepository<MCAeJointToModule>, IMCAeJointToModuleRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeJointToModuleRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

/*
 * Repository for MCAeJoint that adds nothing to MCRepository; Update sets LastChange and ChangedBy
 * and increments Version before passing the entity to the base class.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeJointRepository : MCRepository<MCAeJoint>, IMCAeJointRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeJointRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

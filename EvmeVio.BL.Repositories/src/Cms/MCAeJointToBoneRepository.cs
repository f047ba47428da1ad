/*
 * Handles MCAeJointToBone entities entirely through MCRepository, whose GetAll adds a MandatorId
 * condition only when the unit of work filters by mandator.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeJointToBoneRepository : MCRepository<MCAeJointToBone>, IMCAeJointToBoneRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeJointToBoneRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

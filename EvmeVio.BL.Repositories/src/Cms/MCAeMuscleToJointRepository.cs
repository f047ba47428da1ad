/*
 * Stores MCAeMuscleToJoint entities through MCRepository; GetAllByMandatorId queries a given
 * mandator directly, without the current-mandator filter that GetAll applies.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeMuscleToJointRepository : MCRepository<MCAeMuscleToJoint>, IMCAeMuscleToJointRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeMuscleToJointRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

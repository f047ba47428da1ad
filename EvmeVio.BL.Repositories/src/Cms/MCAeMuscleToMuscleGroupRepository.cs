/*
 * Handles MCAeMuscleToMuscleGroup persistence with inherited MCRepository logic; Create sets
 * Created and LastChange to the same DateTime.Now value and Version to 1.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeMuscleToMuscleGroupRepository : MCRepository<MCAeMuscleToMuscleGroup>, IMCAeMuscleToMuscleGroupRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeMuscleToMuscleGroupRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

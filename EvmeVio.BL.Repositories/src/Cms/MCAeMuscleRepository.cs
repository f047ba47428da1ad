/*
 * Persists MCAeMuscle entities using only MCRepository behavior, which limits reads to the current
 * mandator when that feature is on.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeMuscleRepository : MCRepository<MCAeMuscle>, IMCAeMuscleRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeMuscleRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

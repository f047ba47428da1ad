/*
 * Gives MCAeBone entities the generic MCRepository behavior unchanged: reads are filtered by
 * mandator, and Create and Update stamp audit fields.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeBoneRepository : MCRepository<MCAeBone>, IMCAeBoneRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeBoneRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

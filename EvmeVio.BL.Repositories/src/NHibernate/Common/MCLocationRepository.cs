/*
 * Repository for MCLocation entities; it adds no queries and takes all data access from
 * MCRepository, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Common;
using EvmeVio.Entities.Common;


namespace EvmeVio.BL.Repositories.NHibernate.Common
{

    public class MCLocationRepository : MCRepository<MCLocation>, IMCLocationRepository, IMCEntityRepository<MCLocation> 
    {
        public MCLocationRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }

}

/*
 * Repository for MCUserRights entities; it adds no queries and takes all data access from
 * MCRepository, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Common;
using EvmeVio.Entities.Common;


namespace EvmeVio.BL.Repositories.NHibernate.Common
{

    public class MCUserRightsRepository : MCRepository<MCUserRights>, IMCUserRightsRepository, IMCEntityRepository<MCUserRights>
    {
        public MCUserRightsRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }

}

/*
 * Repository for MCCheck entities; it adds no queries and takes all data access from MCRepository,
 * built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCCheckRepository : MCRepository<MCCheck>, IMCCheckRepository, IMCEntityRepository<MCCheck>
    {
        #region MCCheckRepository
        public MCCheckRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
        #endregion
    }
}

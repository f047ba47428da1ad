/*
 * Repository for MCFmsPoints entities; it adds no queries and takes all data access from
 * MCRepository, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCFmsPointsRepository : MCRepository<MCFmsPoints>, IMCFmsPointsRepository, IMCEntityRepository<MCFmsPoints>
    {
        public MCFmsPointsRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

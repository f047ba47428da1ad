/*
 * Repository for MCFmsHurdleStep entities; it adds no queries and takes all data access from
 * MCRepository, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCFmsHurdleStepRepository : MCRepository<MCFmsHurdleStep>, IMCFmsHurdleStepRepository, IMCEntityRepository<MCFmsHurdleStep>
    {
        public MCFmsHurdleStepRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

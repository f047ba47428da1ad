/*
 * Repository for MCFmsRotationalStability entities; it defines no queries of its own and uses the
 * MCRepository operations, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCFmsRotationalStabilityRepository : MCRepository<MCFmsRotationalStability>, IMCFmsRotationalStabilityRepository, IMCEntityRepository<MCFmsRotationalStability>
    {
        public MCFmsRotationalStabilityRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

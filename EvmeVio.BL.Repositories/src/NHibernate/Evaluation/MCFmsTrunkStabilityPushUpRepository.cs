/*
 * Repository for MCFmsTrunkStabilityPushUp entities; it defines no queries of its own and uses the
 * MCRepository operations, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCFmsTrunkStabilityPushUpRepository : MCRepository<MCFmsTrunkStabilityPushUp>, IMCFmsTrunkStabilityPushUpRepository, IMCEntityRepository<MCFmsTrunkStabilityPushUp>
    {
        public MCFmsTrunkStabilityPushUpRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

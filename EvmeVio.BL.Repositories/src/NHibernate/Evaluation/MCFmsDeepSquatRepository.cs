/*
 * Repository for MCFmsDeepSquat entities; it adds no queries and takes all data access from
 * MCRepository, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCFmsDeepSquatRepository : MCRepository<MCFmsDeepSquat>, IMCFmsDeepSquatRepository, IMCEntityRepository<MCFmsDeepSquat>
    {
        public MCFmsDeepSquatRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

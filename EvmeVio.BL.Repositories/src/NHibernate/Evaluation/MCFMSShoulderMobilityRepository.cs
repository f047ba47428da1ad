/*
 * Repository for MCFmsShoulderMobility entities; it adds no queries and takes all data access from
 * MCRepository, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCFmsShoulderMobilityRepository : MCRepository<MCFmsShoulderMobility>, IMCFmsShoulderMobilityRepository, IMCEntityRepository<MCFmsShoulderMobility>
    {
        public MCFmsShoulderMobilityRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}

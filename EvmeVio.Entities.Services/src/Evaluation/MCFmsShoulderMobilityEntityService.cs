/*
 * Serves MCFmsShoulderMobility entities through the generic MCEntityService base and
 * IMCFmsShoulderMobilityRepository, adding no queries of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.Entities.Services.Evaluation
{
    public class MCFmsShoulderMobilityEntityService : MCEntityService<IMCFmsShoulderMobilityRepository, MCFmsShoulderMobility>
    {
        /// <summary>
        /// Hands both dependencies unchanged to the base constructor.
        /// </summary>
        public MCFmsShoulderMobilityEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }
    }
}

/*
 * Serves MCAeMuscleGroup entities through the generic MCEntityService base and
 * IMCAeMuscleGroupRepository, adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCAeMuscleGroupEntityService : MCEntityService<IMCAeMuscleGroupRepository, Entities.Cms.MCAeMuscleGroup>
    {
        /// <summary>
        /// Hands the repository factory and entity merger unchanged to the base constructor.
        /// </summary>
        public MCAeMuscleGroupEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

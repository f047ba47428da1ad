/*
 * Serves MCAeMuscleToMuscleGroup entities through the generic MCEntityService base and
 * IMCAeMuscleToMuscleGroupRepository, adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCAeMuscleToMuscleGroupEntityService : MCEntityService<IMCAeMuscleToMuscleGroupRepository, Entities.Cms.MCAeMuscleToMuscleGroup>
    {
        /// <summary>
        /// Hands the repository factory and entity merger unchanged to the base constructor,
        /// keeping no fields.
        /// </summary>
        public MCAeMuscleToMuscleGroupEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

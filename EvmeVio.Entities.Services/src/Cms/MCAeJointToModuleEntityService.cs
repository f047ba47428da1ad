/*
 * Serves MCAeJointToModule entities through the generic MCEntityService base and
 * IMCAeJointToModuleRepository, adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCAeJointToModuleEntityService : MCEntityService<IMCAeJointToModuleRepository, Entities.Cms.MCAeJointToModule>
    {
        /// <summary>
        /// Hands the repository factory and entity merger unchanged to the base constructor.
        /// </summary>
        public MCAeJointToModuleEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

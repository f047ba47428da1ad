/*
 * Serves MCAeJointToBone entities through the generic MCEntityService base and
 * IMCAeJointToBoneRepository, adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCAeJointToBoneEntityService : MCEntityService<IMCAeJointToBoneRepository, Entities.Cms.MCAeJointToBone>
    {
        /// <summary>
        /// Hands the repository factory and entity merger unchanged to the base constructor.
        /// </summary>
        public MCAeJointToBoneEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

/*
 * Serves MCAeMuscleToBone entities through the generic MCEntityService base and
 * IMCAeMuscleToBoneRepository, adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCAeMuscleToBoneEntityService : MCEntityService<IMCAeMuscleToBoneRepository, Entities.Cms.MCAeMuscleToBone>
    {
        /// <summary>
        /// Hands the repository factory and entity merger unchanged to the base constructor.
        /// </summary>
        public MCAeMuscleToBoneEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

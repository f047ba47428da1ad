/*
 * Serves MCAeOpType entities through the generic MCEntityService base and IMCAeOpTypeRepository,
 * adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCAeOpTypeEntityService : MCEntityService<IMCAeOpTypeRepository, Entities.Cms.MCAeOpType>
    {
        /// <summary>
        /// Hands both dependencies unchanged to the base constructor.
        /// </summary>
        public MCAeOpTypeEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

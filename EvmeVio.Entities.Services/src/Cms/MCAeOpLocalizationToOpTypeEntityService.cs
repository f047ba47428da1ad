/*
 * Serves MCAeOpLocalizationToOpType entities through the generic MCEntityService base and
 * IMCAeOpLocalizationToOpTypeRepository, adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCAeOpLocalizationToOpTypeEntityService : MCEntityService<IMCAeOpLocalizationToOpTypeRepository, Entities.Cms.MCAeOpLocalizationToOpType>
    {
        /// <summary>
        /// Hands the repository factory and entity merger unchanged to the base constructor,
        /// keeping no fields itself.
        /// </summary>
        public MCAeOpLocalizationToOpTypeEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

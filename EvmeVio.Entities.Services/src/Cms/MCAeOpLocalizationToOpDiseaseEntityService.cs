/*
 * Serves MCAeOpLocalizationToOpDisease entities through the generic MCEntityService base and
 * IMCAeOpLocalizationToOpDiseaseRepository, adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCAeOpLocalizationToOpDiseaseEntityService : MCEntityService<IMCAeOpLocalizationToOpDiseaseRepository, Entities.Cms.MCAeOpLocalizationToOpDisease>
    {
        /// <summary>
        /// Hands the repository factory and entity merger unchanged to the base constructor,
        /// keeping no fields itself.
        /// </summary>
        public MCAeOpLocalizationToOpDiseaseEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

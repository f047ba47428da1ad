/*
 * Serves MCAeDiabetes entities through the generic MCEntityService base and
 * IMCAeDiabetesRepository, adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCAeDiabetesEntityService : MCEntityService<IMCAeDiabetesRepository, Entities.Cms.MCAeDiabetes>
    {
        /// <summary>
        /// Hands both dependencies unchanged to the base constructor.
        /// </summary>
        public MCAeDiabetesEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

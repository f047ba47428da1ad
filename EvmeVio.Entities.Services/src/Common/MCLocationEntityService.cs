/*
 * Serves MCLocation entities through the generic MCEntityService base and IMCLocationRepository,
 * adding no queries of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Common;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Common;

namespace EvmeVio.Entities.Services.Common
{
    public class MCLocationEntityService : MCEntityService<IMCLocationRepository, MCLocation>
    {
        /// <summary>
        /// Hands both dependencies unchanged to the base constructor.
        /// </summary>
        public MCLocationEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }
    }
}

/*
 * Serves MCUserRights entities through the generic MCEntityService base and
 * IMCUserRightsRepository, adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Common;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Common;

namespace EvmeVio.Entities.Services.Common
{
    public class MCUserRightsEntityService : MCEntityService<IMCUserRightsRepository, MCUserRights>
    {
        /// <summary>
        /// Hands both dependencies unchanged to the base constructor.
        /// </summary>
        public MCUserRightsEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }
    }
}

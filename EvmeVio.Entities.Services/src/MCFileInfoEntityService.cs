/*
 * Serves MCFileInfo entities through the generic MCEntityService base and IMCFileInfoRepository,
 * adding no queries of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Services.Evaluation;

namespace EvmeVio.Entities.Services
{
    public class MCFileInfoEntityService : MCEntityService<IMCFileInfoRepository, MCFileInfo>
    {
        /// <summary>
        /// Hands both dependencies unchanged to the base constructor.
        /// </summary>
        public MCFileInfoEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }
    }
}

/*
 * Serves MCAeFractureToFractureAilment entities through the generic MCEntityService base and
 * IMCAeFractureToFractureAilmentRepository, adding no queries or state of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCAeFractureToFractureAilmentEntityService : MCEntityService<IMCAeFractureToFractureAilmentRepository, Entities.Cms.MCAeFractureToFractureAilment>
    {
        /// <summary>
        /// Hands the repository factory and entity merger unchanged to the base constructor,
        /// keeping no fields itself.
        /// </summary>
        public MCAeFractureToFractureAilmentEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

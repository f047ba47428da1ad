/*
 * Serves MCRoomMetaData entities through the change-logged base service and
 * IMCRoomMetaDataRepository, adding no queries of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Repositories.CoursePlanner;
using EvmeVio.BL.Services;
using EvmeVio.Entities.CoursePlanner;

namespace EvmeVio.Entities.Services.CoursePlanner
{
    public class MCRoomMetaDataEntityService : MCChangeLoggedEntityService<IMCRoomMetaDataRepository, MCRoomMetaData>
    {
        /// <summary>
        /// Hands the repository factory and entity merger unchanged to the change-logged base
        /// constructor.
        /// </summary>
        public MCRoomMetaDataEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }
    }
}

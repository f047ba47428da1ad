/*
 * Repository for MCRoomMetaData entities built on MCChangeLoggedEntityRepository; it defines
 * nothing itself and uses the operations of that change-logged base.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.CoursePlanner;
using EvmeVio.Entities.CoursePlanner;
using NHibernate;
using NHibernate.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.CoursePlanner
{
    public class MCRoomMetaDataRepository : MCChangeLoggedEntityRepository<MCRoomMetaData>, IMCRoomMetaDataRepository, IMCChangeLoggedEntityRepository<MCRoomMetaData>
    {
        public MCRoomMetaDataRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }

}

using System.Collections.Generic;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.Entities.CoursePlanner;

namespace EvmeVio.BL.Repositories.CoursePlanner
{
    /// <summary>
    /// Repository of the MCCourseMetaData entities; MCCourseMetaDataRepository implements it.
    /// </summary>
    public interface IMCCourseMetaDataRepository : IMCChangeLoggedEntityRepository<MCCourseMetaData>
    {
        IEnumerable<MCCourseMetaData> GetByLocationId(IUnitOfWork unitOfWork, string locationId);
    }

    /// <summary>
    /// Repository of the MCRoomMetaData entities; MCRoomMetaDataRepository implements it.
    /// </summary>
    public interface IMCRoomMetaDataRepository : IMCChangeLoggedEntityRepository<MCRoomMetaData>
    {
    }
}

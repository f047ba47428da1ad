/*
 * Repository for MCCourseMetaData entities built on MCChangeLoggedEntityRepository, adding a
 * lookup by location on top of the inherited non-deleted filter.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.CoursePlanner;
using EvmeVio.Entities.CoursePlanner;
using NHibernate;
using NHibernate.Linq;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.CoursePlanner
{

    public class MCCourseMetaDataRepository : MCChangeLoggedEntityRepository<MCCourseMetaData>, IMCCourseMetaDataRepository, IMCChangeLoggedEntityRepository<MCCourseMetaData> 
    {
        public MCCourseMetaDataRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Starts from the inherited GetNonDeleted and keeps entries whose RelatedLocation equals
        /// locationId exactly, so deleted entries never appear here even if their location matches.
        /// </summary>
        public IEnumerable<MCCourseMetaData> GetByLocationId(IUnitOfWork unitOfWork, string locationId)
        {
           return GetNonDeleted().Where(entity => entity.RelatedLocation == locationId);
        }
    }

}

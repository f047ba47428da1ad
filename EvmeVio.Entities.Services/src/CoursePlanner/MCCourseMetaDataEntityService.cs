/*
 * Serves MCCourseMetaData entities through the change-logged base service rather than the plain
 * MCEntityService, and adds a lookup of course metadata by location id.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Repositories.CoursePlanner;
using EvmeVio.BL.Services;
using EvmeVio.Entities.CoursePlanner;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.CoursePlanner
{
    public class MCCourseMetaDataEntityService : MCChangeLoggedEntityService<IMCCourseMetaDataRepository, MCCourseMetaData>
    {
        public MCCourseMetaDataEntityService(
            IRepositoryFactory repositoryFactory, 
            IEntityMerger entityMerger
            ) 
            : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCCourseMetaData> GetByLocation(IUnitOfWork unitOfWork, string locationId)
        {
            // The same unit of work is used twice: once to create the repository and once more as
            // an argument to GetByLocationId, so the query runs against the caller's unit of work.
            return CreateRepository(unitOfWork).GetByLocationId(unitOfWork, locationId);
        }
    }
}

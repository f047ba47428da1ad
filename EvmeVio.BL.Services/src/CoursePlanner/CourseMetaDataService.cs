/*
 * Adds a location filter to the change-logged CourseMetaData API service, passing the base the
 * concurrency token service and the name CourseMetaData.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.Dtos.CoursePlanner;
using EvmeVio.Entities.CoursePlanner;
using EvmeVio.Entities.Services.CoursePlanner;

namespace EvmeVio.BL.Services.CoursePlanner 
{
    public class CourseMetaDataService : ChangeLogApiService<CourseMetaData, MCCourseMetaData, MCCourseMetaDataEntityService> 
    {
        public CourseMetaDataService(MCCourseMetaDataEntityService entityService, ConcurrencyTokenService concurrencyTokenService, IDtoEntityMapper mapper) 
            : base(entityService, concurrencyTokenService, mapper, nameof(CourseMetaData))
        {
        }

        public IEnumerable<CourseMetaData> GetByLocation(IUnitOfWork unitOfWork, string location) 
        {
            // The entity service filters by location, and every returned entity is mapped; ToList
            // forces the query and the mapping to run now, while the unit of work is in use.
            return this.EntityService.GetByLocation(unitOfWork, location).Select(entity => Mapper.Map<CourseMetaData>(entity)).ToList();
        }
    }
}

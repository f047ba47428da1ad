/*
 * Exposes course metadata records under /api/courseplanner/coursemetadata using only the routes
 * ChangeLogApiController supplies; the class just wires in the service and base path.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.CoursePlanner;
using EvmeVio.Dtos.CoursePlanner;

namespace EvmeVio.Server.WebApplication.Api.CoursePlanner
{
    public class CourseMetaDataController : ChangeLogApiController<CourseMetaDataService, CourseMetaData>
    {
        public CourseMetaDataController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, CourseMetaDataService service)
            : base(unitOfWorkFactory, context, service, "/api/courseplanner/coursemetadata")
        {
        }
    }
}

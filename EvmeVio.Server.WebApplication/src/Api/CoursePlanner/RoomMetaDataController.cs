/*
 * Exposes room metadata records under /api/courseplanner/roommetadata using only the routes
 * ChangeLogApiController supplies; the class just wires in the service and base path.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.CoursePlanner;
using EvmeVio.Dtos.CoursePlanner;

namespace EvmeVio.Server.WebApplication.Api.CoursePlanner
{
    public class RoomMetaDataController : ChangeLogApiController<RoomMetaDataService, RoomMetaData>
    {
        public RoomMetaDataController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, RoomMetaDataService service)
            : base(unitOfWorkFactory, context, service, "/api/courseplanner/roommetadata")
        {
        }
    }
}

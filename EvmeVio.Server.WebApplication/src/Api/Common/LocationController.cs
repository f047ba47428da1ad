/*
 * Exposes location records under /api/locations with only the routes inherited from ApiController;
 * it just supplies the service and the base path.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.Common;
using EvmeVio.Dtos.Common;

namespace EvmeVio.Server.WebApplication.Api.Common
{
    public class LocationController : ApiController<LocationService, Location>
    {
        public LocationController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, LocationService service)
            : base(unitOfWorkFactory, context, service, "/api/locations")
        {
        }
    }
}

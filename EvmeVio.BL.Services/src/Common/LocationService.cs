/*
 * Exposes Location records through the generic ApiService base, wired to the MCLocation entity
 * service and the DTO-entity mapper, and adds no members of its own.
 */
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.Dtos.Common;
using EvmeVio.Entities.Common;
using EvmeVio.Entities.Services.Common;

namespace EvmeVio.BL.Services.Common
{
    public class LocationService : ApiService<Location, MCLocation, MCLocationEntityService>
    {
        public LocationService(MCLocationEntityService entityService, IDtoEntityMapper mapper) : base(entityService, mapper)
        {
        }
    }
}

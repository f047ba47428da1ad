/*
 * Exposes RoomMetaData through the change-logged ApiService base, giving it the entity service,
 * the concurrency token service, the mapper and the name RoomMetaData; it adds no members.
 */
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.Dtos.CoursePlanner;
using EvmeVio.Entities.CoursePlanner;
using EvmeVio.Entities.Services.CoursePlanner;

namespace EvmeVio.BL.Services.CoursePlanner
{
    public class RoomMetaDataService : ChangeLogApiService<RoomMetaData, MCRoomMetaData, MCRoomMetaDataEntityService>
    {
        public RoomMetaDataService(MCRoomMetaDataEntityService entityService, ConcurrencyTokenService concurrencyTokenService, IDtoEntityMapper mapper) 
            : base(entityService, concurrencyTokenService, mapper, nameof(RoomMetaData))
        {
        }
    }
}

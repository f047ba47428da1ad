/*
 * Declares entity lookups by measure id, by user, and latest per user, on top of the generic
 * string-keyed CRUD operations.
 */
using com.evmevio.applicationframework.Persistence;
using EvmeVio.Inbody.Domain.Entities;
using System.Collections.Generic;

namespace EvmeVio.Inbody.Domain.Repositories
{
    public interface IInbodyDataRepository : ICrudRepository<InbodyDataEntity, string>
    {
        IEnumerable<InbodyDataEntity> GetByMeasureId(string measureId);
        IEnumerable<InbodyDataEntity> GetByUser(string userId);
        InbodyDataEntity GetByLatestByUser(string userId);
    }
}

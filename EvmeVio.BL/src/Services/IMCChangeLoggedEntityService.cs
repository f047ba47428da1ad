/*
 * Entity-service contract for change-logged entities: a soft delete that also records an ETag,
 * deleted and non-deleted listings, and lookup by ETag token, each within a given unit of work.
 */
using System.Collections.Generic;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Entities;

namespace EvmeVio.BL.Services
{
    public interface IMCChangeLoggedEntityService<TEntity> : IMCEntityService<TEntity> where TEntity : MCChangeLoggedEntity
    {
        TEntity SoftDelete(IUnitOfWork unitOfWork, string id, string etag);
        IEnumerable<TEntity> GetNonDeleted(IUnitOfWork unitOfWork);
        IEnumerable<TEntity> GetDeleted(IUnitOfWork unitOfWork);
        IEnumerable<TEntity> GetByETag(IUnitOfWork unitOfWork, string token);
    }
}

/*
 * Service contract for soft-deletable entities: flag one as deleted by DomainId, and list the
 * deleted or non-deleted ones, all within a given unit of work.
 */
using System.Collections.Generic;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Entities;

namespace EvmeVio.BL.Services
{
    public interface IMCSoftDeletableEntityService<TEntity> : IMCEntityService<TEntity>
        where TEntity : MCSoftDeletableEntity
    {
        TEntity SoftDelete(IUnitOfWork unitOfWork, string domainId);
        IEnumerable<TEntity> GetNonDeleted(IUnitOfWork unitOfWork);
        IEnumerable<TEntity> GetDeleted(IUnitOfWork unitOfWork);
    }
}

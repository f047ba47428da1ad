/*
 * Adds DomainId lookups, by string or Guid, to the generic int-keyed entity service, each resolved
 * within the caller's unit of work.
 */
using System;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Entities;

namespace EvmeVio.BL.Services
{
    public interface IMCEntityService<TEntity> : IEntityService<TEntity, int>
        where TEntity : GenericEntity<int>
    {
        TEntity GetByDomainId(IUnitOfWork unitOfWork, string domainId);
        TEntity GetByDomainId(IUnitOfWork unitOfWork, Guid domainId);
    }
}

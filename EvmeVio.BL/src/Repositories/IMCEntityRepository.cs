/*
 * Int-keyed repository contract that also creates entities under a given DomainId and fetches one
 * by DomainId as a string or a Guid.
 */
using System;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Entities;

namespace EvmeVio.BL.Repositories
{
    public interface IMCEntityRepository<TEntity> : IEntityRepository<TEntity, int>
        where TEntity : GenericEntity<int>
    {
        TEntity Create(TEntity entity, string domainId);
        TEntity GetByDomainId(string id);
        TEntity GetByDomainId(Guid id);
    }
}

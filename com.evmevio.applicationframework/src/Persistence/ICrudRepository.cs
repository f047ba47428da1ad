/*
 * Repository-level CRUD contract for one entity type. Unlike the service, it is bound to a unit of
 * work when created, so no method takes one.
 */
using System.Collections.Generic;
using com.evmevio.applicationframework.Domain;

namespace com.evmevio.applicationframework.Persistence
{
    public interface ICrudRepository<TEntity, in TId> : IRepository where TEntity : Entity<TId>
    {
        TEntity GetById(TId id);
        IEnumerable<TEntity> GetAll();
        TEntity Create(TEntity entity);
        TEntity Create(TEntity entity, TId id);
        TEntity Update(TEntity entity);
        void Delete(TId id);
        void Delete(TEntity entity);
    }
}

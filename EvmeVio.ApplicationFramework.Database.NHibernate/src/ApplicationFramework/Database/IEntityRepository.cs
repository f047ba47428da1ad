using System.Collections.Generic;

namespace EvmeVio.ApplicationFramework.Database
{
    public interface IEntityRepository<TEntity, TId> : IRepository where TEntity : GenericEntity<TId>
    {
        TEntity Create(TEntity entity);
        void Delete(TEntity entity);
        void Delete(TId id);
        IEnumerable<TEntity> GetAll();
        TEntity GetById(TId id);
        TEntity Update(TEntity entity);
    }
}

using System.Collections.Generic;
using EvmeVio.ApplicationFramework.Database;

namespace EvmeVio.ApplicationFramework.Services
{
    /// <summary>
    /// Record-level operations, each inside the unit of work the caller passes.
    /// </summary>
    public interface IEntityService<TEntity, TId> where TEntity : GenericEntity<TId>
    {
        TEntity GetById(IUnitOfWork unitOfWork, TId id);
        IEnumerable<TEntity> GetAll(IUnitOfWork unitOfWork);
        TEntity Create(IUnitOfWork unitOfWork, TEntity entity);
        TEntity Update(IUnitOfWork unitOfWork, TId id, TEntity entity);
        TEntity Save(IUnitOfWork unitOfWork, TEntity entity);
        void Delete(IUnitOfWork unitOfWork, TId id);
        void Delete(IUnitOfWork unitOfWork, TEntity entity);
    }
}

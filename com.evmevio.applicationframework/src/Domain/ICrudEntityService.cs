/*
 * Declares entity CRUD scoped to a unit of work passed on each call, mirroring ICrudRepository;
 * GenericCrudEntityService implements it by delegating to a repository.
 */
using System.Collections.Generic;
using com.evmevio.applicationframework.Processing;

namespace com.evmevio.applicationframework.Domain
{
    public interface ICrudEntityService<TEntity, in TId> : IService where TEntity : Entity<TId>
    {
        TEntity GetById(IUnitOfWork unitOfWork, TId id);
        IEnumerable<TEntity> GetAll(IUnitOfWork unitOfWork);
        TEntity Create(IUnitOfWork unitOfWork, TEntity entity);
        TEntity Create(IUnitOfWork unitOfWork, TEntity entity, TId id);
        TEntity Update(IUnitOfWork unitOfWork, TId id, TEntity entity);
        void Delete(IUnitOfWork unitOfWork, TId id);
        void Delete(IUnitOfWork unitOfWork, TEntity entity);
    }
}

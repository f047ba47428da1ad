using System.Collections.Generic;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Exceptions;

namespace EvmeVio.ApplicationFramework.Services
{
    /// <summary>
    /// Record service that hands every operation to the repository of type TRepository for the
    /// given unit of work.
    /// </summary>
    public abstract class GenericEntityService<TRepository, TEntity, TId> : Service, IEntityService<TEntity, TId>
        where TRepository : IEntityRepository<TEntity, TId>
        where TEntity : GenericEntity<TId>
    {
        protected GenericEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger)
        {
            RepositoryFactory = repositoryFactory;
            EntityMerger = entityMerger;
            Logger = log4net.LogManager.GetLogger(GetType());
        }

        protected IRepositoryFactory RepositoryFactory { get; }

        protected IEntityMerger EntityMerger { get; }

        protected log4net.ILog Logger { get; }

        public virtual TEntity GetById(IUnitOfWork unitOfWork, TId id)
        {
            return CreateRepository(unitOfWork).GetById(id);
        }

        public virtual IEnumerable<TEntity> GetAll(IUnitOfWork unitOfWork)
        {
            return CreateRepository(unitOfWork).GetAll();
        }

        public virtual TEntity Create(IUnitOfWork unitOfWork, TEntity entity)
        {
            return CreateRepository(unitOfWork).Create(entity);
        }

        /// <summary>
        /// Merges the given record onto the stored one with that id; an unknown id throws.
        /// </summary>
        public virtual TEntity Update(IUnitOfWork unitOfWork, TId id, TEntity entity)
        {
            var repository = CreateRepository(unitOfWork);
            var stored = repository.GetById(id);
            if (stored == null)
                throw new EntityUpdateFailedException($"{typeof(TEntity).Name}:{id}");

            return repository.Update(MergeEntities(stored, entity));
        }

        /// <summary>
        /// Creates the record when its id is not stored yet, otherwise merges and updates it.
        /// </summary>
        public virtual TEntity Save(IUnitOfWork unitOfWork, TEntity entity)
        {
            var repository = CreateRepository(unitOfWork);
            var stored = repository.GetById(entity.Id);

            return stored == null ? repository.Create(entity) : repository.Update(MergeEntities(stored, entity));
        }

        public virtual void Delete(IUnitOfWork unitOfWork, TId id)
        {
            CreateRepository(unitOfWork).Delete(id);
        }

        public virtual void Delete(IUnitOfWork unitOfWork, TEntity entity)
        {
            CreateRepository(unitOfWork).Delete(entity);
        }

        protected virtual TEntity MergeEntities(TEntity oldEntity, TEntity newEntity)
        {
            return EntityMerger.MergeEntities<TEntity, TId>(oldEntity, newEntity);
        }

        protected virtual TRepository CreateRepository(IUnitOfWork unitOfWork)
        {
            return RepositoryFactory.Create<TRepository>(unitOfWork);
        }
    }
}

/*
 * Implements entity CRUD by handing each call to a repository of type TRepository, which it
 * obtains from the repository factory for the given unit of work, and it logs each operation at
 * debug level. Update and Save first look up the stored entity by id. When one is found, the
 * stored and incoming entities are combined by the entity merger, and the merged result goes to
 * the repository's Update. When Update finds nothing, it either throws or, if a subclass has set
 * AutoCreateIfNotExistsOnUpdate, creates the entity under the requested id. Subclasses can
 * override MergeEntities and CreateRepository to change how merging and repository lookup work.
 */
using System.Collections.Generic;
using com.evmevio.applicationframework.Mapping;
using com.evmevio.applicationframework.Persistence;
using com.evmevio.applicationframework.Processing;

namespace com.evmevio.applicationframework.Domain
{
    public class GenericCrudEntityService<TRepository, TEntity, TId> : Service, ICrudEntityService<TEntity, TId>
        where TRepository : ICrudRepository<TEntity, TId>
        where TEntity : Entity<TId>
    {
        protected GenericCrudEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger)
        {
            this.Logger = log4net.LogManager.GetLogger(GetType());
            EntityMerger = entityMerger;
            this.RepositoryFactory = repositoryFactory;
        }

        protected IRepositoryFactory RepositoryFactory {
            get;
        }

        /// <summary>
        /// Defaults to false, so Update on a missing id throws unless a subclass turns this on.
        /// </summary>
        protected bool AutoCreateIfNotExistsOnUpdate { get; set; }

        protected IEntityMerger EntityMerger {
            get;
        }

        protected log4net.ILog Logger {
            get;
        }

        public virtual TEntity Create(IUnitOfWork unitOfWork, TEntity entity)
        {
            this.Logger.Debug($"Creating a new enity [{entity}]");
            return this.CreateRepository(unitOfWork).Create(entity);
        }

        public virtual TEntity Create(IUnitOfWork unitOfWork, TEntity entity, TId id)
        {
            this.Logger.Debug($"Creating a new enity [{entity}]");
            return this.CreateRepository(unitOfWork).Create(entity, id);
        }

        public virtual void Delete(IUnitOfWork unitOfWork, TEntity entity)
        {
            this.Logger.Debug($"Deleting a enity [{entity}]");
            this.CreateRepository(unitOfWork).Delete(entity);
        }

        public virtual void Delete(IUnitOfWork unitOfWork, TId id)
        {
            this.Logger.Debug($"Deleting by id [{id}]");
            this.CreateRepository(unitOfWork).Delete(id);
        }

        public virtual IEnumerable<TEntity> GetAll(IUnitOfWork unitOfWork)
        {
            this.Logger.Debug($"Getting all entities of type [{typeof(TEntity).FullName}]");
            return this.CreateRepository(unitOfWork).GetAll();
        }

        public virtual TEntity GetById(IUnitOfWork unitOfWork, TId id)
        {
            this.Logger.Debug($"Getting by id [{id}]");
            return this.CreateRepository(unitOfWork).GetById(id);
        }

        /// <summary>
        /// Example: with id 5 and no stored entity 5, this throws EntityUpdateFailedException built
        /// from id.ToString(), unless auto-create is on, in which case the incoming entity is
        /// created with its Id set to 5.
        /// </summary>
        public virtual TEntity Update(IUnitOfWork unitOfWork, TId id, TEntity entity)
        {
            this.Logger.Debug($"Updating [{entity}] by id [{id}]");
            var repository = CreateRepository(unitOfWork);
            var foundEntity = repository.GetById(id);

            if (foundEntity != null)
            {
                var updatedEntity = MergeEntities(foundEntity, entity);
                return repository.Update(updatedEntity);
            }

            if (!AutoCreateIfNotExistsOnUpdate)
            {
                throw new EntityUpdateFailedException(id.ToString());
            }

            // Overwrites whatever Id the incoming entity carried, so the created entity always
            // uses the id from the call.
            entity.Id = id;
            return repository.Create(entity);
        }

        /// <summary>
        /// Unlike Update, this never throws for a missing entity: it looks up by entity.Id, creates
        /// when nothing matches, and otherwise merges and updates.
        /// </summary>
        public virtual TEntity Save(IUnitOfWork unitOfWork, TEntity entity)
        {
            var repository = CreateRepository(unitOfWork);
            var foundEntity = repository.GetById(entity.Id);

            if (foundEntity == null)
            {
                Logger.Debug($"Creating a new enity [{entity}]");
                return repository.Create(entity);
            }

            Logger.Debug($"Updating [{entity}]");
            return repository.Update(MergeEntities(foundEntity, entity));
        }

        protected virtual TEntity MergeEntities(TEntity oldEntity, TEntity newEntity)
        {
            return EntityMerger.MergeEntities<TEntity, TId>(oldEntity, newEntity);
        }

        /// <summary>
        /// Runs once per operation; with the shown factories, repeated calls within one unit of
        /// work return the same cached repository.
        /// </summary>
        protected virtual TRepository CreateRepository(IUnitOfWork unitOfWork)
        {
            return RepositoryFactory.Create<TRepository>(unitOfWork);
        }
    }
}

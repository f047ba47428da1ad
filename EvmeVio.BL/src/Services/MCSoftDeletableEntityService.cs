/*
 * Service base for soft-deletable entities. Deleting sets IsDeleted and updates the row instead of
 * removing it, and the listings delegate to the repository's deleted and non-deleted queries.
 * Neither SoftDelete overload commits, so the caller must commit the unit of work.
 */
using System.Collections.Generic;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Entities;
using EvmeVio.BL.Repositories;

namespace EvmeVio.BL.Services
{
    public abstract class
        MCSoftDeletableEntityService<TRepository, TEntity> : MCEntityService<TRepository, TEntity>,
            IMCSoftDeletableEntityService<TEntity>
        where TEntity : MCSoftDeletableEntity
        where TRepository : IMCSoftDeletableEntityRepository<TEntity>
    {
        protected MCSoftDeletableEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        /// <summary>
        /// Returns null for an unknown domainId; otherwise returns the repository's Update result.
        /// </summary>
        public TEntity SoftDelete(IUnitOfWork unitOfWork, string domainId)
        {
            var repository = CreateRepository(unitOfWork);
            var element = repository.GetByDomainId(domainId);
            if(element == null)
            {
                return null;
            }

            element.IsDeleted = true;
            return repository.Update(element);
        }

        public virtual IEnumerable<TEntity> GetNonDeleted(IUnitOfWork unitOfWork)
        {
            return CreateRepository(unitOfWork).GetNonDeleted();
        }

        public virtual IEnumerable<TEntity> GetDeleted(IUnitOfWork unitOfWork)
        {
            return CreateRepository(unitOfWork).GetDeleted();
        }

        /// <summary>
        /// Skips the DomainId lookup and flags the caller's instance directly, so that object shows
        /// IsDeleted as true even if Update then fails. A null entity throws.
        /// </summary>
        public TEntity SoftDelete(IUnitOfWork unitOfWork, TEntity entity)
        {
            var repository = CreateRepository(unitOfWork);
            entity.IsDeleted = true;
            return repository.Update(entity);
        }
    }
}

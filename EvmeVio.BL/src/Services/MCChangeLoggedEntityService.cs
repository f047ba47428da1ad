/*
 * Service base for change-logged entities. It adds an ETag-stamping soft delete and an ETag lookup
 * on top of the soft-deletable service, whose GetNonDeleted and GetDeleted fulfil the rest of its
 * interface. Both new methods resolve a repository from the given unit of work.
 */
using System.Collections.Generic;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Entities;
using EvmeVio.BL.Repositories;

namespace EvmeVio.BL.Services
{
    public abstract class
        MCChangeLoggedEntityService<TRepository, TEntity> : MCSoftDeletableEntityService<TRepository, TEntity>,
            IMCChangeLoggedEntityService<TEntity>
        where TEntity : MCChangeLoggedEntity
        where TRepository : IMCChangeLoggedEntityRepository<TEntity>
    {
        protected MCChangeLoggedEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        /// <summary>
        /// Unlike the two-argument SoftDelete, this commits the unit of work itself after the
        /// update. An unknown domainId returns null without committing.
        /// </summary>
        public TEntity SoftDelete(IUnitOfWork unitOfWork, string domainId, string etag)
        {
            var repository = CreateRepository(unitOfWork);
            var element = repository.GetByDomainId(domainId);
            if(element == null)
            {
                return null;
            }
            
            element.IsDeleted = true;
            element.InternalETag = etag;
            element = repository.Update(element);
            unitOfWork.Commit();
            return element;
        }

        public IEnumerable<TEntity> GetByETag(IUnitOfWork unitOfWork, string token)
        {
           return CreateRepository(unitOfWork).GetByETag(token); 
        }
    }
}

/*
 * Abstract base for services of MCEntity types, built on the generic int-keyed service and adding
 * DomainId lookups. Each lookup creates a repository from the caller's unit of work and passes the
 * id straight through, so a missing entity yields whatever the repository returns.
 */
using System;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Entities;
using EvmeVio.BL.Repositories;

namespace EvmeVio.BL.Services
{
    public abstract class MCEntityService<TRepository, TEntity> : GenericEntityService<TRepository, TEntity, int>,
        IMCEntityService<TEntity>
        where TEntity : MCEntity
        where TRepository : IMCEntityRepository<TEntity>
    {
        protected MCEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public virtual TEntity GetByDomainId(IUnitOfWork unitOfWork, string domainId)
        {
            return CreateRepository(unitOfWork).GetByDomainId(domainId);
        }

        public virtual TEntity GetByDomainId(IUnitOfWork unitOfWork, Guid domainId)
        {
            return CreateRepository(unitOfWork).GetByDomainId(domainId);
        }
    }
}

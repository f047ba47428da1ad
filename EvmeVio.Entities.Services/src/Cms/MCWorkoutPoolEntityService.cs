/*
 * Soft-deletes workout pools by domain id and lists the pools not marked deleted, each call
 * working through a repository created from the unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Cms;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCWorkoutPoolEntityService : MCEntityService<IMCWorkoutPoolRepository, MCWorkoutPool>
    {
        public MCWorkoutPoolEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public MCWorkoutPool SoftDelete(IUnitOfWork unitOfWork, string domainId, string etag)
        {
            var repo = CreateRepository(unitOfWork);
            var entity = repo.GetByDomainId(domainId);
            if(entity == null) return null;
            // The caller's etag replaces InternalETag before IsDeleted is set, and a domain id
            // with no pool returns null without any update.
            entity.InternalETag = etag;
            entity.IsDeleted = true;
            return repo.Update(entity);
        }

        public IEnumerable<MCWorkoutPool> GetAllNonDeleted(IUnitOfWork unitOfWork)
        {
            // Only pools whose IsDeleted is false pass the filter applied over GetAll.
            return CreateRepository(unitOfWork).GetAll().Where(entity => entity.IsDeleted == false);
        }
    }
}

/*
 * Marks workout element templates as deleted instead of removing them and lists the non-deleted
 * templates of a type, using a repository created per call from the unit of work.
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
    public class MCWorkoutElementTemplateEntityService : MCEntityService<IMCWorkoutElementTemplateRepository, MCWorkoutElementTemplate>
    {
        public MCWorkoutElementTemplateEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public MCWorkoutElementTemplate SoftDelete(IUnitOfWork unitOfWork, string domainId)
        {
            var repo = CreateRepository(unitOfWork);
            var entity = repo.GetByDomainId(domainId);
            // A domain id with no template returns null without any update.
            if (entity == null) return null;
            // Unlike the soft deletes that take a token, this one leaves InternalETag as it was
            // and only sets IsDeleted before the update.
            entity.IsDeleted = true;
            return repo.Update(entity);
        }

        public IEnumerable<MCWorkoutElementTemplate> GetNonDeletedByType(IUnitOfWork unitOfWork, int type)
        {
            return CreateRepository(unitOfWork).GetAll().Where(entity => entity.IsDeleted == false && entity.Type == type);
        }
    }
}

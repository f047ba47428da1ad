/*
 * Overrides the update of invoice layouts so both stored background images survive a merge: the
 * existing layout is loaded, the incoming one is merged into it, and the two background fields are
 * put back to their stored values before saving.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.BackOffice;
using EvmeVio.BL.Services;
using EvmeVio.Entities.BackOffice;
using System;

namespace EvmeVio.Entities.Services.BackOffice
{
    public class MCInvoiceLayoutEntityService : MCChangeLoggedEntityService<IMCInvoiceLayoutRepository, MCInvoiceLayout>
    {
        public MCInvoiceLayoutEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public override MCInvoiceLayout Update(IUnitOfWork unitOfWork, int id, MCInvoiceLayout entity)
        {
            var repository = CreateRepository(unitOfWork);
            var existingEntity = repository.GetById(id);
            // Both background values are captured before MergeEntities runs, so whatever the
            // incoming entity carries for them is discarded.
            var svgPageOneBytes = existingEntity?.BackgroundPageOne;
            var svgOtherPagesBytes = existingEntity?.BackgroundOtherPages;
            if (existingEntity != null)
            {
                var mergedEntity = MergeEntities(existingEntity, entity);
                mergedEntity.BackgroundOtherPages = svgOtherPagesBytes;
                mergedEntity.BackgroundPageOne = svgPageOneBytes;
                return repository.Update(mergedEntity);
            }

            // A missing id raises a plain Exception naming the id rather than returning null.
            throw new Exception(string.Format("Entity not found by id {0}", id));
        }
    }
}

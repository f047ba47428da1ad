/*
 * Reads invoice items for a unit of work through a repository created per call, by state, related
 * customer or invoice, and soft-deletes every item of an invoice. The soft delete is a lazy
 * iterator, so its updates run only as the caller enumerates the result.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Entities;
using EvmeVio.BL.Repositories.BackOffice;
using EvmeVio.BL.Services;
using EvmeVio.Entities.BackOffice;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.BackOffice
{
    public class MCInvoiceItemEntityService : MCChangeLoggedEntityService<IMCInvoiceItemRepository, MCInvoiceItem>
    {
        public MCInvoiceItemEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCInvoiceItem> GetByItemStateAndRelatedCustomer(IUnitOfWork unitOfWork, int itemState, string relatedCustomer)
        {
            return CreateRepository(unitOfWork).GetByItemStateAndRelatedCustomer(itemState, relatedCustomer);
        }

        public IEnumerable<MCInvoiceItem> GetByInvoiceId(IUnitOfWork unitOfWork, string invoiceId)
        {
            return CreateRepository(unitOfWork).GetByInvoiceId(invoiceId);
        }

        /// <summary>
        /// Because this method uses yield return, no repository is created and nothing is updated
        /// until enumeration begins; a caller that never iterates, or stops early, leaves the
        /// remaining items untouched.
        /// </summary>
        public IEnumerable<MCInvoiceItem> SoftDeleteByRelatedInvoiceId(IUnitOfWork unitOfWork, string token, string invoiceId)
        {
            var repo = CreateRepository(unitOfWork);
            var entities = repo.GetByInvoiceId(invoiceId);
            foreach (var entity in entities)
            {
                // Each item gets the caller's token as InternalETag and has IsDeleted set, and the
                // iterator yields the entity returned by the repository's Update.
                entity.InternalETag = token;
                entity.IsDeleted = true;
                yield return repo.Update(entity);
            }
        }

        public IEnumerable<MCInvoiceItem> GetByItemState(IUnitOfWork unitOfWork, int itemState)
        {
            return CreateRepository(unitOfWork).GetByItemState(itemState);
        }
    }
}

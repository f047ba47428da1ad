/*
 * Looks up receipts by invoice number for a unit of work, creating a repository per call and
 * returning its sequence unchanged.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.BackOffice;
using EvmeVio.BL.Services;
using EvmeVio.Entities.BackOffice;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.BackOffice
{
    public class MCReceiptEntityService : MCChangeLoggedEntityService<IMCReceiptRepository, MCReceipt>
    {
        public MCReceiptEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        /// <summary>
        /// Any filtering or matching rules on the invoice number live in the repository.
        /// </summary>
        public IEnumerable<MCReceipt> GetByInvoiceNo(IUnitOfWork unitOfWork, string invoiceNo)
        {
            return CreateRepository(unitOfWork).GetByInvoiceNo(invoiceNo);
        }
    }
}

/*
 * Reads invoice configurations through a repository created per call from the given unit of work,
 * and marks the configuration tied to an invoice as deleted instead of removing it.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.BackOffice;
using EvmeVio.BL.Services;
using EvmeVio.Entities.BackOffice;

namespace EvmeVio.Entities.Services.BackOffice
{
    public class MCInvoiceConfigurationEntityService : MCChangeLoggedEntityService<IMCInvoiceConfigurationRepository, MCInvoiceConfiguration>
    {
        public MCInvoiceConfigurationEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public MCInvoiceConfiguration GetDefaultConfiguration(IUnitOfWork unitOfWork)
        {
            return CreateRepository(unitOfWork).GetDefaultConfiguration();
        }

        public MCInvoiceConfiguration GetByInvoiceId(IUnitOfWork unitOfWork, string invoiceId)
        {
            return CreateRepository(unitOfWork).GetByInvoiceId(invoiceId);
        }

        public MCInvoiceConfiguration SoftDeleteByRelatedInvoiceId(IUnitOfWork unitOfWork, string token, string invoiceId)
        {

            var repo = CreateRepository(unitOfWork);
            var entity = repo.GetByInvoiceId(invoiceId);
            // When no configuration exists for the invoice, nothing is updated and null is
            // returned instead of an error.
            if (entity == null) return null;
            // The caller's token replaces the entity's InternalETag and IsDeleted is set before
            // the update is sent, and the entity the repository returns from Update is passed
            // back.
            entity.InternalETag = token;
            entity.IsDeleted = true;
            return repo.Update(entity);
        }
    }
}

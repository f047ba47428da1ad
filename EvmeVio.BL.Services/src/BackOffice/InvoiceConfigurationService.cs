/*
 * Manages one default invoice configuration and optional per-invoice ones linked by
 * RelatedInvoiceId, stored through the change-log base class under "invoiceConfiguration". Reads
 * fall back from an invoice's own configuration to the default. Saving chooses between update and
 * create by whether the configuration is already linked.
 */
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.BL.Services.Common;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;
using EvmeVio.ApplicationFramework.Database;

namespace EvmeVio.BL.Services.BackOffice
{
    public class InvoiceConfigurationService : ChangeLogApiService<InvoiceConfiguration, MCInvoiceConfiguration, MCInvoiceConfigurationEntityService>
    {
        public InvoiceConfigurationService(MCInvoiceConfigurationEntityService entityService, ConcurrencyTokenService concurrencyTokenService, IDtoEntityMapper mapper)
            : base(entityService, concurrencyTokenService, mapper, "invoiceConfiguration")
        {
        }

        public InvoiceConfiguration GetDefaultConfiguration(IUnitOfWork unitOfWork)
        {
            // When no default exists yet, a fresh InvoiceConfiguration DTO is mapped and stored,
            // so later calls find it.
            var configuration = EntityService.GetDefaultConfiguration(unitOfWork) ?? EntityService.Create(unitOfWork, Mapper.Map<MCInvoiceConfiguration>(new InvoiceConfiguration()));
            return Mapper.Map<InvoiceConfiguration>(configuration);
        }

        public InvoiceConfiguration GetByInvoiceId(IUnitOfWork unitOfWork, string domainId)
        {
            // An invoice without its own configuration gets the default; unlike
            // GetDefaultConfiguration, this path never creates one.
            var configuration = EntityService.GetByInvoiceId(unitOfWork, domainId) ?? EntityService.GetDefaultConfiguration(unitOfWork);
            return Mapper.Map<InvoiceConfiguration>(configuration);
        }

        public InvoiceConfiguration SaveConfigurationForInvoice(IUnitOfWork unitOfWork, string token, Invoice invoice)
        {
            if (invoice.Configuration == null)
                invoice.Configuration = new InvoiceConfiguration();

            // Edits the caller's invoice object in place, so an invoice-specific copy is never
            // stored as the default.
            invoice.Configuration.IsDefault = false;

            // A RelatedInvoiceId means the configuration already belongs to an invoice, so it is
            // updated by its own DomainId under the token.
            if (!string.IsNullOrWhiteSpace(invoice.Configuration.RelatedInvoiceId))
            {
                return UpdateWithConcurrencyToken(unitOfWork, token, invoice.Configuration.DomainId, invoice.Configuration);
            }

            //Setting DomainId to Null to make create working
            invoice.Configuration.DomainId = null;
            // Links the new record to this invoice so that later lookups and the delete by invoice
            // id find it.
            invoice.Configuration.RelatedInvoiceId = invoice.DomainId;
            return CreateWithConcurrencyToken(unitOfWork, token, invoice.Configuration);

        }

        public InvoiceConfiguration DeleteConfigurationForInvoice(IUnitOfWork unitOfWork, string token, string invoiceId)
        {
            return Mapper.Map<InvoiceConfiguration>(EntityService.SoftDeleteByRelatedInvoiceId(unitOfWork, token, invoiceId));
        }
    }
}

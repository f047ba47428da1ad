/*
 * Binds receipt properties to columns through the change-logged base mapping and names DomainId as
 * the domain id column. The invoice number and both reference ids are capped at 40 characters, and
 * each reference column gets its own index.
 */
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.Entities.BackOffice;
using NHibernate.Mapping.ByCode;

namespace EvmeVio.Entities.Mappings.NHibernate.BackOffice
{
    public class MCReceiptMapping : MCChangeLoggedEntityMapping<MCReceipt>
    {
        public MCReceiptMapping()
        {
            Map(m => m.Amount);
            Map(m => m.BookingDay);
            Map(m => m.InvoiceNo).Length(40);
            Map(m => m.PaymentDay);
            Map(m => m.RelatedCustomerId).Length(40).Index("Receipt_Customer");
            Map(m => m.RelatedInvoiceId).Length(40).Index("Receipt_Invoice");
            Map(m => m.Tax);
            Map(m => m.Type);
        }

        protected override string DomainIdColumnName
        {
            get { return "DomainId"; }
        }
    }
}

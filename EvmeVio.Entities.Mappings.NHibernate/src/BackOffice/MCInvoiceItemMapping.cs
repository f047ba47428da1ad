/*
 * Maps MCInvoiceItem on the change-logged base, with columns named after the properties and the
 * description and text columns capped at 1024 and 250 characters.
 */
using FluentNHibernate.Mapping;
using NHibernate.Type;
using EvmeVio.Entities.BackOffice;

namespace EvmeVio.Entities.Mappings.NHibernate.BackOffice
{
    public class MCInvoiceItemMapping : MCChangeLoggedEntityMapping<MCInvoiceItem>
    {
        public MCInvoiceItemMapping()
        {
            Map(m => m.Amount);
            Map(m => m.Factor);
            Map(m => m.Date);
            Map(m => m.Description).Length(1024);
            Map(m => m.DiscountRate);
            Map(m => m.Price);
            Map(m => m.ItemState);
            Map(m => m.PricePerUnit);
            // RelatedCustomer, RelatedInvoice and RelatedAppointment are stored as plain
            // 40-character values with their own non-unique indexes, not as mapped associations,
            // so finding the referenced rows needs separate queries.
            Map(m => m.RelatedCustomer).Length(40).Index("MCInvoiceItem_relatedCustomer");
            Map(m => m.RelatedInvoice).Length(40).Index("MCInvoiceItem_relatedInvoice");

            Map(m => m.RelatedAppointment).Length(40).Index("MCInvoiceItem_relatedAppointment");

            Map(m => m.Unit).Length(50);
            Map(m => m.TaxRate);
            Map(m => m.Text).Length(250);
        }

        protected override string DomainIdColumnName
        {
            get { return "DomainId"; }
        }
    }
}

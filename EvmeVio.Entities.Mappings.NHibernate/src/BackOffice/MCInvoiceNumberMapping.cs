/*
 * Maps MCInvoiceNumber on the plain MCEntityMapping base, storing the day, month, year and number
 * parts beside the GeneratedNumber text, which is indexed for lookup.
 */
using FluentNHibernate.Mapping;
using EvmeVio.Entities.BackOffice;

namespace EvmeVio.Entities.Mappings.NHibernate.BackOffice
{
    public class MCInvoiceNumberMapping : MCEntityMapping<MCInvoiceNumber>
    {
        public MCInvoiceNumberMapping()
        {
            Map(m => m.Month);
            Map(m => m.Number);
            Map(m => m.Day);
            Map(m => m.Year);
            Map(m => m.GeneratedNumber).Length(100).Index("InvoiceNumber_GeneratedNumber");
        }

        protected override string DomainIdColumnName
        {
            get { return "DomainId"; }
        }
    }
}

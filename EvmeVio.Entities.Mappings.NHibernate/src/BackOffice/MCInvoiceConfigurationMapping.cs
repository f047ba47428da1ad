/*
 * Maps MCInvoiceConfiguration on the change-logged base with Fluent NHibernate. Each property
 * takes its own name as column name, and Length sizes only the text columns.
 */
using FluentNHibernate.Mapping;
using NHibernate.Type;
using EvmeVio.Entities.BackOffice;

namespace EvmeVio.Entities.Mappings.NHibernate.BackOffice
{
    public class MCInvoiceConfigurationMapping : MCChangeLoggedEntityMapping<MCInvoiceConfiguration>
    {
        public MCInvoiceConfigurationMapping()
        {
            Map(m => m.FactorEnabled);
            Map(m => m.TaxRates).Length(100);
            Map(m => m.ShowDiscountRate);
            Map(m => m.ShowFactor);
            Map(m => m.ShowTaxRate);
            Map(m => m.ShowUnit);
            Map(m => m.TeamGroupEditable);
            Map(m => m.TeamMemberEditable);
            Map(m => m.DiscountEnabled);
            Map(m => m.TaxEnabled);
            Map(m => m.UnitEnabled);
            Map(m => m.IsDefault);
            Map(m => m.DaysOfGrace);
            // Unique stops two configuration rows from sharing a RelatedInvoiceId value, and the
            // named index serves lookups by that id.
            Map(m => m.RelatedInvoiceId).Length(40).Unique().Index("invoiceConfiguration_relatedInvoiceId");
            Map(m => m.IsEditable);
            Map(m => m.PrintStyle).Length(100);
            Map(m => m.PrintUsername);
            Map(m => m.UseLetterPaper);
            Map(m => m.LetterPaperId).Length(40);
            Map(m => m.DefaultLocale).Length(10);
            Map(m => m.Currency).Length(5);
        }

        protected override string DomainIdColumnName
        {
            get { return "DomainId"; }
        }
    }
}

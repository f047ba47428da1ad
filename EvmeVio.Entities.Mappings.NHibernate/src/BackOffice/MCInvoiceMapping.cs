/*
 * Maps MCInvoice on the change-logged base with Fluent NHibernate. Recipient and sender names and
 * addresses are copied into columns on each invoice row instead of referencing other entities.
 * Columns take the property names, Length caps the text columns, and Index adds named lookup
 * indexes.
 */
using FluentNHibernate.Mapping;
using NHibernate.Type;
using EvmeVio.Entities.BackOffice;

namespace EvmeVio.Entities.Mappings.NHibernate.BackOffice
{
    public class MCInvoiceMapping : MCChangeLoggedEntityMapping<MCInvoice>
    {
        public MCInvoiceMapping()
        {
            Map(m => m.Amount);
            Map(m => m.AmountNet);
            // CustomerNo, DueDate, InvoiceDate, InvoiceNo, RelatedInvoice, InvoiceState and
            // RelatedCustomer each get a non-unique index, and InvoiceNo is not marked Unique, so
            // this mapping does not itself enforce distinct invoice numbers.
            Map(m => m.CustomerNo).Length(40).Index("MCInvoice_customerNo");
            Map(m => m.DueDate).Index("MCInvoice_dueDate");
            Map(m => m.IntroText).Length(1024);
            Map(m => m.InvoiceDate).Index("MCInvoice_invoiceDate");
            Map(m => m.InvoiceNo).Length(40).Index("MCInvoice_invoiceNo");
            Map(m => m.RelatedInvoice).Length(40).Index("MCInvoice_relatedInvoice");
            Map(m => m.InvoiceState).Index("MCInvoice_invoiceState");
            Map(m => m.MaxTaxRate);
            Map(m => m.OpenAmount);
            Map(m => m.OpenTaxAmount);
            // CommonText allows 4096 characters, while the intro, payment condition and legal
            // notice texts allow 1024.
            Map(m => m.CommonText).Length(4096);
            Map(m => m.PaymentConditionText).Length(1024);
            Map(m => m.LegalNoticeText).Length(1024);
            Map(m => m.RecipientAddress).Length(100);
            Map(m => m.RecipientAddress2).Length(100);
            Map(m => m.RecipientCity).Length(100);
            Map(m => m.RecipientCountry).Length(50);
            Map(m => m.RecipientName).Length(100);
            Map(m => m.RecipientZip).Length(10);
            Map(m => m.RelatedCustomer).Length(40).Index("MCInvoice_relatedCustomer");

            Map(m => m.InvoiceRelationType);
            Map(m => m.RecipientGender);
            Map(m => m.SenderAddress).Length(100);
            Map(m => m.SenderCity).Length(100);
            Map(m => m.SenderCountry).Length(50);
            Map(m => m.SenderName).Length(100);
            Map(m => m.SenderCompany).Length(100);
            Map(m => m.SenderZip).Length(10);
            Map(m => m.SenderFax).Length(50);
            Map(m => m.SenderPhone).Length(50);
            Map(m => m.SenderEmail).Length(50);
            Map(m => m.SenderInternet).Length(50);
            Map(m => m.SenderMobile).Length(50);
        }

        protected override string DomainIdColumnName
        {
            get { return "DomainId"; }
        }
    }
}

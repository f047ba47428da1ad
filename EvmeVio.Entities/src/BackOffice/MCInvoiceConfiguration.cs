/*
 * Holds one set of invoice settings as independent flags and values. The Enabled flags and the
 * Show flags for factor, discount, tax and unit are separate properties, so a column can be
 * enabled but hidden, or the other way round. TaxRates is one string rather than a collection, so
 * code that reads rates from it must parse it. DaysOfGrace is an int with no range check.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;

namespace EvmeVio.Entities.BackOffice
{
    public class MCInvoiceConfiguration : MCChangeLoggedEntity
    {
        public virtual bool FactorEnabled { get; set; }
        public virtual bool DiscountEnabled {get;set;}
        public virtual bool TaxEnabled {get;set;}
        public virtual bool UnitEnabled {get;set;}
        public virtual bool TeamMemberEditable {get;set;}
        public virtual bool TeamGroupEditable {get;set;}
        public virtual bool ShowTaxRate {get;set;}
        public virtual bool ShowDiscountRate {get;set;}
        public virtual bool ShowFactor {get;set;}
        public virtual bool ShowUnit {get;set;}
        public virtual string TaxRates {get;set;}
        public virtual bool IsDefault {get;set;}
        public virtual bool IsEditable {get;set;}
        public virtual string RelatedInvoiceId {get;set;}
        public virtual int DaysOfGrace { get; set; }
        public virtual string PrintStyle { get; set; }
        public virtual bool PrintUsername { get; set; }
        public virtual bool UseLetterPaper { get; set; }
        public virtual string LetterPaperId { get; set; }
        public virtual string DefaultLocale { get; set; }
        public virtual string Currency { get; set; }
    }
}

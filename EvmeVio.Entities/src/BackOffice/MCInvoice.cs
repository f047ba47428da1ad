/*
 * Stores one invoice as a flat record: invoice header values, then recipient address fields, then
 * sender contact fields, each grouped in its own region. No member has logic or a default, so
 * every DateTime starts at DateTime.MinValue and every string at null until a caller sets it.
 * Links to the customer and to another invoice are plain strings, not object references.
 */
using System;
using System.ComponentModel.DataAnnotations;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.BackOffice
{
    public class MCInvoice : MCChangeLoggedEntity
    {
        #region invoice

        public virtual DateTime InvoiceDate { get; set; }
        public virtual DateTime DueDate { get; set; }
        public virtual string InvoiceNo { get; set; }
        /// <summary>
        /// InvoiceState and InvoiceRelationType are bare ints whose values are not defined in this
        /// class.
        /// </summary>
        public virtual int InvoiceState { get; set; }
        public virtual string RelatedCustomer { get; set; }
        public virtual string CustomerNo { get; set; }
        /// <summary>
        /// Amount, AmountNet, OpenAmount and OpenTaxAmount are independent doubles, and nothing
        /// here keeps them consistent with each other.
        /// </summary>
        public virtual double Amount { get; set; }
        public virtual double AmountNet { get; set; }
        public virtual double OpenAmount { get; set; }
        public virtual double OpenTaxAmount { get; set; }
        public virtual double MaxTaxRate { get; set; }
        public virtual string IntroText { get; set; }
        public virtual string PaymentConditionText { get; set; }
        public virtual string CommonText { get; set; }
        public virtual string LegalNoticeText { get; set; }
        public virtual string RelatedInvoice { get; set; }
        public virtual int InvoiceRelationType { get; set; }

        #endregion

        #region receipent

        public virtual int RecipientGender { get; set; }
        public virtual string RecipientName { get; set; }
        public virtual string RecipientAddress { get; set; }
        public virtual string RecipientAddress2 { get; set; }
        public virtual string RecipientZip { get; set; }
        public virtual string RecipientCity { get; set; }
        public virtual string RecipientCountry { get; set; }

        #endregion

        #region sender

        public virtual string SenderName { get; set; }
        public virtual string SenderCompany { get; set; }
        public virtual string SenderAddress { get; set; }
        public virtual string SenderZip { get; set; }
        public virtual string SenderCity { get; set; }
        public virtual string SenderCountry { get; set; }
        public virtual string SenderEmail { get; set; }
        public virtual string SenderFax { get; set; }
        public virtual string SenderPhone { get; set; }
        public virtual string SenderMobile { get; set; }
        public virtual string SenderInternet { get; set; }

        #endregion
    }
}

/*
 * Records one payment: payment and booking days as DateTimes, the invoice and customer as string
 * references, and Amount and Tax as doubles. Type is an int whose values are not defined here.
 */
using EvmeVio.BL.Entities;
using System;
using System.ComponentModel.DataAnnotations;

namespace EvmeVio.Entities.BackOffice
{
    public class MCReceipt : MCChangeLoggedEntity
    {
        public virtual DateTime PaymentDay { get; set; }

        public virtual DateTime BookingDay { get; set; }

        public virtual string RelatedInvoiceId { get; set; }

        public virtual string RelatedCustomerId { get; set; }

        public virtual string InvoiceNo { get; set; }

        public virtual double Amount { get; set; }

        public virtual double Tax { get; set; }

        public virtual int Type { get; set; }
    }
}

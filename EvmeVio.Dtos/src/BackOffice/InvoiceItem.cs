/*
 * Describes one invoice line, tied by id strings to its customer, invoice and appointment, with
 * date, text, amount, unit, factor, tax and discount rates, unit price and price. Nothing here
 * derives Price from the other figures, so keeping them consistent falls to the code that fills
 * them.
 */
using EvmeVio.BL.Dtos;
using System;

namespace EvmeVio.Dtos.BackOffice
{
    public class InvoiceItem : MCChangeLoggedDto
    {
        public string RelatedCustomer { get; set; }
        public string RelatedInvoice { get; set; }
        public string RelatedAppointment { get; set; }
        public int ItemState { get; set; }
        public DateTime Date { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
		public double Amount { get; set; }
        public string Unit { get; set; }
        public double Factor { get; set; }
        public double TaxRate { get; set; }
        public double DiscountRate { get; set; }
        public double PricePerUnit { get; set; }
        public double Price { get; set; }
    }
}

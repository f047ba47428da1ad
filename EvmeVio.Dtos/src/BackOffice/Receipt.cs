/*
 * Records one payment: its payment and booking days, the invoice and customer it belongs to, the
 * invoice number, amount, tax share and payment type.
 */
using EvmeVio.BL.Dtos;
using System;

namespace EvmeVio.Dtos.BackOffice
{
	public class Receipt : MCChangeLoggedDto
	{
		public DateTime PaymentDay { get; set; }
		public DateTime BookingDay { get; set; }
		public string RelatedInvoiceId { get; set; }
		public string RelatedCustomerId { get; set; }
		public string InvoiceNo { get; set; }
		public double Amount { get; set; }
		public double Tax { get; set; }
		/// <summary>
		/// Defaults to Cash, the ReceiptType value 0, when never set.
		/// </summary>
		public ReceiptType Type { get; set; }
	}
}

/*
 * A flat invoice row for lists: number, recipient, customer id, dates, total and open amount,
 * state and relation as ints, plus the locale and currency for formatting amounts. Unlike Invoice
 * it has no items, texts or configuration.
 */
using EvmeVio.ApplicationFramework;
using System;

namespace EvmeVio.Dtos.BackOffice
{
	public class InvoiceListItem : Dto
	{
		public string DomainId { get; set; }
		public string InvoiceNo { get; set; }
		public string Recipient { get; set; }

		public string RelatedCustomerId { get; set; }

		public DateTime InvoiceDate { get; set; }
		public DateTime DueDate { get; set; }
		public double Amount { get; set; }
		public double OpenAmount { get; set; }
		public int InvoiceState { get; set; }

		public int InvoiceRelationType { get; set; }
		public string DefaultLocale { get; set; }
		public string Currency { get; set; }

	}
}

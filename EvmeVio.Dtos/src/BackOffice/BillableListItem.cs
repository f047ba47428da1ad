/*
 * Summarises, for a list, one customer with open billing items: the customer's id, name and
 * number, how many items are open, their total and the last invoice date.
 */
using EvmeVio.ApplicationFramework;
using System;

namespace EvmeVio.Dtos.BackOffice
{
	public class BillableListItem : Dto
    {
		public string CustomerId { get; set; }
		public string CustomerName { get; set; }
		public string CustomerNo { get; set; }
		public int OpenItemsCount { get; set; }
		public double OpenAmount { get; set; }
		/// <summary>
		/// Non-nullable, so a row whose filler never sets it shows DateTime.MinValue, not null.
		/// </summary>
		public DateTime LastInvoiceDate { get; set; }
	}
}

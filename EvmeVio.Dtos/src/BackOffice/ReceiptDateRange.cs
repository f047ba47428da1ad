/*
 * Pairs a minimum and a maximum date; both are DateTime.MinValue until set.
 */
using System;

namespace EvmeVio.Dtos.BackOffice
{
	public class ReceiptDateRange
	{
		public DateTime MinDate { get; set; }
		public DateTime MaxDate { get; set; }
	}
}

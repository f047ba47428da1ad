/*
 * Holds one invoice as a whole: dates, number, state, recipient and sender blocks, gross, net and
 * open amounts, text blocks, a related invoice, its line items and its configuration. InvoiceState
 * and InvoiceRelationType are plain ints, not the InvoiceStatus and InvoiceRelationType enums of
 * this namespace, so comparing against those needs a cast.
 */
using EvmeVio.BL.Dtos;
using System;

namespace EvmeVio.Dtos.BackOffice
{
	public class Invoice : MCChangeLoggedDto
	{
		public DateTime InvoiceDate { get; set; }
		public DateTime DueDate { get; set; }
		public string InvoiceNo { get; set; }
		public int InvoiceState { get; set; }
		public string RelatedCustomer { get; set; }
		/// <summary>
		/// A string here while Customer.CustomerNo is an int, so the value must be converted when
		/// copied across.
		/// </summary>
		public string CustomerNo { get; set; }
		public double Amount { get; set; }
		public double AmountNet { get; set; }
		public double OpenAmount { get; set; }
		public double OpenTaxAmount { get; set; }
		public double MaxTaxRate { get; set; }
		public string RecipientName { get; set; }
		public string RecipientAddress { get; set; }
		public string RecipientAddress2 { get; set; }
		public string RecipientZip { get; set; }
		public string RecipientCity { get; set; }
		public string RecipientCountry { get; set; }
		/// <summary>
		/// Gender's value 0 is Male, so an unset recipient gender reads as Male.
		/// </summary>
		public Gender RecipientGender { get; set; }
		public string IntroText { get; set; }
		public string PaymentConditionText { get; set; }
		public string CommonText { get; set; }
		public string LegalNoticeText { get; set; }
		public string RelatedInvoice { get; set; }
		public int InvoiceRelationType { get; set; }

		/// <summary>
		/// InvoiceItems and Configuration have no initialiser and are null until assigned, so code
		/// walking the items must check first.
		/// </summary>
		public InvoiceItem[] InvoiceItems { get; set; }

		public InvoiceConfiguration Configuration { get; set; }
		public string SenderName { get; set; }
		public string SenderCompany { get; set; }
		public string SenderAddress { get; set; }
		public string SenderZip { get; set; }
		public string SenderCity { get; set; }
		public string SenderCountry { get; set; }
		public string SenderEmail { get; set; }
		public string SenderFax { get; set; }
		public string SenderPhone { get; set; }
		public string SenderInternet { get; set; }
		public string SenderMobile { get; set; }
	}
}

/*
 * Serves receipts mapped from the receipt entity service, with lookups by invoice number and by
 * payment-day range. It also reports the span of payment days that a UI range should cover.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.BL.Services.Common;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;
using System;
using EvmeVio.ApplicationFramework.Database;

namespace EvmeVio.BL.Services.BackOffice
{
	public class ReceiptService : ChangeLogApiService<Receipt, MCReceipt, MCReceiptEntityService>
	{
		public ReceiptService(MCReceiptEntityService entityService, ConcurrencyTokenService concurrencyTokenService, IDtoEntityMapper mapper)
			:base(entityService,concurrencyTokenService,mapper,"receipt")
		{

		}

		public IEnumerable<Receipt> GetByInvoiceNo(IUnitOfWork unitOfWork, string invoiceNo)
		{
			return EntityService.GetByInvoiceNo(unitOfWork, invoiceNo).Select(entity => Mapper.Map<Receipt>(entity)).ToList();
		}

		public ReceiptDateRange GetDateRange(IUnitOfWork unitOfWork)
		{
			// Sorts all receipts by PaymentDay, once in each direction; Take(1).FirstOrDefault
			// gives null when there are no receipts.
			var min = EntityService.GetAll(unitOfWork).OrderBy(entity => entity.PaymentDay).Take(1).FirstOrDefault();
			var max = EntityService.GetAll(unitOfWork).OrderByDescending(entity => entity.PaymentDay).Take(1).FirstOrDefault();

			// Example: the earliest payment two days ago at 14:00 and the latest yesterday give
			// MinDate as that day's midnight and MaxDate as now. Only a future payment pushes
			// MaxDate past now. With no receipts, the range runs from today's midnight to now.
			var uiMinDate = DateTime.Now.Date;
			if (min != null)
				uiMinDate = min.PaymentDay.Date;
			var uiMaxDate = DateTime.Now;
			if (max != null && max.PaymentDay > uiMaxDate)
				uiMaxDate = max.PaymentDay;

			return new ReceiptDateRange
			{
				MinDate = uiMinDate,
				MaxDate = uiMaxDate
			};
		}

		/// <summary>
		/// Receipts by payment day; as in the invoice search, only the start is cut to midnight.
		/// </summary>
		public IEnumerable<Receipt> GetByDateFromAndDateTo(IUnitOfWork unitOfWork, string dateFrom, string dateTo)
		{
			// DateTime.Parse uses the current culture and throws on null or unparsable text.
			var to = DateTime.Parse(dateTo);
			var from = DateTime.Parse(dateFrom).Date;
			return EntityService.GetAll(unitOfWork).Where(entity => entity.PaymentDay >= from && entity.PaymentDay <= to)
				.Select(entity => Mapper.Map<Receipt>(entity)).ToList();
		}
	}
}

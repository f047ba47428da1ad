/*
 * Issues unique invoice numbers, each made of the invoice date as year, month and day followed by
 * a six-digit counter that runs per year, and records each one as an MCInvoiceNumber.
 * GenerateInvoiceNumber continues the year's counter, while Validate registers a number chosen by
 * hand. Both take one static lock, so their checks and inserts in this process cannot interleave.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Ioc;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;
using System;

namespace EvmeVio.BL.Services.BackOffice
{
    [Injectable]
    public class InvoiceNumberGenerator
    {
        /// <summary>
        /// Static, so every instance in the process shares it; it does not coordinate separate
        /// processes.
        /// </summary>
        private static readonly object Lock = new object();

        private readonly MCInvoiceNumberEntityService _entityService;

        public InvoiceNumberGenerator(MCInvoiceNumberEntityService entityService)
        {
            _entityService = entityService;
        }

        public string GenerateInvoiceNumber(IUnitOfWork unitOfWork, DateTime invoiceDate)
        {
            lock (Lock)
            {
                var last = _entityService.GetLastByYear(unitOfWork, invoiceDate.Year);
                // The counter resumes after the year's last record, or starts at 1 when there is
                // none. If that record has Number 41, the first candidate ends in 000042.
                var number = (last?.Number ?? 0) + 1;

                // Candidates that are already taken, for example by a number entered by hand, are
                // skipped. After 10 taken in a row, the method gives up and throws.
                for (var i = 0; i < 10; i++)
                {
                    var invoiceGeneratedNumber = GenerateNumber(invoiceDate, number);
                    if (_entityService.GetByGeneratedNumber(unitOfWork, invoiceGeneratedNumber) == null)
                    {
                        var entity = new MCInvoiceNumber()
                        {
                            GeneratedNumber = invoiceGeneratedNumber,
                            Day = invoiceDate.Day,
                            Month = invoiceDate.Month,
                            Year = invoiceDate.Year,
                            Number = number
                        };
                        return _entityService.Create(unitOfWork, entity).GeneratedNumber;
                    }

                    number++;
                }

                throw new Exception("Cannot create invoice number after 10 tries. All of these numbers exists. Please specify a manual number");
            }
        }

        private string GenerateNumber(DateTime invoiceDate, int number)
        {
            // D6 pads the counter to six digits; from 1000000 onward the string grows longer.
            return $"{invoiceDate.Year:D4}{invoiceDate.Month:D2}{invoiceDate.Day:D2}{number:D6}";
        }

        public string Validate(IUnitOfWork unitOfWork, DateTime invoiceDate, string invoiceNo)
        {
            lock (Lock)
            {
                // A hand-chosen number must not already exist. It is stored with Number 0, and its
                // stored GeneratedNumber is returned.
                if (_entityService.GetByGeneratedNumber(unitOfWork, invoiceNo) != null)
                {
                    throw new Exception("Selected invoice number exists");
                }

                var entity = new MCInvoiceNumber()
                {
                    GeneratedNumber = invoiceNo,
                    Day = invoiceDate.Day,
                    Month = invoiceDate.Month,
                    Year = invoiceDate.Year,
                    Number = 0
                };
                return _entityService.Create(unitOfWork, entity).GeneratedNumber;
            }
        }
    }
}

/*
 * Queries invoices for a unit of work by passing each filter straight to a repository created per
 * call, and derives a customer's most recent invoice date from the customer query. Only
 * GetLastInvoiceDateForCustomer adds logic of its own: it filters and sorts the customer's
 * invoices after the repository returns them.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Entities;
using EvmeVio.BL.Repositories.BackOffice;
using EvmeVio.BL.Services;
using EvmeVio.Entities.BackOffice;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.Entities.Services.BackOffice
{
    public class MCInvoiceEntityService : MCChangeLoggedEntityService<IMCInvoiceRepository, MCInvoice>
    {
        public MCInvoiceEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCInvoice> GetByTimeRange(IUnitOfWork unitOfWork, DateTime from, DateTime to)
        {
            return CreateRepository(unitOfWork).GetByTimeRange(from, to);
        }

        public IEnumerable<MCInvoice> GetBySerach(IUnitOfWork unitOfWork, string search)
        {
            return CreateRepository(unitOfWork).GetBySearch(search);
        }

        public IEnumerable<MCInvoice> GetByInvoiceState(IUnitOfWork unitOfWork, int state)
        {
            return CreateRepository(unitOfWork).GetByInvoiceState(state);
        }

        public IEnumerable<MCInvoice> GetByInvoiceNo(IUnitOfWork unitOfWork, string invoiceNo)
        {
            return CreateRepository(unitOfWork).GetByInvoiceNo(invoiceNo);
        }

        public IEnumerable<MCInvoice> GetByRelatedInvoice(IUnitOfWork unitOfWork, string relatedInvoice)
        {
            return CreateRepository(unitOfWork).GetByRelatedInvoice(relatedInvoice);
        }

        public IEnumerable<MCInvoice> GetByCustomer(IUnitOfWork unitOfWork, string customerId)
        {
            return CreateRepository(unitOfWork).GetByCustomer(customerId);
        }

        /// <summary>
        /// The domainId argument is passed as the customer id to GetByCustomer.
        /// </summary>
        public DateTime GetLastInvoiceDateForCustomer(IUnitOfWork unitOfWork, string domainId)
        {
            // Keeps invoices with InvoiceState above zero and InvoiceRelationType zero, takes the
            // one with the latest InvoiceDate, and falls back to DateTime.MinValue when none
            // qualify; for example, day 3 with state 1, day 9 with state 0 and day 5 with state 2
            // yield day 5.
            return GetByCustomer(unitOfWork, domainId).Where(invoice => invoice.InvoiceState > 0 && invoice.InvoiceRelationType == 0).OrderByDescending(entity => entity.InvoiceDate).Take(1).FirstOrDefault()?.InvoiceDate ?? DateTime.MinValue;
        }
    }
}

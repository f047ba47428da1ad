/*
 * Serves invoice line items as DTOs over a change-logged entity service, mapping each entity
 * through the shared mapper. Reads filter items by state, by customer or by invoice.
 * SaveItemsInInvoice and DeleteItemsInInvoice keep an invoice's items in step with the invoice
 * under one concurrency token. GetBillableItems groups items in state 0 by customer and uses the
 * customer service and the invoice entity service to build one summary row per customer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.BL.Dtos;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;

namespace EvmeVio.BL.Services.BackOffice
{
    public class InvoiceItemService :
        ChangeLogApiService<InvoiceItem, MCInvoiceItem, MCInvoiceItemEntityService>
    {
        /// <summary>
        /// Used only by GetBillableItems, to check and load the customer behind each group of
        /// items.
        /// </summary>
        private readonly CustomerService _customerService;
        /// <summary>
        /// Used only by GetBillableItems, to fetch each customer's last invoice date.
        /// </summary>
        private readonly MCInvoiceEntityService _invoiceService;

        public InvoiceItemService(MCInvoiceItemEntityService entityService,
            CustomerService customerService,
            MCInvoiceEntityService invoiceService,
            ConcurrencyTokenService concurrencyTokenService,
            IDtoEntityMapper mapper) : base(entityService, concurrencyTokenService, mapper, "invoiceItem")
        {
            _customerService = customerService;
            _invoiceService = invoiceService;
        }

        public IEnumerable<InvoiceItem> GetByItemStateAndCustomer(IUnitOfWork unitOfWork, string itemState, string customer)
        {
            // Any exception thrown in this block is rethrown with the same message, with the
            // original kept as the inner exception. That covers a failed parse as well as a
            // failure in the query or the mapping.
            try
            {
                var intItemState = int.Parse(itemState);
                return EntityService.GetByItemStateAndRelatedCustomer(unitOfWork, intItemState, customer)
                    .Select(entity => Mapper.Map<InvoiceItem>(entity))
                    .ToList();
            }
            catch (Exception e)
            {
                throw new Exception("itemState must be an integer value", e);
            }
        }

        public IEnumerable<InvoiceItem> GetByInvoiceId(IUnitOfWork unitOfWork, string invoiceId)
        {
            return EntityService.GetByInvoiceId(unitOfWork, invoiceId)
                .Select(entity => Mapper.Map<InvoiceItem>(entity))
                .ToList();
        }

        /// <summary>
        /// Every item gets the invoice's customer and DomainId and is set to state 2 before it is
        /// saved. Items that already have a DomainId are updated and the rest are created, all
        /// under the same token. ToList makes the saves run during this call rather than when the
        /// caller enumerates.
        /// </summary>
        public IEnumerable<InvoiceItem> SaveItemsInInvoice(IUnitOfWork unitOfWork, string token, Invoice invoice)
        {
            return invoice.InvoiceItems.Select(item =>
            {
                item.RelatedCustomer = invoice.RelatedCustomer;
                item.RelatedInvoice = invoice.DomainId;
                item.ItemState = 2;
                if (!string.IsNullOrWhiteSpace(item.DomainId))
                {
                    return UpdateWithConcurrencyToken(unitOfWork, token, item.DomainId, item);
                }
                else
                {
                    return CreateWithConcurrencyToken(unitOfWork, token, item);
                }
            }).ToList();
        }

        public IEnumerable<InvoiceItem> DeleteItemsInInvoice(IUnitOfWork unitOfWork, string token, string invoiceId)
        {
            // The soft delete is called here, but the mapping to DTOs is deferred until the caller
            // enumerates the result.
            return EntityService.SoftDeleteByRelatedInvoiceId(unitOfWork, token, invoiceId)
                .Select(entity => Mapper.Map<InvoiceItem>(entity));
        }

        public IEnumerable<BillableListItem> GetBillableItems(IUnitOfWork unitOfWork)
        {
            // Only items in state 0 count, and each is grouped under its customer id.
            var openInvoiceItems = EntityService.GetByItemState(unitOfWork, 0);
            var customerDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<MCInvoiceItem>>();
            foreach (var item in openInvoiceItems)
            {
                if(string.IsNullOrWhiteSpace(item.RelatedCustomer))
                    continue;

                // The customer is looked up once for each new id. If it is not found, the id is
                // not added, so later items with that id repeat the lookup and are skipped as
                // well.
                if (!customerDictionary.ContainsKey(item.RelatedCustomer))
                {
                    var customer = _customerService.GetById(unitOfWork, item.RelatedCustomer);
                    if(customer == null)
                        continue;
                    customerDictionary.Add(item.RelatedCustomer, new System.Collections.Generic.List<MCInvoiceItem>());
                }
                customerDictionary[item.RelatedCustomer].Add(item);
            }

            // Each customer is loaded again and its last invoice date is fetched, giving one row
            // per customer. For example, three items priced 10, 20 and 5 give OpenAmount 35 and
            // OpenItemsCount 3.
            var result = customerDictionary.Keys.Select(key => new {key, customer = _customerService.GetById(unitOfWork, key)})
                .Select(a => new {a, lastInvoiceDate = _invoiceService.GetLastInvoiceDateForCustomer(unitOfWork, a.customer.DomainId)})
                .Select(a => new BillableListItem()
                {
                    CustomerId = a.a.customer.DomainId,
                    CustomerName = a.a.customer.FirstName + " " + a.a.customer.LastName,
                    CustomerNo = a.a.customer.CustomerNo.ToString(),
                    OpenAmount = customerDictionary[a.a.key].Sum(item => item.Price),
                    OpenItemsCount = customerDictionary[a.a.key].Count,
                    LastInvoiceDate = a.lastInvoiceDate
                }).ToList();
            return result.ToList();
        }
    }
}

/*
 * Invoice service built on a change-log API base class. Create and update fill the sender fields
 * from the license and the current user, then persist the invoice. After that they save its items
 * and configuration through sibling services in the same unit of work. Create also assigns or
 * validates the invoice number first, and soft delete removes items and configuration after the
 * invoice. Query methods map entities to DTOs. The print path loads an invoice, sets the thread
 * culture, builds a letter model with a tax summary and optional logo, and renders it with
 * InvoicePrintLayout. The image and page-count methods both render that same PDF first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Services.BackOffice.Classes;
using EvmeVio.BL.Services.BackOffice.Helper;
using EvmeVio.Components.PrintService;
using EvmeVio.Components.PrintService.Layouts;
using EvmeVio.Components.PrintService.Models;
using EvmeVio.Components.Licensing;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;
using Nancy.Helpers;
using EvmeVio.BL.Dtos;
using EvmeVio.BL.Authorization;

namespace EvmeVio.BL.Services.BackOffice
{
    public class InvoiceService : ChangeLogApiService<Invoice, MCInvoice, MCInvoiceEntityService>
    {
        private readonly IApplicationContext _appContext;
        private readonly InvoiceConfigurationService _invoiceConfigurationService;
        private readonly InvoiceItemService _invoiceItemService;
        private readonly InvoiceLayoutService _invoiceLayoutService;
        private readonly InvoiceNumberGenerator _numberGenerator;

        public InvoiceService(MCInvoiceEntityService entityService, ConcurrencyTokenService concurrencyTokenService, IApplicationContext appContext, InvoiceLayoutService invoiceLayoutService, InvoiceItemService invoiceItemService, InvoiceConfigurationService invoiceConfigurationService, InvoiceNumberGenerator numberGenerator, IDtoEntityMapper mapper) : base(entityService, concurrencyTokenService, mapper, "invoice")
        {
            _appContext = appContext;
            _invoiceLayoutService = invoiceLayoutService;
            _invoiceItemService = invoiceItemService;
            _invoiceConfigurationService = invoiceConfigurationService;
            _numberGenerator = numberGenerator;
        }

        /// <summary>
        /// Every result the base class passes through here gets its items and configuration loaded
        /// by DomainId. The DTO it receives is changed in place and then returned.
        /// </summary>
        protected override Invoice ProcessResultItem(IUnitOfWork unitOfWork, Invoice result)
        {
            return CreateInvoiceModel(unitOfWork, result);
        }

        private Invoice CreateInvoiceModel(IUnitOfWork unitOfWork, Invoice invoice)
        {
            // ToArray loads the items now, while the unit of work is still open, instead of
            // leaving a lazy query on the DTO.
            invoice.InvoiceItems = _invoiceItemService.GetByInvoiceId(unitOfWork, invoice.DomainId).ToArray();
            invoice.Configuration = _invoiceConfigurationService.GetByInvoiceId(unitOfWork, invoice.DomainId);

            return invoice;
        }

        public override Invoice CreateWithConcurrencyToken(IUnitOfWork unitOfWork, string token, Invoice dto)
        {
            // If the number is blank or whitespace, a new one is generated from the invoice date.
            // Otherwise the supplied number and the date are passed to Validate before anything is
            // saved.
            if (string.IsNullOrWhiteSpace(dto.InvoiceNo))
            {
                dto.InvoiceNo = _numberGenerator.GenerateInvoiceNumber(unitOfWork, dto.InvoiceDate);
            }
            else
            {
                _numberGenerator.Validate(unitOfWork, dto.InvoiceDate, dto.InvoiceNo);
            }

            FillinSenderData(dto);

            var createdInvoice = base.CreateWithConcurrencyToken(unitOfWork, token, dto);
            // The item and configuration saves below take dto, not createdInvoice, so dto needs
            // the DomainId that the base create assigned in order to link to the new invoice.
            dto.DomainId = createdInvoice.DomainId;

            createdInvoice.InvoiceItems =
                _invoiceItemService.SaveItemsInInvoice(unitOfWork, token, dto).ToArray();
            createdInvoice.Configuration =
                _invoiceConfigurationService.SaveConfigurationForInvoice(unitOfWork, token, dto);

            return createdInvoice;
        }

        /// <summary>
        /// Overwrites every sender field, so sender values sent by the client are always replaced.
        /// The name is the current user's username when a user exists, otherwise the contractor's
        /// name. Blank optional contact fields are stored as null, not as empty text.
        /// </summary>
        private void FillinSenderData(Invoice dto)
        {
            var license = _appContext.GetLicenseComponent().GetLicense();
            var user = _appContext.GetCurrentUser();

            dto.SenderZip = license.Contractor.Zip;
            dto.SenderAddress = license.Contractor.Street;
            dto.SenderCity = license.Contractor.City;
            dto.SenderCountry = license.Contractor.Country;
            dto.SenderName = user != null ? user.Username : license.Contractor.Name;
            dto.SenderCompany = license.Contractor.Company;
            dto.SenderEmail = string.IsNullOrWhiteSpace(license.Contractor.Email) ? null : license.Contractor.Email;
            dto.SenderFax = string.IsNullOrWhiteSpace(license.Contractor.Fax) ? null : license.Contractor.Fax;
            dto.SenderPhone = string.IsNullOrWhiteSpace(license.Contractor.Phone) ? null : license.Contractor.Phone;
            dto.SenderInternet = string.IsNullOrWhiteSpace(license.Contractor.Internet) ? null : license.Contractor.Internet;
            dto.SenderMobile = string.IsNullOrWhiteSpace(license.Contractor.Mobile) ? null : license.Contractor.Mobile;
        }

        public override Invoice UpdateWithConcurrencyToken(IUnitOfWork unitOfWork, string token, string id, Invoice dto)
        {
            // Update refreshes the sender data as well, so a saved invoice shows the license and
            // user as they were at its last update.
            FillinSenderData(dto);

            var updatedInvoice = base.UpdateWithConcurrencyToken(unitOfWork, token, id, dto);
            updatedInvoice.InvoiceItems =
                _invoiceItemService.SaveItemsInInvoice(unitOfWork, token, dto).ToArray();
            updatedInvoice.Configuration =
                _invoiceConfigurationService.SaveConfigurationForInvoice(unitOfWork, token, dto);

            return updatedInvoice;
        }

        public override Invoice SoftDeleteWithConcurrencyToken(IUnitOfWork unitOfWork, string token, string id)
        {
            // A null result from the base delete ends the method early, so items and configuration
            // are only removed when the invoice delete returned a value.
            var deletedInvoice = base.SoftDeleteWithConcurrencyToken(unitOfWork, token, id);
            if (deletedInvoice == null)
                return null;
                
			deletedInvoice.InvoiceItems =
                _invoiceItemService.DeleteItemsInInvoice(unitOfWork, token, id).ToArray();
            deletedInvoice.Configuration =
                _invoiceConfigurationService.DeleteConfigurationForInvoice(unitOfWork, token, id);
			
            return deletedInvoice;
        }
        
        public IEnumerable<InvoiceListItem> GetInvoiceQueryList(IUnitOfWork unitOfWork, object query)
        {
            // A null query result becomes an empty list. Each row triggers its own configuration
            // lookup. Rows without a configuration get de-DE and EUR as their locale and currency.
            return GetQueryResult(unitOfWork, query)?
                .Select(invoice =>
                {
                    invoice.Configuration = _invoiceConfigurationService.GetByInvoiceId(unitOfWork, invoice.DomainId);
                    return new InvoiceListItem
                    {
                        DomainId = invoice.DomainId,
                        InvoiceNo = invoice.InvoiceNo,
                        InvoiceDate = invoice.InvoiceDate,
                        Amount = invoice.Amount,
                        DueDate = invoice.DueDate,
                        InvoiceState = invoice.InvoiceState,
                        OpenAmount = invoice.OpenAmount,
                        Recipient = invoice.RecipientName,
                        RelatedCustomerId = invoice.RelatedCustomer,
                        InvoiceRelationType = invoice.InvoiceRelationType,
                        DefaultLocale = invoice.Configuration?.DefaultLocale ?? "de-DE",
                        Currency = invoice.Configuration?.Currency ?? "EUR"
                    };
                })
                .ToList() ?? new List<InvoiceListItem>();
        }
        
        public IEnumerable<Invoice> GetByStatusFlagsAndFromDateAndToDate(IUnitOfWork unitOfWork, string statusFlags, string fromDate, string toDate)
        {
            // Both dates are parsed with the current culture and throw FormatException when they
            // cannot be read. The start is cut back to midnight, while the end keeps any time it
            // contains.
            var to = DateTime.Parse(toDate);
            var from = DateTime.Parse(fromDate).Date;
            // The flags are a bit mask over the state numbers: state n is kept when bit 2^n is
            // set. For example, flags 5 (binary 101) keeps states 0 and 2.
            var flags = int.Parse(statusFlags);
            
            // The whole time range is loaded and then filtered by state in memory.
            return EntityService.GetByTimeRange(unitOfWork, from, to)
                .ToList()
                .Where(entity => ((int) Math.Pow(2, entity.InvoiceState) & flags) > 0)
                .ToList()
                .Select(entity => Mapper.Map<Invoice>(entity))
                .ToList();
        }

        public IEnumerable<Invoice> GetBySearch(IUnitOfWork unitOfWork, string search)
        {
            var invoices = EntityService.GetBySerach(unitOfWork, search);
            // The mapping is lazy and runs again each time the returned sequence is enumerated.
            return invoices.Select(entity => Mapper.Map<Invoice>(entity));
        }

        public IEnumerable<Invoice> GetByInvoiceState(IUnitOfWork unitOfWork, string invoiceState)
        {
            // A state that is not numeric makes int.Parse throw before any query runs.
            var state = int.Parse(invoiceState);
            var invoices = EntityService.GetByInvoiceState(unitOfWork, state);
            return invoices.Select(entity => Mapper.Map<Invoice>(entity));
        }

        public IEnumerable<Invoice> GetByInvoiceNo(IUnitOfWork unitOfWork, string invoiceNo)
        {
            var invoices = EntityService.GetByInvoiceNo(unitOfWork, invoiceNo);
            return invoices.Select(entity => Mapper.Map<Invoice>(entity));
        }

        public IEnumerable<Invoice> GetByRelatedInvoice(IUnitOfWork unitOfWork, string relatedInvoice)
        {
            var invoices = EntityService.GetByRelatedInvoice(unitOfWork, relatedInvoice);
            return invoices.Select(entity => Mapper.Map<Invoice>(entity));
        }

        public Stream GetAsPdf(IUnitOfWork unitOfWork, string invoiceId, string style, out string filename)
        {
            // When the invoice is unknown, the method returns a placeholder filename and a null
            // stream, and GetAsInvoiceImage and GetPdfPageCount test for that null.
            var invoice = GetById(unitOfWork, invoiceId);
            if (invoice == null)
            {
                filename = "unknown_invoice";
                return null;
            }

            // The culture comes from the configured locale, and its currency symbol is replaced
            // when the configured ISO code can be resolved. It is set on the current thread so the
            // template formats numbers with it, and it is not reset after the call. An unknown
            // locale name makes the CultureInfo constructor throw.
            if (!string.IsNullOrWhiteSpace(invoice.Configuration?.DefaultLocale))
            {
                var culture = new CultureInfo(invoice.Configuration.DefaultLocale);
                if (!string.IsNullOrWhiteSpace(invoice.Configuration.Currency) &&
                    TryGetCurrencySymbol(invoice.Configuration.Currency, out var symbol))
                {
                    culture.NumberFormat.CurrencySymbol = symbol;
                }
                Thread.CurrentThread.CurrentCulture = culture;
            }

            var model = CreateLetterModel(invoice);
            var printService = _appContext.GetPrintService();
            var ms = new MemoryStream();
            // Layouts are read from Content/Printing/Layouts under the working directory. With no
            // configuration, the layout record is null and InvoicePrintLayout falls back to its
            // fixed margins.
            var layout = new InvoicePrintLayout(Path.Combine(Directory.GetCurrentDirectory(), "Content", "Printing", "Layouts"), style, invoice.Configuration == null ? null : _invoiceLayoutService.GetById(unitOfWork, invoice.Configuration.LetterPaperId))
            {
                Margin = new Margin
                {
                    Bottom = 20f,
                    Left = 0f,
                    Right = 0f,
                    Top = 0f
                }
            };
            // The comparison to true also covers a null configuration, so background images are
            // loaded only when letter paper is explicitly enabled.
            if (invoice.Configuration?.UseLetterPaper == true)
            {
                layout.BackgroundImages =
                    _invoiceLayoutService.GetBackgroundImagesByLayoutId(unitOfWork, invoice.Configuration.LetterPaperId);
            }
            printService.CreatePdf(layout, "invoice", model, ms);
            ms.Flush();
            // The stream is rewound so the caller reads the PDF from its first byte.
            ms.Position = 0;
            // The filename is the invoice number plus the recipient name with spaces turned into
            // underscores. For example, "R-1" and "A B" give "R-1_A_B". A null recipient name
            // throws here.
            filename = invoice.InvoiceNo+"_"+invoice.RecipientName.Replace(" ", "_");
            return ms;
        }

        /// <summary>
        /// Looks through every specific culture, builds a RegionInfo from each LCID and skips the
        /// ones that fail. It returns the symbol of the first region whose ISO currency code
        /// matches, in GetCultures order. All cultures are scanned again on every call.
        /// </summary>
        public bool TryGetCurrencySymbol(string ISOCurrencySymbol, out string symbol)
        {
            symbol = CultureInfo.GetCultures(CultureTypes.AllCultures)
                .Where(c => !c.IsNeutralCulture)
                .Select(culture =>
                {
                    try
                    {
                        return new RegionInfo(culture.LCID);
                    }
                    catch
                    {
                        return null;
                    }
                })
                .Where(ri => ri != null && ri.ISOCurrencySymbol == ISOCurrencySymbol)
                .Select(ri => ri.CurrencySymbol)
                .FirstOrDefault();
            return symbol != null;
        }
        
        /// <summary>
        /// Every address field is HTML-encoded, so characters such as &lt; and &amp; in user data
        /// show up as text in the rendered letter. The recipient's company is filled from
        /// RecipientAddress2.
        /// </summary>
        private LetterPrintModel<InvoicePrintModel> CreateLetterModel(Invoice invoice)
        {
            var model = new LetterPrintModel<InvoicePrintModel>
            {
                Receiver = new LetterAddressPrintModel
                {
                    City = HttpUtility.HtmlEncode(invoice.RecipientCity),
                    Company = HttpUtility.HtmlEncode(invoice.RecipientAddress2),
                    Country = HttpUtility.HtmlEncode(invoice.RecipientCountry),
                    Name = HttpUtility.HtmlEncode(invoice.RecipientName),
                    Street = HttpUtility.HtmlEncode(invoice.RecipientAddress),
                    Zip = HttpUtility.HtmlEncode(invoice.RecipientZip),
                },
                Sender = new LetterAddressPrintModel
                {
                    City = HttpUtility.HtmlEncode(invoice.SenderCity),
                    Country = HttpUtility.HtmlEncode(invoice.SenderCountry),
                    Street = HttpUtility.HtmlEncode(invoice.SenderAddress),
                    Company = HttpUtility.HtmlEncode(invoice.SenderCompany),
                    Name = HttpUtility.HtmlEncode(invoice.SenderName),
                    Zip = HttpUtility.HtmlEncode(invoice.SenderZip),
                    Email = HttpUtility.HtmlEncode(invoice.SenderEmail),
                    Fax = HttpUtility.HtmlEncode(invoice.SenderFax),
                    Phone = HttpUtility.HtmlEncode(invoice.SenderPhone),
                    Mobile = HttpUtility.HtmlEncode(invoice.SenderMobile),
                    Web = HttpUtility.HtmlEncode(invoice.SenderInternet),
                },
                LetterDate = invoice.InvoiceDate,
                Body = new InvoicePrintModel
                {
                    Invoice = invoice,
                    TaxData = InvoiceTaxHelper.GetTaxDataForInvoice(invoice)
                }
            };
			
			// A null license component or a null logo leaves Logo unset. Otherwise the bytes are
			// embedded as a PNG data URI.
			byte[] logoBytes = _appContext.GetLicenseComponent()?.GetLogo();
			if(logoBytes != null)
			{
				var b64string = Convert.ToBase64String(logoBytes);
				model.Logo = "data:image/png;base64,"+b64string;
			}
			
            return model;
        }

        public Stream GetAsInvoiceImage(IUnitOfWork unitOfWork, string invoiceId, string style, int page, out string filename)
        {
            // The using block disposes the intermediate PDF once the PNG is rendered. The returned
            // image stream, rewound to the start, belongs to the caller.
            using (var pdf = GetAsPdf(unitOfWork, invoiceId, style, out filename))
            {
                if (pdf == null)
                    return null;

                var printService = _appContext.GetPrintService();
                var output = new MemoryStream();
                printService.CreatePng(pdf, output, page);
                output.Position = 0;
                return output;
            }
        }

        public int GetPdfPageCount(IUnitOfWork unitOfWork, string invoiceId, string style)
        {
            // The full PDF is rendered only to count its pages. An unknown invoice gives 0.
            using (var pdf = GetAsPdf(unitOfWork, invoiceId, style, out string _))
            {
                if (pdf == null)
                    return 0;
                
                var printService = _appContext.GetPrintService();
                return printService.GetPdfPageCount(pdf);
            }
        }
    }
}

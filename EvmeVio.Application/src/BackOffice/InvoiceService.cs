/*
 * Reads back-office records and writes new invoice items, and launches the external back-office
 * program. Invoice, item, receipt and configuration rows are read through the application data
 * layer using filter strings. An article, or each article listed in an article's JSON collection,
 * is written as invoice items either for one customer or for every attending participant of an
 * appointment. Items created from an appointment are linked to it, so a second run for the same
 * appointment throws. Launched back-office processes stay in a shared static list until they exit,
 * and a helper deletes the back-office browser cache folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using Newtonsoft.Json;

namespace EvmeVio.Application.BackOffice
{
    /// <summary>
    /// Methods take a session id from the caller and go through
    /// EvmeVioApplication.Instance.Datalayer; only the single-customer booking overload without a
    /// session id opens its own DatabaseSession.
    /// </summary>
    public class InvoiceService
    {
        public static int InvoiceVersion;

        /// <summary>
        /// Selects rows with InvoiceState 1 and treats a null result as empty. It drops deleted
        /// rows and returns the rest sorted by ascending due date. List.Sort is not stable, so
        /// invoices sharing a due date come back in no fixed order.
        /// </summary>
        public IEnumerable<MCInvoice> GetOpenInvoices(int session)
        {
            var invoices = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(MCInvoice), "InvoiceState=1") ??
                           new MCInvoice[0];
            var openInvoices = new List<MCInvoice>(invoices.Cast<MCInvoice>().Where(invoice => !invoice.IsDeleted));
            openInvoices.Sort((a, b) => a.DueDate.CompareTo(b.DueDate));
            return openInvoices;
        }

        /// <summary>
        /// Sums the net part of every non-deleted item with ItemState 0 that has a related
        /// customer. Each item's Price is taken as gross and its contained tax is removed. Returns
        /// 0 when no item qualifies.
        /// </summary>
        public double GetBillableNet(int session)
        {

            var invoiceItems = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(MCInvoiceItem), "ItemState=0") ??
                               new MCInvoiceItem[0];

            return new List<MCInvoiceItem>(invoiceItems.Cast<MCInvoiceItem>().Where(item => !item.IsDeleted && !string.IsNullOrEmpty(item.RelatedCustomer))).Sum(item => item.Price - CalculateTax(item.Price, item.TaxRate));
        }

        /// <summary>
        /// Extracts the tax contained in a gross amount, with taxRate as a fraction:
        /// gross·r·100/(100+r·100) equals gross·r/(1+r). For gross 119 and rate 0.19 this gives
        /// 119·19/119 = 19, leaving a net of 100.
        /// </summary>
        private static double CalculateTax(double gross, double taxRate)
        {
            return gross * taxRate * 100 / (100 + taxRate * 100);
        }

        /// <summary>
        /// Returns the first configuration whose RelatedInvoiceId is null, meaning it is tied to no
        /// invoice, or null when there is none.
        /// </summary>
        public MCInvoiceConfiguration GetDefaultInvoiceConfiguration(int sessionId)
        {
            return
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (MCInvoiceConfiguration),
                    "RelatedInvoiceId IS NULL").Cast<MCInvoiceConfiguration>().FirstOrDefault();
        }

        /// <summary>
        /// Keeps the non-deleted receipts whose PaymentDay, compared by date only, falls on or
        /// after the reference date below.
        /// </summary>
        public IEnumerable<MCReceipt> GetSalesData(int sessionSessionId)
        {
            // Reference date: today moved back one year and forward one month, so eleven months
            // back, then passed through First(); it is the lower bound of the sales window.
            var refDate = DateTime.Now.Date.AddYears(-1).AddMonths(1).First();
            var receipts = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionSessionId, typeof (MCReceipt)) ??
                           new MCReceipt[0];

            return receipts.Cast<MCReceipt>().Where(receipt => !receipt.IsDeleted && receipt.PaymentDay.Date >= refDate).ToList();
        }

        /// <summary>
        /// True when any invoice item, deleted or not, has RelatedAppointment equal to the
        /// appointment's id; the id is quote-escaped before it is put into the filter.
        /// </summary>
        public bool InvoiceItemExistsForAppointment(int sessionId, Appointment appointment)
        {
            var item =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (MCInvoiceItem),
                    "RelatedAppointment='" + EscapeSqlValue(appointment.AppointmentId) + "'")
                    .Cast<MCInvoiceItem>()
                    .FirstOrDefault();

            return item != null;
        }

        /// <summary>
        /// Opens a DatabaseSession, books within it and disposes it afterwards, also when booking
        /// throws.
        /// </summary>
        public void BookArticleForCustomer(Customer customer, MCArticle article, int amount, DateTime serviceDate)
        {
            using (var dbConnection = new DatabaseSession())
            {
                BookArticleForCustomer(dbConnection.SessionId, customer, article, amount, serviceDate);
            }
        }

        /// <summary>
        /// Books an article for one customer without linking an appointment. A collection article
        /// is expanded into the articles its JSON lists, and entries whose article id is not found
        /// are skipped. Each resolved article gets one item with the caller's amount and
        /// serviceDate, related to customer.Internal.InternalId.
        /// </summary>
        public void BookArticleForCustomer(int sessionId, Customer customer, MCArticle article, int amount, DateTime serviceDate)
        {
            var articleService = new ArticleService();
            // A non-empty Collection marks the article as a bundle whose JSON array of
            // CollectionInfo names its member articles.
            var isCollection = !string.IsNullOrEmpty(article.Collection);
            var articleList = new List<MCArticle>();
            var articleMap = new Dictionary<MCArticle, int>();

            if (isCollection)
            {
                // An entry whose ArticleCount is not an integer makes int.Parse below throw
                // FormatException, and nothing is booked.
                var items = JsonConvert.DeserializeObject<CollectionInfo[]>(article.Collection);

                foreach (var item in items)
                {
                    var nextArticle = articleService.GetArticleById(sessionId, item.ArticleId);
                    
                    if (nextArticle != null)
                    {
                        articleList.Add(nextArticle);
                        articleMap.Add(nextArticle, int.Parse(item.ArticleCount));
                    }
                }
            }
            else
            {
                articleList.Add(article);
                articleMap.Add(article, 1);
            }

            foreach (var ar in articleList)
            {
                CreateInvoiceItems(sessionId, ar, amount, serviceDate, customer.Internal.InternalId);
            }
        }

        /// <summary>
        /// Creates invoice items for an appointment from the article linked to its category. Throws
        /// if any item already references the appointment, so it writes at most once per
        /// appointment. It returns without writing when there is no category, the category has no
        /// related article, or that article is not found.
        /// </summary>
        public void CreateInvoiceItemsFromAppointment(int sessionId, Appointment appointment)
        {
            if (EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (MCInvoiceItem),
                "RelatedAppointment='" + EscapeSqlValue(appointment.AppointmentId) + "'")
                .Cast<MCInvoiceItem>()
                .Any())
            {
                throw new Exception("invoice items exists for appointment");
            }

            if (appointment == null || appointment.CategoryObject == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(appointment.CategoryObject.RelatedArticle))
            {
                return;
            }

            var articleService = new ArticleService();
            var article = articleService.GetArticleById(sessionId, appointment.CategoryObject.RelatedArticle);

            if (article == null)
            {
                return;
            }

            // Same expansion as the customer booking, but here each member's ArticleCount becomes
            // its amount and a plain article counts as 1. Entries with counts "2" and "1" give two
            // items per attendee, with amounts 2 and 1.
            var isCollection = !string.IsNullOrEmpty(article.Collection);
            var articleList = new List<MCArticle>();
            var articleMap = new Dictionary<MCArticle, int>();

            if (isCollection)
            {
                var items = JsonConvert.DeserializeObject<CollectionInfo[]>(article.Collection);

                foreach (var item in items)
                {
                    var nextArticle = articleService.GetArticleById(sessionId, item.ArticleId);
                    
                    if (nextArticle != null)
                    {
                        articleList.Add(nextArticle);
                        articleMap.Add(nextArticle, int.Parse(item.ArticleCount));
                    }
                }
            }
            else
            {
                articleList.Add(article);
                articleMap.Add(article, 1);
            }

            // Writes one item per article for every participant who attended.
            CreateInvoiceItems(sessionId, appointment, articleList, articleMap);
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: a'b becomes a''b.
        /// Null stays null, and string concatenation turns it into an empty literal.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Takes each article's amount from the map; every listed article has an entry because list
        /// and map are filled together.
        /// </summary>
        private void CreateInvoiceItems(int sessionId, Appointment appointment, List<MCArticle> articleList, Dictionary<MCArticle, int> articleMap)
        {
            foreach (var ar in articleList)
            {
                CreateInvoiceItems(sessionId, appointment, ar, articleMap[ar]);
            }
        }

        /// <summary>
        /// Only participants whose HasAttended is true get an item; both null and false are
        /// skipped. The appointment's Begin becomes the service date and its id links the item.
        /// </summary>
        private static void CreateInvoiceItems(int sessionId, Appointment appointment, MCArticle article, int amount)
        {
            foreach (AppointmentCustomerRelation customerRelation in appointment.Participants)
            {
                if (customerRelation.HasAttended != null)
                {
                    if (customerRelation.HasAttended.Value)
                    {
                        CreateInvoiceItems(sessionId, article, amount, appointment.Begin, customerRelation.CustomerId, appointment.AppointmentId);
                    }
                }
            }
        }

        /// <summary>
        /// Builds and inserts one invoice item. Price is unit price × amount × Factor, for example
        /// 20 × 3 × 1.5 = 90, while PricePerUnit keeps 20. ItemState 0 and a related customer make
        /// the item count in GetBillableNet. A fresh Guid becomes its DomainId, and appointmentId
        /// stays null for direct customer bookings.
        /// </summary>
        private static void CreateInvoiceItems(int sessionId, MCArticle article, int amount, DateTime servicedate, string customerId, string appointmentId = null)
        {
            var invoiceItem = new MCInvoiceItem
            {
                IsDeleted = false,
                Amount = amount,
                Description = article.Description,
                DomainId = Guid.NewGuid().ToString(),
                Date = servicedate,
                Factor = article.Factor,
                ItemState = 0,
                RelatedCustomer = customerId,
                DiscountRate = 0,
                PricePerUnit = article.Price,
                Price = article.Price * amount * article.Factor,
                Unit = article.Unit,
                TaxRate = article.TaxRate,
                Text = article.Name,
                RelatedAppointment = appointmentId
            };
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, invoiceItem);
        }

        /// <summary>
        /// Back-office processes still running. The list is shared by all callers; each process is
        /// added after Start and removed by its own Exited handler.
        /// </summary>
        private static readonly IList<Process> _backofficeProcesses = new List<Process>(); 

        /// <summary>
        /// Launches the back-office program with a wait cursor. EnableRaisingEvents must be set or
        /// Exited never fires. The exit handler runs the optional refresh callback first, then
        /// drops the process from the list.
        /// </summary>
        public static void StartBackOffice(string url, Form parentForm, Action refresh = null)
        {
            Cursor.Current = Cursors.WaitCursor;
            var process = CreateProcess(url, parentForm);
            process.EnableRaisingEvents = true;
            process.Exited += (sender, args) =>
            {
                if (refresh != null)
                {
                    refresh();
                }

                _backofficeProcesses.Remove((Process) sender);
            };
            process.Start();
            _backofficeProcesses.Add(process);
        }

        /// <summary>
        /// Puts a backslash before each double quote so a value can sit inside a quoted
        /// command-line argument: a"b becomes a\"b.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            return value == null ? null : value.Replace("\"", "\\\"");
        }

        /// <summary>
        /// Points the process at the configured back-office file and uses that file's folder as the
        /// working directory. With no url the argument string is empty. Otherwise it passes the url
        /// and port 15999, the database type and connection string, and the data path. It also
        /// passes the current user, the license location id, the window state and the content
        /// level.
        /// </summary>
        private static Process CreateProcess(string url, Form parentForm)
        {
            var backofficefile = new FileInfo(ApplicationHelperTools.ProcessPath(EvmeVioApplication.Instance.Configuration.CommonConfig.BackOfficePath));
            var user = EvmeVioApplication.Instance.UserManager.GetCurrentUser();
            var process = new Process();
            process.StartInfo.WorkingDirectory = backofficefile.Directory.FullName;
            process.StartInfo.FileName = backofficefile.FullName;
            // For MySql, ;SslMode=None; is appended inside the quoted connection string.
            // --maximized receives the bool's text, True or False, and is False when no parent
            // form is given.
            process.StartInfo.Arguments = (string.IsNullOrEmpty(url) ? "" : "--url " + url + " --port 15999  --dbtype " + 
                EvmeVioApplication.Instance.Datalayer.Connector.DbTypeName + 
                " --connectionstring \"" + EscapeArgument(EvmeVioApplication.Instance.Datalayer.Connector.ConnectionString) + (EvmeVioApplication.Instance.Datalayer.Connector.DbTypeName == "MySql"?";SslMode=None;":"") + "\" --datapath \"" + ApplicationHelperTools.ProcessPath("$COMMON_USER_PATH") + "\" --userid " + user.Id + " --username \"" + EscapeArgument(user.Name) + 
                "\" --mandator " + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LocationId +
                " --maximized " + (parentForm != null && parentForm.WindowState == FormWindowState.Maximized) +
                " --contentlevel " + EvmeVioApplication.Instance.UserManager.ContentLevel);
            return process;
        }
    }

    /// <summary>
    /// Shape of one entry in an article's Collection JSON; ArticleCount is text and is parsed with
    /// int.Parse when items are booked.
    /// </summary>
    public class CollectionInfo
    {
        public string ArticleId { get; set; }
        public string ArticleName { get; set; }
        public string ArticleCount { get; set; }

        public string ArticleNo { get; set; }
    }

    /// <summary>
    /// In the record classes, each DataField gives the column name and type, plus a length for text
    /// columns; DataFieldIndex names an index and states whether it is unique.
    /// </summary>
    [DataTable("MCArticle")]
    public class MCArticle : AbstractDataObject
    {
        [DataField("ArticleNo", false, DataFieldTypes.VarChar, 100, null)]
        public string ArticleNo;

        [DataField("Category", false, DataFieldTypes.VarChar, 100, null)]
        public string Category;

        [DataField("CoPayment", false, DataFieldTypes.Double, null, null)]
        public double CoPayment;

        [DataField("Description", false, DataFieldTypes.VarChar, 2048, null)]
        public string Description;

        [DataField("DomainId", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCArticle_domainId", IsUnique = false)]
        public string DomainId;

        [DataField("InternalETag", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCArticle_internalETag", IsUnique = false)]
        public string InternalETag;

        [DataField("IsDeleted", false, DataFieldTypes.Boolean, null, null)]
        public bool IsDeleted;

        [DataField("Name", false, DataFieldTypes.VarChar, 250, null)]
        public string Name;

        [DataField("Unit", false, DataFieldTypes.VarChar, 100, null)]
        public string Unit;

        [DataField("Price", false, DataFieldTypes.Double, null, null)]
        public double Price;

        [DataField("TaxRate", false, DataFieldTypes.Double, null, null)]
        public double TaxRate;

        [DataField("Factor", false, DataFieldTypes.Double, null, null)]
        public double Factor;

        [DataField("Collection", false, DataFieldTypes.Text, null, null)]
        public string Collection;

        /// <summary>
        /// Returns ArticleNo as the display text.
        /// </summary>
        public override string ToString()
        {
            return ArticleNo;
        }
    }

    /// <summary>
    /// Invoice header row; GetOpenInvoices filters it on InvoiceState and IsDeleted and sorts by
    /// DueDate.
    /// </summary>
    [DataTable("MCInvoice")]
    public class MCInvoice : AbstractDataObject
    {
        [DataField("Amount", false, DataFieldTypes.Double, null, null)]
        public double Amount;
        [DataField("AmountNet", false, DataFieldTypes.Double, null, null)]
        public double AmountNet;
        [DataField("CommonText", false, DataFieldTypes.VarChar, 4096, null)]
        public string CommonText;
        [DataField("CustomerNo", false, DataFieldTypes.VarChar, 40, null)]
        public string CustomerNo;
        [DataField("DomainId", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoice_domainId", IsUnique = false)]
        public string DomainId;
        [DataField("DueDate", false, DataFieldTypes.Date, null, null)]
        public DateTime DueDate;
        [DataField("InternalETag", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoice_internalETag", IsUnique = false)]
        public string InternalETag;
        [DataField("IntroText", false, DataFieldTypes.VarChar, 1024, null)]
        public string IntroText;
        [DataField("InvoiceDate", false, DataFieldTypes.Date, null, null)]
        public DateTime InvoiceDate;
        /// <summary>
        /// InvoiceNo is declared with a unique index.
        /// </summary>
        [DataField("InvoiceNo", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoice_invoiceNo", IsUnique = true)]
        public string InvoiceNo;
        [DataField("InvoiceRelationType", false, DataFieldTypes.Integer, null, null)]
        public int InvoiceRelationType;
        [DataField("InvoiceState", false, DataFieldTypes.Integer, null, null)]
        [DataFieldIndex("MCInvoice_invoiceState", IsUnique = false)]
        public int InvoiceState;
        [DataField("IsDeleted", false, DataFieldTypes.Boolean, null, null)]
        public bool IsDeleted;
        [DataField("LegalNoticeText", false, DataFieldTypes.VarChar, 1024, null)]
        public string LegalNoticeText;
        [DataField("MaxTaxRate", false, DataFieldTypes.Double, null, null)]
        public double MaxTaxRate;
        [DataField("OpenAmount", false, DataFieldTypes.Double, null, null)]
        public double OpenAmount;
        [DataField("OpenTaxAmount", false, DataFieldTypes.Double, null, null)]
        public double OpenTaxAmount;
        [DataField("PaymentConditionText", false, DataFieldTypes.VarChar, 1024, null)]
        public string PaymentConditionText;
        [DataField("RecipientAddress", false, DataFieldTypes.VarChar, 100, null)]
        public string RecipientAddress;
        [DataField("RecipientAddress2", false, DataFieldTypes.VarChar, 100, null)]
        public string RecipientAddress2;
        [DataField("RecipientCity", false, DataFieldTypes.VarChar, 50, null)]
        public string RecipientCity;
        [DataField("RecipientCountry", false, DataFieldTypes.VarChar, 50, null)]
        public string RecipientCountry;
        [DataField("RecipientName", false, DataFieldTypes.VarChar, 100, null)]
        public string RecipientName;
        [DataField("RecipientZip", false, DataFieldTypes.VarChar, 10, null)]
        public string RecipientZip;
        [DataField("RelatedCustomer", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoice_relatedCustomer", IsUnique = false)]
        public string RelatedCustomer;
        [DataField("RelatedInvoice", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoice_relatedInvoice", IsUnique = false)]
        public string RelatedInvoice;
    }

    /// <summary>
    /// GetDefaultInvoiceConfiguration picks the row whose RelatedInvoiceId is null; that column is
    /// declared with a unique index.
    /// </summary>
    [DataTable("MCInvoiceConfiguration")]
    public class MCInvoiceConfiguration : AbstractDataObject
    {
        [DataField("Currency", false, DataFieldTypes.VarChar, 10, null)]
        public string Currency;
        [DataField("DefaultLocale", false, DataFieldTypes.VarChar, 10, null)]
        public string DefaultLocale;
        [DataField("DomainId", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoiceConfiguration_DomainId", IsUnique = true)]
        public string DomainId;
        [DataField("RelatedInvoiceId", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("invoiceConfiguration_relatedInvoiceId", IsUnique = true)]
        public string RelatedInvoiceId;
    }

    /// <summary>
    /// Invoice line; rows written by CreateInvoiceItems start with ItemState 0 and are the ones
    /// GetBillableNet sums.
    /// </summary>
    [DataTable("MCInvoiceItem")]
    public class MCInvoiceItem : AbstractDataObject
    {
        [DataField("IsDeleted", false, DataFieldTypes.Boolean, null, null)]
        public bool IsDeleted;
        [DataField("InternalETag", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoice_internalETag", IsUnique = false)]
        public string InternalETag;
        [DataField("RelatedCustomer", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoiceItem_relatedCustomer", IsUnique = false)]
        public string RelatedCustomer;
        [DataField("RelatedInvoice", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoiceItem_relatedInvoice", IsUnique = false)]
        public string RelatedInvoice;
        [DataField("RelatedAppointment", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoiceItem_relatedAppointment", IsUnique = false)]
        public string RelatedAppointment;
        [DataField("DomainId", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCInvoiceItem_domainId", IsUnique = false)]
        public string DomainId;
        [DataField("Amount", false, DataFieldTypes.Double, null, null)]
        public double Amount;
        [DataField("Factor", false, DataFieldTypes.Double, null, null)]
        public double Factor;
        [DataField("Date", false, DataFieldTypes.Date, null, null)]
        public DateTime Date;
        [DataField("Description", false, DataFieldTypes.VarChar, 1024, null)]
        public string Description;
        [DataField("DiscountRate", false, DataFieldTypes.Double, null, null)]
        public double DiscountRate;
        /// <summary>
        /// Line total, unit price × amount × factor, which GetBillableNet reads as gross.
        /// </summary>
        [DataField("Price", false, DataFieldTypes.Double, null, null)]
        public double Price;
        [DataField("ItemState", false, DataFieldTypes.Integer, null, null)]
        public int ItemState;
        [DataField("PricePerUnit", false, DataFieldTypes.Double, null, null)]
        public double PricePerUnit;
        [DataField("TaxRate", false, DataFieldTypes.Double, null, null)]
        public double TaxRate;
        [DataField("Unit", false, DataFieldTypes.VarChar, 50, null)]
        public string Unit;
        [DataField("Text", false, DataFieldTypes.VarChar, 250, null)]
        public string Text;
    }

    /// <summary>
    /// Payment receipt; GetSalesData filters on IsDeleted and the date part of PaymentDay.
    /// </summary>
    [DataTable("MCReceipt")]
    public class MCReceipt : AbstractDataObject
    {
        [DataField("DomainId", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCReceipt_domainId", IsUnique = false)]
        public string DomainId;
        [DataField("IsDeleted", false, DataFieldTypes.Boolean, null, null)]
        public bool IsDeleted;
        [DataField("InternalETag", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCReceipt_internalETag", IsUnique = false)]
        public string InternalETag;
        [DataField("Amount", false, DataFieldTypes.Double, null, null)]
        public double Amount;
        [DataField("BookingDay", false, DataFieldTypes.Date, null, null)]
        public DateTime BookingDay;
        [DataField("PaymentDay", false, DataFieldTypes.Date, null, null)]
        public DateTime PaymentDay;
        [DataField("InvoiceNo", false, DataFieldTypes.VarChar, 40, null)]
        public string InvoiceNo;
        [DataField("Tax", false, DataFieldTypes.Double, null, null)]
        public double Tax;
        [DataField("Type", false, DataFieldTypes.Integer, null, null)]
        public int Type;
        [DataField("RelatedCustomer", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCReceipt_relatedCustomer", IsUnique = false)]
        public string RelatedCustomer;
        [DataField("RelatedInvoice", false, DataFieldTypes.VarChar, 40, null)]
        [DataFieldIndex("MCReceipt_relatedInvoice", IsUnique = false)]
        public string RelatedInvoice;
    }

    public class BackofficeTools
    {
        /// <summary>
        /// Deletes the browser_2 folder under the common user path, including everything in it. Any
        /// failure, such as a missing folder or a file still in use, is logged with the path and
        /// swallowed, so callers never see an exception. If resolving the path itself fails, the
        /// log shows an empty path.
        /// </summary>
        public static void ClearBrowserCacheFolder()
        {
            var dir = string.Empty;
            try
            {
                dir = Path.Combine(ApplicationHelperTools.ProcessPath("$COMMON_USER_PATH"), "browser_2");
                Directory.Delete(dir, true);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof (BackofficeTools)).Error("Error deleting backoffice browser temp-folder '" + dir + "'" + "\r\n" + ex);
            }
        }
    }
}

/*
 * Assembles the chronological history shown for one customer. It merges into one list: therapy
 * reminders with their journal entries, checks with their PDF documents, calendar appointments,
 * manual file entries, loose documents, and items from registered history providers. The
 * customer's PDF document infos are fetched once and shared by the check, document and provider
 * steps. The result is cached in static fields keyed only by customer id, so a repeated call for
 * the same customer returns the very same list instance until InvalidateCache clears it. Filter
 * strings for the item queries are built with quotes doubled by EscapeSqlValue.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public static class CustomerHistoryBuilder
    {
	    /// <summary>
	    /// The last built list and the customer id it was built for; both are set together and
	    /// cleared together by InvalidateCache.
	    /// </summary>
	    private static IList<ICustomerHistoryItem> _lastLoadedHistory; 
		private static string _lastLoadedId; 

        public static IList<ICustomerHistoryItem> CreateHistory(int session, Customer customer)
        {
            ApplicationHelperTools.SvensDebugs("CREATE HISTORY START");
			// A hit depends only on the customer id, not on the session, so changes saved after
			// the first build stay invisible until InvalidateCache runs.
			if(_lastLoadedHistory != null && customer.Internal.InternalId == _lastLoadedId) 
				return _lastLoadedHistory;
			
			List<ICustomerHistoryItem> list = new List<ICustomerHistoryItem>();
            var allDocsOfCustomer = EvmeVioApplication.Instance.Printing.GetAllDocumentInfosForCustomer(session, customer);
            //Therapy 
            CreateJournalHistoryItems(session, customer.Internal.InternalId, list);
            //Records
            CreateCheckHistoryItems(session, customer, list, allDocsOfCustomer);
            //calendar appointments
            CreateAppointmentHistoryItems(session, customer.Internal.InternalId, list);
            
            //File entries
            CreateFileEntryItems(session, customer.Internal.InternalId, list);
            //Documents
            CreateDocumentEntryItems(session, customer, list, allDocsOfCustomer);
            
            
            //from the addons
            foreach (var provider in EvmeVioApplication.Instance.Reminder.CustomerHistoryProvider) 
                list.AddRange(provider.GetItemsForCustomer(session, customer, allDocsOfCustomer));
            
            
            

            // Orders by Created ascending and pushes null entries behind every non-null one:
            // comparing null with an item returns 1, so the null ends up later.
            list.Sort((a, b) =>
                          {
                              if (a == null && b == null)
                                  return 0;
                              if (a == null)
                                  return 1;
                              if (b == null)
                                  return -1;
                              return a.Created.CompareTo(b.Created);
                          });
            
            // The cache holds the list object itself, so the second sort below and any later
            // change made by a caller also alter the cached list.
            _lastLoadedHistory = list;
            _lastLoadedId = customer.Internal.InternalId;

			// Re-sorts with the items' own CompareTo, which decides the order the caller finally
			// receives.
			list.Sort(CompareHistoryItems);
			
            ApplicationHelperTools.SvensDebugs("CREATE HISTORY DONE");
            return list;
        }
        


        private static int CompareHistoryItems(ICustomerHistoryItem x, ICustomerHistoryItem y)
        {
            return x.CompareTo(y);
        }

        public static void InvalidateCache()
        {
            _lastLoadedId = null;
            _lastLoadedHistory = null;
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value fits inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static void CreateAppointmentHistoryItems(int session, string customerId, List<ICustomerHistoryItem> list)
        {
            var dict = Calendar.Services.AppointmentService.GetAppointmentCustomerRelationsWithAppointmentsForCustomer(session, customerId);
            // Each key and value pair returned for the customer becomes one
            // AppointmentHistoryItem.
            list.AddRange(dict.Select(result => new AppointmentHistoryItem(result.Key, result.Value)));
        }

        private static void CreateCheckHistoryItems(int session, Customer customer, List<ICustomerHistoryItem> list, Printing.PDFDatabaseObject[] documents)
        {
            var checks = Check.GetChecksForCustomer(session, customer.Internal.InternalId);
            // Without a document list no check item is added at all, even though the checks have
            // already been loaded.
            if (documents == null)
                return;
            foreach (Check check in checks)
            {
                Printing.PDFDatabaseObject[] docs = documents.Where(d => d.CheckId == check.Internal.CheckID).ToArray();
                // ToArray never returns null, so every check gets an item carrying zero or more
                // matching documents.
                if (docs != null)
                    list.Add(new CheckHistoryItem(check, docs));
            }
        }

        private static void CreateDocumentEntryItems(int session, Customer customer, List<ICustomerHistoryItem> list,
                                                     Printing.PDFDatabaseObject[] documents)
        {
            if (documents == null)
                return;
            // Only documents whose PrintType is exactly Other or Custom become standalone items;
            // the comparison is case-sensitive.
            foreach (Printing.PDFDatabaseObject doc in documents)
                if (doc.PrintType == "Other" 
                    || doc.PrintType == "Custom")
                    list.Add(new DocumentHistoryItem(doc));
        }
        
        private static void CreateJournalHistoryItems(int session, string customerId, List<ICustomerHistoryItem> list)
        {
            // Each reminder item stored for the customer becomes one top-level entry; its journal
            // entries are not added to the list directly but hung below it as children.
            var entries = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (JournaledReminderItemDBObject),
                                                                          "CustomerId='" + EscapeSqlValue(customerId) + "'");
            foreach (JournaledReminderItemDBObject entry in entries)
            {
                var therapyHistoryItem = new ReminderHistoryItem(entry);
                
                var historyItems = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                                                                               typeof (ReminderItemJournalEntry),
                                                                               "ReminderItemId='" + EscapeSqlValue(entry.ItemId) + "'").Cast<ReminderItemJournalEntry>().Select(entry1 => new JournalEntryHistoryItem(entry1)).Cast<ICustomerHistoryItem>().ToList();

                // Children are ordered oldest first by Created before they are attached.
                historyItems.Sort((a, b) => a.Created.CompareTo(b.Created));

                therapyHistoryItem.SetChilds(historyItems.ToArray());

                list.Add(therapyHistoryItem);

            }
        }

        private static void CreateFileEntryItems(int session, string customerId, List<ICustomerHistoryItem> list)
        {
            var entries = CustomerFileEntry.GetEntriesForCustomer(session, customerId);
            list.AddRange(entries.Select(item => new FileEntryHistoryItem(item)));

        }
    }
}

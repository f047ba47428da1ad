/*
 * Supplies customer history items for a session, found by customer id or customer object and given
 * document records.
 */
using EvmeVio.Application.Printing;

namespace EvmeVio.Application.Reminder
{
    public interface ICustomerHistoryDataProvider
    {
        ICustomerHistoryItem[] GetItemsForCustomer(int session, string id, PDFDatabaseObject[] documents);
        ICustomerHistoryItem[] GetItemsForCustomer(int session, DataObjects.Customer customer, PDFDatabaseObject[] documents);
    }
}

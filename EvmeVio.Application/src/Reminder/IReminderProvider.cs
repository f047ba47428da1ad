/*
 * Creates reminder items for a batch of customers within one database session.
 */
namespace EvmeVio.Application.Reminder
{
    public interface IReminderProvider
    {
        IReminderItem[] CreateItems(int dbSession, DataObjects.Customer[] customers);
    }
}

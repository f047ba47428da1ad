/*
 * Turns one customer history item into a timeline event.
 */
using EvmeVio.Application.Reminder;

namespace EvmeVio.GUI.Controls.Customer.CustomerTimelineEventBuilder
{
    internal interface ICustomerTimelineEventBuilder
    {
        TimelineEvent CreateEvent(ICustomerHistoryItem item);
    }
}

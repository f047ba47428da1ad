/*
 * Describes a reminder item due for a customer, with a settable external id and XML output.
 */
using System;
using System.Xml;

namespace EvmeVio.Application.Reminder
{
    public interface IReminderItem
    {
        string ItemTypeName { get; }
        string ExternalId { get; set; }
        string ReminderItemId { get; }
        string  ItemName { get; }
        DateTime DueDate { get; }
        DataObjects.Customer Customer { get; }
        void ToXml(XmlWriter xw);
    }
}

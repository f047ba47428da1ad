/*
 * Describes one customer history entry that writes itself as XML, carries creation data, text,
 * documents and child entries, and sorts against other entries.
 */
using EvmeVio.Application.CustomerRelationManagement;
using System;
using System.Xml;

namespace EvmeVio.Application.Reminder
{
    public interface ICustomerHistoryItem : IComparable<ICustomerHistoryItem>
    {
        void ToXml(XmlWriter xw);
        DateTime Created { get; }
        string CreatedBy { get; }
        string TypeId { get; }
        int Level { get; }
        string Parent { get; }
        string Id { get; }
        string Text { get; }
        HistoryItemDocument[] Documents { get; }
        ICustomerHistoryItem[] Childs { get; }
        int CompareTo(ICustomerHistoryItem x);
    }
}

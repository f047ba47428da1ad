/*
 * A reminder item that carries only a customer and a type. ReminderType is CheckInCount with the
 * int constructor and stays Empty with the string one. Id, due date, both Resolve overloads and
 * ToXml throw NotSupportedException, so only Customer, ReminderType, ItemTypeName, ItemName and
 * ExternalId can be read.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;
namespace EvmeVio.GUI.Controls.Reminder
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public class StaticReminderItem : IReminderItem, IResolvableReminderItem
    {
        public StaticReminderType ReminderType { get; private set; } = StaticReminderType.Empty;
        Customer _customer;

        public StaticReminderItem(Customer customer, int checkInCount) {
            _customer = customer;
            ReminderType = StaticReminderType.CheckInCount;
        }
        public StaticReminderItem(Customer customer, string appointmentID) {
            _customer = customer;
        }
        public string ReminderItemId => throw new NotSupportedException();
        public DateTime DueDate => throw new NotSupportedException();
        public Customer Customer => _customer;

        /// <summary>
        /// Yields the enum member's name, such as CheckInCount.
        /// </summary>
        public string ItemTypeName => ReminderType.ToString();

        public string ItemName => "staticReminder";

        /// <summary>
        /// Always reads as an empty string; assigned values are discarded.
        /// </summary>
        public string ExternalId { get => ""; set { } }

        public void Resolve(Control initiator, Action<IReminderItem, bool> callback) {
            throw new NotSupportedException();
        }

        public void Resolve(Action<IReminderItem, bool> callback) {
            throw new NotSupportedException();
        }

        public void ToXml(XmlWriter xw) {
            throw new NotSupportedException();
        }
    }
}

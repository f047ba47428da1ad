/*
 * Represents an expiring-contract reminder. BaseReminderItem keeps the check, customer and due
 * date, and this type only supplies its type and display names.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Localization;
using EvmeVio.Application;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Reminder;

namespace EvmeVio.GUI.Controls.Reminder
{
    using Check = EvmeVio.Application.DataObjects.Check;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    [Serializable]
    public class ContractReminderItem : BaseReminderItem
    {
        public new const String ITEM_TYPE_NAME = "contract";
        /// <summary>
        /// Being internal, it can only be created from within this assembly.
        /// </summary>
        internal ContractReminderItem(Check check, Customer customer, DateTime dueDate) : base(check, customer, dueDate) { }
        public override String ItemTypeName => ContractReminderItem.ITEM_TYPE_NAME;
        public override String ItemName => "Vertrag läuft aus";
    }
}

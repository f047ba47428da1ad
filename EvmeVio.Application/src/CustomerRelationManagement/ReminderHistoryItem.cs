/*
 * Presents a journaled reminder row as a customer history item of type "Task". Its text has the
 * localized task label in front of the reminder's own text. It has no children until SetChilds is
 * called.
 */
using System;
using EvmeVio.Application.Reminder;
using EvmeVio.Localization;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class ReminderHistoryItem : AbstractCustomerHistoryItem
    {
        private readonly JournaledReminderItemDBObject _reminderItem;

        private ICustomerHistoryItem[] _childs;

        public override string TypeId => "Task";

        public override DateTime Created => _reminderItem.Created;

        public override string CreatedBy => _reminderItem.CreatedBy;

        public override string Text => Common.Task + " " + _reminderItem.Text;

        public override string Id => _reminderItem.ItemId;

        /// <summary>
        /// Returns null until SetChilds has been called.
        /// </summary>
        public override ICustomerHistoryItem[] Childs => _childs;

        public ReminderHistoryItem(JournaledReminderItemDBObject reminderItem)
        {
            _reminderItem = reminderItem;
        }

        public void SetChilds(ICustomerHistoryItem[] childs)
        {
            // A null argument is stored as an empty array, so Childs never goes from set back to
            // null.
            _childs = childs ?? new ICustomerHistoryItem[0];
        }
    }
}

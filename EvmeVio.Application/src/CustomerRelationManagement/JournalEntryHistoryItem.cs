/*
 * Presents one journal entry of a reminder item as a history entry. Level 2, with Parent set to
 * the reminder item id, places it below that item; CustomerHistoryBuilder attaches these entries
 * as children of the item, oldest first.
 */
using System;
using EvmeVio.Application.Reminder;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class JournalEntryHistoryItem : AbstractCustomerHistoryItem
    {
        private readonly ReminderItemJournalEntry _entry;

        public JournalEntryHistoryItem(ReminderItemJournalEntry entry)
        {
            _entry = entry;
        }

        public override string TypeId { get { return "JournalEntry"; } }
        public override DateTime Created { get { return _entry.Created; } }
        public override string CreatedBy { get { return _entry.CreatedBy; } }
        public override string Text { get { return _entry.Text; } }
        public override string Parent { get { return _entry.ReminderItemId; } }
        public override int Level { get { return 2; } }
        public override string Id { get { return _entry.ReminderItemEntryId; } }
    }
}

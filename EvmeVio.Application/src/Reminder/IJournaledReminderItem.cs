/*
 * Wraps a reminder item with a status, a follow-up date and journal entries, and lets callers
 * discard, defer, schedule or finish it.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Application.Reminder
{
    public interface IJournaledReminderItem : IReminderItem, IResolvableReminderItem
    {
        IReminderItem BaseItem { get; }
        int Status { get; }
        DateTime FollowUpDate { get; }
        void MarkItemForDiscard();
        void SetItemToFollowUp(DateTime followUp);
        void SetItemToAppointment(DateTime appointmentDate);
        void SetItemFinished(int session = -1);
        int GetDisplayType();
        IEnumerable<ReminderItemJournalEntry> GetEntries(int session);
    }
}

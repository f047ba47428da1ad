namespace EvmeVio.Application.Reminder
{
    /// <summary>
    /// Status of a journaled reminder item (ItemStatus column). FollowUp (2) and
    /// AppointmentGiven (3) carry their date in FollowUpDate; statuses below 2 end the item's
    /// program reminder.
    /// </summary>
    public enum ReminderItemStatus
    {
        Current = 0,
        Finished = 1,
        FollowUp = 2,
        AppointmentGiven = 3,
        Discard = 4
    }
}

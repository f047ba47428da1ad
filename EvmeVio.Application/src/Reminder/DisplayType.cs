namespace EvmeVio.Application.Reminder
{
    /// <summary>
    /// Values of IJournaledReminderItem.GetDisplayType(): NONE (-1) is not shown, 0 is due later,
    /// 1 is due today, 2 is overdue.
    /// </summary>
    public static class DisplayType
    {
        public const int NONE = -1;
    }
}

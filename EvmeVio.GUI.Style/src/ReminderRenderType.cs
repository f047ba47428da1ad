namespace EvmeVio.GUI.Style
{
    /// <summary>
    /// How a reminder date is drawn, by the display type a journaled reminder item reports
    /// (GetDisplayType: 0 upcoming, 1 due today, 2 overdue): upcoming is active (green), due
    /// today pending (yellow); anything else is drawn red.
    /// </summary>
    public enum ReminderRenderType
    {
        Active = 0,
        Pending = 1
    }
}

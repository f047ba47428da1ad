namespace EvmeVio.Application.Calendar.CalendarSync
{
    /// <summary>
    /// The type of the calend enrty change
    /// </summary>
    public enum SyncAction
    {
        /// <summary>
        /// Added appointment
        /// </summary>
        Add,
        /// <summary>
        /// Changed appointment
        /// </summary>
        Update,
        /// <summary>
        /// Delted appointment
        /// </summary>
        Delete
    }
}

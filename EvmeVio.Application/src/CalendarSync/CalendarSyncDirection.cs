namespace EvmeVio.Application.CalendarSync
{
    /// <summary>
    /// This enumeration describes the direction of calendar synchronization.
    /// </summary>
    public enum CalendarSyncDirection
    {
        /// <summary>
        /// Synchronization is performed to both directions.
        /// </summary>
        BothWays = 0,
        /// <summary>
        /// Synchronization is performed from EvmeVio calendar to foreign calendar.
        /// </summary>
        OnlyOut = 1,
    }
}

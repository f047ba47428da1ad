namespace EvmeVio.Application.Calendar.Configuration
{
    /// <summary>
    /// Default calendar view mode
    /// </summary>
    public enum DefaultCalendarView
    {
        /// <summary>
        /// New Calendar entries are in day mode per default
        /// </summary>
        Day = 0,

        /// <summary>
        /// New Calendar entries are in week mode per default
        /// </summary>
        Week = 1,
        /// <summary>
        /// New Calendar entries are in month mode per default
        /// </summary>
        Month = 2
    }
}

namespace EvmeVio.Application.CustomerRelationManagement
{
    /// <summary>
    /// This enumeration describes the way the customer history is displayd.
    /// </summary>
    public enum CustomerHistoryRenderStyle
    {
        /// <summary>
        /// The customer history is displayed as calendar.
        /// </summary>
        Calendar,
        /// <summary>
        /// The customer history is displayed as table.
        /// </summary>
        Table,
    }
}

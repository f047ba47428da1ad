namespace EvmeVio.Application.Calendar.Configuration
{
    /// <summary>
    /// Calendar Editing mode (strict, basic)
    /// </summary>
    public enum EditingMode
    {
        /// <summary>
        /// Calendar Configuration: Strict, save Databasestructure
        /// </summary>
        Strict = 10,
        /// <summary>
        /// Calendar Configuration: The user can do what he wants
        /// </summary>
        Basic = 20
    }
}

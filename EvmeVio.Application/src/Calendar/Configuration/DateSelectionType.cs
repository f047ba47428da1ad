namespace EvmeVio.Application.Calendar.Configuration
{
    /// <summary>
    /// Calendar Configuration: Select how the user can select
    /// a day in Calendar month view
    /// </summary>
    public enum DateSelectionType
    {
        /// <summary>
        /// Selecting a inofrmation panel shows a calendar day
        /// </summary>
        Panel = 0,
        /// <summary>
        /// Selecting the top header shows a calendar day
        /// </summary>
        Bar = 1
    }
}

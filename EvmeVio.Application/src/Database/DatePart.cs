namespace EvmeVio.Application.Database
{
    /// <summary>
    /// Describes which part of a date should be extracted from a date
    /// </summary>
    public enum DatePart
    {
        /// <summary>
        /// Day
        /// </summary>
        Day,
        /// <summary>
        /// Month
        /// </summary>
        Month,
        /// <summary>
        /// Year
        /// </summary>
        Year,
        /// <summary>
        /// Hour
        /// </summary>
        Hour,
        /// <summary>
        /// Minutes
        /// </summary>
        Minute,
        /// <summary>
        /// Seconds
        /// </summary>
        Second
    }
}

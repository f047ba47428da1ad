namespace EvmeVio.GUI.Controls.Calendar
{
    /// <summary>
    /// Each value is the slot length in minutes, so it can be used directly as a minute count.
    /// </summary>
    public enum CalendarTimeScale
    {
        SixtyMinutes = 60,
        /// <summary>
        /// Same slot as SixtyMinutes (the name the workout view's designer uses).
        /// </summary>
        FullHour = 60,
        ThirtyMinutes = 30,
        FifteenMinutes = 15,
        TenMinutes = 10,
        SixMinutes = 6,
        FiveMinutes = 5,
    }
}

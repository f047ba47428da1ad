using EvmeVio.GUI.Style;


namespace EvmeVio.GUI.Calendar
{
    /// <summary>
    /// Provides data for drawing a month view.
    /// </summary>
    public class MonthViewMontEventArgs
    {
        /// <summary>
        /// Holds no state, so every instance carries the same information.
        /// </summary>
        public MonthViewMontEventArgs()
        {

        }

    }
}

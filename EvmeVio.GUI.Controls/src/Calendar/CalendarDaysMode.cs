/*
 * Two display modes for calendar days: short or expanded.
 */
namespace EvmeVio.GUI.Controls.Calendar
{
    public enum CalendarDaysMode
    {
        Short,
        Expanded
    }
}

/*
 * Positions an image can take relative to a calendar item.
 */
namespace EvmeVio.GUI.Controls.Calendar
{
    public enum CalendarItemImageAlign
    {
        North,
        South,
        East,
        West,
        NorthWest
    }
}

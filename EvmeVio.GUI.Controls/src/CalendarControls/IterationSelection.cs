/*
 * Which occurrences of a series a choice applies to; None is the default.
 */
namespace EvmeVio.GUI.Controls.CalendarControls
{
    public enum IterationSelection
    {
        None,
        All,
        Single,
        Following,
    }
}

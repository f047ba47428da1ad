/*
 * Two members: Publish is 0 and therefore the default, Cancel is 1.
 */
namespace EvmeVio.Application.Calendar
{
    public enum AllowedCalendarMethod
    {
        Publish,
        Cancel
    }
}

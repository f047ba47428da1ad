/*
 * Lists assignee statuses with implicit values 0 to 3.
 */
namespace EvmeVio.Application.Tools.ErrorReporting
{
    public enum AssigneeStatus
    {
        inbox,
        later,
        today,
        upcoming
    }
}

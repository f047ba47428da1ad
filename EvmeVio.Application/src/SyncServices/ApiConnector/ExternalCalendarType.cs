/*
 * Distinguishes team member calendars from resource calendars for external calendars.
 */
namespace EvmeVio.Application.SyncServices.ApiConnector
{
    public enum ExternalCalendarType
    {
        TeamMemberCalendar,
        ResourceCalendar
    }
}

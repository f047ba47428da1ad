/*
 * Contract for team-member calendars. Adding, updating and looking up use CalendarInfo, while
 * deleting needs only the team member id.
 */
using System.Collections.Generic;
using log4net;

namespace EvmeVio.Application.Calendar
{
    public interface IEvmeVioCalendarApi
    {
        string ExternalPrincipalId { get; }
        void AddTeamMemberCalendar(CalendarInfo calendarInfo);
        void UpdateTeamMemberCalendar(CalendarInfo calendarInfo);
        void DeleteTeamMemberCalendar(string teamMemberId);
        CalendarInfo GetCalendarInfo(string teamMemberId);
        IEnumerable<CalendarInfo> GetConnectedCalendarInfos();
    }
}

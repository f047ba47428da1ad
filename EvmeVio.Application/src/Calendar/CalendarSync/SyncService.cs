using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle.UserManagement;

namespace EvmeVio.Application.Calendar.CalendarSync
{
    /// <summary>
    /// CalDAV sync of team member calendars: keeps the stored CalendarConnection of each team
    /// member and hands the calendars on to the API's calendar service
    /// (<c>EvmeVioApi.Instance.CalendarApi</c>); without that service no calendar is added. The
    /// settings (host and path of the CalDAV server) are the user configuration "CalendarSync".
    /// </summary>
    public class SyncService
    {
        public SyncService()
        {
            string xml = null;
            if (EvmeVioApplication.Instance != null && EvmeVioApplication.Instance.Configuration != null)
                xml = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("CalendarSync");
            Configuration = SyncConfiguration.FromXml(xml);
        }

        public SyncConfiguration Configuration { get; }

        /// <summary>
        /// The stored connection of the team member, or null.
        /// </summary>
        public static CalendarConnection GetCalendarConnectionByTeamMember(string teamMemberId)
        {
            using (var session = new DatabaseSession())
            {
                return SelectByTeamMember(session.SessionId, teamMemberId).FirstOrDefault();
            }
        }

        /// <summary>
        /// The sync token of the team member's calendar, or null when it has no connection.
        /// </summary>
        public string GetCurrentSyncTokenForCalendar(string teamMemberId)
        {
            return GetCalendarConnectionByTeamMember(teamMemberId)?.SyncToken;
        }

        /// <summary>
        /// Creates the external calendar of the team member and stores its connection; returns the
        /// existing connection when there is one, null when the calendar service is not available.
        /// </summary>
        public CalendarConnection AddCalendar(ITeamMember teamMember)
        {
            var existing = GetCalendarConnectionByTeamMember(teamMember.TeamMemberId);
            if (existing != null)
                return existing;

            var calendarApi = EvmeVioApi.Instance.CalendarApi;
            if (calendarApi == null)
                return null;

            calendarApi.AddTeamMemberCalendar(new CalendarInfo
            {
                TeamMemberId = teamMember.TeamMemberId,
                Title = teamMember.DisplayName,
                CalendarColor = teamMember.CalendarColor
            });
            var info = calendarApi.GetCalendarInfo(teamMember.TeamMemberId);
            if (info == null)
                return null;

            var connection = new CalendarConnection
            {
                TeamMemberId = teamMember.TeamMemberId,
                ExternalCalendarId = info.ExternalId,
                Username = info.Username,
                Password = info.Password,
                IsPublic = info.IsPublic
            };
            using (var session = new DatabaseSession())
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, connection);
            return connection;
        }

        /// <summary>
        /// Stores the connection and passes its settings on to the calendar service.
        /// </summary>
        public void UpdateCalendarConnection(ITeamMember teamMember, CalendarConnection connection)
        {
            connection.TeamMemberId = teamMember.TeamMemberId;
            using (var session = new DatabaseSession())
            {
                if (connection.DBId < 0)
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, connection);
                else
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session.SessionId, false, connection);
            }

            EvmeVioApi.Instance.CalendarApi?.UpdateTeamMemberCalendar(new CalendarInfo
            {
                TeamMemberId = teamMember.TeamMemberId,
                ExternalId = connection.ExternalCalendarId,
                Title = teamMember.DisplayName,
                CalendarColor = teamMember.CalendarColor,
                Username = connection.Username,
                Password = connection.Password,
                IsPublic = connection.IsPublic
            });
        }

        /// <summary>
        /// Deletes the team member's external calendar and its stored connection.
        /// </summary>
        public void RemoveCalendarConnection(string teamMemberId)
        {
            EvmeVioApi.Instance.CalendarApi?.DeleteTeamMemberCalendar(teamMemberId);
            using (var session = new DatabaseSession())
                foreach (var connection in SelectByTeamMember(session.SessionId, teamMemberId))
                    EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session.SessionId, connection);
        }

        private static CalendarConnection[] SelectByTeamMember(int sessionId, string teamMemberId)
        {
            var datalayer = EvmeVioApplication.Instance.Datalayer;
            return datalayer.SelectDataObjects(sessionId, typeof(CalendarConnection), "TeamMemberId=@teamMemberId", null, null, -1, false,
                    new[] { datalayer.Connector.CreateParameter(DataFieldTypes.VarChar, "@teamMemberId", teamMemberId ?? "") })
                .Cast<CalendarConnection>().ToArray();
        }
    }
}

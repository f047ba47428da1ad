/*
 * Data object mapped to the CalendarConnection table, one column per field, linking a team member
 * to an external calendar with login data, a sync token, the last sync time and a public flag.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Calendar.CalendarSync
{
    [DataTable("CalendarConnection")]
    public class CalendarConnection : AbstractDataObject
    {
        /// <summary>
        /// VarChar of 36, the length of a hyphenated GUID string.
        /// </summary>
        [DataField("TeamMemberId", false, DataFieldTypes.VarChar, 36)]
        public string TeamMemberId;

        [DataField("ExternalCalendarId", false, DataFieldTypes.VarChar, 64)]
        public string ExternalCalendarId;

        [DataField("Username", false, DataFieldTypes.VarChar, 64)]
        public string Username;

        [DataField("Password", false, DataFieldTypes.VarChar, 256)]
        public string Password;

        [DataField("SyncToken", false, DataFieldTypes.VarChar, 128)]
        public string SyncToken;

        [DataField("LastCalendarSync", false, DataFieldTypes.Date)]
        public DateTime LastCalendarSync;

        [DataField("IsPublic", false, DataFieldTypes.Boolean)]
        public bool IsPublic;
    }
}

namespace EvmeVio.Application.Calendar
{
    using System;
    using EvmeVio.Application.CalendarSync;
    using EvmeVio.Application.Database;
    using EvmeVio.Application.Database.Attributes;

    /// <summary>
    /// Data entity representing all data necessary for the handling of our synchronisation mechanism with the Google calendar
    /// </summary>
    [DataTable("CalendarSyncData")]
    public class CalendarSyncData : AbstractDataObject
    {
        /// <summary>
        /// The team member id
        /// </summary>
        [DataField("TeamMemberId", false, DataFieldTypes.VarChar, 36)]
        public string TeamMemberId;

        /// <summary>
        /// The external calendar id
        /// </summary>
        [DataField("ExternalCalendarId", false, DataFieldTypes.VarChar, 512)]
        public string ExternalCalendarId;

        /// <summary>
        /// The EvmeVio calendar sync timestamp
        /// </summary>
        [DataField("LastCalendarSync", false, DataFieldTypes.Date)]
        public DateTime LastEvmeVioCalendarSync;

        /// <summary>
        /// The Google calendar sync timestamp
        /// </summary>
        [DataField("LastGoogleCalendarSync", false, DataFieldTypes.Date)]
        public DateTime LastGoogleCalendarSync;

        /// <summary>
        /// The sync direction
        /// </summary>
        [DataField("SyncDirection", false, DataFieldTypes.Integer)]
        public int SyncDirectionValue;

        /// <summary>
        /// The sync token
        /// </summary>
        [DataField("SyncToken", false, DataFieldTypes.VarChar, 36)]
        public string Token;

        /// <summary>
        /// Gets the sync direction.
        /// </summary>
        public CalendarSyncDirection SyncDirection
        {
            // Read-only view over SyncDirectionValue; to change the direction, set the integer
            // field, which is what gets persisted.
            get
            {
                // Plain cast of the stored integer; a value with no matching CalendarSyncDirection
                // member is still returned, not rejected. The column is never null, so a fresh row
                // reads as direction 0.
                return (CalendarSyncDirection)SyncDirectionValue;
            }
        }
    }
}

namespace EvmeVio.Application.Calendar
{
    using EvmeVio.Application.Dongle.UserManagement;
    using EvmeVio.Application.Extensions;

    /// <summary>
    /// Basic information about a calendar from another calendar system. This information is used to sync a calendar later on.
    /// </summary>
    public class CalendarInfo
    {
        /// <summary>
        /// Gets/sets the team member id of the team member the calendar is synced with.
        /// </summary>
        public string TeamMemberId { get; set; }

        /// <summary>
        /// Gets/sets the calendar id that identifies the calendar in ext. calendar system.
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets/sets the external principal id. Principal is a level above the calendar. Depending on the protocol used it may
        /// be required to sync the user's principal id (which is a level above the calendars) and not one calendar directly.
        /// </summary>
        public string ExternalPrincipalId { get; set; }

        /// <summary>
        /// Gets/sets the title of the calendar.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets/sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets/sets the username.
        /// </summary>
        /// <value>
        /// The username.
        /// </value>
        public string Username { get; set; }

        /// <summary>
        /// Gets/sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password { get; set; }

        /// <summary>
        /// Gets/sets whether the calendar is public to the logged in user.
        /// </summary>
        public bool IsPublic { get; set; }

        /// <summary>
        /// Gets/sets the calendar color. This property is used in case there's no EvmeVio team member, which should be
        /// associated with an external calendar.
        /// </summary>
        /// <value>
        /// The calendar color.
        /// </value>
        public string CalendarColor { get; set; }
    }
}

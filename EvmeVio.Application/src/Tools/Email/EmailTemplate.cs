namespace EvmeVio.Application.Tools.Email
{
    /// <summary>
    /// Subject and body lines of one e-mail; <see cref="CategoryId"/> names what it is for (the
    /// <c>SystemStrings.IDs_EmailTemplate...</c> ids). Placeholders look like <c>[$name$]</c>.
    /// </summary>
    public class EmailTemplate
    {
        /// <summary>Template ids (CategoryId) of the calendar's mails to participants: booked, moved, cancelled.</summary>
        public const string AppointmentType = "AppointmentType";
        public const string AppointmentChanged = "AppointmentChanged";
        public const string AppointmentCanceled = "AppointmentCanceled";

        public string CategoryId { get; set; }
        public string Subject { get; set; } = "";
        public string[] Body { get; set; } = new string[0];
    }
}

namespace EvmeVio.Application.Calendar.Configuration
{
    /// <summary>
    /// Notify to Participant (never, question, automatic)
    /// </summary>
    public enum NotifyParticipant
    {
        /// <summary>
        /// The system will ask the user to write a mail to the participant
        /// </summary>
        Question = 10,
        /// <summary>
        /// The system will write automatically a mail to all participant of a calendar entry
        /// </summary>
        Automatic = 20,

        /// <summary>
        /// The system will not notify the participants of a calendar entry
        /// </summary>
        Never = 30
    }
}

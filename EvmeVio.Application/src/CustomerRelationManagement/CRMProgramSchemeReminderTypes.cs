namespace EvmeVio.Application.CustomerRelationManagement
{
    /// <summary>
    /// This enumeration describes the types of reminder events that will raised by the CRM reminder system.
    /// </summary>
    public enum CRMProgramSchemeReminderTypes
    {
        /// <summary>
        /// No reminder event will raised.
        /// </summary>
        Nothing = -1,
        /// <summary>
        /// Values are explicit and must stay stable. Nothing is -1, below every real type.
        /// </summary>
        PeriodReminder = 0,
        CheckUpReminder = 1,
        WorkoutReminder = 2,
        /// <summary>
        /// Executes a users [user defines] CRM Program identified by its category.
        /// </summary>
        UserDefinedReminder = 3,
        /// <summary>
        /// Further reminder kinds, continuing the fixed numbering.
        /// </summary>
        AppointmentReminder = 4,
        NewCategoryEvent = 5,
        BailOut = 6,
        NewAppointment = 7,
        SendSMS = 8,
    }
}

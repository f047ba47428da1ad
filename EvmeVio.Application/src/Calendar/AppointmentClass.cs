namespace EvmeVio.Application.Calendar
{
    /// <summary>This enumeration describes the different aggregation states of time-based entities.</summary>
    public enum AppointmentClass
    {
        /// <summary>Undefined.</summary>
        Undefined = 0,
        /// <summary>The calendar entry represents an appointment in the calendar.</summary>
        Appointment = 1,
        /// <summary>The calendar entry represents a booking for a resource.</summary>
        ResourceBooking = 2,
    }
}

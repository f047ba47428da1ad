namespace EvmeVio.Application.Calendar
{
    using System.Collections.Generic;

    /// <summary>
    /// Arguments for event raised when a view loaded appointments, used to handle appointment moves from iterations to single appointments.
    /// </summary>
    public class AppointmentsLoadedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppointmentsLoadedEventArgs"/> class.
        /// </summary>
        /// <param name="loadedAppointments">The loaded appointments.</param>
        public AppointmentsLoadedEventArgs(IEnumerable<Appointment> loadedAppointments)
        {
            // The sequence is stored as given, not copied or enumerated, so a lazy query passed in
            // runs again each time a handler enumerates it.
            this.LoadedAppointments = loadedAppointments;
        }

        /// <summary>
        /// Gets or sets the loaded appointments.
        /// </summary>
        /// <value>
        /// The loaded appointments.
        /// </value>
        public IEnumerable<Appointment> LoadedAppointments { get; private set; }
    }
}

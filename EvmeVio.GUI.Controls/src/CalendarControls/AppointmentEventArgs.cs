/*
 * Carries the one Appointment that a calendar control event refers to; it is set once at
 * construction and handlers can only read it.
 */
using System;
using EvmeVio.Application.Calendar;

namespace EvmeVio.GUI.Controls.CalendarControls {
    public class AppointmentEventArgs : EventArgs {
        #region Constructors and Destructors

        public AppointmentEventArgs(Appointment appointment) {
            Appointment = appointment;
        }

        #endregion

        #region Properties

        public Appointment Appointment { get; private set; }

        #endregion
    }
}

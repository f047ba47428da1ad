/*
 * Carries one appointment–customer relation to handlers of a participant move; it is set in the
 * constructor and read-only afterwards.
 */
namespace EvmeVio.GUI.Controls.CalendarControls
{
    using System;

    using Application.Calendar;

    public class MoveParticipantEventArgs : EventArgs
    {
        public MoveParticipantEventArgs(AppointmentCustomerRelation participant)
        {
            this.Participant = participant;
        }

        public AppointmentCustomerRelation Participant { get; private set; }
    }
}

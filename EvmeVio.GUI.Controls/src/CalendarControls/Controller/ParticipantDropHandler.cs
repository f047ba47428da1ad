/*
 * Tracks one participant being dragged from one appointment to another and carries out the move.
 * BeginDropParticipant stores the participant and its original appointment and enters drop mode.
 * Either CancelDropParticipant or a successful ParticipantDropped clears that state and leaves
 * drop mode, and both raise OnParticipantDropped. MoveParticipantToAppointment adds the
 * participant to the target and, only while a drop is in progress, either deletes the original
 * appointment or takes the participant out of it.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Services;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class ParticipantDropHandler
    {
        public event EventHandler OnBeginDropParticipant;
        public event EventHandler OnParticipantDropped;

        public bool IsInDropParticipantMode { get; private set; }

        public AppointmentCustomerRelation ParticipantToDrop { get; set; }
        /// <summary>
        /// Set only by BeginDropParticipant and cleared when the drop ends;
        /// MoveParticipantToAppointment uses it to find the appointment to shrink or delete.
        /// </summary>
        private Appointment _participantToDropOriginalAppointment;

        private static CalendarManager CalendarManager =>  EvmeVioApplication.Instance.CalendarManager;

        public void BeginDropParticipant(AppointmentCustomerRelation participant, Appointment originalAppointment)
        {
            ParticipantToDrop = participant;
            _participantToDropOriginalAppointment = originalAppointment;
            IsInDropParticipantMode = true;
            OnBeginDropParticipant?.Invoke(this, new EventArgs());
        }

        public void CancelDropParticipant()
        {
            ParticipantToDrop = null;
            _participantToDropOriginalAppointment = null;
            IsInDropParticipantMode = false;

            // Cancelling raises the same event as a completed drop, so listeners can leave drop
            // mode in one place.
            OnParticipantDropped?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// The target must be neither occupied nor finished, and must have a category with fixed
        /// participants. Dropping onto an appointment that already contains the participant does
        /// nothing and leaves drop mode on.
        /// </summary>
        public void ParticipantDropped(Appointment appointment)
        {
            if (appointment.IsOccupied || appointment.IsFinished) return;
            if (appointment.CategoryObject == null || !appointment.CategoryObject.HasParticipants || !appointment.CategoryObject.IsFixedParticipants) return;

            if (!appointment.Participants.Contains(ParticipantToDrop))
            {
                MoveParticipantToAppointment(ParticipantToDrop, appointment);
               
                // Reminder handling only applies to participants that have a reminder item id.
                if (!string.IsNullOrEmpty(ParticipantToDrop.ReminderItemId))
                {
                    ParticipantsService.ReminderParticipantMovedFromAppointment(ParticipantToDrop, _participantToDropOriginalAppointment, appointment);
                }

                _participantToDropOriginalAppointment.Participants.Remove(ParticipantToDrop);
                OnParticipantDropped?.Invoke(this, new EventArgs());
                // Both the target and the original are saved with the current user's id, and the
                // drop state is reset after the saves.
                AppointmentService.SaveAppointmentWithParticipants(appointment, false, CalendarManager.CurrentUser.Id);
                AppointmentService.SaveAppointmentWithParticipants(_participantToDropOriginalAppointment, false, CalendarManager.CurrentUser.Id);
                ParticipantToDrop = null;
                _participantToDropOriginalAppointment = null;
                IsInDropParticipantMode = false;
            }
        }

        /// <summary>
        /// Adding is skipped when the participant is already in the target, so the count is not
        /// raised twice. The participant's AppointmentId is pointed at the target before it is
        /// added.
        /// </summary>
        public void MoveParticipantToAppointment(AppointmentCustomerRelation participant, Appointment appointment, Action removeOriginalItemAction = null)
        {
            if (appointment.Participants.Contains(participant)) return;

            participant.AppointmentId = appointment.AppointmentId;
            appointment.Participants.Add(participant);
            appointment.NumberOfParticipants++;

            // Without a drop in progress, only the target changes and no original appointment is
            // touched.
            if (_participantToDropOriginalAppointment == null || ParticipantToDrop == null)
                return;

            bool moveWithCustomer = false;
            // When the participant is the only booked one in an original that is not an iteration
            // template, the user is asked whether the whole appointment moves with the customer.
            // Yes deletes the original and runs removeOriginalItemAction.
            if (_participantToDropOriginalAppointment.GetNumberOfBookedParticipants() == 1 && !_participantToDropOriginalAppointment.IsIterationTemplate)
            {
                moveWithCustomer = EvmeVioUI.Instance.ShowQuestion(Localization.Application.Appointment_MoveWithCustomer) == DialogResult.Yes;
            }

            if (moveWithCustomer)
            {
                AppointmentService.DeleteAppointment(_participantToDropOriginalAppointment, true);
                removeOriginalItemAction?.Invoke();
            }
            else
            {
                _participantToDropOriginalAppointment.Participants.Remove(ParticipantToDrop);
                // The count is only lowered and saved when it is above zero, so it never goes
                // negative.
                if (_participantToDropOriginalAppointment.NumberOfParticipants > 0)
                {
                    _participantToDropOriginalAppointment.NumberOfParticipants--;
                    AppointmentService.SaveAppointment(_participantToDropOriginalAppointment, false, "");
                }
            }
        }
    }
}

/*
 * Instance-based appointment access for syncing: it looks appointments up by id or by external id,
 * deletes them, and saves an incoming appointment onto the matching stored record while keeping
 * that record's database id and some of its state.
 */
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Calendar.Services
{
    public class AppointmentSyncService
    {
        public Appointment GetAppointment(string appointmentId)
        {
            return AppointmentRepository.GetAppointment(appointmentId);
        }

        public Appointment GetAppointmentByExternalId(string externalId, bool loadThumbnails, string teamMemberId="")
        {
            return AppointmentRepository.GetAppointmentByExternalId(externalId, loadThumbnails,teamMemberId);
        }

        /// <summary>
        /// Without an explicit original, the stored copy is found by AppointmentId, then by
        /// ExternalId. When an original is passed, the incoming appointment takes its
        /// AppointmentId.
        /// </summary>
        public void SaveAppointment(Appointment appointment, Appointment original=null)
        {
            using(var session = new DatabaseSession())
            {
                if (original == null)
                {
                    original = AppointmentRepository.GetAppointment(appointment.AppointmentId) ?? AppointmentRepository.GetAppointmentByExternalId(appointment.ExternalId, false);
                }
                else
                {
                    appointment.AppointmentId = original.AppointmentId;
                }

                if (appointment.IsIterationTemplate)
                {
                    // A template with no stored copy gets DBId 0. A non-template with no stored
                    // copy keeps its own DBId.
                    appointment.DBId = original?.DBId ?? 0;
                }

                if (original != null && !appointment.IsIterationTemplate)
                    appointment.DBId = original.DBId;


                if (original != null)
                {
                    // The finished flag and participant count stay as they are in the stored
                    // record and are not taken from the incoming appointment.
                    appointment.IsFinished = original.IsFinished;
                    appointment.NumberOfParticipants = original.NumberOfParticipants;
                }

                AppointmentRepository.SaveAppointment(appointment, session.SessionId);
            }
        }

        public void DeleteAppointment(Appointment appointment)
        {
            AppointmentRepository.DeleteAppointment(appointment);
        }

        public void DeleteAppointmentByExternalId(string externalId)
        {
            AppointmentRepository.DeleteAppointmentByExternalId(externalId);
        }

    }
}

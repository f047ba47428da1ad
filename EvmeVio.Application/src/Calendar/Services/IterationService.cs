/*
 * Gives calendar code access to recurring appointments. Each method hands off to
 * IterationRepository, except external restore, which uses AppointmentRepository. The date query
 * opens its own DatabaseSession when the caller supplies none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Calendar.Services
{
    public class IterationService
    {
        private readonly IterationRepository _iterationRepository = new IterationRepository();

        public bool HasIterationInstances(Appointment iterationTemplate)
        {
            return _iterationRepository.HasIterationInstances(iterationTemplate);
        }

        public bool HasIterationInstances(Appointment iterationTemplate, DateTime begin)
        {
            return _iterationRepository.HasIterationInstances(iterationTemplate, begin);
        }

        public bool HasIterationParticipants(string iterationTemplateId)
        {
            return _iterationRepository.HasIterationParticipants(iterationTemplateId);
        }

        public IEnumerable<Appointment> GetIterationInstances(string iterationTemplateId)
        {
            return _iterationRepository.GetIterationAppointments(iterationTemplateId);
        }

        public IEnumerable<DateTime> GetIterationAppointmentDates(Appointment appointment)
        {
            using (var session = new DatabaseSession())
            {
                return GetIterationAppointmentDates(appointment, session);
            }
        }

        public IEnumerable<DateTime> GetIterationAppointmentDates(Appointment appointment, DatabaseSession session)
        {
            // Finds the series id: a template stands for itself, and an instance maps to its
            // template. Both therefore give the dates of the whole series, taken from each
            // appointment's ActualBegin.
            var iterationTemplateId = appointment.IsIterationTemplate ? appointment.AppointmentId : appointment.IterationTemplateId;
            return _iterationRepository.GetIterationAppointments(iterationTemplateId, session.SessionId)
                .Select(a => a.ActualBegin);
        }

        public IEnumerable<Appointment> GetIterationInstances(Appointment appointment, int sessionId)
        {
            // Unlike GetIterationAppointmentDates, this passes the appointment's own AppointmentId
            // as is, so an instance's id is not mapped to its template here.
            return _iterationRepository.GetIterationAppointments(appointment.AppointmentId, sessionId);
        }

        public IEnumerable<Appointment> GetAppointmentsForExternalRestore(int sessionId)
        {
            // Uses the static AppointmentRepository, not this instance's IterationRepository.
            return AppointmentRepository.GetAppointmentsForExternalRestore(sessionId);
        }
    }
}

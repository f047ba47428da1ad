/*
 * Applies a server "upsert appointment" sync event to the local calendar. The item's JSON payload
 * is read as an AppointmentDTO and converted into a calendar Appointment for the session. The
 * result is upserted through AppointmentRepository only if it passes a recurrence sanity check. A
 * null payload, a null conversion result or any exception reports failure, and exceptions are also
 * recorded as critical errors together with the serialized item.
 */
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Globalization;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Localization;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    public class UpsertAppointmentEventHandler : IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, Database.DatabaseSession session)
        {
            try
            {
                if (item.Payload == null)
                {
                    LogManager.GetLogger(typeof(UpsertAppointmentEventHandler)).Error("Payload is null! Discarded event " + item.EventId);
                    return false;
                }
                // Payload is treated as a Newtonsoft JToken, so ToObject maps its JSON fields onto
                // AppointmentDTO.
                var appointmentDto = ((JToken)item.Payload).ToObject<AppointmentDTO>();
                Calendar.Appointment appointment = ItemConverters.AppointmentDTOToAppointment(appointmentDto, session);

                if (appointment == null)
                {
                    LogManager.GetLogger(typeof(UpsertAppointmentEventHandler)).Error("Payload for event " + item.EntityId + ":" + item.EventType + " resulted in null-Appointment.");
                    return false;
                }

                // An appointment that fails the check is skipped without an upsert, yet the method
                // still returns true, so the event counts as handled.
                if (AppointmentIsValid(appointment))
                {
                    AppointmentRepository.UpsertAppointmentForMCSyncApi(appointment, session.SessionId, true);
                }
                return true;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(typeof(UpsertAppointmentEventHandler)).Error("Error handling appointment.upsert: " + e);
                string json;
                try
                {
                    // The whole item is serialized for the critical-error log; if that
                    // serialization itself throws, a hand-built string of ids and payload is used
                    // instead.
                    json=JsonConvert.SerializeObject(item);
                }
                catch{
                    json = item.EventId + " " + item.EventId + " EntityId=" + item.EntityId + " " + item.Payload.ToString();
                }
                ApplicationHelperTools.LogCriticalError(e, json, GetType().ToString(), "");
            }
            return false;
        }

        /// <summary>
        /// Rejects only recurring templates whose series ends before the first occurrence begins.
        /// All four conditions must hold: the appointment is an iteration template, it has a real
        /// IterationEnd (not SqlDateTime.MinValue, which means no end), IterationEnd is before
        /// Begin, and IterationType is not None. For example, a weekly template that begins on day
        /// 10 and ends on day 5 is invalid, but the same template with no end set is valid.
        /// </summary>
        private bool AppointmentIsValid(Appointment appointment)
        {
            if (appointment.IsIterationTemplate && appointment.IterationEnd != System.Data.SqlTypes.SqlDateTime.MinValue.Value && appointment.IterationEnd < appointment.Begin && appointment.IterationType != CalendarSync.IterationType.None)
            {
                return false;
            }
            return true;
        }
    }
}

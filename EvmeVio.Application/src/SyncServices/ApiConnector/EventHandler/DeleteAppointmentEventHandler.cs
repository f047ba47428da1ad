/*
 * Applies a server "delete appointment" sync event to the local calendar. The entity id in the
 * item is looked up in the session's appointment repository, and the appointment is deleted if it
 * exists. When the sync service is stopped, the user must first confirm the change to what is then
 * a read-only calendar.
 */
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.SyncServices.Chat;
using EvmeVio.Application.SyncServices.TrainingFeedback;
using System;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using Newtonsoft.Json;
using log4net;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;
using System.Windows.Forms;
using EvmeVio.Localization;
using Application_Texts = EvmeVio.Localization.Application;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    public class DeleteAppointmentEventHandler : IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, Database.DatabaseSession session)
        {
            try
            {
                // Only when the sync service is stopped does the user get a question dialog, and
                // only a Yes answer lets the delete continue; any other answer returns false and
                // deletes nothing.
                if (EvmeVioApplication.Instance.SyncServiceStopped)
                {
                    if (ApplicationHelperTools.ShowQuestion(Application_Texts.SyncService_ReadOnlyCalendarHeadline, Application_Texts.SyncService_ReadOnlyCalendar) != DialogResult.Yes) //read-only-calendar
                    {
                        return false;
                    }
                }    
                // EntityId is turned into a string because the repository looks appointments up by
                // string id within the given session.
                Appointment appointmentEntity = AppointmentRepository.GetAppointment(session.SessionId, item.EntityId.ToString());
                if (null != appointmentEntity)
                {
                    AppointmentRepository.DeleteAppointment(appointmentEntity);
                    return true;
                }
                // A missing appointment is logged as an error but still reported as handled
                // (true).
                LogManager.GetLogger(typeof(DeleteAppointmentEventHandler)).Error("Appointment not found, delete skipped for " + item.EntityId + ":" + item.EventType + ".");
                return true;
            }
            catch(Exception e)
            {
                // Lookup or delete failures fall through to return false.
                LogManager.GetLogger(typeof(DeleteAppointmentEventHandler)).Error("Error handling appointment:delete " + item.EntityId + ":" + item.EventType + ": " + e);
            }
            return false;
        }
    }
}

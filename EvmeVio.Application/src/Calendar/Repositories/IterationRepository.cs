/*
 * Answers questions about recurring appointments and deletes them. A template appointment is
 * linked to its instances through each instance's IterationTemplateId, and participants are linked
 * to each instance through AppointmentCustomerRelation rows. Overloads without a sessionId open
 * their own DatabaseSession for one call and close it; those taking one run inside the caller's
 * session. The existence and participant checks skip deleted instances with IsDeleted=0.
 * GetIterationAppointments, ExistsIterationInstance and DeleteIterationWithInstances also see rows
 * marked deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Calendar.Repositories
{
    internal class IterationRepository
    {
        #region Fields
        
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Properties

        private static IDataLayer Datalayer
        {
            get { return EvmeVioApplication.Instance.Datalayer; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// True when at least one non-deleted instance of the template starts strictly after
        /// beginToDelete; an instance starting exactly then is not counted.
        /// </summary>
        public bool HasIterationInstances(Appointment iterationTemplate, DateTime beginToDelete)
        {
            using (var session = new DatabaseSession())
            {
                var condition = "IterationTemplateId = '" + EscapeSqlValue(iterationTemplate.AppointmentId) + "' AND " +
                    "DateBegin > " + Datalayer.ConvertDateTime(beginToDelete) + " AND IsDeleted=0";

                return Datalayer.SelectDataObjectCount(session.SessionId, typeof(AppointmentDataObject), condition) > 0;
            }
        }

        public bool HasIterationInstances(Appointment iterationTemplate)
        {
            using (var session = new DatabaseSession())
            {
                var condition = "IterationTemplateId = '" + EscapeSqlValue(iterationTemplate.AppointmentId) + "' AND IsDeleted=0";

                return Datalayer.SelectDataObjectCount(session.SessionId, typeof(AppointmentDataObject), condition) > 0;
            }
        }



        public bool HasIterationParticipants(string iterationTemplateId)
        {
            using (var session = new DatabaseSession())
            {
                return HasIterationParticipants(session.SessionId, iterationTemplateId);
            }
        }

        public bool HasIterationParticipants(string iterationTemplateId, DateTime begin)
        {
            using (var session = new DatabaseSession())
            {
                return HasIterationParticipants(session.SessionId, iterationTemplateId, begin);
            }
        }

        /// <summary>
        /// Loads the template's non-deleted instances, then counts participant relations for each
        /// instance; Any stops at the first instance that has one. Relations are counted whatever
        /// their own IsDeleted value, since that condition does not filter on it.
        /// </summary>
        public bool HasIterationParticipants(int sessionId, string iterationTemplateId)
        {
            var appointments =
                Datalayer.SelectDataObjects(
                sessionId, typeof(AppointmentDataObject), "IterationTemplateId = '" + EscapeSqlValue(iterationTemplateId) + "' AND IsDeleted=0" )
                .Cast<AppointmentDataObject>();

            if (appointments.Any(appointment => Datalayer.SelectDataObjectCount(sessionId, typeof(AppointmentCustomerRelation), "AppointmentId = '" + EscapeSqlValue(appointment.AppointmentId) + "'") > 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same as the overload above, narrowed to instances starting strictly after begin.
        /// </summary>
        public bool HasIterationParticipants(int sessionId, string iterationTemplateId, DateTime begin)
        {
            var appointments = Datalayer.SelectDataObjects(
                    sessionId, 
                    typeof(AppointmentDataObject), 
                      "IterationTemplateId = '" + 
                      EscapeSqlValue(iterationTemplateId) + "' AND DateBegin > " + Datalayer.ConvertDateTime(begin) + 
                      " AND IsDeleted=0")
                .Cast<AppointmentDataObject>();

            if (appointments.Any(appointment => Datalayer.SelectDataObjectCount(sessionId, typeof(AppointmentCustomerRelation), "AppointmentId = '" + EscapeSqlValue(appointment.AppointmentId) + "'") > 0))
            {
                return true;
            }

            return false;
        }

        public IEnumerable<Appointment> GetIterationAppointments(string iterationId)
        {
            using (var session = new DatabaseSession())
            {
                return GetIterationAppointments(iterationId, session.SessionId);
            }
        }

        public IEnumerable<Appointment> GetIterationAppointments(string iterationId, int sessionId)
        {
            var condition = "IterationTemplateId = '" + EscapeSqlValue(iterationId) + "'";
            return Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), condition).Cast<AppointmentDataObject>().Select(Appointment.FromDataObject);
        }

        /// <summary>
        /// Matches on the day only. The SQL date and datetime functions cut OrignalIterationDate
        /// back to midnight before comparing it with the converted date, so any time on that day
        /// matches. Instances marked deleted count too.
        /// </summary>
        public static bool ExistsIterationInstance(string iterationId, DateTime date, int sessionId)
        {
            var condition = "IterationTemplateId = '" + EscapeSqlValue(iterationId) + "' AND datetime(date(OrignalIterationDate))=" + Datalayer.ConvertDate(date);
            return Datalayer.SelectDataObjectCount(sessionId, typeof(AppointmentDataObject), condition) > 0;
        }

        /// <summary>
        /// Deletes every instance first, deleted or not, each through
        /// AppointmentRepository.DeleteAppointment in this one session, and the template itself
        /// last.
        /// </summary>
        public void DeleteIterationWithInstances(Appointment iterationTemplate)
        {
            using (var session = new DatabaseSession())
            {
                var condition = "IterationTemplateId = '" + EscapeSqlValue(iterationTemplate.AppointmentId) + "'";

                foreach (var instance in Datalayer.SelectDataObjects(session.SessionId, typeof(AppointmentDataObject), condition).Cast<AppointmentDataObject>().Select(Appointment.FromDataObject))
                {
                    AppointmentRepository.DeleteAppointment(instance, session.SessionId);
                }

                AppointmentRepository.DeleteAppointment(iterationTemplate, session.SessionId);
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted literal; null passes through
        /// unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}

/*
 * Answers resource questions for the calendar: whether a resource is already booked in a time
 * span, and which appointments use a resource on one day. The day lists combine two queries:
 * single appointments lying within the day, and recurring templates that may fall on it. A
 * template is then dropped when its concrete instance already appears that day. GetResourcesForDay
 * also loads participants for each entry, while the WithoutParticipants variants cover every
 * resource and skip that step.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Calendar.Repositories;

namespace EvmeVio.Application.Calendar.Repositories
{
    internal static class ResourceRepository
    {
        #region Fields

        private static readonly ILog Logger =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Properties

        private static IDataLayer Datalayer
        {
            get { return EvmeVioApplication.Instance.Datalayer; }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Prüft, ob die entsprechende Ressource am ausgewählten Tag schon in Gebrauch ist
        /// </summary>
        /// <param name="resourceId">zu prüfende Ressource</param>
        /// <param name="start">Beginn der Veranstaltung</param>
        /// <param name="end">Ende der Veranstaltung</param>
        /// <param name="appointmentId">Die eigene AppointmentID; eigene veranstaltungen sind bei der Prüfung ausgeschlossen</param>
        /// <returns>true, wenn ein Raum in der angegebenen Zeit schon besetzt ist, sonst false</returns>
        public static bool IsResourceOccupied(string resourceId, DateTime start, DateTime end, 
            string appointmentId, string optionalTemplateId)
        {
            // A null or empty resource id never counts as occupied.
            if (string.IsNullOrEmpty(resourceId))
                return false;

            using (var session = new DatabaseSession())
            {
                // Overlap test against each stored span: the new start lies strictly inside it,
                // the new end lies strictly inside it, or the stored span lies wholly within the
                // new one. Take a booking from 10:00 to 11:00: a request from 11:00 to 12:00
                // matches none of the three, while 10:30 to 11:30 matches the first. Identical
                // spans match the third.
                string condition = string.Format(
                        @"ResourceId = '{0}' AND (({1} > DateBegin AND {1} < DateEnd) OR ({2} > DateBegin AND {2} < DateEnd) OR (DateBegin >= {1} AND DateEnd <= {2})) AND (IsDeleted is NULL OR IsDeleted=0)",
                    EscapeSqlValue(resourceId), Datalayer.ConvertDateTime(start), Datalayer.ConvertDateTime(end));

                // Excludes the appointment being checked, so it never collides with its own stored
                // row; optionalTemplateId is excluded the same way below.
                if (!string.IsNullOrEmpty(appointmentId))
                {
                    condition = condition + " AND NOT (AppointmentId = '" + EscapeSqlValue(appointmentId) + "')";
                }

                if (!string.IsNullOrEmpty(optionalTemplateId))
                {
                    condition = condition + " AND NOT AppointmentId = '" + EscapeSqlValue(optionalTemplateId) + "'";
                }

                var defective = Datalayer.SelectDataObjects(session.SessionId, typeof(AppointmentDataObject), condition);
                // Repeats the own-id exclusion in memory, then keeps only rows that still block at
                // start; any row left means occupied.
                return
                    defective.Where(ap => ((AppointmentDataObject) ap).AppointmentId != appointmentId)
                        .Where(ap => BlocksAsIterationTemplate(start, (AppointmentDataObject)ap)).ToArray().Length != 0;
            }
        }

        /// <summary>
        /// An iteration template whose IterationEnd lies before start is ignored; every other row
        /// blocks.
        /// </summary>
        private static bool BlocksAsIterationTemplate(DateTime start, AppointmentDataObject ap)
        {
            if (ap.IsIterationTemplate && ap.IterationEnd < start)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     Holt alle Ressourcen zu einem Datum sortiert nach Startzeit
        /// </summary>
        /// <param name="resourceId">Ressource für die gesucht wird</param>
        /// <param name="date">Datum für das gesucht wird</param>
        /// <returns>Die gefundenen Ressourcen</returns>
        public static IEnumerable<Appointment> GetResourcesForDay(string resourceId, DateTime date)
        {
            using (var session = new DatabaseSession())
            {
                return GetResourcesForDay(resourceId, date, session.SessionId);
            }
        }

        public static IEnumerable<Appointment> GetResourcesForDayWithoutParticipants(int sessionID, DateTime date)
        {
            // Forwards with the arguments swapped into the other overload's order.
            return GetResourcesForDayWithoutParticipants(date, sessionID);
        }

        public static IEnumerable<Appointment> GetResourcesForDayWithoutParticipants(DateTime date, int sessionId)
        {
            var appointments = new List<Appointment>();
            // Only non-template appointments that begin at or after midnight and end before the
            // next midnight are taken, so one reaching into another day is not listed.
            var noIterationCondition = "DateBegin >= " + Datalayer.ConvertDate(date.Date) + " AND " +
                   "DateEnd < " + Datalayer.ConvertDate(date.Date.AddDays(1)) +
                   " AND ResourceId IS NOT NULL AND (IsIterationTemplate is NULL OR IsIterationTemplate=0)";

            // Selects templates that begin before the next midnight and have not ended by this
            // day. An IterationEnd that is null, or at or before the SqlDateTime minimum, counts
            // as open-ended. {0} is tomorrow, {1} today and {2} that minimum.
            string iterationsCondition = "DateBegin <= {0} AND (IterationEnd is NULL OR IterationEnd <= {2} OR {1} < IterationEnd) AND " +
                   "IsIterationTemplate = 1 AND (IsDeleted is NULL OR IsDeleted=0) AND ResourceId IS NOT NULL";
            var tomorrow = Datalayer.ConvertDate(date.Date.AddDays(1));
            var today = Datalayer.ConvertDate(date.Date);
            var iterationCondition = string.Format(
                iterationsCondition,
                tomorrow,
                today,
                Datalayer.ConvertDate(SqlDateTime.MinValue.Value));

            var resources =
                Datalayer.SelectDataObjects(
                    sessionId, typeof(AppointmentDataObject), noIterationCondition, "DateBegin ASC").Cast
                    <AppointmentDataObject>().Select(Appointment.FromDataObject);
            var iterations =
                Datalayer.SelectDataObjects(
                    sessionId, typeof(AppointmentDataObject), iterationCondition, "DateBegin ASC").Cast
                    <AppointmentDataObject>().Select(Appointment.FromDataObject);
            // AppointmentRepository.FilterIterationTemplates decides which loaded templates remain
            // for the given date.
            iterations = AppointmentRepository.FilterIterationTemplates(date, iterations, sessionId);

            // Deleted single appointments are removed here in memory, since their SQL condition
            // does not filter IsDeleted.
            appointments.AddRange(resources.Where(a => !a.IsDeleted));

           
            // A template is left out when any loaded appointment of the day names it as
            // IterationTemplateId. The check runs over all of them, so even a deleted instance
            // hides its template for that day.
            appointments.AddRange(iterations.Where(t => !resources.Any(a => a.IterationTemplateId == t.AppointmentId)));

            return appointments;
        }

        public static IEnumerable<Appointment> GetResourcesForDay(string resourceId, DateTime date, int sessionId)
        {
            var appointments = new List<Appointment>();
            var noIterationCondition = "DateBegin >= " + Datalayer.ConvertDate(date.Date) + " AND " +
                   "DateEnd < " + Datalayer.ConvertDate(date.Date.AddDays(1)) +
                   " AND ResourceId = '" + EscapeSqlValue(resourceId) + "' AND (IsIterationTemplate is NULL OR IsIterationTemplate=0)";

            string iterationsCondition = "DateBegin <= {0} AND (IterationEnd is NULL OR IterationEnd <= {2} OR {1} < IterationEnd) AND " +
                   "IsIterationTemplate = 1 AND (IsDeleted is NULL OR IsDeleted=0) AND ResourceId = '{3}'";
            var iterationCondition = string.Format(
                iterationsCondition, 
                Datalayer.ConvertDate(date.Date.AddDays(1)), 
                Datalayer.ConvertDate(date.Date), 
                Datalayer.ConvertDate(SqlDateTime.MinValue.Value), 
                EscapeSqlValue(resourceId));

            var resources = Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), noIterationCondition, "DateBegin ASC").Cast<AppointmentDataObject>().Select(Appointment.FromDataObject);
            var iterations = Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), iterationCondition, "DateBegin ASC").Cast<AppointmentDataObject>().Select(Appointment.FromDataObject);
            iterations = AppointmentRepository.FilterIterationTemplates(date, iterations, sessionId);
            
            appointments.AddRange(resources.Where(a => !a.IsDeleted));

            appointments.AddRange(iterations.Where(t => !resources.Any(a => a.IterationTemplateId == t.AppointmentId)));

            foreach (Appointment appointment in appointments)
            {
                // Each listed entry, whether template or single appointment, loads its
                // participants in the same session.
                appointment.LoadParticipants(sessionId, false, false);
            }

            return appointments;
        }

        

        public static void DeleteRelationsToResource(string resourceId)
        {
            ResourceFilterResourceRelation.DeleteRelationsToResource(resourceId);
        }

        /// <summary>
        /// Doubles single quotes, e.g. a'b becomes a''b, keeping values inside their quoted
        /// literals; null stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}

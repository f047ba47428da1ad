/*
 * Reads and writes calendar appointments and recurring-appointment templates through the
 * application's data layer. Each SQL filter is built as a string, with quotes doubled in text
 * values and dates converted by the data layer. Saving normalises the title, end time and sync
 * token before persisting. Deleting either flags rows as deleted or ends templates at a cut-off,
 * and enqueues sync items where a row needs the sync API. Loading fetches plain appointments and
 * templates separately, works out the days each template occurs from its recurrence type or a
 * custom rule from IterationTemplateCacheService, and attaches participants by grouping relation
 * rows under their AppointmentId. Most public methods open a DatabaseSession in a using block,
 * while overloads that take a sessionId leave the session to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Text;
using log4net;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.SyncServices.SyncItemBuilder;
using EvmeVio.Localization;

namespace EvmeVio.Application.Calendar.Repositories
{
    /// <summary>
    /// Stateless static repository. Every member reaches the database through the Datalayer
    /// property below, so EvmeVioApplication.Instance and its data layer must exist before any
    /// call. String values pass through EscapeSqlValue before being placed between single quotes,
    /// while dates go through ConvertDate or ConvertDateTime.
    /// </summary>
    public static class AppointmentRepository
    {
        /// <summary>
        /// Shared logger. The save and upsert methods log an exception and rethrow it, while
        /// ExistsIterationAtDateTime logs it and returns false instead.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AppointmentRepository));

        /// <summary>
        /// Resolved on each access rather than stored, so calls always use the data layer of the
        /// current application instance. Some methods reach the same object directly through
        /// EvmeVioApplication.Instance.Datalayer.
        /// </summary>
        private static IDataLayer Datalayer => EvmeVioApplication.Instance.Datalayer;

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s. A null value stays null, and the interpolations, concatenations and
        /// AppendFormat calls below render it as nothing, giving the empty literal ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Retrieves the database property, which holds the information that the shadow appointment transformation was already done.
        /// </summary>
        /// <returns>
        /// The property with the key IsShadowAppointmentTransformationFinished, or null if it does not exist.
        /// </returns>
        public static DatabaseProperties GetShadowAppointmentTransformationFinishedProperty()
        {
            // Opens its own session and takes the first match before the using block disposes it.
            // If several rows share the key, only the first one returned is seen.
            using (var session = new DatabaseSession())
            {
                // The key text must match the one SetShadowIterationTransformationFinished writes.
                // Otherwise the flag is never found, and each set inserts a new row.
                var filter = "PropertyKey='IsShadowAppointmentTransformationFinished'";
                return Datalayer.SelectDataObjects(session.SessionId, typeof(DatabaseProperties), filter, false).Cast<DatabaseProperties>()
                             .FirstOrDefault();
            }
        }

        /// <summary>
        /// Call this to notify the system that the transformation of old special offer context menu appointments into iteration templates is finished.
        /// </summary>
        public static void SetShadowIterationTransformationFinished()
        {

            // Looking the row up first lets an existing flag be updated in place instead of
            // inserting a second row with the same key. The lookup, the insert and the update each
            // use their own session.
            var databaseProperty = GetShadowAppointmentTransformationFinishedProperty();
            if (databaseProperty == null)
            {
                // The value is stored as the text of true.ToString(), which is True, so any reader
                // parsing this property has to accept that exact form.
                databaseProperty = new DatabaseProperties { Key = "IsShadowAppointmentTransformationFinished", Value = true.ToString() };
                using (var session = new DatabaseSession())
                {
                    Datalayer.InsertDataObject(session.SessionId, databaseProperty);
                }
            }
            else
            {
                // The flag is only ever set here; nothing in this class writes a false value back.
                databaseProperty.Value = true.ToString();
                using (var session = new DatabaseSession())
                {
                    Datalayer.UpdateDataObject(session.SessionId, false, databaseProperty);
                }
            }
        }

        /// <summary>
        /// Insert-or-update keyed on AppointmentId. When no stored row exists, the incoming
        /// appointment is written as is. Otherwise the stored appointment is loaded, receives the
        /// incoming data through MapAppointmentDataToExistingAppointment, and is written instead,
        /// so anything that mapping leaves alone keeps its stored value. Errors are logged and
        /// rethrown.
        /// </summary>
        internal static void UpsertAppointmentForMCSyncApi(Appointment appointment, int sessionId, bool v)
        {
            try
            {
                // GetAppointment(string) opens a separate DatabaseSession, so this lookup does not
                // run in the caller's sessionId.
                var existingAppointment = GetAppointment(appointment.AppointmentId);
                if (existingAppointment == null)
                {
                    // The second argument true fills the same parameter that SaveAppointment fills
                    // from its skipSync flag.
                    appointment.UpdateDb(sessionId, true);
                    return;
                }
                // Participants are read in the caller's session before mapping, so the existing
                // object holds its stored participant list when the mapping and the following
                // UpdateDb run.
                existingAppointment.LoadParticipants(sessionId, false, false);
                Appointment.MapAppointmentDataToExistingAppointment(ref existingAppointment, appointment, true, sessionId);
                existingAppointment.UpdateDb(sessionId, true);
            }
            catch (Exception ex)
            {
                // Logged here and rethrown with throw;, so callers still receive the exception
                // with its original stack trace.
                Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Saves the given appointment to the application database.
        /// </summary>
        /// <param name="apppointment"></param>
        /// <param name="sessionId"></param>
        public static void SaveAppointmentWithoutChangingParticipants(Appointment apppointment,  int sessionId )
        {
            // Normalises the appointment exactly as SaveAppointment does, then persists it through
            // UpdateDbWithoutChangingParticipants instead of UpdateDb. The two methods share the
            // same title, end-time and token rules, so a change to one set of rules has to be made
            // in both.
            try
            {
                // Remove original title from title, otherwise it will be used as appointment title in database
                if (apppointment != null && apppointment.Title.Contains(CalendarSync.AppointmentTranslator.OriginalTitleKey))
                {
                    // Removes every occurrence of the key followed by a colon. A title that
                    // contains the key without the colon passes the check above but is written
                    // unchanged.
                    apppointment.Title = apppointment.Title.Replace(CalendarSync.AppointmentTranslator.OriginalTitleKey + ":", "");
                }

                // make sure the end date is after the begin date
                if (apppointment.ActualEnd <= apppointment.ActualBegin)
                {
                    // Only the end moves, by a fixed 15 minutes. Example: begin 10:00 and end
                    // 10:00 gives end 10:15; begin 10:00 and end 09:30 gives end 09:45.
                    apppointment.ActualEnd = apppointment.ActualEnd.AddMinutes(15);
                }

                // make sure that appointments only span the same date
                if (apppointment.ActualEnd.Date > apppointment.ActualBegin.Date )
                {
                    // Clamps the end to 23:45 on the begin day. Example: begin 22:00 on day D and
                    // end 01:00 on D+1 gives end 23:45 on D. Because this runs after the 15-minute
                    // step, an end that step pushed past midnight is clamped as well.
                    apppointment.ActualEnd = apppointment.ActualBegin.Date
                                                         .AddHours(24)
                                                         .AddMinutes(-15);
                }

                // A new GUID token is assigned on every save, even when no field changed.
                apppointment.SyncToken = Guid.NewGuid().ToString();
                // Unlike SaveAppointment, persistence here goes through the participant-preserving
                // call, and no skipSync flag is passed.
                apppointment.UpdateDbWithoutChangingParticipants(sessionId);
            }
            catch (Exception ex)
            {

                Logger.Error(ex);
                throw;
            }
        }

        

        /// <summary>
        /// Saves the given appointment to the application database.
        /// </summary>
        /// <param name="apppointment"></param>
        /// <param name="sessionId"></param>
        public static void SaveAppointment(Appointment apppointment, int sessionId, bool skipSync = false)
        {
            // Same title, end-time and token normalisation as
            // SaveAppointmentWithoutChangingParticipants; only the final persistence call differs.
            // Example: begin 23:00 and end 23:00 becomes end 23:15, which stays because it is
            // still on the same day.
            try
            {
                // Remove original title from title, otherwise it will be used as appointment title in database
                if (apppointment != null && apppointment.Title.Contains(CalendarSync.AppointmentTranslator.OriginalTitleKey))
                {
                    apppointment.Title = apppointment.Title.Replace(CalendarSync.AppointmentTranslator.OriginalTitleKey + ":", "");
                }

                // make sure the end date is after the begin date
                if (apppointment.ActualEnd <= apppointment.ActualBegin)
                {
                    apppointment.ActualEnd = apppointment.ActualEnd.AddMinutes(15);
                }

                // make sure that appointments only span the same date
                if (apppointment.ActualEnd.Date > apppointment.ActualBegin.Date)
                {
                    apppointment.ActualEnd = apppointment.ActualBegin.Date
                                                         .AddHours(24)
                                                         .AddMinutes(-15);
                }

                apppointment.SyncToken = Guid.NewGuid().ToString();
                // skipSync is forwarded as given; its default false is also the value
                // DeleteAppointment passes.
                apppointment.UpdateDb(sessionId, skipSync);
            }
            catch (Exception ex)
            {

                // Logged and rethrown, so the caller decides how to react to a failed save.
                Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the given appointment.
        /// </summary>
        /// <param name="date"></param>
        public static void DeleteAppointment(Appointment date)
        {
            // Convenience overload that opens and disposes its own session around the soft delete
            // below.
            using (var session = new DatabaseSession())
            {
                DeleteAppointment(date, session.SessionId);
            }
        }

        /// <summary>
        /// Deletes the given appointment.
        /// </summary>
        /// <param name="date">The Appointment to be deleted.</param>
        /// <param name="sessionId">The database session Id to be used for the query.</param>
        public static void DeleteAppointment(Appointment date, int sessionId)
        {
            // Soft delete: the row stays and only IsDeleted is set, then the whole appointment is
            // written with UpdateDb and false for the flag SaveAppointment calls skipSync. The
            // loaders in this class exclude such rows through their IsDeleted is NULL OR
            // IsDeleted=0 conditions.
            date.IsDeleted = true;
            date.UpdateDb(sessionId, false);
        }

        /// <summary>
        /// Deletes all appointments after the given date.
        /// </summary>
        /// <param name="deleteFromDate"></param>
        /// <param name="deleteIterations"></param>
        public static void DeleteAllFollwingAppointments(DateTime deleteFromDate, bool deleteIterations)
        {
            // Applies a cut-off after deleteFromDate. Plain appointments in the selection are
            // soft-deleted, and recurring templates are ended at the cut-off day rather than
            // deleted. Each changed row is written back in the same session. When a row needs the
            // sync API, a matching update or delete sync item is enqueued first.
            using (var session = new DatabaseSession())
            {
                // filter all appointments after the given date
                var filter = $"({Datalayer.Connector.FieldName("DateBegin")} > {Datalayer.ConvertDateTime(deleteFromDate)}";
                // The opening parenthesis from the first part is closed in either branch. With
                // deleteIterations true, the filter reads (DateBegin after the cut-off OR
                // iterationType not 0) AND not deleted, so every recurring row is selected
                // whatever its begin. With false, it reads (DateBegin after the cut-off AND
                // iterationType 0) AND not deleted, so only non-recurring rows are selected. The
                // begin comparison uses the full date and time, strictly after.
                if (deleteIterations)
                {
                    filter += $" OR (NOT {Datalayer.Connector.FieldName("iterationType")}=0)) AND ({Datalayer.Connector.FieldName("IsDeleted")} is NULL OR {Datalayer.Connector.FieldName("IsDeleted")}=0)";
                }
                else
                {
                    filter += $" AND {Datalayer.Connector.FieldName("iterationType")}=0) AND ({Datalayer.Connector.FieldName("IsDeleted")} is NULL OR {Datalayer.Connector.FieldName("IsDeleted")}=0)";
                }
                // The Cast sequence is enumerated by the loop below while the session is still
                // open.
                var appointments = Datalayer.SelectDataObjects(session.SessionId, typeof(AppointmentDataObject), filter, false).Cast<AppointmentDataObject>();

                foreach (var appointmentDataObject in appointments)
                {
                    if (appointmentDataObject.IsIterationTemplate) // For iterations we don't want to delete them but set the IterationEnd to the given date
                    {
                        // An IterationEnd equal to SqlDateTime.MinValue is treated as no end,
                        // matching the SQL filters further down. Example with cut-off day D: an
                        // open-ended template, or one ending after D, gets IterationEnd at
                        // midnight of D; one already ending on or before D keeps its end.
                        if (appointmentDataObject.IterationEnd == SqlDateTime.MinValue.Value || appointmentDataObject.IterationEnd > deleteFromDate.Date)
                        {
                            appointmentDataObject.IterationEnd = deleteFromDate.Date;
                        }

                        if (appointmentDataObject.CheckIfAppointmentNeedsSyncApiService()) // Sync: Update iteration previous to following
                        {
                            // After the cut, a template whose end date is still after its first
                            // day keeps occurrences and is sent as an update; otherwise it is sent
                            // as a delete. Example: a template beginning on day 1 and cut at day 5
                            // is updated, while one cut at day 1 is deleted. Each of the three
                            // Enqueue calls passes its own distinct label string.
                            if (appointmentDataObject.IterationEnd.Date > appointmentDataObject.Begin.Date)
                            {
                                MCSyncService.Instance.Enqueue(new AppoinmentUpdateSyncItemBuilder(Appointment.FromDataObject(appointmentDataObject)).Build(), "AppointmentRepository1");
                            }
                            else
                            {
                                MCSyncService.Instance.Enqueue(new AppoinmentDeleteSyncItemBuilder(Appointment.FromDataObject(appointmentDataObject)).Build(), "AppointmentRepository2");
                            }                            
                        }
                    }
                    else // If we aren't an iteration we can set the IsDeleted flag
                    {
                        // Non-template rows are soft-deleted by flag. The sync delete is queued
                        // only when CheckIfAppointmentNeedsSyncApiService returns true.
                        appointmentDataObject.IsDeleted = true;
                        if (appointmentDataObject.CheckIfAppointmentNeedsSyncApiService())
                        {
                            MCSyncService.Instance.Enqueue(new AppoinmentDeleteSyncItemBuilder(Appointment.FromDataObject(appointmentDataObject)).Build(), "AppointmentRepository3");
                        }
                    }
                    // Every selected row is written back, including templates whose earlier
                    // IterationEnd was left unchanged. Any sync item is enqueued before this
                    // update runs.
                    Datalayer.UpdateDataObject(session.SessionId, false, appointmentDataObject);
                }
            }
        }

        /// <summary>
        /// Checks if there is already an appointment for the given team member, with the given title at the given time.
        /// </summary>
        /// <param name="appointment"></param>
        /// <returns></returns>
        public static bool ExistsAppointment(Appointment appointment)
        {
            // True only when a non-deleted row for the same user has exactly this title and lies
            // wholly inside the appointment's actual begin and end. A row that merely overlaps, or
            // extends past either bound, is not counted. Templates are counted like any other row.
            using (var session = new DatabaseSession())
            {
                var filter = $"Title = '{EscapeSqlValue(appointment.Title)}' AND {Datalayer.Connector.FieldName("DateBegin")} >= {Datalayer.ConvertDateTime(appointment.ActualBegin)} AND {Datalayer.Connector.FieldName("DateEnd")} <= {Datalayer.ConvertDateTime(appointment.ActualEnd)} AND {Datalayer.Connector.FieldName("UserId")} = '{EscapeSqlValue(appointment.TeamMemberId)}' AND ({Datalayer.Connector.FieldName("IsDeleted")} is NULL OR {Datalayer.Connector.FieldName("IsDeleted")}=0)";
                return Datalayer.SelectDataObjectCount(session.SessionId, typeof(AppointmentDataObject), filter) > 0;
            }
        }

        /// <summary>
        /// Counts non-deleted rows of one user that are tied to the given template through
        /// IterationTemplateId, begin on the given day and end before the next midnight. The nested
        /// interpolation only splices the second half of the condition into one filter string.
        /// </summary>
        public static bool ExistsShadowIterationInstanceForTeamMember(string iterationTemplateId, string userId, DateTime date)
        {
            using (var session = new DatabaseSession())
            {
                var filter =
                    $"{Datalayer.Connector.FieldName("DateBegin")} >= {Datalayer.ConvertDate(date.Date)} AND {
                            Datalayer.Connector.FieldName("DateEnd")
                        } < {
                            $"{Datalayer.ConvertDate(date.Date.AddDays(1))} AND {
                                    Datalayer.Connector.FieldName("UserId")
                                } = '{EscapeSqlValue(userId)}' AND {Datalayer.Connector.FieldName("IterationTemplateId")} ='{
                                    EscapeSqlValue(iterationTemplateId)
                                }' AND (IsDeleted is NULL OR IsDeleted=0)"
                        }"
                    ;
                return Datalayer.SelectDataObjectCount(session.SessionId, typeof(AppointmentDataObject), filter) > 0;
            }
        }

        /// <summary>
        /// Answers whether a recurring template of the team member occurs on begin's day and
        /// overlaps the requested time of day. Only begin's calendar day is examined, and only the
        /// time-of-day parts of begin and end are compared, so end's date has no effect. Templates
        /// whose IterationTemplateId equals iterationTemplateIdToBeIgnored are left out of the
        /// query.
        /// </summary>
        public static bool ExistsIterationAtDateTime(
            string selectedTeamMemberId,
            DateTime begin,
            DateTime end,
            string iterationTemplateIdToBeIgnored)
        {
            // Opens a raw session rather than a DatabaseSession, so the finally block has to close
            // it by hand.
            var sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();

            try
            {
                // With start and end both set to begin's day, LoadIterationsForDateSpan returns
                // only templates that have a visible date that day. Example: a weekly template
                // 09:00–10:00 overlaps a request 09:30–11:00 on a matching weekday, provided that
                // day is not among its exception dates.
                if (LoadIterationsForDateSpan(begin.Date, begin.Date, selectedTeamMemberId, iterationTemplateIdToBeIgnored, sessionId)
                    .Any(i => !i.IterationExceptionDates.Any(d => d.Date == begin.Date)
                              && Appointment.Overlaps(i.Begin.TimeOfDay, i.End.TimeOfDay, begin.TimeOfDay, end.TimeOfDay)))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged together with both times and swallowed, so the method then
                // reports false.
                Logger.Error(begin + " >>> " + end + ": " + ex);
            }
            finally
            {
                // -1 is taken to mean that no session was opened, and then there is nothing to
                // close.
                if (sessionId != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns all iteration templates from the database.
        /// </summary>
        internal static IEnumerable<AppointmentDataObject> GetIterationTemplates()
        {
            // Convenience overload that opens its own session; the session overload below does the
            // query.
            using (var session = new DatabaseSession())
            {
                return GetIterationTemplates(session);
            }
        }


        /// <summary>
        /// Returns all iteration templates from the database.
        /// </summary>
        internal static IEnumerable<AppointmentDataObject> GetIterationTemplates(DatabaseSession session)
        {
            // Selects by the template flag only, with no IsDeleted condition, so soft-deleted
            // templates are returned too.
            var filter = "IsIterationTemplate=1";
            return Datalayer.SelectDataObjects(session.SessionId ,typeof(AppointmentDataObject), filter, false).Cast<AppointmentDataObject>();
        }

        /// <summary>
        /// Returns all iteration intances from the database, listing the same given TemplateId.
        /// </summary>
        internal static IEnumerable<AppointmentDataObject> GetIterationInstances(string templateId)
        {
            using (var session = new DatabaseSession())
            {
                return GetIterationInstances(templateId, session);
            }
        }


        /// <summary>
        /// Returns all iteration intances from the database, listing the same given TemplateId.
        /// </summary>
        internal static IEnumerable<AppointmentDataObject> GetIterationInstances(string templateId,
            DatabaseSession session)
        {
            // Matches on IterationTemplateId alone, with no IsDeleted or IsIterationTemplate
            // condition, so deleted rows are included.
            var filter = "IterationTemplateId = '" + EscapeSqlValue(templateId) + "'";
            return Datalayer.SelectDataObjects(session.SessionId, typeof(AppointmentDataObject), filter, false).Cast<AppointmentDataObject>();
        }

        /// <summary>
        /// Opens its own session and returns null when no row matches.
        /// </summary>
        public static Appointment GetAppointment(string appointmentId)
        {
            using (var session = new DatabaseSession())
            {
                return GetAppointment(session.SessionId, appointmentId);
            }
        }

        public static Appointment GetAppointment(int sessionId, string appointmentId)
        {
            // Matches the AppointmentId column exactly. Only the first returned row is used, and
            // it is converted with FromDataObject without loading participants.
            var filter = "AppointmentId = '" + EscapeSqlValue(appointmentId) + "'";
            var ado = (AppointmentDataObject)Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), filter, false)
                .FirstOrDefault();

            if (ado != null) { return Appointment.FromDataObject(ado); }
            return null;
        }

        internal static AppointmentDataObject GetAppointmentDataObject(string appointmentId)
        {
            using (var session = new DatabaseSession())
            {
                return GetAppointmentDataObject(session.SessionId, appointmentId);
            }
        }

        /// <summary>
        /// Returns the raw data object rather than an Appointment, so a caller can change fields
        /// and pass it straight to UpdateDataObject, as SetAppointmentSyncFailed does. Returns null
        /// when nothing matches.
        /// </summary>
        internal static AppointmentDataObject GetAppointmentDataObject(int sessionId, string appointmentId)
        {
            var filter = "AppointmentId = '" + EscapeSqlValue(appointmentId) + "'";
            var ado = (AppointmentDataObject)Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), filter, false)
                .FirstOrDefault();


            if (ado != null) {
                return ado;
            }

            return null;
        }

        /// <summary>
        /// The default empty teamMemberId puts no user restriction on the lookup.
        /// </summary>
        public static Appointment GetAppointmentByExternalId(string externalId, bool loadThumbnails, string teamMemberId = "")
        {
            using (var session = new DatabaseSession())
            {
                // Reorders the arguments into the four-parameter overload, which also loads
                // participants.
                return GetAppointmentByExternalId(externalId, teamMemberId, session.SessionId, loadThumbnails);
            }
        }

        /// <summary>
        /// Retrieves an appointment by the unique ExternalApiId which holds the id of a booking which originated in a supported booking origin
        /// (such as doctolib). Returns null, if the appointment can not be retrieved.
        /// </summary>
        /// <param name="externalId">The ExternalApiId to be queried.</param>
        /// <param name="sessionId">The id of a database session, which is opened and closed by the caller.</param>
        /// <param name="loadThumbnails">Whether the Thumbnails off all relations is to be retrieved.</param>
        /// <returns>The found appointment in the EvmeVio appointment object notation.</returns>
        public static Appointment GetAppointmentByExternalId(string externalId, int sessionId, bool loadThumbnails)
        {
            // Looks the external id up across all users.
            return GetAppointmentByExternalId(externalId, string.Empty, sessionId, loadThumbnails);
        }


        /// <summary>
        /// Returns an Enumerable holding all appointments, which:
        /// <list type="bullet">
        /// <item>holds set flag <see cref="AppointmentDataObject.IsExternalRestoreRequired "/></item>
        /// <item>IsDeleted is either null or equal 0.</item>
        /// </list>
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static IEnumerable<Appointment> GetAppointmentsForExternalRestore(int sessionId)
        {
            // Selects rows flagged for external restore that are not deleted. FromDataObject runs
            // inside Select, so conversion happens anew each time the returned sequence is
            // enumerated.
            var filter = $"{Datalayer.Connector.FieldName("IsExternalRestoreRequired")} = 1 AND ({Datalayer.Connector.FieldName("IsDeleted")} is NULL OR {Datalayer.Connector.FieldName("IsDeleted")}=0)";
            return Datalayer
                   .SelectDataObjects(
                        typeof(AppointmentDataObject),
                        filter
                        )
                   .Cast<AppointmentDataObject>()
                   .Select(Appointment.FromDataObject);
        }


        public static Appointment GetAppointmentByExternalId(
            string externalId,
            string teamMemberId,
            int sessionId,
            bool loadThumbnails)
        {
            // Matches the external booking id exactly. The column name goes through FieldName,
            // while the value is escaped and quoted.
            var filter = $"{Datalayer.Connector.FieldName("ExternalApiId")} = '{EscapeSqlValue(externalId)}'";

            // A null or empty team member id searches across all users.
            if (!string.IsNullOrEmpty(teamMemberId))
            {
                filter += $" AND {Datalayer.Connector.FieldName("UserId")}='{EscapeSqlValue(teamMemberId)}'";
            }

            // Materialised so the number of matches can be checked below.
            var appointments = Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), filter, false)
                        .Cast<AppointmentDataObject>().ToList();

            // Had to do some things with iteration templates, to not get the problem with the participants duplicate and so on

            var ado = appointments.Count > 1 ? appointments.FirstOrDefault(a => a.IsIterationTemplate) : appointments.FirstOrDefault();

            // With more than one match, only an iteration template among them is taken. ado is
            // null when none of them is a template, and the method then returns null. With exactly
            // one match, that row is used whatever its kind.
            if (ado == null)
            {
                return null;
            }

            var appointment = Appointment.FromDataObject(ado);
            // Participants are loaded in the caller's session, with thumbnails only when asked
            // for.
            appointment.LoadParticipants(sessionId, false, loadThumbnails);

            return appointment;
        }



        /// <summary>
        /// Sets the <see cref="AppointmentDataObject.SyncFailed"/> value of the appointement with the given Guid to true, meaning that the synchronization of the appointment failed.
        /// </summary>
        /// <param name="appointmentId"></param>
        internal static void SetAppointmentSyncFailed(Guid appointmentId)
        {
            // Unknown ids are ignored silently. Otherwise only SyncFailed changes, and the raw row
            // is written back in the same session.
            using (var session = new DatabaseSession())
            {
                var appointmentDataObject = GetAppointmentDataObject(session.SessionId, appointmentId.ToString());
                if (appointmentDataObject == null) { return; }
                appointmentDataObject.SyncFailed = true;
                Datalayer.UpdateDataObject(session.SessionId, false, appointmentDataObject);
            }
        }

        /// <summary>
        /// Sets the <see cref="AppointmentDataObject.SyncFailed"/> value of the appointement with the given Guid to false, meaning that the synchronization of the appointment succeeded.
        /// </summary>
        /// <param name="appointmentId"></param>
        internal static void SetAppointmentSyncSucceeded(Guid appointmentId)
        {
            // Counterpart of SetAppointmentSyncFailed: same lookup and same silent return on
            // unknown ids, but the flag is written as false.
            using (var session = new DatabaseSession())
            {
                var appointmentDataObject = GetAppointmentDataObject(session.SessionId, appointmentId.ToString());
                if (appointmentDataObject == null) { return; }
                appointmentDataObject.SyncFailed = false;
                Datalayer.UpdateDataObject(session.SessionId, false, appointmentDataObject);
            }
        }

        /// <summary>
        /// Returns the next <see cref="Appointment"/> of a <see cref="Customer"/> if any, otherwhise null.
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static Appointment GetUpcomingEvent(string customerId)
        {
            // Finds the customer's next appointment in two queries. First, the customer's
            // non-deleted relation rows supply appointment ids. Then appointments with those ids
            // that begin today or later, are not finished and are not deleted are fetched and
            // sorted by begin. The first one starting at or after now is returned with its
            // participants.
            using (var session = new DatabaseSession())
            {
                var customerFilter = $"CustomerId = '{EscapeSqlValue(customerId)}' AND (IsDeleted is NULL OR IsDeleted=0)";
                var customerRelations = Datalayer.SelectDataObjects(session.SessionId, typeof(AppointmentCustomerRelation), customerFilter, false).Cast<AppointmentCustomerRelation>().ToList();

                if (customerRelations.Count == 0)
                {
                    return null; // customer has no appointments
                }

                // Builds one term per relation, joined by OR. Each term repeats its own IsFinished
                // and IsDeleted conditions, and because AND binds tighter than OR, each term is
                // evaluated as a unit. Example with ids A and B: AppointmentId = 'A' AND
                // IsFinished = 0 AND ... OR AppointmentId = 'B' AND IsFinished = 0 AND ...
                var appointmentFilter = new StringBuilder();
                foreach (var customerRelation in customerRelations)
                {
                    if (appointmentFilter.Length > 0) { appointmentFilter.Append(" OR "); }
                    appointmentFilter.AppendFormat("AppointmentId = '{0}' AND IsFinished = 0 AND (IsDeleted is NULL OR IsDeleted=0)", EscapeSqlValue(customerRelation.AppointmentId));
                }

                // Always true at this point, because at least one relation exists. Wrapping the OR
                // list in AND ( ... ) makes the date condition below apply to every term.
                if (appointmentFilter.Length > 0)
                {
                    appointmentFilter = new StringBuilder().AppendFormat("AND ({0})", appointmentFilter);
                }

                // customerFilter is reused for the appointment query. It starts at today's
                // midnight, so appointments earlier today are fetched and then dropped by the
                // in-memory check against the current time.
                customerFilter = $"DateBegin >= {Datalayer.ConvertDate(DateTime.Now.Date)} {appointmentFilter}";
                var appointments = Datalayer.SelectDataObjects(session.SessionId, typeof(AppointmentDataObject), customerFilter, false)?.Cast<AppointmentDataObject>().ToList();

                // Covers SelectDataObjects returning null, through the ?. above.
                if (appointments == null) { return null; }

                // Sorts in place by Begin through appointmentDateComparer, so the first match
                // below is the earliest one.
                appointments.Sort(appointmentDateComparer);

                // Example: at 14:00, rows beginning at 09:00 today, at 16:00 today and tomorrow
                // yield the 16:00 one.
                var next = appointments
                            .Where(a => a.Begin >= DateTime.Now)
                            .FirstOrDefault();

                if (next == null) { return null; }

                var toReturn = Appointment.FromDataObject(next);
                // Participants are loaded without thumbnails in the same session before it closes.
                toReturn?.LoadParticipants(session.SessionId, false, false);

                return toReturn;
            }
        }


        /// <summary>
        /// Comparison delegate for List.Sort; it orders rows by the value GetNextDateOfAppointment
        /// returns for each.
        /// </summary>
        private static int appointmentDateComparer(AppointmentDataObject x, AppointmentDataObject y)
        {
            return GetNextDateOfAppointment(x).CompareTo(GetNextDateOfAppointment(y));
        }

        /// <summary>
        /// Returns the stored Begin as is. No recurrence is expanded, so an iteration template
        /// sorts by its own first begin.
        /// </summary>
        private static DateTime GetNextDateOfAppointment(AppointmentDataObject appointment)
        {
            return appointment.Begin;
        }

        /// <summary>
        /// Loads the user's non-deleted appointments and visible templates for date's day with a
        /// 00:00 to 23:59 window, then keeps those covering the given moment. Because &amp;&amp;
        /// binds tighter than ||, the condition reads as (not deleted, begin before end, and date
        /// in [ActualBegin, ActualEnd)) or (ActualBegin at or after date and ActualEnd before
        /// date). Example: a 10:00–11:00 appointment matches at 10:30 but not at 11:00.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointmentsAtDatetime(string user, DateTime date)
        {
            using (var session = new DatabaseSession())
            {
                return GetAppointments(date, date.Date, date.Date.AddHours(23).AddMinutes(59), user, session.SessionId)
                            .Where(a => !a.IsDeleted && a.ActualBegin < a.ActualEnd && (date >= a.ActualBegin && date < a.ActualEnd) || a.ActualBegin >= date && a.ActualEnd < date);
            }
        }

        /// <summary>
        /// Loads the same way as the single-moment overload, for startdate's day only, then keeps
        /// rows overlapping [startdate, endDate). Example with an appointment 10:00–11:00: a
        /// 10:30–12:00 window matches through the end-inside clause. A 09:00–10:00 window does not,
        /// because touching at 10:00 is not counted.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointmentsAtDatetime(string user, DateTime startdate, DateTime endDate)
        {
            using (var session = new DatabaseSession())
            {
                return GetAppointments(startdate, startdate.Date, startdate.Date.AddHours(23).AddMinutes(59), user, session.SessionId)
                            .Where(a => !a.IsDeleted && a.ActualBegin < a.ActualEnd && ((a.ActualBegin >= startdate && a.ActualBegin < endDate) || (a.ActualEnd > startdate && a.ActualEnd <= endDate) || (startdate >= a.ActualBegin && startdate < a.ActualEnd || endDate > a.ActualBegin && endDate <= a.ActualEnd)));
            }
        }

        /// <summary>
        /// Materialises all users' non-template, non-deleted appointments beginning on date's
        /// calendar day, inside the caller's session.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointments(DateTime date, int sessionId)
        {
            return LoadAppointments(date, sessionId).ToList();
        }

        /// <summary>
        /// Loads one day for all users: appointments first, then their relation rows, then visible
        /// templates. Participants are attached only to the plain appointments, since templates are
        /// appended after the join and get theirs through FilterIterationTemplates. The relation
        /// window runs from date to date plus one day, with both ends inclusive through BETWEEN.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointmentsAndParticipants(DateTime date, int sessionId)
        {
            var appointments = LoadAppointments(date,  sessionId).ToList();

            foreach (var relationDataObject in LoadAppointmentCustomerRelationsForTimespan(sessionId, date, date.AddDays(1d)))
            {
                // Searches the list linearly for each relation group; groups whose appointment is
                // not in the list are ignored.
                var appointment = appointments.FirstOrDefault(r => r.AppointmentId == relationDataObject.Key);
                if (appointment != null)
                {
                    foreach (var relation in relationDataObject.Value)
                    {
                        appointment.Participants.Add(relation);
                    }
                    // A count that differs from the stored NumberOfParticipants is only logged;
                    // the appointment is returned anyway.
                    if (appointment.NumberOfParticipants != appointment.Participants.Count)
                    {
                        Logger.Error("Could not load expected number of participants in appointment " +
                                     appointment.AppointmentId + "@" + appointment.Begin);
                    }
                }
            }

            // Visibility is checked for date's own day only, because LoadIterations passes
            // startDate alone to FilterIterationTemplates. The day-later end only widens the SQL
            // query.
            var iterations = LoadIterations(date, date.AddDays(1d), sessionId).ToList();
            appointments.AddRange(iterations);
            return appointments;
        }

        /// <summary>
        /// Opens its own session and delegates to the overload that also loads participants.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointments(string user, DateTime date, bool loadThumbnails)
        {
            using (var session = new DatabaseSession())
            {
                return GetAppointments(user, date, session.SessionId, loadThumbnails);
            }
        }

        /// <summary>
        /// Returns every non-deleted row of the team member, templates included, in DateBegin
        /// order, without loading participants.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointments(string teamMemberId)
        {
            using (var session = new DatabaseSession())
            {
                return LoadAppointments(teamMemberId, session.SessionId);
            }
        }

        /// <summary>
        /// Combines the member's non-deleted appointments within date's day with the templates
        /// visible that day, then loads participants for each entry. Templates already had
        /// LoadParticipants called once in FilterIterationTemplates, so for them it runs a second
        /// time here.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointments(string teamMemberId, DateTime date, int sessionId, bool loadThumbnails)
        {
            var appointments = GetAppointments(date, date.Date, date.Date.AddHours(23).AddMinutes(59), teamMemberId, sessionId).ToList();

            foreach (var appointment in appointments)
            {
                appointment.LoadParticipants(sessionId, false, loadThumbnails);
            }

            return appointments;
        }

        /// <summary>
        /// Range load for a set of team members. It takes appointments that begin on or after
        /// startDate's midnight and end before endDate's midnight, plus templates visible on
        /// startDate itself. Relation rows for the whole range are then joined by AppointmentId. An
        /// empty team-member array places no user restriction on any of the three queries.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointments(ITeamMember[] teamMembers, DateTime startDate, DateTime endDate, int sessionId, bool loadThumbnails)
        {
            var retVal = new List<Appointment>();
            var appointments = LoadAppointments(startDate, endDate, teamMembers, sessionId).ToList();
            var iterations = LoadIterations(startDate, endDate, teamMembers, sessionId);

            // The IsDeleted check repeats the SQL condition in memory.
            retVal.AddRange(appointments.Where(a => !a.IsDeleted));
            retVal.AddRange(iterations);

            // retVal already holds the templates, so relation rows whose AppointmentId is a
            // template id are appended to that template's Participants, which
            // FilterIterationTemplates has already loaded.
            foreach (var relationDataObject in LoadAppointmentCustomerRelationsForTimespan(sessionId, teamMembers, startDate, endDate))
            {
                var appointment = retVal.FirstOrDefault(r => r.AppointmentId == relationDataObject.Key);
                if (appointment != null)
                {
                    foreach (var relation in relationDataObject.Value)
                    {
                        appointment.Participants.Add(relation);
                    }
                    if (appointment.NumberOfParticipants != appointment.Participants.Count)
                    {
                        Logger.Error("Could not load expected number of participants in appointment " +
                                     appointment.AppointmentId + "@" + appointment.Begin);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Search-form load across all users. It returns plain appointments lying inside the range,
        /// every visible occurrence of each template as a separate dated copy, and the templates
        /// themselves when their own Begin falls in the range. Relation rows for the range are then
        /// added to the first entry with a matching AppointmentId.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointmentsForSearchForm(DateTime startDate, DateTime endDate, int sessionId, bool loadThumbnails)
        {
            var retVal = new List<Appointment>();
            var appointments = LoadAppointmentsForSearchForm(startDate, endDate, sessionId).ToList();
            retVal.AddRange(appointments.Where(a => !a.IsDeleted));
            var iterations = LoadIterationsForSearchForm(startDate, endDate, sessionId);

            // Participants are loaded onto templates that have none before
            // DevelopActualIterationDates makes the dated copies.
            LoadAppointmentCustomerRelationsForIterationTemplates(sessionId, iterations);

            retVal.AddRange(DevelopActualIterationDates(iterations, startDate, endDate));
            // The templates themselves are added after their copies, so a template whose Begin
            // lies in the range appears both as itself and as copies.
            retVal.AddRange(iterations.Where(it => it.Begin.IsWithin(startDate, endDate)));

            foreach (var relationDataObject in LoadAppointmentCustomerRelationsForTimespan(sessionId, startDate, endDate))
            {
                var appointment = retVal.FirstOrDefault(r => r.AppointmentId == relationDataObject.Key);
                if (appointment != null)
                {
                    foreach (AppointmentCustomerRelation relation in relationDataObject.Value)
                    {
                        appointment.Participants.Add(relation);
                    }
                    if (appointment.NumberOfParticipants != appointment.Participants.Count)
                    {
                        Logger.Error("Could not load expected number of participants in appointment " +
                                     appointment.AppointmentId + "@" + appointment.Begin);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Calculate correct appointment begin und appointment end properties for IterationInstances,
        /// which are created (virtually - not in DB) based on IterationTemplates.
        /// </summary>
        /// <param name="iterationTemplates"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        private static IEnumerable<Appointment> DevelopActualIterationDates(IEnumerable<Appointment> iterationTemplates, DateTime startDate, DateTime endDate)
        {
            // Produces one copy per show date inside the range, with Begin and End moved to that
            // date and their times of day kept. Example: a template 09:00–10:30 with show date D
            // yields a copy from 09:00 to 10:30 on D. The show dates were set earlier by
            // CreateAppointmentsFromIterationTemplates.
            var actualIterationDates = new List<Appointment>();
            foreach (var iteration in iterationTemplates)
            {
                foreach (var showDate in iteration.IterationShowDates)
                {
                    if (showDate.IsWithin(startDate, endDate))
                    {
                        // Cloning leaves the template's own Begin and End untouched;
                        // GetAppointmentsForSearchForm also returns the template itself.
                        Appointment iterationInstance = (Appointment)iteration.Clone();
                        iterationInstance.Begin = showDate.Date.Add(iterationInstance.Begin.TimeOfDay);
                        iterationInstance.End = showDate.Date.Add(iterationInstance.End.TimeOfDay);
                        actualIterationDates.Add(iterationInstance);
                    }
                }
            }

            return actualIterationDates;
        }

        /// <summary>
        /// Range load for one team member. It takes appointments beginning on or after startDate's
        /// midnight and before endDate's midnight, so endDate's own day is excluded. It adds
        /// templates with at least one visible date in the range, each carrying its
        /// IterationShowDates. Relation rows for the range are joined by AppointmentId; a null or
        /// empty teamMemberId makes that join read relations of all users.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointmentDataForTimespan(string teamMemberId, DateTime startDate, DateTime endDate, int sessionId, bool loadThumbnails)
        {
            var retVal = new List<Appointment>();
            var appointments = LoadAppointments(startDate, endDate, teamMemberId, sessionId).ToList();
            retVal.AddRange(appointments.Where(a => !a.IsDeleted));
            var iterations = LoadIterationsForDateSpan(startDate, endDate, teamMemberId, null, sessionId);
            retVal.AddRange(iterations);

            foreach (var relationDataObject in LoadAppointmentCustomerRelationsForTimespan(sessionId, teamMemberId, startDate, endDate))
            {
                var appointment = retVal.FirstOrDefault(r => r.AppointmentId == relationDataObject.Key);
                if (appointment != null)
                {
                    foreach (AppointmentCustomerRelation relation in relationDataObject.Value)
                    {
                        appointment.Participants.Add(relation);
                    }
                    if (appointment.NumberOfParticipants != appointment.Participants.Count)
                    {
                        Logger.Error("Could not load expected number of participants in appointment " +
                                     appointment.AppointmentId + "@" + appointment.Begin);
                    }
                }
            }

            // Runs after the join, so a template that already received relation rows there is
            // skipped by the empty-participants check inside.
            LoadAppointmentCustomerRelationsForIterationTemplates(sessionId, iterations);

            return retVal;
        }

        /// <summary>
        /// Loads participants only for templates whose list is null or empty, and reports the
        /// template count in the status bar before and after. The sequence is enumerated three
        /// times (two Count calls and the loop), so a lazy source is evaluated each time.
        /// </summary>
        private static void LoadAppointmentCustomerRelationsForIterationTemplates(int sessionId, IEnumerable<Appointment> iterationTemplates)
        {
            EvmeVioApplication.Instance.SetStatusBarText(string.Format(EvmeVio.Localization.Application.StatusBar_LoadParticipants, iterationTemplates.Count()));
            foreach (var iterationTemplate in iterationTemplates)
            {
                if (iterationTemplate.Participants == null || iterationTemplate.Participants.Count() == 0)
                {
                    iterationTemplate.LoadParticipants(sessionId, false, false);
                }
            }

            EvmeVioApplication.Instance.SetStatusBarText(string.Format(EvmeVio.Localization.Application.StatusBar_LoadParticipantsDone, iterationTemplates.Count()));
        }

        /// <summary>
        /// Wraps the day load with status-bar messages showing the localised short date. The empty
        /// category list adds no category condition, so every category passes. Templates are not
        /// included, and the returned sequence is lazy.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointments(int sessionId, string user, DateTime date)
        {
            EvmeVioApplication.Instance.SetStatusBarText(string.Format(EvmeVio.Localization.Application.StatusBar_LoadAppointmentsForDate, date.ToString(LocalizationProperties.LocalizedShortDatePattern)));
            var res = LoadAppointments(date, date.Date, date.Date.AddHours(23).AddMinutes(59), user, new List<Category>(), sessionId);
            EvmeVioApplication.Instance.SetStatusBarText(string.Format(EvmeVio.Localization.Application.StatusBar_LoadAppointmentsForDateDone, date.ToString(LocalizationProperties.LocalizedShortDatePattern)));

            return res;
        }

        /// <summary>
        /// Opens a session, loads the filtered appointments and loads participants for each of them
        /// before the session closes.
        /// </summary>
        public static IEnumerable<Appointment> GetAppointments(
            DateTime dateBegin,
            DateTime dateEnd,
            DateTime daytimeBegin,
            DateTime daytimeEnd,
            List<Category> categories,
            IEnumerable<ITeamMember> teamMember)
        {
            using (var session = new DatabaseSession())
            {
                var appoint =
                    GetAppointments(
                        dateBegin,
                        dateEnd,
                        daytimeBegin,
                        daytimeEnd,
                        categories,
                        teamMember.ToList(),
                        session.SessionId)
                    .ToList();

                foreach (var appointment in appoint)
                {
                    appointment.LoadParticipants(session.SessionId, false, false);
                }

                return appoint;
            }
        }
        
        /// <summary>
        /// Opens a DatabaseSession of its own for the query and materialises the result before
        /// disposing it. The category and time-of-day filters are applied in memory. An empty
        /// category list matches nothing, so the result is then empty, and both time bounds are
        /// inclusive. Example with window 08:00–12:00: 08:00–12:00 passes, while 07:45–09:00 does
        /// not.
        /// </summary>
        private static IEnumerable<Appointment> GetAppointments(
            DateTime beginDate,
            DateTime endDate,
            DateTime daytimeBegin,
            DateTime daytimeEnd,
            List<Category> categories,
            List<ITeamMember> teamMembers,
            int sessionId)
        {


            using (var session = new DatabaseSession())
            {
                return LoadAppointments(beginDate, endDate, teamMembers.ToArray(), session.SessionId)
                    .Where(ap => ContainsCategoryID(categories, ap.CategoryId) &&
                                 ap.Begin.TimeOfDay >= daytimeBegin.TimeOfDay &&
                                 ap.End.TimeOfDay <= daytimeEnd.TimeOfDay)
                    .ToList();
            }
        }

        /// <summary>
        /// True when any category in the list has the given Id; an empty list always gives false.
        /// </summary>
        private static bool ContainsCategoryID(List<Category> categories, string categoryId)
        {
            return categories.FirstOrDefault(c => c.Id == categoryId) != null;
        }

        private static IEnumerable<Appointment> GetAppointments(
            DateTime date,
            DateTime daytimeBegin,
            DateTime daytimeEnd,
            string teamMemberId,
            Category category,
            int sessionId)
        {
            var retVal = new List<Appointment>();

            var appointments = GetAppointments(
                date,
                daytimeBegin,
                daytimeEnd,
                teamMemberId,
                category,
                sessionId).ToList();

            var iterations = LoadIterations(
                date,
                daytimeBegin,
                daytimeEnd,
                teamMemberId,
                category,
                sessionId);

            retVal.AddRange(appointments.Where(a => !a.IsDeleted));
            retVal.AddRange(iterations);

            return retVal;
        }

        /// <summary>
        /// Takes plain appointments in the day's time window, then templates visible on that day.
        /// Templates are appended after, so the combined list is not ordered by begin overall.
        /// </summary>
        private static IEnumerable<Appointment> GetAppointments(
            DateTime date,
            DateTime daytimeBegin,
            DateTime daytimeEnd,
            string teamMemberId,
            int sessionId)
        {
            var retVal = new List<Appointment>();

            var appointments = LoadAppointments(
                date,
                daytimeBegin,
                daytimeEnd,
                teamMemberId,
                sessionId).ToList();

            var iterations = LoadIterations(
                date,
                daytimeBegin,
                daytimeEnd,
                teamMemberId,
                sessionId).ToList();

            retVal.AddRange(appointments.Where(a => !a.IsDeleted));
            retVal.AddRange(iterations);

            return retVal;
        }

        /// <summary>
        /// Has no IsIterationTemplate condition, unlike the other loaders, so templates are
        /// returned along with plain appointments.
        /// </summary>
        private static IEnumerable<Appointment> LoadAppointments(string teamMemberId, int sessionId)
        {
            var filter = new StringBuilder();
            filter.AppendFormat("UserId = '{0}'", EscapeSqlValue(teamMemberId));
            filter.Append(" AND (IsDeleted is NULL OR IsDeleted=0)");

            return Datalayer.SelectDataObjects(
                                      sessionId,
                                      typeof(AppointmentDataObject),
                                      filter.ToString(),
                                      "DateBegin ASC",
                                      false)
                            .Cast<AppointmentDataObject>()
                            .Select(Appointment.FromDataObject);
        }

        /// <summary>
        /// Day loader with a time-of-day window. A row must begin on or after date's midnight and
        /// end before the next midnight, so appointments crossing midnight are excluded. Times of
        /// day are compared as seconds since midnight, hour * 3600 + minute * 60 + second, with
        /// both bounds inclusive. filterExtension is appended verbatim and has to start with its
        /// own AND.
        /// </summary>
        private static IEnumerable<Appointment> LoadAppointments(
            DateTime date,
            DateTime daytimeBegin,
            DateTime daytimeEnd,
            string teamMemberId,
            int sessionId,
            string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin >= {0} AND DateEnd < {1} AND UserId = '{2}'",
                Datalayer.ConvertDate(date.Date),
                Datalayer.ConvertDate(date.Date.AddDays(1)),
                EscapeSqlValue(teamMemberId));

            // GetDatePart supplies the SQL expression for each part of the column. Example:
            // daytimeBegin 08:30:00 gives 30600, so a row beginning at 08:15 (29700) is left out.
            filter.AppendFormat(" AND ({0} * 3600 + {1} * 60 + {2} >= {3} * 3600 + {4} * 60 + {5})",
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Hour, "DateBegin"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Minute, "DateBegin"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Second, "DateBegin"),
                daytimeBegin.Hour,
                daytimeBegin.Minute,
                daytimeBegin.Second);

            // Example: daytimeEnd 23:59:00 gives 86340, so a row ending at 23:59:30 (86370) is
            // left out.
            filter.AppendFormat(" AND ({0} * 3600 + {1} * 60 + {2} <= {3} * 3600 + {4} * 60 + {5})",
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Hour, "DateEnd"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Minute, "DateEnd"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Second, "DateEnd"),
                daytimeEnd.Hour,
                daytimeEnd.Minute,
                daytimeEnd.Second);

            filter.Append(" AND (IsIterationTemplate is NULL OR IsIterationTemplate=0) AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);
            return Datalayer.SelectDataObjects(
                                      sessionId,
                                      typeof(AppointmentDataObject),
                                      filter.ToString(),
                                      "DateBegin ASC",
                                      false)
                            .Cast<AppointmentDataObject>()
                            .Select(Appointment.FromDataObject);
        }


        /// <summary>
        /// Selects by begin only, with DateBegin in [startDate's midnight, endDate's midnight).
        /// Example: a start on day 1 and an end on day 3 return appointments beginning on days 1
        /// and 2.
        /// </summary>
        private static IEnumerable<Appointment> LoadAppointments(DateTime startDate, DateTime endDate, string teamMemberId, int sessionId, string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin >= {0} AND DateBegin < {1} AND UserId = '{2}'", Datalayer.ConvertDate(startDate.Date), Datalayer.ConvertDate(endDate.Date), EscapeSqlValue(teamMemberId));

            filter.Append(" AND (IsIterationTemplate is NULL OR IsIterationTemplate=0) AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);

            return Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), filter.ToString(), "DateBegin ASC", false).Cast<AppointmentDataObject>().Select(Appointment.FromDataObject);
        }

        /// <summary>
        /// Same range as above, restricted to one category. category must not be null, since its Id
        /// is read.
        /// </summary>
        private static IEnumerable<Appointment> LoadAppointments(DateTime startDate, DateTime endDate, string teamMemberId, Category category, int sessionId, string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin >= {0} AND DateBegin < {1} AND UserId = '{2}'", Datalayer.ConvertDate(startDate.Date), Datalayer.ConvertDate(endDate.Date), EscapeSqlValue(teamMemberId));
            filter.AppendFormat(" AND Category = '{0}'", EscapeSqlValue(category.Id));

            filter.Append(" AND (IsIterationTemplate is NULL OR IsIterationTemplate=0) AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);

            return Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), filter.ToString(), "DateBegin ASC", false).Cast<AppointmentDataObject>().Select(Appointment.FromDataObject);
        }

        /// <summary>
        /// Covers all users for one calendar day by begin, with templates and deleted rows
        /// excluded.
        /// </summary>
        private static IEnumerable<Appointment> LoadAppointments(DateTime date, int sessionId, string filterExtension = "")
        {
            var end = date.Date.AddDays(1);
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin >= {0}", Datalayer.ConvertDate(date.Date));
            filter.AppendFormat(" AND DateBegin < {0}", Datalayer.ConvertDate(end.Date));

            filter.Append(" AND (IsIterationTemplate is NULL OR IsIterationTemplate=0) AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);

            return Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), filter.ToString(), "DateBegin ASC", false).Cast<AppointmentDataObject>().Select(Appointment.FromDataObject);
        }

        /// <summary>
        /// Loads appointments, which are in the given dates
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="sessionId">Active session id</param>
        /// <param name="filterExtension">Aditional filters (existing ones will not be overwritten)</param>
        /// <returns>appointments</returns>
        private static IEnumerable<Appointment> LoadAppointmentsForSearchForm(DateTime startDate, DateTime endDate, int sessionId, string filterExtension = "")
        {
            // The interpolated string turns the doubled braces into {0} and {1}, which
            // AppendFormat then fills with the converted dates. A row must begin on or after
            // startDate's midnight and end before endDate's midnight.
            var filter = new StringBuilder();
            filter.AppendFormat($"{Datalayer.Connector.FieldName("DateBegin")} >= {{0}} AND {Datalayer.Connector.FieldName("DateEnd")} < {{1}}", Datalayer.ConvertDate(startDate.Date), Datalayer.ConvertDate(endDate.Date));
            filter.Append($" AND ({Datalayer.Connector.FieldName("IsIterationTemplate")} is NULL OR {Datalayer.Connector.FieldName("IsIterationTemplate")} = 0) AND ({Datalayer.Connector.FieldName("IsDeleted")} is NULL OR {Datalayer.Connector.FieldName("IsDeleted")} = 0)");
            filter.Append(filterExtension);

            return Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), filter.ToString(), "DateBegin ASC", false).Cast<AppointmentDataObject>().Select(Appointment.FromDataObject);
        }

        /// <summary>
        /// Multi-member range: rows must begin on or after startDate's midnight and end before
        /// endDate's midnight. An empty array adds no user condition, since GetTeamMemberFilter
        /// needs at least one element.
        /// </summary>
        private static IEnumerable<Appointment> LoadAppointments(DateTime startDate, DateTime endDate, ITeamMember[] teamMembers, int sessionId, string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin >= {0} AND DateEnd < {1}", Datalayer.ConvertDate(startDate.Date), Datalayer.ConvertDate(endDate.Date));
            if (teamMembers.Length > 0) GetTeamMemberFilter(teamMembers, filter, "UserId");

            filter.Append(" AND (IsIterationTemplate is NULL OR IsIterationTemplate=0) AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);

            return Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), filter.ToString(), "DateBegin ASC", false).Cast<AppointmentDataObject>().Select(Appointment.FromDataObject);
        }

        /// <summary>
        /// Appends an OR group over the given column. Example with ids a and b and column UserId:
        /// AND (UserId = 'a' OR UserId = 'b'). The first element is read without a length check, so
        /// callers have to pass a non-empty array. The column name is inserted as given, without
        /// escaping.
        /// </summary>
        private static void GetTeamMemberFilter(ITeamMember[] teamMemberIds, StringBuilder filter, string fieldIdentifyer)
        {
            filter.AppendFormat(" AND ({1} = '{0}'", EscapeSqlValue(teamMemberIds[0].TeamMemberId), fieldIdentifyer);

            for (var i = 1; i < teamMemberIds.Length; i++)
            {
                filter.AppendFormat(" OR {1} = '{0}'", EscapeSqlValue(teamMemberIds[i].TeamMemberId), fieldIdentifyer);
            }
            filter.Append(")");
        }

        /// <summary>
        /// Day loader with a time window and categories. Unlike the overload without categories, it
        /// restricts DateBegin to the day instead of requiring DateEnd before the next midnight. An
        /// empty category list adds no category condition.
        /// </summary>
        private static IEnumerable<Appointment> LoadAppointments(
            DateTime date,
            DateTime daytimeBegin,
            DateTime daytimeEnd,
            string teamMemberId,
            List<Category> categories,
            int sessionId,
            string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin >= {0} AND DateBegin < {1} AND UserId = '{2}'",
                Datalayer.ConvertDate(date.Date),
                Datalayer.ConvertDate(date.Date.AddDays(1)),
                EscapeSqlValue(teamMemberId));

            filter.AppendFormat(" AND ({0} * 3600 + {1} * 60 + {2} >= {3} * 3600 + {4} * 60 + {5})",
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Hour, "DateBegin"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Minute, "DateBegin"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Second, "DateBegin"),
                daytimeBegin.Hour,
                daytimeBegin.Minute,
                daytimeBegin.Second);

            filter.AppendFormat(" AND ({0} * 3600 + {1} * 60 + {2} <= {3} * 3600 + {4} * 60 + {5})",
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Hour, "DateEnd"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Minute, "DateEnd"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Second, "DateEnd"),
                daytimeEnd.Hour,
                daytimeEnd.Minute,
                daytimeEnd.Second);

            AppendCategoriesToFilter(filter, categories);

            filter.Append(" AND (IsIterationTemplate is NULL OR IsIterationTemplate=0) AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);

            return Datalayer.SelectDataObjects(
                                      sessionId,
                                      typeof(AppointmentDataObject),
                                      filter.ToString(),
                                      "DateBegin ASC",
                                      false)
                            .Cast<AppointmentDataObject>()
                            .Select(Appointment.FromDataObject);
        }

        /// <summary>
        /// Selects templates of one user that start no later than endDate's midnight and either
        /// have no end or end after startDate's midnight. No end means NULL or a value at or below
        /// SqlDateTime.MinValue. iterationTemplateIdToBeIgnored excludes one template id. The
        /// candidates are then expanded day by day, and only templates with at least one visible
        /// date are returned, each with IterationShowDates set.
        /// </summary>
        private static IEnumerable<Appointment> LoadIterationsForDateSpan(
            DateTime startDate,
            DateTime endDate,
            string teamMemberId,
            string iterationTemplateIdToBeIgnored,
            int sessionId,
            string filterExtension = "")
        {
            EvmeVioApplication.Instance.SetStatusBarText(EvmeVio.Localization.Application.StatusBar_LoadIterationTemplates);
            var filter = new StringBuilder();
            // Placeholder order: {0} is endDate, {1} startDate, {2} the user id and {3} the SQL
            // minimum date.
            filter.AppendFormat("DateBegin <= {0} AND UserId = '{2}' AND (IterationEnd is NULL OR IterationEnd <= {3} OR {1} < IterationEnd)  AND (IsDeleted is NULL OR IsDeleted=0)",
                Datalayer.ConvertDate(endDate.Date),
                Datalayer.ConvertDate(startDate.Date),
                EscapeSqlValue(teamMemberId),
                Datalayer.ConvertDate(SqlDateTime.MinValue.Value));

            filter.Append(" AND IsIterationTemplate = 1");
            if (!string.IsNullOrEmpty(iterationTemplateIdToBeIgnored))
            {
                filter.Append(" AND IterationTemplateId  != '"+  EscapeSqlValue(iterationTemplateIdToBeIgnored) + "'");
            }
            filter.Append(filterExtension);
            var templatesFromTimespan = Datalayer.SelectDataObjects(
                                                     sessionId,
                                                     typeof(AppointmentDataObject),
                                                     filter.ToString(),
                                                     "DateBegin ASC",
                                                     false)
                                                 .Cast<AppointmentDataObject>()
                                                 .Select(Appointment.FromDataObject);

            return CreateAppointmentsFromIterationTemplates(startDate, endDate, templatesFromTimespan, sessionId);
        }

        /// <summary>
        /// Selects all users' templates that pass the same date-range condition, then filters them
        /// for visibility on startDate only. endDate widens the SQL query but is not used for
        /// visibility. Each returned template has participants loaded and its Actual times moved to
        /// startDate.
        /// </summary>
        public static IEnumerable<Appointment> LoadIterations(DateTime startDate, DateTime endDate, int sessionId, string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin <= {0} AND (IterationEnd is NULL OR IterationEnd <= {2} OR {1} < IterationEnd)  AND (IsDeleted is NULL OR IsDeleted=0)",
                Datalayer.ConvertDate(endDate.Date),
                Datalayer.ConvertDate(startDate.Date),
                Datalayer.ConvertDate(SqlDateTime.MinValue.Value));

            filter.Append(" AND IsIterationTemplate = 1 AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);
            var templatesFromTimespan = Datalayer.SelectDataObjects(
                                                     sessionId,
                                                     typeof(AppointmentDataObject),
                                                     filter.ToString(),
                                                     "DateBegin ASC",
                                                     false)
                                                 .Cast<AppointmentDataObject>()
                                                 .Select(Appointment.FromDataObject);

            return FilterIterationTemplates(startDate, templatesFromTimespan, sessionId);
        }

        /// <summary>
        /// Loads recurring  appointments (Iteration templates) without checking the inherited appointments.
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<Appointment> LoadRecurringAppointmentsWithoutIterationFilter(DateTime startDate, DateTime endDate, int sessionId, string filterExtension = "")
        {

            // Runs the same query as LoadIterations(startDate, endDate, sessionId) but returns the
            // templates as read and lazily converted. There is no visibility check, so some may
            // have no occurrence in the range, and none have participants loaded.
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin <= {0} AND (IterationEnd is NULL OR IterationEnd <= {2} OR {1} < IterationEnd)  AND (IsDeleted is NULL OR IsDeleted=0)",
                Datalayer.ConvertDate(endDate.Date),
                Datalayer.ConvertDate(startDate.Date),
                Datalayer.ConvertDate(SqlDateTime.MinValue.Value));

            filter.Append(" AND IsIterationTemplate = 1 AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);
            var templatesFromTimespan = Datalayer.SelectDataObjects(
                                                     sessionId,
                                                     typeof(AppointmentDataObject),
                                                     filter.ToString(),
                                                     "DateBegin ASC",
                                                     false)
                                                 .Cast<AppointmentDataObject>()
                                                 .Select(Appointment.FromDataObject);

            return templatesFromTimespan;
        }

        /// <summary>
        /// Multi-member variant of the all-users template loader; visibility is again checked for
        /// startDate only.
        /// </summary>
        private static IEnumerable<Appointment> LoadIterations(
            DateTime startDate,
            DateTime endDate,
            ITeamMember[] teamMemberIds,
            int sessionId,
            string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin <= {0} AND (IterationEnd is NULL OR IterationEnd <= {2} OR {1} < IterationEnd)  AND (IsDeleted is NULL OR IsDeleted=0)",
                Datalayer.ConvertDate(endDate.Date),
                Datalayer.ConvertDate(startDate.Date),
                Datalayer.ConvertDate(SqlDateTime.MinValue.Value));

            // An empty team-member array adds no user restriction. GetTeamMemberFilter needs a non-empty array.
            if (teamMemberIds.Length > 0) GetTeamMemberFilter(teamMemberIds, filter, "UserId");
            filter.Append(" AND IsIterationTemplate = 1 AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);
            var templatesFromTimespan = Datalayer.SelectDataObjects(
                                                     sessionId,
                                                     typeof(AppointmentDataObject),
                                                     filter.ToString(),
                                                     "DateBegin ASC",
                                                     false)
                                                 .Cast<AppointmentDataObject>()
                                                 .Select(Appointment.FromDataObject);

            return FilterIterationTemplates(startDate, templatesFromTimespan, sessionId);
        }

        /// <summary>
        /// Selects templates of one user in one category whose start time of day is at or after
        /// daytimeBegin and whose end time of day is strictly before daytimeEnd, then filters them
        /// for visibility on date. Example with daytimeEnd 18:00:00 (64800): a template ending at
        /// 18:00 is left out. Templates starting up to the next midnight pass the SQL part, and
        /// category must not be null.
        /// </summary>
        public static IEnumerable<Appointment> LoadIterations(
            DateTime date,
            DateTime daytimeBegin,
            DateTime daytimeEnd,
            string teamMemberId,
            Category category,
            int sessionId,
            string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin <= {0} AND UserId = '{2}' AND (IterationEnd is NULL OR IterationEnd <= {3} OR {1} < IterationEnd)  AND (IsDeleted is NULL OR IsDeleted=0)",
                Datalayer.ConvertDate(date.Date.AddDays(1)),
                Datalayer.ConvertDate(date.Date),
                EscapeSqlValue(teamMemberId),
                Datalayer.ConvertDate(SqlDateTime.MinValue.Value));

            filter.AppendFormat(" AND ({0} * 3600 + {1} * 60 + {2} >= {3} * 3600 + {4} * 60 + {5})",
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Hour, "DateBegin"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Minute, "DateBegin"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Second, "DateBegin"),
                daytimeBegin.Hour,
                daytimeBegin.Minute,
                daytimeBegin.Second);

            filter.AppendFormat(" AND ({0} * 3600 + {1} * 60 + {2} < {3} * 3600 + {4} * 60 + {5})",
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Hour, "DateEnd"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Minute, "DateEnd"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Second, "DateEnd"),
                daytimeEnd.Hour,
                daytimeEnd.Minute,
                daytimeEnd.Second);

            filter.AppendFormat("AND Category = '{0}'", EscapeSqlValue(category.Id));
            filter.Append(" AND IsIterationTemplate = 1 AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);
            var templatesFromTimespan = Datalayer.SelectDataObjects(
                                                     sessionId,
                                                     typeof(AppointmentDataObject),
                                                     filter.ToString(),
                                                     "DateBegin ASC",
                                                     false)
                                                 .Cast<AppointmentDataObject>()
                                                 .Select(Appointment.FromDataObject);

            return FilterIterationTemplates(date, templatesFromTimespan, sessionId);
        }

        /// <summary>
        /// Same as the category variant but without a category condition. The end condition here
        /// keeps templates whose IterationEnd is on or after date's midnight, where the other
        /// loaders require strictly after.
        /// </summary>
        private static IEnumerable<Appointment> LoadIterations(
            DateTime date,
            DateTime daytimeBegin,
            DateTime daytimeEnd,
            string teamMemberId,
            int sessionId,
            string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin <= {0} AND UserId = '{1}' AND (IterationEnd is NULL OR IterationEnd <= {2} OR {3} <= IterationEnd)",
                Datalayer.ConvertDate(date.Date.AddDays(1)),
                EscapeSqlValue(teamMemberId),
                Datalayer.ConvertDate(SqlDateTime.MinValue.Value),
                 Datalayer.ConvertDate(date.Date)
                );

            filter.AppendFormat(" AND ({0} * 3600 + {1} * 60 + {2} >= {3} * 3600 + {4} * 60 + {5})",
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Hour, "DateBegin"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Minute, "DateBegin"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Second, "DateBegin"),
                daytimeBegin.Hour,
                daytimeBegin.Minute,
                daytimeBegin.Second);

            filter.AppendFormat(" AND ({0} * 3600 + {1} * 60 + {2} < {3} * 3600 + {4} * 60 + {5})",
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Hour, "DateEnd"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Minute, "DateEnd"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Second, "DateEnd"),
                daytimeEnd.Hour,
                daytimeEnd.Minute,
                daytimeEnd.Second);

            filter.Append(" AND IsIterationTemplate = 1 AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);
            var templatesFromTimespan = Datalayer.SelectDataObjects(
                                                     sessionId,
                                                     typeof(AppointmentDataObject),
                                                     filter.ToString(),
                                                     "DateBegin ASC",
                                                     false)
                                                 .Cast<AppointmentDataObject>()
                                                 .Select(Appointment.FromDataObject);

            return FilterIterationTemplates(date, templatesFromTimespan, sessionId);
        }
        /// <summary>
        /// Loads all users' templates for the search form and expands them over the whole range
        /// through CreateAppointmentsFromIterationTemplates.
        /// </summary>
        private static IEnumerable<Appointment> LoadIterationsForSearchForm(DateTime startDate, DateTime endDate, int sessionId, string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin <= {0} AND (IterationEnd is NULL OR IterationEnd <= {2} OR {1} < IterationEnd)  AND (IsDeleted is NULL OR IsDeleted=0)"
                , Datalayer.ConvertDate(endDate.Date), Datalayer.ConvertDate(startDate.Date), Datalayer.ConvertDate(SqlDateTime.MinValue.Value));
            filter.Append(" AND IsIterationTemplate = 1 AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);

            var templatesFromTimespan = Datalayer.SelectDataObjects(sessionId, typeof(AppointmentDataObject), filter.ToString(), "DateBegin ASC", false).Cast<AppointmentDataObject>().Select(Appointment.FromDataObject);

            return CreateAppointmentsFromIterationTemplates(startDate, endDate, templatesFromTimespan, sessionId);
        }

        /// <summary>
        /// Category-array variant. The array is converted to a list for AppendCategoriesToFilter,
        /// so an empty array adds no category condition.
        /// </summary>
        private static IEnumerable<Appointment> LoadIterations(
            DateTime date,
            DateTime daytimeBegin,
            DateTime daytimeEnd,
            string teamMemberId,
            Category[] categories,
            int sessionId,
            string filterExtension = "")
        {
            var filter = new StringBuilder();
            filter.AppendFormat("DateBegin <= {0} AND UserId = '{2}' AND (IterationEnd is NULL OR IterationEnd <= {3} OR {1} < IterationEnd)  AND (IsDeleted is NULL OR IsDeleted=0)",
                Datalayer.ConvertDate(date.Date.AddDays(1)),
                Datalayer.ConvertDate(date.Date),
                EscapeSqlValue(teamMemberId),
                Datalayer.ConvertDate(SqlDateTime.MinValue.Value));

            filter.AppendFormat(" AND ({0} * 3600 + {1} * 60 + {2} >= {3} * 3600 + {4} * 60 + {5})",
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Hour, "DateBegin"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Minute, "DateBegin"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Second, "DateBegin"),
                daytimeBegin.Hour,
                daytimeBegin.Minute,
                daytimeBegin.Second);

            filter.AppendFormat(" AND ({0} * 3600 + {1} * 60 + {2} < {3} * 3600 + {4} * 60 + {5})",
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Hour, "DateEnd"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Minute, "DateEnd"),
                EvmeVioApplication.Instance.Datalayer.GetDatePart(DatePart.Second, "DateEnd"),
                daytimeEnd.Hour,
                daytimeEnd.Minute,
                daytimeEnd.Second);
            AppendCategoriesToFilter(filter, categories.ToList());
            filter.Append(" AND IsIterationTemplate = 1 AND (IsDeleted is NULL OR IsDeleted=0)");
            filter.Append(filterExtension);
            var templatesFromTimespan = Datalayer.SelectDataObjects(
                                                     sessionId,
                                                     typeof(AppointmentDataObject),
                                                     filter.ToString(),
                                                     "DateBegin ASC",
                                                     false)
                                                 .Cast<AppointmentDataObject>()
                                                 .Select(Appointment.FromDataObject);

            return FilterIterationTemplates(date, templatesFromTimespan, sessionId);
        }

        /// <summary>
        /// Groups relation rows of one team member into a dictionary keyed by AppointmentId. A row
        /// counts when its AppointmentDate lies between beginDate and endDate, both ends inclusive
        /// and compared with their times. A null or empty team member id falls back to the
        /// all-users overload.
        /// </summary>
        public static Dictionary<string, List<AppointmentCustomerRelation>> LoadAppointmentCustomerRelationsForTimespan(
            int sessionId,
            string teamMemberId,
            DateTime beginDate,
            DateTime endDate)
        {
            if (string.IsNullOrEmpty(teamMemberId))
            {
                return LoadAppointmentCustomerRelationsForTimespan(sessionId, beginDate, endDate);
            }

            var filter = " TeamMemberId = '" + EscapeSqlValue(teamMemberId) + "'" +
                         " AND AppointmentDate BETWEEN " +
                         EvmeVioApplication.Instance.Datalayer.Connector.ConvertDateTime(beginDate) + " AND " +
                         EvmeVioApplication.Instance.Datalayer.Connector.ConvertDateTime(endDate) + " AND (IsDeleted is NULL OR IsDeleted=0)";

            var objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId,
                typeof(AppointmentCustomerRelation), filter,
                null, false);

            var retVal = new Dictionary<string, List<AppointmentCustomerRelation>>();
            foreach (AppointmentCustomerRelation relationDataObject in objects)
            {
                if (relationDataObject != null)
                {
                    // Example: rows (A, r1), (B, r2), (A, r3) produce A with [r1, r3] and B with
                    // [r2], in the order returned. A null AppointmentId makes the Dictionary calls
                    // throw ArgumentNullException.
                    if (retVal.ContainsKey(relationDataObject.AppointmentId))
                    {
                        retVal[relationDataObject.AppointmentId].Add(relationDataObject);
                    }
                    else
                    {
                        retVal.Add(
                            relationDataObject.AppointmentId,
                            new List<AppointmentCustomerRelation> { relationDataObject });
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Same grouping for several team members; a null or empty array falls back to all users.
        /// </summary>
        public static Dictionary<string, List<AppointmentCustomerRelation>> LoadAppointmentCustomerRelationsForTimespan(
            int sessionId,
            ITeamMember[] teamMemberIds,
            DateTime beginDate,
            DateTime endDate)
        {
            if (teamMemberIds == null || teamMemberIds.Count() == 0)
            {
                return LoadAppointmentCustomerRelationsForTimespan(sessionId, beginDate, endDate);
            }

            var filter = new StringBuilder($"{EvmeVioApplication.Instance.Datalayer.Connector.FieldName("AppointmentDate")} BETWEEN {EvmeVioApplication.Instance.Datalayer.Connector.ConvertDateTime(beginDate)} AND {EvmeVioApplication.Instance.Datalayer.Connector.ConvertDateTime(endDate)} AND (IsDeleted is NULL OR IsDeleted=0)");
            GetTeamMemberFilter(teamMemberIds, filter, "TeamMemberId");

            var objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                sessionId,
                typeof(AppointmentCustomerRelation),
                filter.ToString(),
                null,
                false);

            var retVal = new Dictionary<string, List<AppointmentCustomerRelation>>();
            foreach (AppointmentCustomerRelation relationDataObject in objects)
            {
                if (relationDataObject != null)
                {
                    if (retVal.ContainsKey(relationDataObject.AppointmentId))
                    {
                        retVal[relationDataObject.AppointmentId].Add(relationDataObject);
                    }
                    else
                    {
                        retVal.Add(
                            relationDataObject.AppointmentId,
                            new List<AppointmentCustomerRelation> { relationDataObject });
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Same grouping without any team-member condition.
        /// </summary>
        public static Dictionary<string, List<AppointmentCustomerRelation>> LoadAppointmentCustomerRelationsForTimespan(int sessionId, DateTime beginDate, DateTime endDate)
        {
            var filter = $" {EvmeVioApplication.Instance.Datalayer.Connector.FieldName("AppointmentDate")} BETWEEN {EvmeVioApplication.Instance.Datalayer.Connector.ConvertDateTime(beginDate)} AND {EvmeVioApplication.Instance.Datalayer.Connector.ConvertDateTime(endDate)} AND (IsDeleted is NULL OR IsDeleted=0)";

            var objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                sessionId,
                typeof(AppointmentCustomerRelation),
                filter,
                null,
                false);

            var retVal = new Dictionary<string, List<AppointmentCustomerRelation>>();
            foreach (AppointmentCustomerRelation relationDataObject in objects)
            {
                if (relationDataObject != null)
                {
                    if (retVal.ContainsKey(relationDataObject.AppointmentId))
                    {
                        retVal[relationDataObject.AppointmentId].Add(relationDataObject);
                    }
                    else
                    {
                        retVal.Add(
                            relationDataObject.AppointmentId,
                            new List<AppointmentCustomerRelation> { relationDataObject });
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Filters the given iteration templates so only those are returned, which are scheduled for the given
        /// day.
        /// </summary>
        /// <param name="date">Date for which the templates are to be filtered</param>
        /// <param name="appointmentIterationTemplates">IterationTemplates which are to be filtered.</param>
        /// <param name="sessionId">To be used session id</param>
        /// <returns>The filtered iteration templates which are schduled for the given date</returns>
        public static IEnumerable<Appointment> FilterIterationTemplates(
            DateTime date,
            IEnumerable<Appointment> appointmentIterationTemplates,
            int sessionId)
        {

            // Keeps templates visible on date, loads their participants, then moves their
            // ActualBegin, ActualEnd and IterationShowDates to that date. These changes are made
            // on the template objects themselves, so a second call for another day overwrites what
            // the first one set. Example: Begin 09:00 and End 10:30 on the first day, with date D,
            // give ActualBegin 09:00 on D, ActualEnd 10:30 on D and IterationShowDates [D].
            var results = new List<Appointment>();
            foreach (var template in appointmentIterationTemplates)
            {
                if (IsIterationTemplateVisible(template, date, sessionId))
                {
                    // Added before its Actual fields are set. The list holds a reference to the
                    // same object, so it sees the values assigned below.
                    AddIterationTemplateToList(template, sessionId, results);

                    // As the shown date of an iteration was overwritten before, it is now restored, but this is just a shallow copy.
                    template.ActualBegin = (date.Date).Add(template.Begin - template.Begin.Date);
                    template.IterationShowDates = new List<DateTime> { template.ActualBegin.Date };
                    // Begin - Begin.Date and End - End.Date are the times of day, reapplied to
                    // date's midnight.
                    template.ActualEnd = (date.Date).Add(template.End - template.End.Date);
                }
            }

            return results;
        }

        /// <summary>
        /// Expands each template over [startDate, endDate] and keeps those with at least one
        /// visible date, storing the dates in IterationShowDates on the template object. A lazy
        /// source, such as a Select over FromDataObject, is evaluated separately by the two Count
        /// calls and the loop, so the returned objects are those produced during the loop.
        /// </summary>
        public static IEnumerable<Appointment> CreateAppointmentsFromIterationTemplates(
            DateTime startDate,
            DateTime endDate,
            IEnumerable<Appointment> appointmentIterationTemplates,
            int sessionId)
        {
            EvmeVioApplication.Instance.SetStatusBarText(string.Format(EvmeVio.Localization.Application.StatusBar_CalculateAppointmentRecurrences, appointmentIterationTemplates.Count()));
            var results = new List<Appointment>();
            foreach (var template in appointmentIterationTemplates)
            {
                var visibleDates = VisibleDatesForIterationTemplate(template, startDate, endDate, sessionId);
                if (visibleDates.Count != 0)
                {
                    template.IterationShowDates = visibleDates;
                    results.Add(template);
                }
            }
            EvmeVioApplication.Instance.SetStatusBarText(string.Format(EvmeVio.Localization.Application.StatusBar_CalculateAppointmentRecurrencesDone, appointmentIterationTemplates.Count()));
            return results;
        }

        /// <summary>
        /// Walks one day at a time from startDate to endDate inclusive, keeping startDate's time of
        /// day. If startDate is 10:00 and endDate is midnight of day 3, day 3 is not reached. A day
        /// qualifies first through the shared gate, then through the template's recurrence type.
        /// </summary>
        private static List<DateTime> VisibleDatesForIterationTemplate(Appointment appointmentIterationTemplate, DateTime startDate, DateTime endDate, int sessionId)
        {
            var iterationShowDates = new List<DateTime>();

            for (var theDate = startDate; theDate <= endDate; theDate = theDate.AddDays(1))
            {
                // Shared gate: the template began on or before the day, the day is not an
                // exception date, and the day lies before IterationEnd or IterationEnd's date is
                // DateTime.MinValue's date, meaning no end.
                if (appointmentIterationTemplate.Begin.Date <= theDate.Date &&
                    !appointmentIterationTemplate.IterationExceptionDates.Any(d => d.Date == theDate.Date) &&
                    (theDate < appointmentIterationTemplate.IterationEnd || appointmentIterationTemplate.IterationEnd.Date == DateTime.MinValue.Date))
                {
                    switch (appointmentIterationTemplate.IterationType)
                    {
                        case Application.CalendarSync.IterationType.Daily:
                            iterationShowDates.Add(theDate.Date);
                            break;
                        case Application.CalendarSync.IterationType.Weekly:
                            // Matches the weekday of the template's first Begin; the day is added
                            // as theDate itself, not theDate.Date.
                            if (theDate.DayOfWeek == appointmentIterationTemplate.Begin.DayOfWeek)
                            {
                                iterationShowDates.Add(theDate);
                            }

                            break;
                        case Application.CalendarSync.IterationType.Monthly:
                            // Matches the day of month of the first Begin, so a template begun on
                            // the 31st shows only in months with 31 days.
                            if (theDate.Day == appointmentIterationTemplate.Begin.Day)
                            {
                                iterationShowDates.Add(theDate.Date);
                            }
                            break;
                        case Application.CalendarSync.IterationType.Yearly:
                            // Matches both day and month of the first Begin, so one begun on 29
                            // February shows only in leap years.
                            if (theDate.Day == appointmentIterationTemplate.Begin.Day &&
                                theDate.Month == appointmentIterationTemplate.Begin.Month)
                            {
                                iterationShowDates.Add(theDate.Date);
                            }
                            break;
                        case Application.CalendarSync.IterationType.Custom:

                            // The custom rule comes from IterationTemplateCacheService. When none
                            // is found, continue moves on to the next day of the loop.
                            var iteration = IterationTemplateCacheService.Instance.GetCustomIterationTemplate(appointmentIterationTemplate.CustomIterationTemplateId, appointmentIterationTemplate, sessionId);
                            if (iteration == null)
                            {
                                continue;
                            }
                            // An EndDate of DateTime.MinValue means no end; otherwise days after
                            // the end date are skipped.
                            if (iteration.EndDate != DateTime.MinValue)
                            {
                                if (iteration.EndDate.Date < theDate)
                                    continue;
                            }
                            // Dispatches on the custom rule's own type; custom rules of any other
                            // type add no date.
                            if (iteration.IterationType == Application.CalendarSync.IterationType.Daily)
                            {
                                if (CheckDailyCustomIteration(appointmentIterationTemplate, theDate, iteration))
                                {
                                    iterationShowDates.Add(theDate.Date);
                                }
                            }

                            else if (iteration.IterationType == Application.CalendarSync.IterationType.Weekly)
                            {
                                if (CheckWeeklyCustomIteration(appointmentIterationTemplate, theDate, iteration))
                                {
                                    iterationShowDates.Add(theDate.Date);
                                }
                            }
                            else if (iteration.IterationType == Application.CalendarSync.IterationType.Monthly)
                            {
                                if (CheckMonthlyCustomIteration(appointmentIterationTemplate, theDate, iteration))
                                {
                                    iterationShowDates.Add(theDate.Date);
                                }
                            }
                            else if (iteration.IterationType == Application.CalendarSync.IterationType.Yearly)
                            {
                                if (CheckYearlyCustomIteration(appointmentIterationTemplate, theDate, iteration))
                                {
                                    iterationShowDates.Add(theDate.Date);
                                }
                            }
                            break;
                        // Non-recurring templates show only on their own first day; the default
                        // branch treats unknown types the same way.
                        case Application.CalendarSync.IterationType.None:
                            if (theDate.Date == appointmentIterationTemplate.Begin.Date)
                            {
                                iterationShowDates.Add(theDate.Date);
                            }
                            break;
                        default:
                            if (theDate.Date == appointmentIterationTemplate.Begin.Date)
                            {
                                iterationShowDates.Add(theDate.Date);
                            }
                            break;
                    }
                }
            }

            return iterationShowDates;
        }

        /// <summary>
        /// Checks in order: IterationEnd already passed, an exception date, an existing stored
        /// instance for the day, and only then the recurrence rule. IterationEnd is compared with
        /// the full date and time, and an unset end equal to DateTime.MinValue skips that check.
        /// </summary>
        private static bool IsIterationTemplateVisible(Appointment appointmentIterationTemplate, DateTime date, int sessionId)
        {
            // Check if template has been outdated
            if (appointmentIterationTemplate.IterationEnd.Date != DateTime.MinValue && appointmentIterationTemplate.IterationEnd < date)
                return false;
            if (appointmentIterationTemplate.IterationExceptionDates.Any(d => d.Date == date.Date))
                return false;

            // If instance exists, no virtual iteration will be shown
            switch (CachingCalendarServices.CheckCacheForExistingInstance(appointmentIterationTemplate, date))
            {
                // When the cache cannot answer, the database is queried through
                // ExistsIterationInstance. AppointmentExists hides the template, and any other
                // reply lets the recurrence check go ahead.
                case CachingCalendarServices.CacheReply.CacheInvalid:
                    if (ExistsIterationInstance(appointmentIterationTemplate.AppointmentId, date, sessionId))
                        return false;
                    break;
                case CachingCalendarServices.CacheReply.AppointmentExists:
                    return false;
            }

            // Daily templates are visible on every day that passes the checks above; their Begin
            // is not compared.
            if (appointmentIterationTemplate.IterationType == Application.CalendarSync.IterationType.Daily) { return true; }

            // Non-custom Yearly templates match on the begin day and month. Templates without
            // recurrence and unknown types match only on their own begin day.
            var result = false;
            // Weekly and Monthly return false as soon as the weekday or day of month differs from
            // the first Begin.
            if (appointmentIterationTemplate.IterationType == Application.CalendarSync.IterationType.Weekly)
            {
                if (date.DayOfWeek == appointmentIterationTemplate.Begin.DayOfWeek)
                {
                    result = true;
                }
                else
                {
                    return false;
                }
            }
            else if (appointmentIterationTemplate.IterationType == Application.CalendarSync.IterationType.Monthly)
            {
                if (date.Day == appointmentIterationTemplate.Begin.Day)
                {
                    result = true;
                }
                else
                {
                    return false;
                }
            }
            else if (appointmentIterationTemplate.IterationType == Application.CalendarSync.IterationType.Custom)
            {
                // Uses the same custom-rule lookup and end-date check as
                // VisibleDatesForIterationTemplate; custom rules of other types leave result
                // false.
                var iteration = IterationTemplateCacheService.Instance.GetCustomIterationTemplate(appointmentIterationTemplate.CustomIterationTemplateId, appointmentIterationTemplate, sessionId);
                if (iteration == null)
                    return false;
                if (iteration.EndDate != DateTime.MinValue && iteration.EndDate.Date < date)
                    return false;
                if (iteration.IterationType == Application.CalendarSync.IterationType.Daily)
                {
                    result = CheckDailyCustomIteration(appointmentIterationTemplate, date, iteration);
                }
                else if (iteration.IterationType == Application.CalendarSync.IterationType.Weekly)
                {
                    result = CheckWeeklyCustomIteration(appointmentIterationTemplate, date, iteration);
                }
                else if (iteration.IterationType == Application.CalendarSync.IterationType.Monthly)
                {
                    result = CheckMonthlyCustomIteration(appointmentIterationTemplate, date, iteration);
                }
                else if (iteration.IterationType == Application.CalendarSync.IterationType.Yearly)
                {
                    result = CheckYearlyCustomIteration(appointmentIterationTemplate, date, iteration);
                }
            }
            else if (appointmentIterationTemplate.IterationType == Application.CalendarSync.IterationType.Yearly)
            {
                result = date.Day == appointmentIterationTemplate.Begin.Day && date.Month == appointmentIterationTemplate.Begin.Month;
            }
            else
            {
                result = date.Date == appointmentIterationTemplate.Begin.Date;
            }

            return result;
        }

        /// <summary>
        /// Checks if an iteration instance exists on this database, with the given values.
        /// </summary>
        /// <param name="iterationId">The Id of the associated iteration template.</param>
        /// <param name="date">The date of the iteration.</param>
        /// <param name="sessionId">The ID of the database session to be used for checking.</param>
        /// <returns>Returns true if the instance exists.</returns>
        public static bool ExistsIterationInstance(string iterationId, DateTime date, int sessionId)
        {
            // Counts stored instances (IsIterationTemplate = 0) of the template whose
            // OrignalIterationDate lies between date and date plus 1439 minutes, which is 00:00 to
            // 23:59 when date is a midnight. Their DateBegin, built through Connector.CreateDate,
            // must also equal date. An instance moved to another day therefore does not count for
            // date.
            var isDateFilter = $"{EvmeVioApplication.Instance.Datalayer.Connector.CreateDate("DateBegin")} = {EvmeVioApplication.Instance.Datalayer.ConvertDate(date)}";
            var filter = $"IterationTemplateId = '{EscapeSqlValue(iterationId)}' AND  {EvmeVioApplication.Instance.Datalayer.Connector.FieldName("OrignalIterationDate")} BETWEEN {EvmeVioApplication.Instance.Datalayer.Connector.ConvertDateTime(date)} AND {EvmeVioApplication.Instance.Datalayer.Connector.ConvertDateTime(date.AddMinutes(1439))} AND {EvmeVioApplication.Instance.Datalayer.Connector.FieldName("IsIterationTemplate")} = 0 AND {isDateFilter}";
            return EvmeVioApplication.Instance.Datalayer.SelectDataObjectCount(sessionId, typeof(AppointmentDataObject), filter) > 0;
        }

        /// <summary>
        /// True when the day count since the template's first day is a multiple of Interruption,
        /// or, independently, when the day's weekday is in WorkDays. Example: Interruption 3
        /// matches days 0, 3 and 6 after the first Begin; with Interruption 0 only WorkDays decide.
        /// Days before the first Begin give negative counts, and a negative multiple such as -3
        /// also matches.
        /// </summary>
        public static bool CheckDailyCustomIteration(
            Appointment appointmentIterationTemplate,
            DateTime date,
            CustomIterationTemplate iteration)
        {
            if (iteration.Interruption != 0)
            {
                if (((date - appointmentIterationTemplate.Begin.Date).Days) % iteration.Interruption == 0)
                {
                    return true;
                }
            }

            if (HasWorkDaysGivenDayOfWeek(iteration.WorkDays, date.DayOfWeek))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The number of whole weeks since the first Begin's day, truncated, must be a multiple of
        /// Interruption, and then the weekday must be in WorkDays. Example with Interruption 2:
        /// days 0–6 match, 7–13 do not, and 14–20 match again. Interruption 0 never matches.
        /// </summary>
        public static bool CheckWeeklyCustomIteration(
            Appointment appointmentIterationTemplate,
            DateTime date,
            CustomIterationTemplate iteration)
        {
            var delta = (date - appointmentIterationTemplate.Begin.Date).Days / 7;
            if (iteration.Interruption == 0 || delta % iteration.Interruption != 0) { return false; }

            return HasWorkDaysGivenDayOfWeek(iteration.WorkDays, date.DayOfWeek);
        }

        /// <summary>
        /// Maps the weekday to one bit, 2 to the power of its DayOfWeek value: Sunday 1, Monday 2,
        /// up to Saturday 64. Then it tests whether that bit is set in workDays.
        /// </summary>
        private static bool HasWorkDaysGivenDayOfWeek(WorkDay workDays, DayOfWeek dayOfWeek)
        {
            var weekDayOfWeek = (WorkDay)(int)Math.Pow(2, (int)dayOfWeek);

            return (workDays & weekDayOfWeek) == weekDayOfWeek;
        }

        /// <summary>
        /// Counts whole calendar months between the first Begin and date, ignoring the day.
        /// Example: a first Begin in month 11 of one year and a date in month 2 of the next give 12
        /// + 2 - 11 = 3, which matches Interruption 1 or 3 but not 2. Interruption 0 never matches.
        /// </summary>
        public static bool CheckMonthlyCustomIteration(
            Appointment appointmentIterationTemplate,
            DateTime date,
            CustomIterationTemplate iteration)
        {
            var delta = (date.Year - appointmentIterationTemplate.Begin.Year) * 12 + date.Month - appointmentIterationTemplate.Begin.Month;

            if (iteration.Interruption == 0 || delta % iteration.Interruption != 0) { return false; }

            // With no explicit day numbers, the weekday and sequence rules apply; otherwise only
            // the listed days of the month count.
            if (iteration.Days.Count == 0)
            {
                if (iteration.IterationSequence == IterationSequence.Last)
                {
                    // WorkDaysValue 0 with sequence Last means the last calendar day of the month.
                    // Otherwise a listed weekday matches when date.Last for it falls on date's
                    // day.
                    if (iteration.WorkDaysValue == 0 && DateTime.DaysInMonth(date.Year, date.Month) == date.Day)
                    {
                        return true;
                    }

                    if (iteration.DaysOfWeek.Any(dayOfWeek => date.Last(dayOfWeek).Day == date.Day))
                    {
                        return true;
                    }
                }
                else if (iteration.IterationSequence == IterationSequence.First)
                {
                    // WorkDaysValue 0 with sequence First means the first day of the month.
                    if (iteration.WorkDaysValue == 0 && date.Day == 1)
                    {
                        return true;
                    }

                    // Only the first occurrence of a listed weekday in the month matches, which
                    // always falls within days 1 to 7.
                    if (date.Day <= 7 && iteration.DaysOfWeek.Any(dayOfWeek => dayOfWeek == date.DayOfWeek))
                    {
                        return true;
                    }
                }
                else
                {
                    // Other sequences pass their numeric value to GetDayInMonth for each listed
                    // weekday. Results equal to DateTime.MinValue are dropped, and a match needs
                    // the same day number as date.
                    return iteration.DaysOfWeek
                                    .Select(dayOfWeek => date.GetDayInMonth(dayOfWeek, (int)iteration.IterationSequence))
                                    .Where(result => result != DateTime.MinValue)
                                    .Any(result => result.Day == date.Day);
                }
            }
            else
            {
                // Explicit day numbers: a day such as 31 never matches in shorter months.
                if (iteration.Days.Contains(date.Day))
                {
                    return true;
                }
            }

            return false;
        }

        public static bool CheckYearlyCustomIteration(
            Appointment appointmentIterationTemplate,
            DateTime date,
            CustomIterationTemplate iteration)
        {
            // Counts whole years since the first Begin; Interruption 0 never matches. Every branch
            // below also requires date's month to equal iteration.Month. Example: Interruption 2
            // from a first Begin in year Y matches in Y, Y+2 and Y+4.
            var delta = date.Year - appointmentIterationTemplate.Begin.Year;

            if (iteration.Interruption == 0 || delta % iteration.Interruption != 0) { return false; }

            // Listed day numbers are checked first, whatever the sequence.
            if (iteration.Month == date.Month && iteration.Days.Contains(date.Day))
            {
                return true;
            }

            if (iteration.IterationSequence == IterationSequence.First)
            {
                // Sequence First matches any date in iteration.Month whose weekday is listed.
                if (iteration.Month == date.Month && iteration.DaysOfWeek.Contains(date.DayOfWeek))
                {
                    return true;
                }
            }
            else if (iteration.IterationSequence == IterationSequence.Last)
            {
                // Last and the numbered sequences use only the first listed weekday; with no
                // weekdays listed, First() throws InvalidOperationException.
                var tempDate = date.Last(iteration.DaysOfWeek.First());
                if (iteration.Month == date.Month && tempDate.Day == date.Day)
                {
                    return true;
                }
            }
            else
            {
                var tempDate = date.GetDayInMonth(
                    iteration.DaysOfWeek.First(),
                    (int)iteration.IterationSequence);
                if (tempDate != DateTime.MinValue && iteration.Month == date.Month && tempDate.Day == date.Day)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Loads participants without thumbnails before adding, which is how
        /// FilterIterationTemplates returns templates with participants.
        /// </summary>
        private static void AddIterationTemplateToList(
            Appointment appointmentIterationTemplate,
            int sessionId,
            List<Appointment> results)
        {
            appointmentIterationTemplate.LoadParticipants(sessionId, false, false);
            results.Add(appointmentIterationTemplate);
        }

        /// <summary>
        /// Appends AND (Category = 'a' OR Category = 'b') for the list, and nothing for an empty
        /// list. The element that First() returns, compared by reference, gets no leading OR.
        /// </summary>
        private static void AppendCategoriesToFilter(StringBuilder filter, List<Category> categories)
        {
            if (categories.Count() > 0)
            {
                filter.Append(" AND (");
                foreach (var category in categories)
                {
                    if (category != categories.First())
                    {
                        filter.Append(" OR ");
                    }

                    filter.AppendFormat("Category = '{0}'", EscapeSqlValue(category.Id));
                }

                filter.Append(")");
            }
        }

        /// <summary>
        /// Any non-deleted row with the category counts, templates included.
        /// </summary>
        public static bool ExistsAppointmentWithCategory(string categoryId)
        {
            using (var session = new DatabaseSession())
            {
                var filter = $"Category = '{EscapeSqlValue(categoryId)}' AND (IsDeleted is NULL OR IsDeleted=0)";
                return Datalayer.SelectDataObjectCount(session.SessionId, typeof(AppointmentDataObject), filter) > 0;
            }
        }

        /// <summary>
        /// Hard delete: the first row with the external id is removed through DeleteDataObject,
        /// unlike DeleteAppointment, which only sets IsDeleted. No sync item is queued here, and
        /// further rows with the same id stay.
        /// </summary>
        public static void DeleteAppointmentByExternalId(string externalId)
        {
            var filter = $"ExternalApiId='{EscapeSqlValue(externalId)}'";
            using (var session = new DatabaseSession())
            {
                var appointment = Datalayer.SelectDataObjects(session.SessionId, typeof(AppointmentDataObject), filter, false).FirstOrDefault();
                if (appointment != null)
                {
                    LogAppointmentContents(appointment);
                    Datalayer.DeleteDataObject(session.SessionId, appointment);
                }
            }
        }

        private static void LogAppointmentContents(AbstractDataObject appointment)
        {
            AppointmentDataObject appo = null;
            if (appointment is AppointmentDataObject)
            {
                appo = (AppointmentDataObject)appointment;
            }
        }
    }
}

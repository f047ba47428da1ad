/*
 * Static facade over the appointment, work shift, resource, participant and iteration
 * repositories, opening a DatabaseSession per call where needed and passing its id down. It keeps
 * at most one sync handler: SetSyncHandler subscribes to the handler's SyncReady event and
 * re-raises it as the static Synced event, and RunSync forwards to the handler. The load methods
 * fill a DayDataStorage with appointments and work shifts, and LoadWeek also merges iCal import
 * appointments into it. The save methods optionally unlock the appointment and log any appointment
 * without a resource or team member before writing it. The customer lookup fetches appointments in
 * batches of 20 ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using log4net;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.iCal;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Localization;

namespace EvmeVio.Application.Calendar.Services
{
    using Application = EvmeVio.Localization.Application;

    public static class AppointmentService
    {
        /// <summary>
        /// Contract for an external calendar synchronizer: it receives update and delete notices
        /// and a sync request, and raises SyncReady when a sync has produced results.
        /// </summary>
        public interface ICalendarSyncHandler
        {
            event EventHandler<EventArgs> SyncReady;
            void AppointmentUpdated(Appointment appointment);
            void AppointmentDeleted(Appointment appointment);

            void RunSync();
        }

        /// <summary>
        /// Holds the handler used by RunSync. A second SetSyncHandler call replaces this reference
        /// but leaves the first handler's SyncReady subscription in place; RemoveSyncHandler
        /// detaches one.
        /// </summary>
        private static ICalendarSyncHandler _syncHandler;

        /// <summary>
        /// Raised with the handler's own sender and args each time the registered handler raises
        /// SyncReady.
        /// </summary>
        public static event EventHandler<EventArgs> Synced;
        public static void SetSyncHandler(ICalendarSyncHandler handler)
        {
            _syncHandler = handler;
            handler.SyncReady += ObserverOnSyncReady;
        }

        /// <summary>
        /// Clears the stored handler whether or not the handler passed in is the current one.
        /// </summary>
        public static void RemoveSyncHandler(ICalendarSyncHandler handler)
        {
            handler.SyncReady -= ObserverOnSyncReady;
            _syncHandler = null;
        }

        private static void ObserverOnSyncReady(object sender, EventArgs eventArgs)
        {
            Synced?.Invoke(sender, eventArgs);
        }

        /// <summary>
        /// The logger is named after the declaring type, found through reflection because a static
        /// class has no instance to ask.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// One repository instance is shared by every caller of DeleteIterationWithInstances.
        /// </summary>
        private static readonly IterationRepository _iterationRepository = new IterationRepository();

        private static void NotifyUpdate(Appointment appointment)
        {
        }

        private static void NotifyDelete(Appointment appointment)
        {
        }

        private static void NotifyRunSync()
        {
            // Does nothing while no handler is registered.
            _syncHandler?.RunSync();
        }
        /// <summary>
        /// Calls GetCurrentUser on every access; the value is not cached.
        /// </summary>
        private static User CurrentUser => EvmeVioApplication.Instance.UserManager.GetCurrentUser();


        /// <summary>
        /// Checks if the one time operation of converting shadow iterations to live iterations has already been done
        /// </summary>
        /// <returns>True if it has been done, false otherwise</returns>
        public static bool IsShadowIterationTransformationFinished()
        {
            var dbProp = AppointmentRepository.GetShadowAppointmentTransformationFinishedProperty();
            if (dbProp == null)
            {
                return false;
            }
            else
            {
                bool propValue;
                // A missing property and a value that bool.TryParse rejects both yield false, so
                // this returns true only when a "true" value is stored (case-insensitive).
                if (bool.TryParse(dbProp.Value, out propValue))
                {
                    return propValue;
                }
                else
                {
                    return false;
                }
            }
        }

        public static void SetShadowIterationTransformationFinished()
        {
            Logger.Error("Ran into empty method: AppointmentService.SetShadowIterationTransformationFinished.");
        }


        public static void RunSync()
        {
            NotifyRunSync();
        }

        #region Fetch Methods

        /// <summary>
        /// Loads all appointments for the selected day
        /// </summary>
        /// <param name="date">The selected day</param>
        /// <param name="teamMember">The selected team member</param>
        /// <returns>A DayDataStorage object containing all appointments and worksheets for the selected user at the specified day</returns>
        public static DayDataStorage LoadDay(DateTime date, ITeamMember teamMember)
        {
            var data = new DayDataStorage();
            // AddRange enumerates the repository results inside the using block, so the lists are
            // filled before the session is disposed.
            using (var session = new DatabaseSession())
            {
                data.Appointments.AddRange(AppointmentRepository.GetAppointments(teamMember.TeamMemberId, date, session.SessionId, false));
                data.WorkShifts.AddRange(WorkshiftRepository.GetWorkShiftsAtDatetime(teamMember.TeamMemberId, date, session.SessionId));
            }
            return data;
        }


        /// <summary>
        /// Loads all shared resources for the selected day
        /// </summary>
        /// <param name="date">The selected day</param>
        /// <param name="resource">The selected resouce</param>
        /// <returns>A DayDataStorage object containing all appointments and worksheets for the selected resource at the specified day</returns>
        public static DayDataStorage LoadResourceDay(DateTime date, Resource resource)
        {
            var data = new DayDataStorage();
            using (var session = new DatabaseSession())
            {
                // Resource bookings are put into the Appointments list. Work shifts come from the
                // overload that takes no team member id.
                data.Appointments.AddRange(ResourceRepository.GetResourcesForDay(resource.Id, date, session.SessionId));
                data.WorkShifts.AddRange(WorkshiftRepository.GetWorkShiftsAtDatetime(date, session.SessionId));
            }
            return data;
        }


        /// <summary>
        /// Loads all appointments and worksheets in a spacific datetime period
        /// </summary>
        /// <param name="firstDay">Beginning of the desired period</param>
        /// <param name="lastDay">Ending of the desired period</param>
        /// <param name="teamMember">The selected team member</param>
        /// <returns>A DayDataStorage object containing all appointments and worksheets for the selected user at the specified period</returns>
        public static DayDataStorage LoadWeek(DateTime firstDay, DateTime lastDay, ITeamMember teamMember)
        {
            var result = new DayDataStorage();

            // The status bar text is updated before each stage and again when loading is done, so
            // after a failure it still shows the stage that was running.
            try
            {
                using (var session = new DatabaseSession())
                {
                    EvmeVioApplication.Instance.SetStatusBarText(String.Format(Application.StatusBar_LoadAppointmentsForDateSpan, firstDay.ToString(LocalizationProperties.LocalizedShortDatePattern), lastDay.ToString(LocalizationProperties.LocalizedShortDatePattern)));
                    result.Appointments.AddRange(AppointmentRepository.GetAppointmentDataForTimespan(teamMember.TeamMemberId, firstDay, lastDay, session.SessionId, false));
                    //Matching of database and updated imports
                    ICalService.Instance.MatchDatabaseWithImportAppointments(ref result, ICalService.Instance.GetAppointments(teamMember,firstDay,lastDay,session.SessionId), session.SessionId);

                    EvmeVioApplication.Instance.SetStatusBarText(String.Format(Application.StatusBar_LoadWorkshiftsForDateSpan, firstDay.ToString(LocalizationProperties.LocalizedShortDatePattern), lastDay.ToString(LocalizationProperties.LocalizedShortDatePattern)));
                    result.WorkShifts.AddRange(WorkshiftRepository.GetWorkShiftsForIntervall(teamMember.TeamMemberId, firstDay, lastDay, session.SessionId).ToList());

                    EvmeVioApplication.Instance.SetStatusBarText(String.Format(Application.StatusBar_LoadDateSpanDone, firstDay.ToString(LocalizationProperties.LocalizedShortDatePattern), lastDay.ToString(LocalizationProperties.LocalizedShortDatePattern)));
                }
            }
            catch (Exception x)
            {
                
                // The exception and its inner exception are written out for debugging, then the
                // exception is rethrown, so callers still see the failure.
                ApplicationHelperTools.SvensDebugs("ERROR LOADING WEEKDATA!" + "\r\n" + x + "\r\n" + x.InnerException);
                throw x;
            }
            

            return result;
        }

        public static bool ExistsAppointment(Appointment appointment)
        { return AppointmentRepository.ExistsAppointment(appointment); }

        /// <summary>
        /// Checks if there is an appointment for a user at a specospific time
        /// </summary>
        /// <param name="userId">The user ID of the user to check against</param>
        /// <param name="startDate">The time to check against</param>
        /// <returns>True if appointment exists, false otherwise</returns>
        public static bool ExistsAppointmentAtDatetime(string userId, DateTime startDate)
        {
            // Materializes the whole sequence just to count it.
            return GetAppointmentsAtDatetime(userId, startDate).ToList().Count > 0;
        }

        public static void DeleteAllFollwingAppointments(DateTime startDate, bool deleteIterations)
        {
            AppointmentRepository.DeleteAllFollwingAppointments(startDate, deleteIterations);
        }

        public delegate void AppointmentsLoadedCallbackDelegate(IEnumerable<Appointment> appointments);

        /// <summary>
        /// Runs the search on a new thread and calls the callback on that worker thread, not on the
        /// caller's thread; UI code has to marshal the result back. An exception thrown by the
        /// search is not caught here.
        /// </summary>
        public static void BeginGetAppointmentsForSearch(DateTime begin, DateTime end, AppointmentsLoadedCallbackDelegate appointmentsLoadedCallback)
        {
            var t = new Thread(() =>
                {
                    var appointments = GetAppointmentsForSearch(begin, end);
                    appointmentsLoadedCallback(appointments);
                });
            t.Start();
        }

        /// <summary>
        /// Same threading as BeginGetAppointmentsForSearch. Because Where is lazy, the weekday
        /// filter runs when the callback enumerates the result, and daysOfWeek is read on the
        /// worker thread.
        /// </summary>
        public static void BeginGetAppointments(DateTime begin, DateTime end, IEnumerable<DayOfWeek> daysOfWeek, Daytime daytime, List<Category> categories, IEnumerable<ITeamMember> teamMembers, AppointmentsLoadedCallbackDelegate appointmentsLoadedCallback)
        {
            var t = new Thread(() =>
                {
                    // An empty daysOfWeek means every weekday; otherwise results are filtered in
                    // memory by the weekday of Begin. If GetAppointments fails it returns null,
                    // and the callback then receives null.
                    var appointments = daysOfWeek.Any()
                        ? GetAppointments(begin, end, daytime, categories, teamMembers)?.Where(ap => daysOfWeek.Contains(ap.Begin.DayOfWeek))
                        : GetAppointments(begin, end, daytime, categories, teamMembers);

                    appointmentsLoadedCallback(appointments);
                });
            t.Start();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: O'Neil becomes
        /// O''Neil. Null stays null, and concatenation turns it into an empty literal ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Maps each of a customer's non-deleted appointment relations to its appointment. Relation
        /// ids are collected in a buffer that is flushed through FetchAppointments each time it
        /// reaches 20 and once more at the end. For example, 45 active relations give batches of
        /// 20, 20 and 5. Relations whose appointment is not returned are missing from the result.
        /// </summary>
        public static Dictionary<AppointmentCustomerRelation, Appointment> GetAppointmentCustomerRelationsWithAppointmentsForCustomer(int session, string customerId)
        {
            IDataLayer datalayer = EvmeVioApplication.Instance.Datalayer;

            Dictionary<AppointmentCustomerRelation, Appointment> result = new Dictionary<AppointmentCustomerRelation, Appointment>();
            IEnumerable<AppointmentCustomerRelation> appointmentCustomerRelations = datalayer.SelectDataObjects(session, typeof(AppointmentCustomerRelation), "CustomerId = '" + EscapeSqlValue(customerId) + "'", false).Cast<AppointmentCustomerRelation>();

            List<string> buffer = new List<string>();

            foreach (AppointmentCustomerRelation customerRelation in appointmentCustomerRelations)
            {
                if (customerRelation.IsDeleted)
                    continue;

                buffer.Add(customerRelation.AppointmentId);

                // FetchAppointments clears the buffer through the ref parameter, so the count
                // starts again from zero after each flush.
                if (buffer.Count() >= 20)
                    FetchAppointments(ref buffer, ref result, ref appointmentCustomerRelations, datalayer, session);
            }

            if (buffer.Count() > 0)
                FetchAppointments(ref buffer, ref result, ref appointmentCustomerRelations, datalayer, session);

            return result;
        }

        /// <summary>
        /// Builds a filter such as "(AppointmentId = 'a' OR AppointmentId = 'b')" from the buffered
        /// ids and loads the matching appointments ordered by DateBegin. Each returned appointment
        /// is paired with the first relation in the full relation sequence that has the same id.
        /// The buffer is cleared on every path that gets past the empty check.
        /// </summary>
        private static void FetchAppointments(ref List<string> fetchAppointmentBuffer, ref Dictionary<AppointmentCustomerRelation, Appointment> result, ref IEnumerable<AppointmentCustomerRelation> appointmentCustomerRelations, IDataLayer datalayer, int session)
        {
            if (fetchAppointmentBuffer.Count < 1)
                return;

            string appointmentIds = string.Empty;
            foreach (string appointmentId in fetchAppointmentBuffer)
            {
                if (appointmentIds == string.Empty)
                    appointmentIds = "(AppointmentId = '" + EscapeSqlValue(appointmentId) + "'";
                else
                    appointmentIds = appointmentIds + " OR AppointmentId = '" + EscapeSqlValue(appointmentId) + "'";
            }

            appointmentIds = appointmentIds + ")";

            // Canceled rows are kept even when they are flagged deleted; all other rows are kept
            // only when IsDeleted is NULL or 0.
            IEnumerable<AppointmentDataObject> appointments = datalayer.SelectDataObjects(session, typeof(AppointmentDataObject), appointmentIds + " AND (IsCanceled = 1 OR (IsDeleted is NULL OR IsDeleted=0))", "DateBegin ASC", false).Cast<AppointmentDataObject>();

            if (appointments == null || appointments.Count() < 1)
            {
                fetchAppointmentBuffer.Clear();
                return;
            }

            foreach (AppointmentDataObject appointment in appointments)
            {
                // Appointments with no title are left out of the result.
                if (string.IsNullOrEmpty(appointment.Title))
                    continue;

                AppointmentCustomerRelation appointmentCustomerRelation = appointmentCustomerRelations.FirstOrDefault(a => a.AppointmentId == appointment.AppointmentId);

                if (appointmentCustomerRelation == null) continue;

                // A relation already present as a key is not added again, so the first appointment
                // found for it is kept.
                if (!result.ContainsKey(appointmentCustomerRelation))
                {
                    if (!result.ContainsKey(appointmentCustomerRelation))
                        result.Add(appointmentCustomerRelation, Appointment.FromDataObject(appointment));
                }
            }

            fetchAppointmentBuffer.Clear();
        }

        /// <summary>
        /// Uses the repository overload without a session id; the overload below reuses the
        /// caller's session.
        /// </summary>
        public static Appointment GetAppointment(string appointmentId)
        {
            return AppointmentRepository.GetAppointment(appointmentId);
        }


        public static Appointment GetAppointment(int sessionId, string appointmentId)
        {
            return AppointmentRepository.GetAppointment(sessionId, appointmentId);
        }


        public static Appointment GetAppointmentByExternalId(string externalId, bool loadThumbnails, string teamMemberId="")
        {
            return AppointmentRepository.GetAppointmentByExternalId(externalId, loadThumbnails,teamMemberId);
        }
        
        public static Appointment GetAppointmentByExternalId(string externalId, int sessionId, bool loadThumbnails)
        {
            return AppointmentRepository.GetAppointmentByExternalId(externalId, sessionId, loadThumbnails);
        }


        public static Appointment GetUpcomingAppointment(string customerId)
        {
            return AppointmentRepository.GetUpcomingEvent(customerId);
        }

        public static IEnumerable<Appointment> GetAppointments(int sessionId, string user, DateTime date)
        {
            return AppointmentRepository.GetAppointments(sessionId, user, date);
        }
        public static IEnumerable<Appointment> GetAppointments(DateTime begin, DateTime end, IEnumerable<ITeamMember> teamMembers)
        {
            // The team members are copied into an array for the repository call.
            using (DatabaseSession session = new DatabaseSession())
            {
                return AppointmentRepository.GetAppointments(teamMembers.ToArray(), begin, end, session.SessionId, false);
            }
        }

        public static IEnumerable<Appointment> GetAppointmentsForSearch(DateTime begin, DateTime end)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                return AppointmentRepository.GetAppointmentsForSearchForm(begin, end, session.SessionId, false);
            }
        }


        public static IEnumerable<Appointment> GetAppointmentsAtDatetime(string userId, DateTime date)
        {
            return AppointmentRepository.GetAppointmentsAtDatetime(userId, date);
        }

        public static IEnumerable<Appointment> GetAppointmentsAtDatetime(string userId, DateTime startDate, DateTime endDate)
        {
            return AppointmentRepository.GetAppointmentsAtDatetime(userId, startDate, endDate);
        }

        public static IEnumerable<Appointment> GetAppointments(string userId, DateTime date, bool loadThumbnails)
        {
            return AppointmentRepository.GetAppointments(userId, date, loadThumbnails);
        }

        public static IEnumerable<Appointment> GetIterationTemplates()
        {
            // Select is lazy, so each data object is converted by Appointment.FromDataObject only
            // when the result is enumerated.
            return AppointmentRepository.GetIterationTemplates().Select(Appointment.FromDataObject);
        }
        
        public static IEnumerable<Appointment> GetIterationTemplates(DatabaseSession session)
        {
            return AppointmentRepository.GetIterationTemplates(session).Select(Appointment.FromDataObject);
        }

        public static IEnumerable<Appointment> GetIterationInstances(string templateId)
        {
            return AppointmentRepository.GetIterationInstances(templateId).Select(Appointment.FromDataObject);
        }


        public static IEnumerable<Appointment> GetIterationInstances(string templateId, DatabaseSession session)
        {
            return AppointmentRepository.GetIterationInstances(templateId, session).Select(Appointment.FromDataObject);
        }

        public static IEnumerable<Appointment> GetAppointments(DateTime begin, DateTime end, Daytime daytime, List<Category> categories, IEnumerable<ITeamMember> teamMembers)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                // Any error is logged and null is returned instead of rethrown, so callers must
                // handle a null sequence.
                try
                {
                    return AppointmentRepository.GetAppointments(teamMembers.ToArray(), begin, end, session.SessionId, false);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    return null;
                }
            }
        }

        static DateTime CreateDateTimeFromTimeSpan(TimeSpan timeSpan)
        {
            return new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        }

        /// <summary>
        /// Loads the associated participants of an existing appointment
        /// </summary>
        /// <param name="appointment">The provided appointment</param>
        public static void LoadParticipants(Appointment appointment)
        {
            // Fills the participants of the given appointment in place; nothing is returned.
            ParticipantsRepository.LoadParticipants(appointment);
        }

#endregion

#region Save Methods
        
        /// <summary>
        /// Loads the appointment and always writes a new lock for userId with the current time,
        /// whatever alreadyCheckedOut turns out to be. It returns null, with alreadyCheckedOut
        /// false, when no appointment has that id.
        /// </summary>
        public static Appointment LockAppointment(string appointmentId, out bool alreadyCheckedOut, string userId)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                Appointment appointment = GetAppointment(session.SessionId, appointmentId);

                if (appointment == null)
                {
                    alreadyCheckedOut = false;
                    return null;
                }

                // A lock counts as held when LockedByUser is set and the checkout happened no more
                // than 15 minutes ago. Checked out at 10:00, it still counts at 10:14 but not at
                // 10:16. The holder is not compared with userId, so a user's own lock also reports
                // true.
                alreadyCheckedOut = !string.IsNullOrEmpty(appointment?.LockedByUser);
                alreadyCheckedOut = alreadyCheckedOut && appointment.CheckedOutForEdit.AddMinutes(15) >= DateTime.Now;

                // Participants are loaded onto the returned object before it is saved in the same
                // session.
                appointment.LoadParticipants(session.SessionId, false, false);

                appointment.CheckedOutForEdit = DateTime.Now;
                appointment.LockedByUser = userId;
                CheckAppointmentDefinition(appointment);

                AppointmentRepository.SaveAppointment(appointment, session.SessionId);

                return appointment;
            }
        }

        /// <summary>
        /// When noChange is false, the passed object is unlocked, its checkout time is reset to
        /// DateTime.MinValue, and it is saved with its edits. When noChange is true, the stored
        /// copy is reloaded, unlocked and saved, which drops any edits held in the passed object
        /// and leaves its CheckedOutForEdit as stored.
        /// </summary>
        public static void UnlockAppointment(Appointment appointment, bool noChange, string userId)
        {
            if (!noChange)
            {
                appointment.Unlock(userId);
                appointment.CheckedOutForEdit = DateTime.MinValue;

                using (DatabaseSession session = new DatabaseSession())
                {
                    CheckAppointmentDefinition(appointment);
                    AppointmentRepository.SaveAppointment(appointment, session.SessionId);
                }
            }
            else
            {
                using (DatabaseSession session = new DatabaseSession())
                {
                    Appointment original = AppointmentRepository.GetAppointment(appointment.AppointmentId);
                    if (original != null)
                    {
                        original.Unlock(userId);
                        AppointmentRepository.SaveAppointment(original, session.SessionId);
                    }
                }
            }
        }

        public static void SaveAppointmentWithoutChangingParticipants(Appointment appointment, bool performUnlock, string userId)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                if(performUnlock)
                    appointment.Unlock(userId);

                CheckAppointmentDefinition(appointment);
                NotifyUpdate(appointment);
                AppointmentRepository.SaveAppointmentWithoutChangingParticipants(appointment, session.SessionId);
            }
        }

        public static void SaveAppointment(Appointment appointment, bool performUnlock, string userId)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                SaveAppointment(appointment, session.SessionId, performUnlock, userId);
            }
        }

        /// <summary>
        /// Order: optional unlock, then the definition check (it only logs and never blocks), then
        /// the update notice, then the save under the caller's session.
        /// </summary>
        public static void SaveAppointment(Appointment appointment, int sessionId, bool performUnlock, string userId)
        {
            if (performUnlock)
                appointment.Unlock(userId);

            CheckAppointmentDefinition(appointment);
            NotifyUpdate(appointment);
            AppointmentRepository.SaveAppointment(appointment, sessionId);
        }

        public static void SaveAppointmentWithParticipants(Appointment appointment, bool performUnlock, string userId)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                SaveAppointmentWithParticipants(appointment, session.SessionId, performUnlock, userId);
            }
        }

        /// <summary>
        /// The appointment is saved first, then each participant's attendance is updated in the
        /// same session.
        /// </summary>
        public static void SaveAppointmentWithParticipants(Appointment appointment, int sessionId, bool performUnlock, string userId)
        {
            if (performUnlock)
                appointment.Unlock(userId);

            CheckAppointmentDefinition(appointment);
            NotifyUpdate(appointment);
            AppointmentRepository.SaveAppointment(appointment, sessionId);
            foreach (var appointmentCustomerRelation in appointment.Participants)
            {
                appointment.UpdateSingleParticipantAttendance(appointmentCustomerRelation, sessionId);
            }
        }

        /// <summary>
        /// The unlock and the definition check happen before a session is opened. Saving the
        /// appointment and applying the added and removed participant lists is left to the
        /// appointment's own method.
        /// </summary>
        public static void SaveAppointmentWithParticipantLists(Appointment appointment, IEnumerable<AppointmentCustomerRelation> addedParticipants, IEnumerable<AppointmentCustomerRelation> removedParticipants, bool performUnlock, string userId)
        {
            if (performUnlock)
                appointment.Unlock(userId);

            CheckAppointmentDefinition(appointment);

            using (DatabaseSession session = new DatabaseSession())
            {
                NotifyUpdate(appointment);
                appointment.UpdateParticipantsAndSaveAppointment(addedParticipants, removedParticipants, session.SessionId);
            }
        }

        /// <summary>
        /// Only logs appointments without a resource or team member; callers go on to save them
        /// anyway.
        /// </summary>
        private static void CheckAppointmentDefinition(Appointment appointment)
        {
            if (!appointment.HasResourceOrTeamMember)
            {
                Logger.Error(String.Format("CalendarManager illegal appointment storage: ID = {0} UserId={1} Begin={2} End={3} #Participants={4}", 
                    appointment.AppointmentId ?? "null", appointment.TeamMemberId ?? "null", appointment.Begin, appointment.End, appointment.NumberOfParticipants));
            }
        }

        /// <summary>
        /// Moves one day's shifts and appointments to overwriteUserId. That user's existing shifts
        /// for the date are deleted first, so the shifts passed in replace them. Appointments in an
        /// online-booked category are left as they are. At the end, the target user is recorded as
        /// present for the date.
        /// </summary>
        public static void MoveDay(string originaluserId, string overwriteUserId, DateTime date, IEnumerable<WorkShift> workShifts, IEnumerable<Appointment> appointments)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                WorkshiftRepository.DeleteWorkShiftsForDay(overwriteUserId, date, session.SessionId);
                foreach (WorkShift ws in workShifts)
                {
                    ws.UserId = overwriteUserId;
                    ws.UpdateDb(session.SessionId);
                }

                foreach (Appointment apt in appointments)
                {
                    if (Category.IsOnlineBookedCategory(apt.CategoryId))
                    {
                        continue;
                    }

                    // A series is not reassigned as a whole. The template gets an exception for
                    // this occurrence, and a standalone copy owned by the target user is saved,
                    // linked back through IterationTemplateId.
                    if (apt.IsIterationTemplate)
                    {
                        // we need to override a iteration template
                        // override a iteration instance requires another link type
                        string originalId = apt.AppointmentId;
                        Appointment newAppointment = (Appointment)apt.Clone();
                        newAppointment.TeamMemberId = overwriteUserId;
                        newAppointment.ResourceId = apt.ResourceId;
                        newAppointment.IterationTemplateId = originalId;
                        newAppointment.IsIterationTemplate = false;
                        newAppointment.Begin = apt.ActualBegin;
                        newAppointment.End = apt.ActualEnd;
                        // Combines the occurrence's date with the template's time of day: for a
                        // template beginning at 09:00 and an occurrence starting at 10:30, this is
                        // 09:00 on the occurrence's day.
                        newAppointment.OrignalIterationDate = apt.ActualBegin.Date.Add(apt.Begin.TimeOfDay);

                        apt.AddIterationException(apt.ActualBegin, true, -1);

                        // The template is saved with its new exception before the copy is saved.
                        AppointmentRepository.SaveAppointment(apt, session.SessionId);
                        AppointmentRepository.SaveAppointment(newAppointment, session.SessionId);
                    }
                    else
                    {
                        apt.TeamMemberId = overwriteUserId;
                        AppointmentRepository.SaveAppointment(apt, session.SessionId);
                    }
                }

                AttendanceRepository.SaveTrainerAnwesenheit(overwriteUserId, date, DayScheduleType.PresentId,
                    -1);
            }
        }

        public static void DeleteAppointment(Appointment appointment, bool doNotify=true)
        {
            AppointmentRepository.DeleteAppointment(appointment);

            // When requested, the notice is sent only after the repository delete has returned.
            if(doNotify)
                NotifyDelete(appointment);
        }

        public static void DeleteIterationWithInstances(Appointment iterationTemplate)
        {
            _iterationRepository.DeleteIterationWithInstances(iterationTemplate);
        }

        public static bool ExistsAppointmentWithCategory(Category category)
        {
            // A null category returns false without querying.
            if (category == null)
                return false;

            return AppointmentRepository.ExistsAppointmentWithCategory(category.Id);
        }

#endregion

#region Copy Methods


        public static CalendarCopyHandler CreateCopyHandler()
        {
            return new CalendarCopyHandler(GetTeamMembers());
        }

        private static IEnumerable<ITeamMember> GetTeamMembers()
        {
            // Keeps active members for whom IsVisible is true, passing whether the member is the
            // current user. Where is lazy, so the filter, and the CurrentUser lookup for each
            // member, run when the copy handler enumerates the list.
            return EvmeVioApplication.Instance.UserManager.GetTeamMembers(false).Where(
                    tm => tm.IsActive && tm.IsVisible(tm.TeamMemberId == CurrentUser.Id));
        }
        
#endregion
        /// <summary>
        /// Returns the first non-deleted shift that covers the whole appointment, failing that the
        /// first one that covers its start, and otherwise null; the bounds are inclusive. With
        /// shifts 08–12 and 11–16, an appointment from 11:30 to 12:30 gets 11–16, and one from
        /// 11:30 to 17:00 gets 08–12.
        /// </summary>
        public static WorkShift GetPrimaryWorkshift(List<WorkShift> workshiftsOfTheDay, Appointment appointment)
        {
            
                if (workshiftsOfTheDay.Any(ws => !ws.IsDeleted && ws.Begin <= appointment.ActualBegin && ws.End >= appointment.ActualEnd))
                {
                    return workshiftsOfTheDay.FirstOrDefault(ws => !ws.IsDeleted && ws.Begin <= appointment.ActualBegin && ws.End >= appointment.ActualEnd);
                }
                else if (workshiftsOfTheDay.Any(ws => !ws.IsDeleted && ws.Begin <= appointment.ActualBegin && ws.End >= appointment.ActualBegin))
                {
                    return workshiftsOfTheDay.FirstOrDefault(ws => !ws.IsDeleted && ws.Begin <= appointment.ActualBegin && ws.End >= appointment.ActualBegin);
                }
                else
                    return null;
            
        }
    }
}

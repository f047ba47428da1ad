/*
 * Keeps one ICalWrapper for each team member that has an iCal source, refreshes them on a timer
 * and turns them into appointments. The private constructor builds the wrapper list, and each
 * wrapper downloads and loads its file as it is created. It then starts a one-shot timer whose
 * callback refreshes every wrapper, updates the status-bar icon and re-arms itself. GetICalFile is
 * the download step the wrappers call back into, using one static WebClient for all accounts.
 * MatchDatabaseWithImportAppointments and MergeDBAndImportAppointment fold imported appointments
 * into a day's stored ones, matching on AppointmentId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using log4net;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Localization;

namespace EvmeVio.Application.Calendar.iCal
{
    public class ICalService
    {
        private static ICalService _instance = null;
        /// <summary>
        /// Only ever replaced as a whole by CreateCalendarsForTeamMembers, never edited in place;
        /// the timer callback and GetAppointments iterate whichever list is current.
        /// </summary>
        private List<ICalWrapper> ICalCalendars;

        public static ICalService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ICalService();
                }
                return _instance;

            }
        }
        /// <summary>
        /// Runs on the first Instance read and blocks that caller until every team member's
        /// calendar file has been fetched and parsed.
        /// </summary>
        private ICalService()
        {
            var teamMembers = EvmeVioApplication.Instance.UserManager.GetTeamMembers();
            CreateCalendarsForTeamMembers(teamMembers);

            // A period of -1 makes the timer fire once, after 60 seconds. DoIcalRefresh re-arms it
            // when done, so refreshes do not overlap and each one starts 60 seconds after the
            // previous one finished.
            refreshIcal = new Timer(new TimerCallback(DoIcalRefresh), null, 60*1000, -1);

        }

        private void DoIcalRefresh(object state)
        {
            bool status = true;
            foreach (var cal in ICalCalendars)
            {
                // &= on bools does not short-circuit, so every calendar is refreshed even after
                // one fails, and status stays true only if all succeeded.
                status &= cal.RefreshCalendar();
            }

            // With no calendars the icon is left as CreateCalendarsForTeamMembers set it, which is
            // removed.
            if (ICalCalendars.Count > 0)
            {
                SetStatusBarIcon(status);
            }
            refreshIcal.Change(60*1000, -1);
        }

        private static WebClient _client = new WebClient();

        internal static bool GetICalFile(string teamMemberId, string teamMemberApiId, string iCalFile)
        {
            ApplicationHelperTools.RalnonorDebugs("Request for ICal-File for TeammemberID " + teamMemberId + " with ApiId " + teamMemberApiId + " to be written into " + iCalFile);
            return false;
        }


        /// <summary>
        /// Downloads account.Link into iCalFile and returns the helper's result. It returns false
        /// at once when the account went offline within the last 30 minutes, and on any exception.
        /// Example: an offline error at 10:00 sets LastOfflineOn, so calls until 10:30 return false
        /// without trying.
        /// </summary>
        internal static bool GetICalFile(string teamMemberId, ICSAccount account, string iCalFile)
        {
            if (account.LastOfflineOn.AddMinutes(30) > DateTime.Now)
            {
                return false;
            }

            try
            {
                // The client is static and used by all accounts, so credentials are cleared for an
                // anonymous account instead of being left over from the previous download.
                if (string.IsNullOrEmpty(account.Username))
                {
                    _client.Credentials = null;
                }
                else
                {
                    _client.Credentials = new NetworkCredential(account.Username, account.Password);
                }

                // _client is passed by ref, so the helper may replace the shared instance.
                var success = ApplicationHelperTools
                    .DownloadFileWithoutDelete(
                        ref _client,
                        account.Link,
                        iCalFile);
                return success;
            }
            catch (Exception exception)
            {
                // The Win32Exception is looked for on the exception itself and one level down.
                // This also catches a SocketException, a Win32Exception subclass, wrapped in
                // another exception.
                var win32Exception = exception as Win32Exception;
                if (win32Exception == null && exception.InnerException != null)
                {
                    win32Exception = exception.InnerException as Win32Exception;
                }

                // Only ErrorCode 10060 or 10061 starts the 30-minute pause checked at the top.
                // Every other failure is logged with both messages, and the next refresh tries
                // again.
                if (win32Exception != null
                    && (win32Exception.ErrorCode == 10061 || win32Exception.ErrorCode == 10060))
                {
                    account.LastOfflineOn = DateTime.Now;
                    LogManager
                        .GetLogger(typeof(ICalService))
                        .Error(
                            string.Format(EvmeVio.Localization.Application.ICalService_ICalDownloadError,
                                EvmeVioApplication.Instance.UserManager.GetTeamMember(teamMemberId).DisplayName,
                                exception.InnerException))
                        ;
                }
                else
                {
                    LogManager.GetLogger(typeof (ICalService)).Error(
                        string.Format(EvmeVio.Localization.Application.ICalService_GetIcalFileFailError,
                            exception.InnerException?.Message + "\r\n" + exception.Message),
                        exception);   
                }
                
            }

            return false;
        }

        /// <summary>
        /// An imported appointment whose AppointmentId is not yet in
        /// appointmentStorage.Appointments is added to that list as is; one that matches is merged
        /// and saved. Lookup is a linear scan for each imported item, and if the list holds
        /// duplicate ids only the first one is merged.
        /// </summary>
        internal void MatchDatabaseWithImportAppointments(
            ref DayDataStorage appointmentStorage,
            List<Appointment> appointmentsFromICal,
            int sessionId)
        {
            foreach (Appointment importedAppointment in appointmentsFromICal)
            {
                
                var matchingDatabaseAppointment =
                    appointmentStorage
                        .Appointments
                        .FirstOrDefault(a => a.AppointmentId == importedAppointment.AppointmentId);

                if (matchingDatabaseAppointment == null)
                    appointmentStorage.Appointments.Add(importedAppointment);
                else
                {
                    this.MergeDBAndImportAppointment(
                        ref matchingDatabaseAppointment, 
                        importedAppointment, 
                        sessionId);
                }
            }
        }

        private void MergeDBAndImportAppointment(
            ref Appointment matchingDatabaseAppointment, 
            Appointment importedAppointment, 
            int sessionId)
        {
            // Each listed field is overwritten with the imported value, nulls included, so values
            // edited on the database copy are replaced.
            matchingDatabaseAppointment.Begin = importedAppointment.Begin;
            matchingDatabaseAppointment.End = importedAppointment.End;
            matchingDatabaseAppointment.TeamMemberId = importedAppointment.TeamMemberId;
            matchingDatabaseAppointment.Title = importedAppointment.Title;
            matchingDatabaseAppointment.UnknownParticipantsString = importedAppointment.UnknownParticipantsString;
            matchingDatabaseAppointment.CategoryId = importedAppointment.CategoryId;
            matchingDatabaseAppointment.CRMLocationId = importedAppointment.CRMLocationId;
            matchingDatabaseAppointment.ExternalId = importedAppointment.ExternalId;
            matchingDatabaseAppointment.ExternalProperties = importedAppointment.ExternalProperties;
            matchingDatabaseAppointment.OnlineBookingExtensions = importedAppointment.OnlineBookingExtensions;
            matchingDatabaseAppointment.ManuallyEnteredNumberOfParticipants = importedAppointment.ManuallyEnteredNumberOfParticipants;
            matchingDatabaseAppointment.Note = importedAppointment.Note;
            matchingDatabaseAppointment.PublicNotes = importedAppointment.PublicNotes;
            matchingDatabaseAppointment.ResourceId = importedAppointment.ResourceId;

            //delete participants
            var participantsToDelete = new List<AppointmentCustomerRelation>();
            // Participants are compared by CustomerId. Database ones missing from the import are
            // deleted, imported ones missing from the database are inserted, and shared ones keep
            // their database record. Example: database {A, B} and import {B, C} deletes A, inserts
            // C and leaves B.
            foreach (var participant in matchingDatabaseAppointment.Participants)
            {
                if (importedAppointment.Participants.All(p => p.CustomerId != participant.CustomerId))
                {
                    participantsToDelete.Add(participant);
                }
            }


            //insert participants
            var participantsToInsert = new List<AppointmentCustomerRelation>();
            // Both lists are built before UpdateParticipantsAndSaveAppointment runs, so this loop
            // still sees the database participants unchanged.
            foreach (var importedParticipant in importedAppointment.Participants)
            {
                if (matchingDatabaseAppointment
                        .Participants
                        .All(p => p.CustomerId != importedParticipant.CustomerId))
                {
                    participantsToInsert.Add(importedParticipant);
                }
            }
            
            //save appointment
            matchingDatabaseAppointment.UpdateParticipantsAndSaveAppointment(participantsToInsert, participantsToDelete, sessionId, false);
        }

        /// <summary>
        /// Concatenates the events of every wrapper between from and to as freshly converted
        /// appointments, without loading participants.
        /// </summary>
        public List<Appointment> GetAppointments(DateTime from, DateTime to, int sessionId)
        {
            List<Appointment> appointments = new List<Appointment>();

            foreach (ICalWrapper cal in ICalCalendars)
            {
                appointments.AddRange(cal.GetAppointments(from, to, sessionId));
            }
            return appointments;
        }

        /// <summary>
        /// Same as the overload above, limited to wrappers whose team member id matches.
        /// Participants are then loaded for each result, one call per appointment.
        /// </summary>
        public List<Appointment> GetAppointments(ITeamMember teamMember, DateTime from, DateTime to, int sessionId)
        {
            List<Appointment> appointments = new List<Appointment>();

            foreach (ICalWrapper cal in ICalCalendars)
            {
                if (cal.TeamMember.TeamMemberId == teamMember.TeamMemberId)
                {
                    appointments.AddRange(cal.GetAppointments(from, to, sessionId));
                }
            }

            foreach (var appointment in appointments)
            {
                appointment.LoadParticipants(sessionId, false, false);
            }

            return appointments;
        }

        /// <summary>
        /// One file per team member id, so a rebuilt wrapper writes and reads the same file as the
        /// wrapper it replaces.
        /// </summary>
        private string CreateICalFilename(string teamMemberId)
        {
            return ApplicationHelperTools.ProcessPath(
                Path.Combine("$COMMON_USER_PATH", Path.Combine("iCal",teamMemberId + ".ics")));
        }

        public Dictionary<string, string> GetActiveAccounts()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            return result;
        }

        /// <summary>
        /// Rebuilds every wrapper from the current team members, whichever account changed, which
        /// downloads each calendar again.
        /// </summary>
        internal void RefreshAccountInfo(string teamMemberId, ICSAccount iCSAccount)
        {
            var teamMembers = EvmeVioApplication.Instance.UserManager.GetTeamMembers();
            CreateCalendarsForTeamMembers(teamMembers);
        }

        Timer refreshIcal;

        private void CreateCalendarsForTeamMembers(ITeamMember[] teamMembers)
        {
            // A new list is filled completely and only then assigned rather than cleared, so a
            // refresh already iterating the old list finishes on it.
            var calendars = new List<ICalWrapper>();
            bool status = true;
            bool hasICalCalendars = false;
            // An ICS account with a non-empty Link takes precedence over ICalApiId. Team members
            // with neither get no wrapper.
            foreach (ITeamMember tm in teamMembers)
            {
                if (tm.ICSAccount != null && !string.IsNullOrEmpty(tm.ICSAccount?.Link))
                {
                    hasICalCalendars = true;
                    var filename = CreateICalFilename(tm.TeamMemberId);
                    bool s;
                    calendars.Add(
                        new ICalWrapper(tm, tm.ICSAccount, filename, out s)
                        );
                    status &= s;
                }
                else if (!string.IsNullOrEmpty(tm.ICalApiId))
                {
                    hasICalCalendars = true;
                    var filename = CreateICalFilename(tm.TeamMemberId);
                    bool s;
                    calendars.Add(
                        new ICalWrapper(tm, tm.ICalApiId, filename, out s)
                        );
                    status &= s;
                }
            }
            ICalCalendars = calendars;
            // The icon shows the combined status of the initial downloads and is removed when no
            // team member has a source.
            if (hasICalCalendars)
            {
                SetStatusBarIcon(status);
            }
            else
            {
                RemoveStatusBarIcon();
            }
        }

        /// <summary>
        /// The "ICalService" key ties this icon to RemoveStatusBarIcon, which clears it by passing
        /// empty text and no image.
        /// </summary>
        internal static void SetStatusBarIcon(bool calendarStatus)
        {
            if (calendarStatus)
            {
                EvmeVioApplication.Instance.SetStatusBarIcon(EvmeVio.Localization.Application.ICalService_StatusOK,
                    "ICalService",
                    Properties.Resources.StatusBarICalServiceGreen);
            }
            else
            {
                EvmeVioApplication.Instance.SetStatusBarIcon(EvmeVio.Localization.Application.ICalService_StatusBad,
                    "ICalService",
                    Properties.Resources.StatusBarICalServiceRed);
            }
        }

        internal static void RemoveStatusBarIcon()
        {
            EvmeVioApplication.Instance.SetStatusBarIcon("", "ICalService", null);
        }
    }
}

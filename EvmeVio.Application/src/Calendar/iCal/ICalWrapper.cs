/*
 * Holds one team member's calendar source, either an ICS account or an API id, together with the
 * local file it is downloaded to and the parsed calendars. Both constructors set exactly one
 * source and refresh at once, reporting the result through success. ICalService later calls
 * RefreshCalendar on its timer and GetAppointments to read the events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DDay.iCal;
using EvmeVio.Application.Dongle.UserManagement;
using log4net;

namespace EvmeVio.Application.Calendar.iCal
{
    public class ICalWrapper
    {
        public string ICalFile;
        public ITeamMember TeamMember;
        public string TeamMemberApiId;
        public ICSAccount TeamMemberICSAccount;
        /// <summary>
        /// Null until a file has been loaded; a refresh that finds no file keeps the previous
        /// collection.
        /// </summary>
        public IICalendarCollection CalendarHub;

        public ICalWrapper(ITeamMember teamMember, string teamMemberAPIId, string pathToiCalFile, out bool success)
        {
            ICalFile = pathToiCalFile;
            TeamMember = teamMember;
            TeamMemberApiId = teamMemberAPIId;
            TeamMemberICSAccount = null;
            success = RefreshCalendar();
        }


        public ICalWrapper(ITeamMember teamMember, ICSAccount account, string pathToiCalFile, out bool success)
        {
            ICalFile = pathToiCalFile;
            TeamMember = teamMember;
            TeamMemberApiId = null;
            TeamMemberICSAccount = account;
            success = RefreshCalendar();
        }

        /// <summary>
        /// Returns an empty list until a calendar has loaded. Otherwise it converts the events from
        /// every calendar in the collection whose start falls between from and to, inclusive.
        /// </summary>
        public List<Appointment> GetAppointments(DateTime @from, DateTime to, int sessionId)
        {
            List<Appointment> appointments = new List<Appointment>();

            if (CalendarHub == null)
                return appointments;

            foreach (var cal in CalendarHub)
            {
                var newAppointments = cal
                    .Events
                    .Where(e => IsBetween(e, @from, to))
                    .Select(e => EventConverter.EventToAppointment(e, this.TeamMember, sessionId))
                    .ToList();
                appointments.AddRange(newAppointments);
            }
            return appointments;
        }

        /// <summary>
        /// Downloads first, then loads whatever file is on disk. If the download fails but an older
        /// file exists, that file is loaded and false is returned; if no file exists, CalendarHub
        /// is left unchanged. The ICS branch is taken whenever the account has a non-empty Link.
        /// </summary>
        public bool RefreshCalendar()
        {
            bool success = true;

            if (!string.IsNullOrEmpty(TeamMemberICSAccount?.Link))
            {
                success &= ICalService.GetICalFile(TeamMember.TeamMemberId, TeamMemberICSAccount, ICalFile);
                if (!File.Exists(ICalFile))
                {
                    LogManager.GetLogger(typeof(ICalWrapper))
                        .Error(string.Format("Failed to load calendar file {0}.", ICalFile));
                    return false;
                }
                CalendarHub = iCalendar.LoadFromFile(ICalFile);
            }
            else
            {
                success &= ICalService.GetICalFile(TeamMember.TeamMemberId, TeamMemberApiId, ICalFile);
                if (!File.Exists(ICalFile))
                {
                    LogManager.GetLogger(typeof(ICalWrapper))
                        .Error(string.Format("Failed to load calendar file {0}.", ICalFile));
                    return false;
                }
                CalendarHub = iCalendar.LoadFromFile(ICalFile);
            }
            return success;
        }



        private static bool IsBetween(IEvent theEvent, DateTime from, DateTime to)
        {
            return theEvent.Start.Date >= from && theEvent.Start.Date <= to;
        }
    }
}

/*
 * Reads and writes per-day schedule types for users through AttendanceRepository. It maps each
 * stored type id onto an entry of the DayScheduleTypes list held in the calendar configuration.
 * Ids that match no entry fall back to the entry with AbsentId. When a day has no entry at all,
 * the result depends on UseWorkShifts. The configuration sits in a static field shared by every
 * instance and is parsed from the "Calendar" user configuration the first time it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle.UserManagement;

namespace EvmeVio.Application.Calendar.Services
{
    public class AttendanceService
    {
        /// <summary>
        /// Null until Configuration is first read; after that it is kept and never reloaded here,
        /// so later changes to the stored "Calendar" configuration are not picked up.
        /// </summary>
        private static CalendarConfiguration _configuration;

        /// <summary>
        /// Lazily parses the stored XML on first access; every later read returns the same parsed
        /// object.
        /// </summary>
        public static CalendarConfiguration Configuration
        {
            get
            {
                if (_configuration == null)
                    _configuration = CalendarConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("Calendar"));
                return _configuration;
            }
        }

        /// <summary>
        /// Returns null while the application instance does not exist yet. It is rebuilt from the
        /// user manager on every read.
        /// </summary>
        public List<ITeamMember> VisibleTeamMembers
        {
            get
            {
                if (EvmeVioApplication.Instance == null)
                    return null;

                var currentUser = EvmeVioApplication.Instance.UserManager.GetCurrentUser();

                // IsVisible is told whether the member is the current user, so the rule for the
                // user's own entry can differ from the rule for the other members.
                var result = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false).Where(
                    t => t.IsVisible(t.TeamMemberId == currentUser.Id)).ToList();

                return result;
            }
        }

        /// <summary>
        /// Only dates that have at least one stored row appear as keys. A date with no row is
        /// missing from the dictionary rather than mapped to a default, so callers must handle
        /// absent keys. The sessionId is passed unchanged to the repository.
        /// </summary>
        public Dictionary<DateTime, DayScheduleType> GetAnwesenheitsDaten(string user, DateTime startDateTime, DateTime endDateTime, int sessionId = -1)
        {
            var anwesenheitsDaten = AttendanceRepository.GetSchichtDaten(user, startDateTime, endDateTime, sessionId);
            var result = new Dictionary<DateTime, DayScheduleType>();

            foreach (var schicht in anwesenheitsDaten)
            {
                // An unknown SchichtTypId maps to the Absent entry. If that entry is also missing
                // from the configuration, the value stored is null.
                var schichtTyp = Configuration.DefaultConfig.DayScheduleTypes.FirstOrDefault(st => st.Id == schicht.SchichtTypId)
                                 ?? Configuration.DefaultConfig.DayScheduleTypes.FirstOrDefault(st => st.Id == DayScheduleType.AbsentId);

                        // falls zu einem Datum mehrere Einträge vorhanden sind, gilt der als erstes in der Datenbank vorhandene eintrag und der wird auch angezeigt
                        if (!result.ContainsKey(schicht.Tag))
                        {
                            result.Add(schicht.Tag, schichtTyp);
                        }
            }

            return result;
        }

        /// <summary>
        /// Unlike GetAnwesenheitsDaten, a day without an entry still yields a type. For example,
        /// with UseWorkShifts set, an empty id becomes AbsentId; otherwise it becomes PresentId.
        /// </summary>
        public DayScheduleType GetAnwesenheit(string user, DateTime day, int sessionId = -1)
        {
            var schichtTypId = AttendanceRepository.GetFirstOrDefaultSchichtTypId(user, day, sessionId);

            if (string.IsNullOrEmpty(schichtTypId))
            {
                // falls der Anwender keine Einträge hatte, dann wird hier je nach Einstellung 
                // in der Konfiguration Anwesend oder fehlend eingetragen
                schichtTypId = Configuration.UseWorkShifts ? DayScheduleType.AbsentId : DayScheduleType.PresentId;
            }

            // Same fallback as in GetAnwesenheitsDaten: an id not configured resolves to the
            // Absent entry, and to null if that entry is missing too.
            var schichtTyp = Configuration.DefaultConfig.DayScheduleTypes.FirstOrDefault(st => st.Id == schichtTypId)
                             ?? Configuration.DefaultConfig.DayScheduleTypes.FirstOrDefault(st => st.Id == DayScheduleType.AbsentId);

            return schichtTyp;
        }

        public void SaveAttendance(string user, DateTime day, string scheduleType)
        {
            // Uses -1 as the session id, the same value the read methods use as their default.
            AttendanceRepository.SaveTrainerAnwesenheit(user, day, scheduleType, -1);
        }

        public List<ITeamMember> GetPresentTeamMembers(DateTime day)
        {
            var result = new List<ITeamMember>();
            // The session is opened before the UseWorkShifts check, so it is also created and
            // disposed on the early return.
            using (var session = new DatabaseSession())
            {
                if (!Configuration.UseWorkShifts)
                {
                    // Without work shifts, every team member counts as present, and no IsVisible
                    // filter is applied, unlike the shift path below.
                    return EvmeVioApplication.Instance.UserManager.GetTeamMembers(false).ToList();
                }

                foreach (var iTeamMember in VisibleTeamMembers)
                {
                    // All lookups reuse the one session opened above, rather than a separate
                    // session per member.
                    var id = AttendanceRepository.GetFirstOrDefaultSchichtTypId(iTeamMember.TeamMemberId, day, session.SessionId);
                    // Only an explicit PresentId counts. A member with no entry for the day
                    // returns a null or empty id and is left out.
                    if (id == DayScheduleType.PresentId)
                    {
                        result.Add(iTeamMember);
                    }
                }
                return result;
            }
        }

        public int GetVacationDaysForTeamMember(string teamMemberId, int year)
        {
            // Passes the year through unchanged and returns the repository's count as is.
            return AttendanceRepository.GetUrlaubstageForTeamMember(teamMemberId, year);
        }

        public int GetSicknessAbsenceDaysForTeamMember(string teamMemberId, int year)
        {
            return AttendanceRepository.GetKrankheitstageForTeamMember(teamMemberId, year);
        }
    }
}

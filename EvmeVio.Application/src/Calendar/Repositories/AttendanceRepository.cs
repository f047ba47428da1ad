/*
 * Reads and writes per-day attendance rows (Anwesenheit) for a team member. It lists rows over a
 * date range, finds the shift type for one day, sets that type by update or insert, and counts
 * vacation or sick days in a year. Public methods with a sessionId parameter treat -1 as "open a
 * DatabaseSession here and dispose it afterwards"; any other value runs on the caller's session
 * and leaves it open. Each SQL condition is built as text, and string values pass through
 * EscapeSqlValue before being quoted.
 */
namespace EvmeVio.Application.Calendar.Repositories
{
    using log4net;

    using EvmeVio.Application.Calendar.Configuration;
    using EvmeVio.Application.Database;

    using System;
    using System.Linq;

    internal static class AttendanceRepository
    {
        private static readonly ILog Logger =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Resolved through EvmeVioApplication.Instance on every access instead of being stored in
        /// a field.
        /// </summary>
        private static IDataLayer Datalayer => EvmeVioApplication.Instance.Datalayer;
        
        public static Anwesenheit[] GetSchichtDaten(string user, DateTime startDateTime, DateTime endDateTime, int sessionId = -1)
        {
            DatabaseSession session = null;
            if (sessionId == -1)
            {
                session = new DatabaseSession();
                sessionId = session.SessionId;
            }

            var result = GetTrainerSchichten(user, startDateTime, endDateTime, sessionId);
            session?.Dispose();
            
            // An empty array replaces a null result, so callers can iterate without a check.
            return result ?? new Anwesenheit[0];
        }

        public static string GetFirstOrDefaultSchichtTypId(string user, DateTime day, int sessionId=-1)
        {
            DatabaseSession session = null;
            if (sessionId == -1)
            {
                session = new DatabaseSession();
                sessionId = session.SessionId;
            }

            var result = AttendanceRepository.GetFirstOrDefaultTrainerSchicht(user, day, sessionId);
            session?.Dispose();
            
            // An empty string comes back when the member has no attendance row for that day;
            // otherwise the row's type id, which may itself be empty.
            return result == null ? "" : result.SchichtTypId;
        }

        public static void SaveTrainerAnwesenheit(string user, DateTime day, string scheduleType, int sessionId = -1)
        {
            DatabaseSession session = null;

            try
            {
                if (sessionId == -1)
                {
                    session = new DatabaseSession();
                    sessionId = session.SessionId;
                }

                // Update or insert: the day's row chosen by GetFirstOrDefaultTrainerSchicht is
                // reused, or a new one is started carrying the given day and user.
                var tSchicht = AttendanceRepository.GetFirstOrDefaultTrainerSchicht(user, day, sessionId) ?? new Anwesenheit { Tag = day, TeammemberId = user };
                
                tSchicht.SchichtTypId = scheduleType;

                // A positive DBId marks a row that is already stored, so it is updated; a new
                // object is inserted.
                if (tSchicht.DBId > 0)
                {
                    Datalayer.UpdateDataObject(sessionId, true, tSchicht);
                }
                else
                {
                    Datalayer.InsertDataObject(sessionId, tSchicht);
                }
            }
            catch (Exception exc)
            {
                // The error is logged and rethrown unchanged, and the finally block still disposes
                // a session opened here.
                Logger.Error(exc);
                throw;
            }
            finally
            {
                session?.Dispose();
            }
        }

        /// <summary>
        /// Searches from startDateTime to one minute before the same time on the next day, so from
        /// midnight it covers 00:00 through 23:59. BETWEEN is inclusive, so a row at exactly 23:59
        /// is found and one at the next midnight is not. The first row with a non-empty
        /// SchichtTypId wins. If no row has one, the first row is returned, or null when there are
        /// no rows.
        /// </summary>
        private static Anwesenheit GetFirstOrDefaultTrainerSchicht(string teamMemberId, DateTime startDateTime, int sessionId)
        {
            var datalayer = EvmeVioApplication.Instance.Datalayer;

            string condition = "TeammemberId = '" + EscapeSqlValue(teamMemberId) + "' AND Day BETWEEN " + datalayer.ConvertDateTime(startDateTime) + " AND " + datalayer.ConvertDateTime(startDateTime.AddDays(1).AddMinutes(-1));
            var entities = datalayer.SelectDataObjects(sessionId, typeof(Anwesenheit), condition);
            foreach (var entity in entities)
            {
                if (entity == null) return null;
                var dataEntry = (Anwesenheit)entity;
                if (!string.IsNullOrEmpty(dataEntry.SchichtTypId))
                {
                    return dataEntry;
                }
            }

            return entities.FirstOrDefault() as Anwesenheit;
        }

        private static Anwesenheit[] GetTrainerSchichten(string teamMemberId, DateTime startDateTime, DateTime endDateTime, int sessionId)
        {
            var datalayer = EvmeVioApplication.Instance.Datalayer;
            string condition = "TeammemberId = '" + EscapeSqlValue(teamMemberId) + "' AND Day BETWEEN " + datalayer.ConvertDateTime(startDateTime) + " AND " + datalayer.ConvertDateTime(endDateTime);
            return datalayer.SelectDataObjects(sessionId, typeof(Anwesenheit), condition).Cast<Anwesenheit>().ToArray();
        }

        public static int GetUrlaubstageForTeamMember(string teamMemberId, int year)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                return GetSchichtenEinteilungForTeamMember(teamMemberId, year, DayScheduleType.VacationId, session.SessionId);
            }
        }

        public static int GetKrankheitstageForTeamMember(string teamMemberId, int year)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                return GetSchichtenEinteilungForTeamMember(teamMemberId, year, DayScheduleType.SickId, session.SessionId);
            }
        }

        /// <summary>
        /// Counts the member's rows whose DayScheduleTypeId matches and whose Day falls in the
        /// given year. GetDatePart supplies the database's year-extraction expression. Each row
        /// counts once, so two rows on one day count as two.
        /// </summary>
        private static int GetSchichtenEinteilungForTeamMember(string teamMemberId, int year, string scheduleTypeId, int sessionId)
        {
            var condition = string.Format(
                "TeammemberId='{0}' AND DayScheduleTypeId='{1}' AND {2}={3}",
                EscapeSqlValue(teamMemberId),
                EscapeSqlValue(scheduleTypeId),
                Datalayer.GetDatePart(DatePart.Year, "Day"),
                year);

            return Datalayer.SelectDataObjectCount(sessionId, typeof(Anwesenheit), condition);
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles every single quote so the value stays inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

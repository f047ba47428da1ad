/*
 * Builds SQL filter strings for work shift records and passes them to the application's data layer
 * to count, load or delete rows. Filters combine date bounds, converted through ConvertDate or
 * ConvertDateTime, with an optional user, optional categories and, in the read queries, a check
 * that leaves out rows flagged IsDeleted. Overloads without a session id open a DatabaseSession
 * and delegate to the overload that takes one. Text values are embedded between single quotes
 * after passing through EscapeSqlValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Calendar.Repositories
{
  internal class WorkshiftRepository
  {
    private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(WorkshiftRepository));

    /// <summary>
    /// Read from the application singleton on every access rather than stored in this class.
    /// </summary>
    private static IDataLayer Datalayer
    {
      get { return EvmeVioApplication.Instance.Datalayer; }
    }

    /// <summary>
    /// Doubles each single quote so a value placed between quotes in a filter stays one string
    /// literal; for example O'Brien becomes O''Brien.
    /// </summary>
    private static string EscapeSqlValue(object value)
    {
      return Convert.ToString(value).Replace("'", "''");
    }

    /// <summary>
    /// Überprüft, ob bereits eine Arbeitszeit in der übergebenen Zeit existiert
    /// </summary>
    /// <param name="workShift">Zu überprüfende Arbeitszeit</param>
    /// <returns>Gibt true zurück, wenn eine Arbeitszeit existiert, ansonsten false</returns>
    public static bool ExistsWorkshift(WorkShift workShift)
    {
      using (DatabaseSession session = new DatabaseSession())
      {
        // Counts only shifts lying fully inside the given span: beginning at or after
        // workShift.Begin and ending at or before workShift.End. A shift that only partly overlaps
        // is not counted. ConvertDateTime keeps the time of day.
        string sqlString =
          "DateBegin >= " + Datalayer.ConvertDateTime(workShift.Begin) +
          " AND DateEnd <= " + Datalayer.ConvertDateTime(workShift.End) +
          " AND UserId = '" + EscapeSqlValue(workShift.UserId) + "' AND (IsDeleted is NULL OR IsDeleted=0)";
        return Datalayer.SelectDataObjectCount(session.SessionId , typeof (WorkShift), sqlString, false) > 0;
      }
    }

    /// <summary>
    /// Totals the shift lengths in minutes. The int cast truncates each shift separately, so shifts
    /// of 90.7 and 30.6 minutes give 90 + 30 = 120. With no matching shifts the sum is 0.
    /// </summary>
    public static int GetWorkingMinutsForTeamMember(string userId, DateTime from, DateTime to)
    {
      using (DatabaseSession session = new DatabaseSession())
      {
        string sqlString =
          "DateBegin >= " + Datalayer.ConvertDate(from) +
          " AND DateEnd < " + Datalayer.ConvertDate(to) +
          " AND UserId = '" + EscapeSqlValue(userId) + "'AND (IsDeleted is NULL OR IsDeleted=0)";
        return Datalayer.SelectDataObjects(session.SessionId, typeof(WorkShift), sqlString, "DateBegin ASC", false)
                        .Cast<WorkShift>()
                        .Sum(workShift => (int) (workShift.End - workShift.Begin).TotalMinutes);
      }
    }

    /// <summary>
    /// Lädt alle Arbeitszeiten, die zu dem Datum überlappen
    /// </summary>
    /// <param name="userId">Mitarbeite</param>
    /// <param name="date">Datum</param>
    /// <returns>Alle Arbeitszeiten, die den Datum überlappen</returns>
    public static IEnumerable<WorkShift> GetWorkShiftsAtDatetime(string userId, DateTime date)
    {
      // Passes the same date as both bounds, so the interval overload widens the range to that
      // whole calendar day.
      return GetWorkShiftsForIntervall(userId, date, date);
    }

    public static IEnumerable<WorkShift> GetWorkShiftsAtDatetime(string userId, DateTime date, int sessionId)
    {
      return GetWorkShiftsForIntervall(userId, date, date ,sessionId);
    }

    /// <summary>
    /// Lädt alle Arbeitszeiten zwischen den Zeiten from und to
    /// </summary>
    /// <param name="userId">TeamMember</param>
    /// <param name="from">Untere Zeitgrenze</param>
    /// <param name="to">Obere Zeitgrenze</param>
    /// <returns>Alle Arbeitszeiten in dem Zeitraum</returns>
    public static IEnumerable<WorkShift> GetWorkShiftsForIntervall(string userId, DateTime from, DateTime to)
    {
      using (DatabaseSession session = new DatabaseSession())
      {
        return GetWorkShiftsForIntervall(userId, from, to, session.SessionId );
      }
    }

    public static IEnumerable<WorkShift> GetWorkShiftsForIntervall(DateTime from, DateTime to)
    {
      using (DatabaseSession session = new DatabaseSession())
      {
        return GetWorkShiftsForIntervall(from, to, session.SessionId);
      }
    }

    public static IEnumerable<WorkShift> GetWorkShiftsForIntervall(string userId, DateTime from, DateTime to, int sessionId)
    {
      // Bounds are whole days: from midnight of from.Date up to, but not including, midnight after
      // to.Date. If from is 14:00 on day D and to is 09:00 on day D+2, the filter selects shifts
      // that begin at or after D 00:00 and end before D+3 00:00.
      string sqlString =
          "DateBegin >= " + Datalayer.ConvertDate(from.Date) +
          " AND DateEnd < " + Datalayer.ConvertDate(to.Date.AddDays(1)) +
          " AND UserId = '" + EscapeSqlValue(userId) + "' AND (IsDeleted is NULL OR IsDeleted=0)";
      return Datalayer.SelectDataObjects(sessionId, typeof(WorkShift), sqlString, "DateBegin ASC", false)
                      .Cast<WorkShift>();
    }

    /// <summary>
    /// Uses the same whole-day range as the per-user overload but matches shifts of all users.
    /// </summary>
    public static IEnumerable<WorkShift> GetWorkShiftsForIntervall(DateTime from, DateTime to, int sessionId)
    {
      string sqlString =
        "DateBegin >= " + Datalayer.ConvertDate(from.Date) +
        " AND DateEnd < " + Datalayer.ConvertDate(to.Date.AddDays(1)) +
        " AND (IsDeleted is NULL OR IsDeleted=0)";
      return Datalayer.SelectDataObjects(sessionId, typeof(WorkShift), sqlString, "DateBegin ASC", false)
                      .Cast<WorkShift>();
    }

    /// <summary>
    ///   Lädt alle Arbeitszeiten zu einem Zeitpunkt (Datum + Uhrzeit)
    /// </summary>
    /// <param name = "date">Zeitpunkt</param>
    /// <returns>IEnumerable mit allen WorkShift-Objekten, die zu dem übergebenen Zeitpunkt vorhanden sind</returns>
    public static IEnumerable<WorkShift> GetWorkShiftsAtDatetime(DateTime date)
    {
      using (DatabaseSession session = new DatabaseSession())
      {
        return GetWorkShiftsAtDatetime(date, session.SessionId);
      }
    }

    /// <summary>
    /// The time of day in date is ignored. Only shifts that both begin and end within date's
    /// calendar day are selected, so a shift crossing midnight is left out.
    /// </summary>
    public static IEnumerable<WorkShift> GetWorkShiftsAtDatetime(DateTime date, int sessionId)
    {
      string sqlString =
        "DateBegin >= " + Datalayer.ConvertDate(date.Date) +
        " AND DateEnd < " + Datalayer.ConvertDate(date.Date.AddDays(1)) +
        " AND (IsDeleted is NULL OR IsDeleted=0)";
      return Datalayer.SelectDataObjects(sessionId, typeof (WorkShift), sqlString, "DateBegin ASC", false)
        .Cast<WorkShift>();
    }

    public static IEnumerable<WorkShift> GetWorkShiftsAtDatetime(string userId,
        DateTime startDate, DateTime endDate, IEnumerable<string> categoryIds)
    {
      using (DatabaseSession session = new DatabaseSession())
      {
        StringBuilder sqlString = new StringBuilder();
        // The lower bound is cut back to midnight of startDate. endDate keeps its time and is
        // inclusive.
        sqlString.Append(
          "DateBegin >= " + Datalayer.ConvertDateTime(startDate.Date) +
          " AND DateEnd <= " + Datalayer.ConvertDateTime(endDate) +
          " AND UserId = '" + EscapeSqlValue(userId) + "' AND (IsDeleted is NULL OR IsDeleted=0)");

        // Materialises the ids once, so Any, the loop and First do not enumerate the source
        // repeatedly.
        var enumerable = categoryIds as string[] ?? categoryIds.ToArray();
        // With no category ids, no category condition is added and every category matches.
        if (enumerable.Any())
        {
          sqlString.Append(" AND (");
          foreach (string categoryId in enumerable)
          {
            // Each id except the first is preceded by OR. For ids a, b, c this gives (Category =
            // 'a' OR Category = 'b' OR Category = 'c').
            if (categoryId != enumerable.First())
            {
              sqlString.Append(" OR ");
            }
            sqlString.AppendFormat("Category = '{0}'", EscapeSqlValue(categoryId));
          }
          sqlString.Append(")");
        }
        return Datalayer.SelectDataObjects(session.SessionId, typeof(WorkShift), sqlString.ToString(), "DateBegin ASC", false).Cast<WorkShift>();
      }
    }

    /// <summary>
    /// Löscht alle WorkShift-Objekte, die am übergebenen Tag vorhanden sind
    /// </summary>
    /// <param name="userId">TeamMember</param>
    /// <param name="date">Zieldatum</param>
    public static void DeleteWorkShiftsForDay(string userId, DateTime date)
    {
      using (DatabaseSession session = new DatabaseSession())
      {
        DeleteWorkShiftsForDay(userId, date, session.SessionId);
      }
    }

    public static void DeleteWorkShiftsForDay(string userId, DateTime date, int sessionId)
    {
      // Unlike the read queries, this filter has no IsDeleted condition, so rows on that day are
      // deleted whether flagged or not.
      string sqlString =
        "DateBegin >= " + Datalayer.ConvertDate(date) +
        " AND DateEnd < " + Datalayer.ConvertDate(date.AddDays(1)) + " AND UserId = '" + EscapeSqlValue(userId) + "'";
      Datalayer.DeleteDataObjects(sessionId, typeof (WorkShift), sqlString);
    }

    /// <summary>
    /// Within one session, deletes three kinds of records: work shifts that begin strictly after
    /// startDate (time included), Anwesenheit rows from startDate's day onward, and week overview
    /// cache items from the start of that week onward.
    /// </summary>
    public static void DeleteAllFollowingWorkShifts(DateTime startDate)
    {
      using (DatabaseSession session = new DatabaseSession())
      {
        string workShiftQueryPart = "DateBegin > " + Datalayer.ConvertDateTime(startDate);
        string anwesenheitQueryPart = "Day >= " + Datalayer.ConvertDate(startDate.Date);

        Datalayer.DeleteDataObjects(session.SessionId, typeof (WorkShift), workShiftQueryPart);
        Datalayer.DeleteDataObjects(session.SessionId, typeof (Anwesenheit), anwesenheitQueryPart);
        // Cache items are loaded with a parameterised query and deleted one at a time.
        // GetFirstDayOfWeek moves the bound back, so items for the whole week containing startDate
        // are removed as well.
        foreach (var item in Datalayer.SelectDataObjects(session.SessionId, typeof (WeekOverviewCacheItem), "Date >= @date", null, null, -1, true,
          new[] { Datalayer.Connector.CreateParameter(DataFieldTypes.Date, "@date", startDate.GetFirstDayOfWeek()) }))
          Datalayer.DeleteDataObject(session.SessionId, item);
      }
    }
  }
}

/*
 * Stores rendered week overviews as XML text keyed by a Parameter string. The day each entry
 * belongs to is kept in Date, so all entries of one day can be dropped together. Callers check or
 * read by key, insert new entries, and remove them by day or all at once. Each method opens its
 * own DatabaseSession.
 */
using System;
using System.Linq;
using log4net;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Calendar.Repositories
{
    public static class WeekOverviewCacheRepository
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
        /// True as soon as at least one entry has this exact Parameter.
        /// </summary>
        public static bool IsWeekOverviewChached(string parameter)
        {
            using (var session = new DatabaseSession())
            {
                var condition = "Parameter = '" + EscapeSqlValue(parameter) + "'";
                return Datalayer.SelectDataObjectCount(session.SessionId, typeof (WeekOverviewCacheItem), condition) > 0;
            }
        }

        public static string GetCachedWeekOverview(string parameter)
        {
            using (var session = new DatabaseSession())
            {
                var condition = "Parameter = '" + EscapeSqlValue(parameter) + "'";
                var items = Datalayer.SelectDataObjects(session.SessionId, typeof (WeekOverviewCacheItem), condition).Cast<WeekOverviewCacheItem>();
                // The first matching entry's XML, or an empty string when nothing is cached under
                // the key.
                return items.Any() ? items.First().Xml : String.Empty;
            }
        }

        /// <summary>
        /// Inserts without looking for an existing entry, so caching one key twice leaves two rows
        /// and GetCachedWeekOverview returns whichever comes first. Date keeps only the day part so
        /// RemoveWeekOverviewCacheItems can match it by equality.
        /// </summary>
        public static void CacheWeekOverview(DateTime date, string parameter, string xml)
        {
            var cachedWeekOverview = new WeekOverviewCacheItem
                                         {
                                             Date = date.Date,
                                             Parameter = parameter,
                                             Xml = xml
                                         };
            using (var session = new DatabaseSession())
            {
                Datalayer.InsertDataObject(session.SessionId, cachedWeekOverview);
            }
        }

        /// <summary>
        /// Entfernt die für einen bestimmten Tag zwischengespeicherten Wochenübersichten.
        /// </summary>
        public static void RemoveWeekOverviewCacheItems(DateTime date)
        {
            using (var session = new DatabaseSession())
            {
                Datalayer.DeleteDataObjects(session.SessionId, typeof(WeekOverviewCacheItem), "Date = "+Datalayer.ConvertDate(date.Date));
            }
        }

        public static void ClearWeekOverviewCache()
        {
            using (var session = new DatabaseSession())
            {
                // Passes a null condition instead of the per-day filter used by
                // RemoveWeekOverviewCacheItems.
                Datalayer.DeleteDataObjects(session.SessionId, typeof (WeekOverviewCacheItem), null);
            }
        }

        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}

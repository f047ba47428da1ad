/*
 * Passes every call straight to WeekOverviewCacheRepository, which holds cached week-overview XML
 * keyed by a parameter string. Callers check for, read and store entries, and can drop them for a
 * date or all at once.
 */
using System;
using EvmeVio.Application.Calendar.Repositories;

namespace EvmeVio.Application.Calendar.Services
{
    public static class WeekOverviewCacheService
    {
        public static bool IsWeekOverviewChached(string parameter)
        {
            return WeekOverviewCacheRepository.IsWeekOverviewChached(parameter);
        }

        public static string GetCachedWeekOverview(string parameter)
        {
            return WeekOverviewCacheRepository.GetCachedWeekOverview(parameter);
        }

        public static void CacheWeekOverview(DateTime date, string parameter, string xml)
        {
            WeekOverviewCacheRepository.CacheWeekOverview(date, parameter, xml);
        }

        public static void RemoveWeekOverviewCacheItems(DateTime date)
        {
            // WorkshiftService.UpdateWorkShift calls this removal with the first day of the
            // shift's week.
            WeekOverviewCacheRepository.RemoveWeekOverviewCacheItems(date);
        }

        public static void ClearWeekOverviewCache()
        {
            WeekOverviewCacheRepository.ClearWeekOverviewCache();
        }
    }
}

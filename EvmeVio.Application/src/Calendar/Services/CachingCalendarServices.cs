/*
 * Keeps a process-wide cache for one day, holding appointments with their participants and work
 * shifts. The cache is reloaded when another date is asked for, after InvalidateCache, or when it
 * is older than five seconds. The public load methods call ValidateCache first and then filter the
 * cached day by team member or resource. A reload fetches the day's appointments and attaches
 * participants from a relation lookup. It then adds the recurring templates that
 * FilterIterationTemplates finds visible for the date, with their participants fetched in blocks,
 * and finally the work shifts. All state lives in static fields, and a flag makes concurrent
 * callers wait for a running load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Localization;
using log4net;

namespace EvmeVio.Application.Calendar.Services
{
    public static class CachingCalendarServices
    {
        /// <summary>
        /// Outcome of CheckCacheForExistingInstance: the cache can't answer, or the day already
        /// holds (or does not hold) an instance made from the template.
        /// </summary>
        public enum CacheReply
        {
            CacheInvalid,
            AppointmentExists,
            AppointmentNotFound
        }

        /// <summary>
        /// Value of DateTime.Now.Ticks when the last load finished; 0 forces a reload.
        /// </summary>
        private static long DayDataCacheTimeStamp;
        private static DateTime DayDataCacheDate;
        /// <summary>
        /// Appointment id to participant relations for the cached day. It is replaced on each
        /// reload.
        /// </summary>
        private static Dictionary<string, List<AppointmentCustomerRelation>> CustomerRelationCache;
        /// <summary>
        /// 50,000,000 ticks of 100 ns each equals 5 seconds. For example, data stamped at tick T is
        /// reloaded on the first check after tick T + 50,000,000.
        /// </summary>
        private const long cacheInvalidationInTicks = 50000000;
        private static DayDataStorage DayDataCache;
        /// <summary>
        /// Set while ReLoadDayDataCache runs. Other callers poll it instead of starting a second
        /// load.
        /// </summary>
        private static bool cacheAlreadyLoading;

        /// <summary>
        /// Work shifts are filtered by UserId and appointments by TeamMemberId. Both are copied
        /// into new lists, so callers can change these lists without touching the cache.
        /// </summary>
        public static DayDataStorage LoadDayWithCache(DateTime date, ITeamMember teamMember)
        {
            ValidateCache(date);
            return new DayDataStorage
            {
                Appointments = DayDataCache.Appointments.Where(a => a.TeamMemberId == teamMember.TeamMemberId).ToList(),
                WorkShifts = DayDataCache.WorkShifts.Where(w => w.UserId == teamMember.TeamMemberId).ToList()
            };
        }

        /// <summary>
        /// Appointments are filtered by resource, but WorkShifts is the cache's own list of all
        /// shifts for the day, not a copy.
        /// </summary>
        public static DayDataStorage LoadResourceDayWithCache(DateTime date, Resource resource)
        {
            ValidateCache(date);
            return new DayDataStorage
            {
                Appointments = DayDataCache.Appointments.Where(a => a.ResourceId == resource.Id).ToList(),
                WorkShifts = DayDataCache.WorkShifts
            };
        }

        /// <summary>
        /// The Where is deferred. It runs when the caller enumerates, over the appointment list the
        /// cache held at call time.
        /// </summary>
        public static IEnumerable<Appointment> GetResourcesForDayWithCaching(Resource resource, DateTime day)
        {
            ValidateCache(day);
            return DayDataCache.Appointments.Where(a => a.ResourceId == resource.Id);
        }

        /// <summary>
        /// Leaves the data in place. Setting the timestamp to zero makes the age test in
        /// ValidateCache fail, so the next request reloads even for the same date.
        /// </summary>
        public static void InvalidateCache()
        {
            DayDataCacheTimeStamp = 0;
        }

        private static void ValidateCache(DateTime date)
        {
            // The date is compared as a full DateTime. For example, 10:00 and 00:00 on the same
            // day count as different dates and trigger a reload.
            if (DayDataCache == null || DayDataCacheDate != date || DateTime.Now.Ticks - cacheInvalidationInTicks > DayDataCacheTimeStamp)
            {
                ReLoadDayDataCache(date);
            }
        }

        /// <summary>
        /// Uses the same validity test as ValidateCache but never reloads. During a reload started
        /// by ValidateCache, the old cache still fails that test, so callers get CacheInvalid.
        /// </summary>
        public static CacheReply CheckCacheForExistingInstance(Appointment iterationTemplate, DateTime date)
        {
            if (DayDataCache == null || DayDataCacheDate != date || DateTime.Now.Ticks - cacheInvalidationInTicks > DayDataCacheTimeStamp)
            {
                return CacheReply.CacheInvalid;
            }

            if (!DayDataCache.Appointments.Any(a => a.IterationTemplateId == iterationTemplate.AppointmentId))
            {
                return CacheReply.AppointmentNotFound;
            }

            return CacheReply.AppointmentExists;
        }

        private static void ReLoadDayDataCache(DateTime date)
        {
            // A second caller waits in 50 ms steps until the running load finishes and then checks
            // again, reloading if that load was for another date.
            if (cacheAlreadyLoading)
            {
                while (cacheAlreadyLoading)
                {
                    // kurz warten wir sind schon am laden
                    Thread.Sleep(50);
                }
                ValidateCache(date);
                return;
            }

            // The flag is reset when the load ends, whether it succeeds or throws.
            cacheAlreadyLoading = true;
            try
            {
            // Data is built into a local object and swapped in only at the end. Readers keep the
            // previous complete day until then, and if any step throws, the old cache and its
            // timestamp stay as they were.
            var localCache = new DayDataStorage();

            using (var session = new DatabaseSession())
            {
                EvmeVioApplication.Instance.SetStatusBarText(
                    string.Format(EvmeVio.Localization.Application.StatusBar_LoadAppointmentsForDate,
                                  date.ToString(LocalizationProperties.LocalizedShortDatePattern)));
                localCache.Appointments.AddRange(AppointmentRepository.GetAppointments(date, session.SessionId));

                EvmeVioApplication.Instance.SetStatusBarText(string.Format(EvmeVio.Localization.Application.StatusBar_LoadParticipantsByDate,
                                                                             date.ToString(
                                                                                 LocalizationProperties.
                                                                                     LocalizedShortDatePattern)));
                // Relations are loaded for the span from date to date + 1 day. The static field is
                // also read by AddIterationTemplateToList.
                CustomerRelationCache = AppointmentRepository.LoadAppointmentCustomerRelationsForTimespan(
                    session.SessionId,
                    date,
                    date.AddDays(1));

                // Relations whose key matches no loaded appointment are skipped. Their
                // appointments may still be recurring templates, which get participants separately
                // below.
                foreach (var relationDataObject in CustomerRelationCache)
                {
                    var matchingAppointment = localCache.Appointments.FirstOrDefault(r => r.AppointmentId ==
                                                                                          relationDataObject.Key);
                    if (matchingAppointment != null)
                    {
                        foreach (var appointmentCustomerRelation in relationDataObject.Value)
                        {
                            matchingAppointment.Participants.Add(appointmentCustomerRelation);
                        }
                        // A count mismatch is only logged. The appointment stays in the cache with
                        // the participants that were found.
                        if (matchingAppointment.NumberOfParticipants != matchingAppointment.Participants.Count)
                        {
                            LogManager.GetLogger(typeof (CachingCalendarServices)).Error(
                                "Could not load expected number of participants in appointment " +
                                matchingAppointment.AppointmentId + "@" + matchingAppointment.Begin);
                        }
                    }
                }

                EvmeVioApplication.Instance.SetStatusBarText(EvmeVio.Localization.Application.StatusBar_LoadIterationTemplates);
                var iterationTemplates =
                    AppointmentRepository.LoadRecurringAppointmentsWithoutIterationFilter(date, date.AddDays(1),
                                                                                          session.SessionId, "").ToList();
                // Visible templates go into the same appointment list, so the per-member and
                // per-resource filters return them alongside stored appointments.
                localCache.Appointments.AddRange(FilterIterationTemplates(date, iterationTemplates, session.SessionId));

                EvmeVioApplication.Instance.SetStatusBarText(string.Format(EvmeVio.Localization.Application.StatusBar_Workshifts,
                                                                             date.ToString(
                                                                                 LocalizationProperties.
                                                                                     LocalizedShortDatePattern)));
                localCache.WorkShifts.AddRange(WorkshiftRepository.GetWorkShiftsAtDatetime(date, session.SessionId));
            }
            // The timestamp is taken after all queries, so the five-second window starts when the
            // load ends.
            DayDataCacheTimeStamp = DateTime.Now.Ticks;
            DayDataCacheDate = date;
            DayDataCache = localCache;
            }
            finally
            {
                cacheAlreadyLoading = false;
            }
            // This line runs only after a load that did not throw, because an exception leaves the
            // method in the finally block. The waiting path returns before reaching it.
            EvmeVioApplication.Instance.SetStatusBarText(EvmeVio.Localization.Application.StatusBar_DayCacheLoaded);
        }

        /// <summary>
        /// Keeps the input order. Visibility is checked for every template first; participants are
        /// then fetched only for the templates that passed.
        /// </summary>
        public static IEnumerable<Appointment> FilterIterationTemplates(DateTime date,
            IEnumerable<Appointment> appointmentIterationTemplates,
            int sessionId)
        {
            var result = new List<Appointment>();
            
            var matchingTemplates = new List<Appointment>();
            foreach (var appointmentIterationTemplate in appointmentIterationTemplates)
            {
                if (IsIterationTemplateVisible(appointmentIterationTemplate, date, sessionId))
                {
                    matchingTemplates.Add(appointmentIterationTemplate);
                }
            }

            // The ref list is filled in place and never reassigned.
            GroupedLoadingOfParticipantsForRecurringAppointments(ref matchingTemplates, sessionId);

            result.AddRange(matchingTemplates);
            return result;            
        }

        /// <summary>
        /// Relations are appended to each template's existing Participants. A relation goes to the
        /// first template with the same AppointmentId.
        /// </summary>
        private static void GroupedLoadingOfParticipantsForRecurringAppointments(ref List<Appointment> listOfRecurringAppointmentsToFillWithCustomers,
            int sessionId)
        {
            var appointmentIdsToLoad = new List<string>();
            var loadedCustomerRelations = new List<AppointmentCustomerRelation>();
            const int numberOfElementsToLoadAtOneTime = 20;

            // Create Blocks of appointment ids that we will load in one querey at a time 
            // to match all customers in one pass
            int loadCounter = 0;
            foreach (var appointmentIterationTemplate in listOfRecurringAppointmentsToFillWithCustomers)
            {
                appointmentIdsToLoad.Add(appointmentIterationTemplate.AppointmentId);
                loadCounter++;

                // For example, 45 templates cause three queries: blocks of 20 and 20 here, then
                // the remaining 5 after the loop.
                if (loadCounter == numberOfElementsToLoadAtOneTime)
                {

                    loadedCustomerRelations.AddRange(GetBlockOfCustomerRelations(appointmentIdsToLoad, sessionId));
                    loadCounter = 0;
                    appointmentIdsToLoad.Clear();
                }
            }

            // load the remaining customer relations
            if (appointmentIdsToLoad.Count > 0)
            {
                loadedCustomerRelations.AddRange(GetBlockOfCustomerRelations(appointmentIdsToLoad, sessionId));
            }

            // match the customer relations with the temporary appointments
            foreach (var relation in loadedCustomerRelations)
            {
                var matchingTemplate =
                    listOfRecurringAppointmentsToFillWithCustomers.FirstOrDefault(r => r.AppointmentId == relation.AppointmentId);
                if (matchingTemplate != null)
                {
                    matchingTemplate.Participants.Add(relation);
                }
            }
        }

        /// <summary>
        /// Builds one OR filter across all ids. Single quotes are doubled, so ids a and b give
        /// AppointmentId='a' OR AppointmentId='b'. A null id concatenates as empty text. A null
        /// result from the data layer becomes an empty array.
        /// </summary>
        private static IEnumerable<AppointmentCustomerRelation> GetBlockOfCustomerRelations(List<string> listofIdsToGet, int sessionKey)
        {
            string sqlWhere = string.Empty;
            foreach (var id in listofIdsToGet)
            {
                var escapedId = id == null ? id : id.Replace("'", "''");
                if (string.IsNullOrEmpty(sqlWhere))
                    sqlWhere = "AppointmentId='" + escapedId + "'";
                else
                    sqlWhere = sqlWhere + " OR AppointmentId='" + escapedId + "'";
            }

            var Objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionKey, typeof(AppointmentCustomerRelation), sqlWhere, null, false);
            return Objects == null ? new AppointmentCustomerRelation[0] : Objects.Cast<AppointmentCustomerRelation>();
        }

        private static void AddIterationTemplateToList(Appointment appointmentIterationTemplate, int sessionId, List<Appointment> results)
        {
            var matchingCustomerRelations =
                CustomerRelationCache.FirstOrDefault(c => c.Key == appointmentIterationTemplate.AppointmentId);
            AddCustomerRelations(appointmentIterationTemplate, matchingCustomerRelations);
            if (appointmentIterationTemplate.ActualBegin.Date != appointmentIterationTemplate.Begin.Date)
            {
                LoadParticipants(sessionId, appointmentIterationTemplate);
            }

            results.Add(appointmentIterationTemplate);

        }

        /// <summary>
        /// Replaces the appointment's participants with all relations stored for its id, using the
        /// same quote doubling as GetBlockOfCustomerRelations.
        /// </summary>
        public static void LoadParticipants(int sessionKey, Appointment appointment)
        {
            appointment.Participants.Clear();
            var appointmentId = appointment.AppointmentId == null ? appointment.AppointmentId : appointment.AppointmentId.Replace("'", "''");
            string where = "AppointmentId='" + appointmentId + "'";
            var appointmentCustomerRelations =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionKey,
                                                                          typeof(AppointmentCustomerRelation), where, null, false);
            foreach (AppointmentCustomerRelation appointmentCustomerRelation in appointmentCustomerRelations)
            {
                    appointment.Participants.Add(appointmentCustomerRelation);
            }

        }

        /// <summary>
        /// FirstOrDefault on a dictionary returns a default KeyValuePair whose Value is null when
        /// no key matches. The null check turns that case into no change.
        /// </summary>
        private static void AddCustomerRelations(Appointment appointmentIterationTemplate,
                                                 KeyValuePair<string, List<AppointmentCustomerRelation>>
                                                     matchingCustomerRelations)
        {
            if (matchingCustomerRelations.Value != null)
            {
                foreach (var appointmentCustomerRelation in matchingCustomerRelations.Value)
                {
                    appointmentIterationTemplate.Participants.Add(appointmentCustomerRelation);
                }
            }
        }

        /// <summary>
        /// The checks run from cheapest to most specific: series end, exception dates, an already
        /// existing instance, then the repeat rule. A template that is hidden earlier never reaches
        /// the rule.
        /// </summary>
        private static bool IsIterationTemplateVisible(Appointment appointmentIterationTemplate, DateTime date, int sessionId)
        {
            // Seriendatum vorbei -> nicht anzeigen
            if (appointmentIterationTemplate.IterationEnd.Date != DateTime.MinValue &&
                appointmentIterationTemplate.IterationEnd < date)
                return false;

            // dieses Datum ist als Serienausnahme eingetragen
            if (appointmentIterationTemplate.IterationExceptionDates.Any(d => d.Date == date.Date))
                return false;

            // Wiederholung für heute ist schon eingetragen -> nicht anzeigen
            var cachReply = CheckCacheForExistingInstance(appointmentIterationTemplate, date);
            // Only CacheInvalid asks the database; AppointmentNotFound falls through to the repeat
            // rule.
            switch (cachReply)
            {
                case CacheReply.CacheInvalid:
                    if (AppointmentRepository.ExistsIterationInstance(appointmentIterationTemplate.AppointmentId, date, sessionId))
                    {
                        return false;
                    }
                    break;
                case CacheReply.AppointmentExists:
                    return false;
            }
            
            if (appointmentIterationTemplate.IterationType == IterationType.Daily)
                return true;

            var result = false;
            if (appointmentIterationTemplate.IterationType == IterationType.Weekly)
            {
                // Matches by weekday alone. For example, a template beginning on a Monday matches
                // every Monday date.
                if (date.DayOfWeek == appointmentIterationTemplate.Begin.DayOfWeek)
                    result = true;
                else
                    return false;
            }
            else if (appointmentIterationTemplate.IterationType == IterationType.Monthly)
            {
                // Matches by day of month. A template beginning on the 31st therefore matches only
                // in months that have a 31st.
                if (date.Day == appointmentIterationTemplate.Begin.Day)
                    result = true;
                else
                    return false;
            }

            else if (appointmentIterationTemplate.IterationType == IterationType.Custom)
            {
                var customIterationTemplate = IterationTemplateCacheService.Instance.
                    GetCustomIterationTemplate(appointmentIterationTemplate.CustomIterationTemplateId, 
                    appointmentIterationTemplate, sessionId);

                // A custom template that can't be found hides the appointment.
                if (customIterationTemplate == null)
                    return false;

                // Here the EndDate is cut to its date before comparing, unlike the series end
                // check above. A custom type outside the four handled below leaves result false.
                if (customIterationTemplate.EndDate != DateTime.MinValue && customIterationTemplate.EndDate.Date < date)
                    return false;

                if (customIterationTemplate.IterationType == IterationType.Daily)
                {
                    result = AppointmentRepository.CheckDailyCustomIteration(appointmentIterationTemplate, date,
                                 customIterationTemplate);
                }

                else if (customIterationTemplate.IterationType == IterationType.Weekly)
                {
                    result = AppointmentRepository.CheckWeeklyCustomIteration(appointmentIterationTemplate, date,
                                  customIterationTemplate);
                }

                else if (customIterationTemplate.IterationType == IterationType.Monthly)
                {
                    result = AppointmentRepository.CheckMonthlyCustomIteration(appointmentIterationTemplate, date,
                                  customIterationTemplate);
                }

                else if (customIterationTemplate.IterationType == IterationType.Yearly)
                {
                    result = AppointmentRepository.CheckYearlyCustomIteration(appointmentIterationTemplate, date,
                                  customIterationTemplate);
                }
            }
            else if (appointmentIterationTemplate.IterationType == IterationType.Yearly)
            {
                // Day and month must both match, so a template beginning on 29 February matches
                // only in leap years.
                result = date.Day == appointmentIterationTemplate.Begin.Day && date.Month == appointmentIterationTemplate.Begin.Month;
            }
            else
            {
                // Any other iteration type matches only on the exact date of Begin.
                result = date.Date == appointmentIterationTemplate.Begin.Date;
            }

            return result;
        }
    }
}

/*
 * Finds free booking windows for each team member, plus matching existing appointments, for a
 * requested date range, category, team member, weekdays, time of day and appointment length.
 * RefineSearch loads appointments into CurrentResult through a static cache of the repository
 * reply, along with work shifts or opening hours turned into shifts, and then runs a fixed chain
 * of filters over that data. CurrentSearchParameters records what the stored data was last
 * narrowed by. Several filters compare it with the new parameters and, when a criterion changed in
 * a way they cannot narrow, reload and call RefineSearch again. Booking windows are each member's
 * allowed shift time minus the time blocked by that member's appointments, trimmed to the
 * requested duration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;
using Itenso.TimePeriod;

namespace EvmeVio.Application.Calendar
{
    /// <summary>
    /// The object from Instance keeps search state between calls: the last loaded data, what it was
    /// narrowed by and the last result. The repository cache, the resource list and the opening
    /// hours are static fields, so every instance shares them.
    /// </summary>
    public class AppointmentSearchService
    {
        private DayDataStorage AppointmentStorage;
        private static AppointmentSearchService _instance;

        /// <summary>
        /// Read from configuration only in ResetSearch and false until InitSearch runs. While it is
        /// false, ReloadDayDataStorage builds shifts from opening hours instead of
        /// WorkshiftService.
        /// </summary>
        private bool UseWorkshifts;
        /// <summary>
        /// Records what CurrentResult has already been narrowed by. Filters compare it with the
        /// incoming parameters to decide whether to skip, narrow further, or reload and rerun.
        /// </summary>
        private AppointmentSearchParameters CurrentSearchParameters;

        /// <summary>
        /// The working set that RefineSearch reloads and then narrows. Filters take it by ref so
        /// that a nested reload can replace the object.
        /// </summary>
        private DayDataStorage CurrentResult;
        /// <summary>
        /// Result of the latest RefineSearch. A nested RefineSearch started by a filter overwrites
        /// it, and the outer call then rebuilds it from its own data.
        /// </summary>
        private List<AppointmentSearchResult> FinalResult;
        /// <summary>
        /// Filled by ResetSearch, or by PreloadTeammembersForLocation when still null. RefineSearch
        /// builds one result per entry when no team member is requested.
        /// </summary>
        private ITeamMember[] TeamMembers;
        /// <summary>
        /// Category last looked up by FilterByCategory or FilterByNeededResources. While it is
        /// null, FilterByNeededResources throws on its id check, and the exception is only logged.
        /// </summary>
        private Category Category;
        /// <summary>
        /// Loaded once from the resource configuration on the first GetAllResources call and not
        /// refreshed afterwards.
        /// </summary>
        private static List<Resource> AllResources;
        private static AttendanceService _attendanceService = new AttendanceService();
        /// <summary>
        /// Static cache of the last repository reply, together with the range it was fetched for.
        /// Start at MaxValue and end at MinValue make every range count as uncovered; ResetSearch
        /// restores these values.
        /// </summary>
        private static IEnumerable<Appointment> CachedDatabaseReply = null;
        private static DateTime CacheStartDate = DateTime.MaxValue;
        private static DateTime CacheEndDate = DateTime.MinValue;

        public static AppointmentSearchService Instance
        {
            get
            {
                // Created on first access, which is also the only time opening hours are loaded,
                // so later changes to the configured working hours are not picked up.
                if (_instance == null)
                {
                    _instance = new AppointmentSearchService();
                    LoadOpeningHours();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Blocked periods keyed by team member id or by resource id. RefineSearch rebuilds them
        /// before its capacity, presence, category and later filters run.
        /// </summary>
        public Dictionary<String, List<ITimePeriod>> ExclusionTimes { get; private set; }
        public List<ITimePeriod> InclusionTimes { get; private set; }
        /// <summary>
        /// One entry per configured weekday. It stays null if the application instance did not
        /// exist when Instance was first read.
        /// </summary>
        public static Dictionary<DayOfWeek, WorkingHours> OpeningHours { get; private set; }

        /// <summary>
        /// Call before a new search. It clears the shared cache, rereads the work-shift setting and
        /// reloads team members; the next RefineSearch reloads CurrentResult regardless.
        /// </summary>
        public void InitSearch()
        {
            ResetSearch();
        }

        private void ResetSearch()
        {
            CachedDatabaseReply = null;
            CacheStartDate = DateTime.MaxValue;
            CacheEndDate = DateTime.MinValue;
            // UseWorkshifts is set only here, while GetPresentTeamMembers reads the same setting
            // directly on each call, so the two can differ until the next InitSearch.
            UseWorkshifts = EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts;
            CurrentSearchParameters = new AppointmentSearchParameters();
            TeamMembers = EvmeVioApplication.Instance.UserManager.GetTeamMembers();
            FinalResult = new List<AppointmentSearchResult>();
        }

        /// <summary>
        /// Outcome of CheckStoredTimespan: the stored range equals the request, contains it and
        /// only needs narrowing, or does not cover it.
        /// </summary>
        public enum StoredTimespanEnum { NeedsFilter, NeedsMoreData, MatchesTimespan}

        /// <summary>
        /// Builds a new DayDataStorage for the requested range and hands it back through the ref
        /// argument, replacing whatever the caller held. Appointments come through
        /// CacheDatabaseRequest inside a session opened and closed here. Shifts come from
        /// WorkshiftService or from opening hours per team member. The new storage is marked as
        /// holding exactly the requested range.
        /// </summary>
        private void ReloadDayDataStorage(ref DayDataStorage dayDataStorage, AppointmentSearchParameters parameters, string debug_CallerID)
        {
            var _dayDataStorage = new DayDataStorage();

            int sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
             _dayDataStorage.Appointments.AddRange(CacheDatabaseRequest(parameters, sessionId));
                if (!parameters.StrictMode)
                {
                    if (UseWorkshifts)
                    {
                        _dayDataStorage.WorkShifts.AddRange(WorkshiftService.GetWorkShifts(
                            parameters.StartDate, parameters.EndDate));
                    }
                    else
                    {
                        _dayDataStorage.WorkShifts.AddRange(OpeningHoursAsWorkshifts(parameters, TeamMembers));
                    }
                }
                else
                {
                    // An empty shift list leaves GetInclusionTimes with nothing to convert, so
                    // strict mode yields appointments but no free booking windows.
                    _dayDataStorage.WorkShifts = new List<WorkShift>();
                }
            
            _dayDataStorage.ContainsAppointmentsFrom = parameters.StartDate;
            _dayDataStorage.ContainsAppointmentsTo = parameters.EndDate;
            // Only start, end and strict mode carry over. Category, team member, weekdays, day
            // time and the filtered markers start over, so the filters that follow apply their
            // criteria again to the fresh data.
            CurrentSearchParameters = new AppointmentSearchParameters();
            CurrentSearchParameters.StartDate = parameters.StartDate;
            CurrentSearchParameters.EndDate = parameters.EndDate;
            CurrentSearchParameters.StrictMode = parameters.StrictMode;
            EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);

            dayDataStorage = _dayDataStorage;
        }

        /// <summary>
        /// Queries the repository only when the requested range is not inside the cached one, and a
        /// new query replaces the cache and its range instead of widening it. Example: with days 1
        /// to 31 cached, a request for days 5 to 10 returns the whole cached reply, days outside
        /// the request included. A request for days 25 to 40 queries again, and the cache then
        /// covers only 25 to 40. The returned list is new, so callers can reassign or filter it.
        /// </summary>
        private static IEnumerable<Appointment> CacheDatabaseRequest(AppointmentSearchParameters parameters, int sessionId)
        {
            if (CachedDatabaseReply == null || parameters.StartDate < CacheStartDate || parameters.EndDate > CacheEndDate)
            {
                CachedDatabaseReply = AppointmentRepository.GetAppointmentsForSearchForm(parameters.StartDate, parameters.EndDate, sessionId, false);
                CacheStartDate = parameters.StartDate;
                CacheEndDate = parameters.EndDate;
            }

            var list = new List<Appointment>();
            list.AddRange(CachedDatabaseReply);
            return list;
        }

        /// <summary>
        /// Searches only the team members loaded by ResetSearch or PreloadTeammembersForLocation.
        /// Returns null before either has run, or when the id is unknown.
        /// </summary>
        public ITeamMember GetCachedTeamMember(String teamMemberId)
        {
            if (TeamMembers == null)
                return null;
            return TeamMembers.FirstOrDefault(t => t.TeamMemberId == teamMemberId);
        }

        /// <summary>
        /// Answers from the cache alone. An empty resource id counts as free, and a cache that is
        /// missing or does not cover the whole window counts as not free. Otherwise the resource is
        /// free when no cached appointment on it overlaps the window; touching ends do not count as
        /// overlap.
        /// </summary>
        private bool CheckResourceAvailabilityInCache(String resourceId, DateTime @from, DateTime to)
        {
            if (String.IsNullOrEmpty(resourceId))
                return true;
            if (CachedDatabaseReply == null || CacheEndDate < to || CacheStartDate > from)
                return false;
            if (CachedDatabaseReply.Any(a => a.ResourceId == resourceId && Intersects(a.ActualBegin, a.ActualEnd, from, to)))
                return false;
            return true;
        }

        /// <summary>
        /// Returns the category's own resource if it is not booked in the window. Otherwise it
        /// returns the first id from resourceIds that belongs to the available resources for the
        /// current location and is not booked in the window. Returns null when the category has no
        /// resource, nothing is cached or no listed resource is free.
        /// </summary>
        public string GetFirstFreeResourceFromCache(string categoryId, List<string> resourceIds, DateTime from, DateTime to)
        {
            var category = EvmeVioApplication.Instance.CalendarManager.GetCategory(categoryId);
            if (string.IsNullOrEmpty(category.ResourceId))
                return null;

            if (CachedDatabaseReply == null)
                return null;

            var availableResources = GetAllResources(CurrentSearchParameters.CRMLocationId);

            // Only bookings on resources named in resourceIds are collected. If the category's own
            // resource is not in that list, its bookings are ignored and the category's resource
            // is returned.
            List<Appointment> intersectingAppointments = CachedDatabaseReply
                .Where(a => !string.IsNullOrEmpty(a.ResourceId) && Intersects(a.ActualBegin, a.ActualEnd, from, to) && resourceIds.Any(r => r == a.ResourceId)).ToList();

            if (string.IsNullOrEmpty(category.ResourceId) || intersectingAppointments.Any(a => a.ResourceId == category.ResourceId))
                return resourceIds.FirstOrDefault(r => availableResources.Any(ar => ar.Id == r) && !intersectingAppointments.Any(a => a.ResourceId == r));
            else
                return category.ResourceId;
        }

        /// <summary>
        /// Whether to filter is decided by CurrentSearchParameters.CRMLocationId, while the filter
        /// itself uses the argument; the shown caller passes that same value. With no location set,
        /// the static list itself is returned.
        /// </summary>
        private List<Resource> GetAllResources(string LocationId)
        {
            if (AllResources == null)
            {
                AllResources = EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources;
            }

            if (!string.IsNullOrEmpty(CurrentSearchParameters.CRMLocationId))
            {
                return AllResources.Where(r => r.LocationId == LocationId).ToList();
            }
            else
            {
                return AllResources;
            }
        }

        /// <summary>
        /// Builds a weekday lookup from the configured working hours; Dictionary.Add throws if two
        /// entries share a weekday. With no application instance, it returns without setting
        /// OpeningHours.
        /// </summary>
        private static void LoadOpeningHours()
        {
            if (EvmeVioApplication.Instance == null)
                return;
            var openingHours = new Dictionary<DayOfWeek, WorkingHours>();
            foreach (var workingHour in EvmeVioApplication.Instance.CalendarManager.Configuration.WorkingHours)
            {
                openingHours.Add(workingHour.Day, workingHour);
            }
            OpeningHours = openingHours;
            
        }

        /// <summary>
        /// Converts to blocks only the shifts whose shift category lists the requested appointment
        /// category as allowed; other shifts add no bookable time.
        /// </summary>
        private List<ITimePeriod> GetInclusionTimes(List<WorkShift> workshifts, AppointmentSearchParameters parameters)
        {
            var inclusionTimes = new List<ITimePeriod>();
            foreach (WorkShift workshift in workshifts)
            {
                if (workshift.Category.AllowedAppointmentCategories.Any(c => c.Id == parameters.CategoryId) == true)
                {

                    inclusionTimes.Add(new TimeBlock(workshift.Begin, workshift.End));
                }
            }
            return inclusionTimes;
        }
        /// <summary>
        /// Each appointment blocks its time under its team member id and, separately, under its
        /// resource id, so one dictionary serves both kinds of lookup. Each block starts at
        /// ActualBegin and lasts Duration.
        /// </summary>
        private Dictionary<String, List<ITimePeriod>> GetExclusionTimes(DayDataStorage appointmentStorage)
        {
            var returnValue = new Dictionary<String, List<ITimePeriod>>();
            foreach (var appointment in appointmentStorage.Appointments)
            {
                if (!string.IsNullOrEmpty(appointment.TeamMemberId))
                {
                    if (returnValue.ContainsKey(appointment.TeamMemberId))
                    {
                        returnValue[appointment.TeamMemberId].Add(new TimeBlock(appointment.ActualBegin, appointment.Duration));
                    }
                    else
                    {
                        returnValue.Add(appointment.TeamMemberId, new List<ITimePeriod>() { new TimeBlock(appointment.ActualBegin, appointment.Duration) });
                    }
                }
                if (!string.IsNullOrEmpty(appointment.ResourceId))
                {
                    if (returnValue.ContainsKey(appointment.ResourceId))
                    {
                        returnValue[appointment.ResourceId].Add(new TimeBlock(appointment.ActualBegin, appointment.Duration));
                    }
                    else
                    {
                        returnValue.Add(appointment.ResourceId, new List<ITimePeriod>() { new TimeBlock(appointment.ActualBegin, appointment.Duration) });
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Runs the whole pipeline on every call: reload, filters in a fixed order, per-member
        /// booking windows, then the duration filter. The filters share CurrentResult and
        /// CurrentSearchParameters, so their order matters. Exclusion times are taken after the
        /// date, weekday, location and team member filters but before the capacity and category
        /// filters. As a result, full appointments and appointments of other categories still block
        /// a member's time.
        /// </summary>
        public List<AppointmentSearchResult> RefineSearch(AppointmentSearchParameters parameters)
        {
            // Because the data is reloaded for this exact range first, FilterByDate finds a match
            // and returns at once, and the stored criteria start over for the filters below.
            ReloadDayDataStorage(ref CurrentResult, parameters, "MAIN");
            LogParameters(parameters);
            FilterByDate(ref CurrentResult, parameters);
            FilterByWeekdays(ref CurrentResult, parameters);
            FilterByLocation(ref CurrentResult, parameters);
            FilterByTeamMember(ref CurrentResult, parameters);
            ExclusionTimes = GetExclusionTimes(CurrentResult);
            
            FilterFullOrNonCustomerAppointments(ref CurrentResult);
            FilterByPresentTeammembers(ref CurrentResult, parameters);
            FilterByCategory(ref CurrentResult, parameters);
            FilterByResource(ref CurrentResult, parameters);
            FilterByDayTimes(ref CurrentResult, parameters);

            FilterOpeningHours(ref CurrentResult, parameters);

            FilterByCustomerProperties(ref CurrentResult, parameters);

            // This checks only for null. An empty team member id also takes this branch, although
            // FilterByTeamMember treats empty as no filter, so the single result is then looked up
            // under the empty key.
            if (parameters.TeamMemberId != null)
            {
                // Booking windows are inclusion time minus exclusion time, computed by the
                // TimePeriodSubtractor of Itenso.TimePeriod. Example: a shift from 09:00 to 17:00
                // with one appointment from 10:00 to 11:00 leaves 09:00 to 10:00 and 11:00 to
                // 17:00. A member without appointments keeps whole shifts.
                ITimePeriodCollection output = new TimePeriodSubtractor<TimeRange>().
                    SubtractPeriods(new TimePeriodCollection(GetInclusionTimes(CurrentResult.WorkShifts, parameters)),
                    new TimePeriodCollection(ExclusionTimes.ContainsKey(parameters.TeamMemberId) ? ExclusionTimes[parameters.TeamMemberId] : new List<ITimePeriod>()));
                // Every remaining appointment goes into this single result; when the id is
                // non-empty they have already been narrowed to that member.
                var searchResult = new AppointmentSearchResult(parameters.TeamMemberId, CurrentResult.Appointments, output);
                FinalResult = new List<AppointmentSearchResult> { searchResult };
            }
            else
            {
                FinalResult = new List<AppointmentSearchResult>();
                // Adds one result per loaded team member, including members without shifts, whose
                // results then hold no booking windows. Each member's inclusion time uses only
                // that member's own shifts.
                foreach (var teamMember in TeamMembers)
                {
                    var x = new TimePeriodSubtractor<TimeRange>();
                        var inclusionTimes = GetInclusionTimes(CurrentResult.WorkShifts.Where(w => w.UserId == teamMember.TeamMemberId).ToList(), parameters);
                        var output = x.SubtractPeriods(new TimePeriodCollection(inclusionTimes), new TimePeriodCollection(ExclusionTimes.ContainsKey(teamMember.TeamMemberId) ? ExclusionTimes[teamMember.TeamMemberId] : new List<ITimePeriod>()));
                        FinalResult.Add(new AppointmentSearchResult(teamMember.TeamMemberId, CurrentResult.Appointments.Where(a => a.TeamMemberId == teamMember.TeamMemberId).ToList(), output));
                }
            }

            
            FilterByDuration(ref FinalResult, parameters);
            
            return FinalResult;
        }

        private void LogParameters(AppointmentSearchParameters parameters)
        {
        }

        private void LogFinalResult()
        {
            foreach (var result in FinalResult)
            {
                ApplicationHelperTools.SvensDebugs("TeamMember "+EvmeVioApplication.Instance.UserManager.GetTeamMember(result?.TeamMemberId)?.ToString());
                foreach (var bookingtime in result?.BookingTimes)
                {
                    ApplicationHelperTools.SvensDebugs("Found period: "+bookingtime.Start.ToString()+" - "+bookingtime.End.ToString());
                }
                foreach (var appo in result?.Appointments)
                {
                    ApplicationHelperTools.SvensDebugs("Found Appointment: "+appo.Begin.ToString()+" - "+appo.End.ToString()+" = "+appo.Title+"("+EvmeVioApplication.Instance.UserManager.GetTeamMember(appo.TeamMemberId)?.DisplayName+")");
                }
            }
        }

        /// <summary>
        /// Keeps only shifts and appointments that begin on a day when their owner is present
        /// according to AttendanceService. It checks day by day, from midnight of the start date
        /// through EndDate inclusive. Items beginning on days outside that loop are dropped,
        /// including cached appointments from days outside the range. The marker in
        /// CurrentSearchParameters makes it run once per loaded data set.
        /// </summary>
        private void FilterByPresentTeammembers(ref DayDataStorage currentResult, AppointmentSearchParameters parameters)
        {
            try
            {
                if (CurrentSearchParameters.FilteredForTeammemberPresence) return;

                var dateresult_tm = new List<WorkShift>();
                var dateresult_ap = new List<Appointment>();
                // Example: a start of day 1 at 10:00 and an end of day 3 at 00:00 visit days 1, 2
                // and 3, because day 3 at midnight is not later than EndDate.
                for (DateTime d = parameters.StartDate.Date; d <= parameters.EndDate; d = d.AddDays(1))
                {
                    var teamMembers = GetPresentTeamMembers(d);

                    dateresult_tm.AddRange(currentResult.WorkShifts.Where(w => w.Begin.Date == d &&
                    teamMembers.Any(tm => tm.TeamMemberId == w.UserId)));
                    // Appointments without a team member never match and are dropped here.
                    dateresult_ap.AddRange(currentResult.Appointments.Where(a => a.Begin.Date == d &&
                    teamMembers.Any(tm => tm.TeamMemberId == a.TeamMemberId)));
                }
                currentResult.WorkShifts = dateresult_tm;
                currentResult.Appointments = dateresult_ap;
                CurrentSearchParameters.FilteredForTeammemberPresence = true;

            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilterByPresentTeammembers", ex);
            }
        }

        private void LogResults(ref DayDataStorage currentResult, string title)
        {
            foreach (var w in currentResult.WorkShifts)
            {
            }

            foreach (var a in currentResult.Appointments)
            {
            }
        }

        /// <summary>
        /// Used when work shifts are off. It turns the configured working hours into one shift per
        /// active member per day, running from that day's opening time to its closing time. Members
        /// hidden from the calendar are skipped unless they are the current user. Days without
        /// configured hours get no shift. Each shift carries WorkShiftCategory.Empty, the search
        /// location and the member id.
        /// </summary>
        public static IEnumerable<WorkShift> OpeningHoursAsWorkshifts(AppointmentSearchParameters parameters, ITeamMember[] teamMembers)
        {
            var result = new List<WorkShift>();
            var openingHours = EvmeVioApplication.Instance.CalendarManager.Configuration.WorkingHours;
            var currentUser = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember();
            foreach (var teamMember in teamMembers)
            {
                if (!teamMember.IsActive) continue;
                if (teamMember.ShowInCalendar != CalendarVisibility.Visible && teamMember.TeamMemberId != currentUser.TeamMemberId) continue;

                // The end is exclusive. From day 1 at 00:00 to day 3 at 00:00 gives shifts for
                // days 1 and 2 only; an end of day 3 at 08:00 adds day 3.
                for (var date = parameters.StartDate.Date; date < parameters.EndDate; date = date.AddDays(1))
                {
                    var workingDay = openingHours.FirstOrDefault(w => w.Day == date.DayOfWeek);
                    if (workingDay == null)
                        continue;
                    result.Add(new WorkShift
                    {
                        Category = WorkShiftCategory.Empty,
                        LocationId = parameters.CRMLocationId,
                        UserId = teamMember.TeamMemberId,
                        Begin = date.Date.Add(workingDay.Opening.TimeOfDay),
                        End = date.Date.Add(workingDay.Closing.TimeOfDay)
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Drops booking windows and appointments shorter than the requested duration; a zero
        /// duration leaves the result unchanged. Example: windows of 60 and 360 minutes with 90
        /// minutes requested leave only the 360-minute window.
        /// </summary>
        private void FilterByDuration(ref List<AppointmentSearchResult> finalResult, AppointmentSearchParameters parameters)
        {
            try
            {
                TimeSpan duration = parameters.AppointmentDuration;

                if (duration.Ticks == 0)
                {
                    return;
                }

                foreach (var resultItem in finalResult)
                {
                    resultItem.BookingTimes = resultItem.BookingTimes.Where(b => b.Duration >= duration).ToList();
                    resultItem.Appointments = resultItem.Appointments.Where(a => a.Duration >= duration).ToList();
                }

                CurrentSearchParameters.AppointmentDuration = duration;
            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilterByDuration", ex);
            }
        }

        /// <summary>
        /// Returns a zero TimeSpan for an unknown category, which FilterByDuration treats as no
        /// length limit.
        /// </summary>
        public TimeSpan GetStandardDuration(string categoryId)
        {
            var category = EvmeVioApplication.Instance.CalendarManager.GetCategory(categoryId);
            if (category != null)
            {
                return category.DefaultDuration;
            }
            return new TimeSpan(0);
        }

        /// <summary>
        /// Limits appointments of profile-locked categories to those whose first participant's
        /// customer shares the searching customer's CRM category. Locked appointments without
        /// participants are kept, as are appointments of categories without the lock. When neither
        /// the customer nor the participant yields a category id, both sides are null and the
        /// appointment is kept.
        /// </summary>
        private void FilterByCustomerProperties(ref DayDataStorage currentResult, AppointmentSearchParameters parameters)
        {
            try
            {
                if (CurrentSearchParameters.FilteredForProfileLock) return;

                var customerID = parameters.CustomerId;

                String thisCustomersCategoryId = Customer.GetCustomerById(customerID)?.CRMInformation?.CRMCategoryId;

                currentResult.Appointments = currentResult.Appointments.Where(a =>
                {
                    if (a.CategoryObject.HasProfileLock)
                    {
                        if (a.Participants.Count != 0)
                        {
                            if (a.Participants.Count > 0)
                            {
                                return a.Participants[0]?.Customer?.CRMInformation?.CRMCategoryId == thisCustomersCategoryId;
                            }
                            return false;
                        }
                        return true;
                    }
                    return true;
                }).ToList();
                CurrentSearchParameters.FilteredForProfileLock = true;
            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilterBayCustomerProperties", ex);
            }
        }
        /// <summary>
        /// Narrows the stored data when the new weekday set is a subset of the stored one, and
        /// reloads when it adds days. Example: with Monday, Tuesday and Wednesday stored, a request
        /// for Monday and Wednesday narrows to those two days. A request for Monday and Friday
        /// reloads, because Friday was filtered out earlier. An identical set changes nothing.
        /// </summary>
        private void FilterByWeekdays(ref DayDataStorage currentResult, AppointmentSearchParameters parameters)
        {
            try
            {
                // No weekdays requested and none stored means no restriction.
                if (parameters.Weekdays == null)
                {
                    if (CurrentSearchParameters.Weekdays == null || (CurrentSearchParameters.Weekdays != null && CurrentSearchParameters.Weekdays.Count == 0))
                    {
                        return;
                    }
                }

                // Clearing the selection or adding a day cannot be served by narrowing, so the
                // data is reloaded and the whole search runs again.
                if (CurrentSearchParameters.Weekdays != null && CurrentSearchParameters.Weekdays.Count > 0)
                {
                    if ((parameters.Weekdays == null) || (parameters.Weekdays.Any(w => (!CurrentSearchParameters.Weekdays.Contains(w)))))
                    {
                        ReloadDayDataStorage(ref currentResult, parameters, "Weekdays");
                        RefineSearch(parameters);
                        return;
                    }
                }


                // The requested set is never null here, because a null request has either returned
                // or reloaded above. Appointments are tested by the weekday of ActualBegin, shifts
                // by the weekday of Begin.
                if ((CurrentSearchParameters.Weekdays == null || CurrentSearchParameters.Weekdays.Count == 0) || CurrentSearchParameters.Weekdays.Any(w => (!parameters.Weekdays.Contains(w))))
                {
                    currentResult.Appointments = currentResult.Appointments.Where(a =>
                        parameters.Weekdays.Any(p => (p == a.ActualBegin.DayOfWeek))).ToList();

                    List<Appointment> appts = new List<Appointment>();
                    foreach (var appt in currentResult.Appointments)
                    {
                        var weekdayAppt = appt.ActualBegin.DayOfWeek;
                        var weekday = parameters.Weekdays.Any(p => p == weekdayAppt);
                        if (weekday)
                        {
                            appts.Add(appt);
                        }

                    }
                    currentResult.Appointments = appts;
                    List<WorkShift> workShiftsFiltered = new List<WorkShift>();
                    foreach (var workshift in currentResult.WorkShifts)
                    {
                        var weekdayWorkshift = workshift.Begin.DayOfWeek;
                        var weekdayExists = parameters.Weekdays.Any(p => p == weekdayWorkshift);
                        if (weekdayExists)
                        {
                            workShiftsFiltered.Add(workshift);
                        }
                    }
                    currentResult.WorkShifts = workShiftsFiltered;
                    CurrentSearchParameters.Weekdays = parameters.Weekdays;
                }
            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilterByWeekdays", ex);
            }
        }

        /// <summary>
        /// A changed day-time choice reloads and reruns the search. Otherwise appointments are kept
        /// when their time of day overlaps the window, and overlapping shifts are clipped to it in
        /// place. Example: a window from 09:00 to 13:00 turns a 07:00 to 19:00 shift into 09:00 to
        /// 13:00 and a 12:00 to 20:00 shift into 12:00 to 13:00. A 14:00 to 18:00 shift is dropped.
        /// A null choice, or one with id "all", leaves everything as it is.
        /// </summary>
        private void FilterByDayTimes(ref DayDataStorage currentResult, AppointmentSearchParameters parameters)
        {
            try
            {
                if (CurrentSearchParameters.DayTime != null && CurrentSearchParameters.DayTime != parameters.DayTime)
                {
                    ReloadDayDataStorage(ref currentResult, parameters, "Daytimes");
                    RefineSearch(parameters);
                    return;
                }
                if (parameters?.DayTime == null || parameters.DayTime.Id == "all") { return; }
                currentResult.Appointments = currentResult.Appointments.Where(a =>
                {
                    return a != null && parameters.DayTime != null && Intersects(a.Begin.TimeOfDay, a.End.TimeOfDay, parameters.DayTime.From, parameters.DayTime.To);
                }).ToList();

                var ws = currentResult.WorkShifts.Where(w =>
                {
                    return w != null && parameters.DayTime != null && Intersects(w.Begin.TimeOfDay, w.End.TimeOfDay, parameters.DayTime.From, parameters.DayTime.To);
                }).ToList();

                foreach (var workShift in ws)
                {
                    if (workShift.Begin.TimeOfDay < parameters.DayTime.From)
                    {
                        workShift.Begin = workShift.Begin.Date.Add(parameters.DayTime.From);
                    }
                    if (workShift.End.TimeOfDay > parameters.DayTime.To)
                    {
                        workShift.End = workShift.End.Date.Add(parameters.DayTime.To);
                    }
                }

                currentResult.WorkShifts = ws;


                CurrentSearchParameters.DayTime = parameters.DayTime;
            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilterByDayTimes", ex);
            }
        }

        /// <summary>
        /// When a category is set, this first drops shifts that lack a free allowed resource. A
        /// changed resource choice then reloads and reruns the search.
        /// </summary>
        private void FilterByResource(ref DayDataStorage currentResult, AppointmentSearchParameters parameters)
        {
            try
            {
                if (!String.IsNullOrEmpty(parameters.CategoryId))
                {
                    FilterByNeededResources(ref currentResult, parameters);
                }
                if (!string.IsNullOrEmpty(CurrentSearchParameters.RessourceId) && CurrentSearchParameters.RessourceId != parameters.RessourceId)
                {
                    ReloadDayDataStorage(ref currentResult, parameters, "Resource");
                    RefineSearch(parameters);
                    return;
                }
            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilteByResource", ex);
            }
        }

        /// <summary>
        /// Keeps shifts for which at least one of the category's allowed resources is free,
        /// according to the cache, for the shift's whole span. Example: a 09:00 to 17:00 shift is
        /// dropped if its only allowed resource is booked from 10:00 to 11:00, even though the
        /// other hours are free. A category without allowed resources leaves the shifts unchanged.
        /// The Category field is fetched again only when its id differs from the requested one.
        /// </summary>
        private void FilterByNeededResources(ref DayDataStorage currentResult, AppointmentSearchParameters parameters)
        {
            try
            {
                if (Category.Id != parameters.CategoryId)
                {
                    Category = AppointmentTypeConfiguration.StaticInstance.GetCategory(parameters.CategoryId);
                }
                if (Category.AllowedResourceIds != null && Category.AllowedResourceIds.Count > 0)
                {
                    var neededResources = Category.AllowedResourceIds;
                    // A shift the cache does not fully cover counts as having no free resource and
                    // is dropped.
                    var workshifts = currentResult.WorkShifts.Where(w => neededResources.Any(r => CheckResourceAvailabilityInCache(r, w.Begin, w.End))).ToList();

                    currentResult.WorkShifts = workshifts;
                }
            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilteByNeededResources", ex);
            }
        }

        /// <summary>
        /// Removes appointments that cannot take another participant: 3 booked of 4 stays, 4 of 4
        /// goes. This runs after ExclusionTimes is built, so the removed appointments still block
        /// their members' time.
        /// </summary>
        private void FilterFullOrNonCustomerAppointments(ref DayDataStorage currentResult)
        {
            try
            {
                if (CurrentSearchParameters != null && CurrentSearchParameters.FilteredForFullAppointments) return;
                currentResult.Appointments = currentResult.Appointments.Where(a =>
                    a.GetNumberOfBookedParticipants() < a.MaximumParticipants
                ).ToList();
                CurrentSearchParameters.FilteredForFullAppointments = true;
            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilteFullOrNonCustomerAppointments", ex);
            }
        }

        /// <summary>
        /// Applies the category once per loaded data set. If the stored category equals the request
        /// it returns at once; if a different category is stored it reloads and reruns. Otherwise
        /// it refreshes the Category field and, for a non-empty id, keeps shifts whose shift
        /// category allows that appointment category and appointments that have it.
        /// </summary>
        private void FilterByCategory(ref DayDataStorage dayDataStorage, AppointmentSearchParameters parameters)
        {
            try
            {
                if (CurrentSearchParameters.CategoryId == parameters.CategoryId)
                {
                    return;
                }
                if (!string.IsNullOrEmpty(CurrentSearchParameters.CategoryId) && CurrentSearchParameters.CategoryId != parameters.CategoryId)
                {
                    ReloadDayDataStorage(ref dayDataStorage, parameters, "Category");
                    RefineSearch(parameters);
                    return;
                }

                Category = AppointmentTypeConfiguration.StaticInstance.GetCategory(parameters.CategoryId);
                var oldCategory = AppointmentTypeConfiguration.StaticInstance.GetCategory(CurrentSearchParameters.CategoryId);

                if (String.IsNullOrEmpty(parameters.CategoryId))
                    return;

                dayDataStorage.WorkShifts = dayDataStorage.WorkShifts.Where(w =>
                w.Category.AllowedAppointmentCategories.Any(c => c.Id == parameters.CategoryId)).ToList();
                dayDataStorage.Appointments = dayDataStorage.Appointments.Where(a => a.CategoryId == parameters.CategoryId).ToList();
                CurrentSearchParameters.CategoryId = parameters.CategoryId;
            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilterByCategory", ex);
            }
        }

        /// <summary>
        /// Keeps only items that lie within the configured hours of their weekday, comparing times
        /// of day only; weekdays without configured hours lose everything on them. For appointments
        /// the weekday comes from ActualBegin, but the times come from Begin and End.
        /// </summary>
        private void FilterOpeningHours(ref DayDataStorage currentResult, AppointmentSearchParameters parameters)
        {
            try
            {
                if (CurrentSearchParameters.FilteredForOpeningHours) return;

                currentResult.Appointments = currentResult.Appointments.Where(a => AppointmentIsWithin(a, OpeningHours)).ToList();
                currentResult.WorkShifts = currentResult.WorkShifts.Where(w => WorkshiftIsWithin(w, OpeningHours)).ToList();

                CurrentSearchParameters.FilteredForOpeningHours = true;

            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilterOpeningHours", ex);
            }
        }

        /// <summary>
        /// Inside RefineSearch the data was just reloaded for the same range, so the check reports
        /// a match and this returns at once. A wider stored range is first narrowed, but both that
        /// case and a narrower range then reload and rerun the whole search.
        /// </summary>
        private void FilterByDate(ref DayDataStorage dayDataStorage, AppointmentSearchParameters parameters)
        {
            try
            {
                // A missing store is created and loaded, then returned without further filtering.
                if (dayDataStorage == null)
                {
                    dayDataStorage = new DayDataStorage();
                    ReloadDayDataStorage(ref dayDataStorage, parameters, "Date");
                    return;
                }
                StoredTimespanEnum check = CheckStoredTimespan(ref dayDataStorage, parameters);
                switch (check)
                {
                    case StoredTimespanEnum.NeedsFilter:
                        dayDataStorage.Appointments = dayDataStorage.Appointments.Where(a =>
                                a.IsBetween(parameters.StartDate, parameters.EndDate)).ToList();
                        dayDataStorage.WorkShifts = dayDataStorage.WorkShifts.Where(w =>
                                w.IsBetween(parameters.StartDate, parameters.EndDate)).ToList();
                        dayDataStorage.ContainsAppointmentsFrom = parameters.StartDate;
                        dayDataStorage.ContainsAppointmentsTo = parameters.EndDate;
                        break;
                    case StoredTimespanEnum.MatchesTimespan:
                        return;
                    case StoredTimespanEnum.NeedsMoreData:
                        break;
                }
                ReloadDayDataStorage(ref dayDataStorage, parameters, "Date2");
                RefineSearch(parameters);
            }
            catch (Exception ex)
            {
                AppointmentSearchErrorReport("FilterByDate", ex);
            }
        }

        /// <summary>
        /// Logs under a logger named after this class plus the function name and does not rethrow.
        /// A failing filter therefore leaves the data as it was when it failed, and the search goes
        /// on with the next filter.
        /// </summary>
        private void AppointmentSearchErrorReport(string functionIdentifyer, Exception error)
        {
            log4net.ILog log = log4net.LogManager.GetLogger(typeof(AppointmentSearchService)?.ToString() + "." + functionIdentifyer);
            log.Error(error);
        }

        /// <summary>
        /// Example: with days 1 to 31 stored, a request for days 5 to 10 gives NeedsFilter, days 25
        /// to 40 gives NeedsMoreData, and exactly days 1 to 31 gives MatchesTimespan.
        /// </summary>
        private StoredTimespanEnum CheckStoredTimespan(ref DayDataStorage dayDataStorage, AppointmentSearchParameters parameters)
        {
            if (dayDataStorage.ContainsAppointmentsFrom == parameters.StartDate &&
                dayDataStorage.ContainsAppointmentsTo == parameters.EndDate)
            {
                return StoredTimespanEnum.MatchesTimespan;
            }
            if (dayDataStorage.ContainsAppointmentsFrom <= parameters.StartDate &&
                dayDataStorage.ContainsAppointmentsTo >= parameters.EndDate)
            {
                return StoredTimespanEnum.NeedsFilter;
            }
            return StoredTimespanEnum.NeedsMoreData;
        }

        /// <summary>
        /// Narrows to one team member's appointments and shifts. A different member chosen earlier
        /// causes a reload and rerun, and an empty request leaves everything. Unlike most filters
        /// it has no try block, so an exception here reaches the caller of RefineSearch.
        /// </summary>
        private void FilterByTeamMember(ref DayDataStorage dayDataStorage, AppointmentSearchParameters parameters)
        {
            if (!string.IsNullOrEmpty(CurrentSearchParameters.TeamMemberId) && CurrentSearchParameters.TeamMemberId != parameters.TeamMemberId)
            {
                ReloadDayDataStorage(ref dayDataStorage, parameters, "Teammember");
                RefineSearch(parameters);
                return;
            }
            if (string.IsNullOrEmpty(parameters.TeamMemberId))
            {
                return;
            }
            foreach (var appointment in dayDataStorage.Appointments)
            {
                dayDataStorage.Appointments = dayDataStorage.Appointments.Where(a => a.TeamMemberId == parameters.TeamMemberId).ToList();
            }
            dayDataStorage.WorkShifts = dayDataStorage.WorkShifts.Where(w => w.UserId == parameters.TeamMemberId).ToList();
            CurrentSearchParameters.TeamMemberId = parameters.TeamMemberId;
        }

        /// <summary>
        /// Keeps appointments and shifts whose team member belongs to the requested location; no
        /// location matches members that have none. Appointments without a team member are dropped,
        /// so bookings that only name a resource never reach ExclusionTimes.
        /// </summary>
        private void FilterByLocation(ref DayDataStorage appointmentStorage, AppointmentSearchParameters parameters)
        {
            var teamMembersForLocation = PreloadTeammembersForLocation(parameters.CRMLocationId);
            if (teamMembersForLocation == null)
                return;
            appointmentStorage.Appointments = appointmentStorage.Appointments.Where(a => a.TeamMemberId != null && teamMembersForLocation.ContainsKey(a.TeamMemberId)).ToList();
            appointmentStorage.WorkShifts = appointmentStorage.WorkShifts.Where(w => w.UserId != null && teamMembersForLocation.ContainsKey(w.UserId)).ToList();
        }

        /// <summary>
        /// Builds the location's members keyed by id; when an id repeats, the first entry is kept
        /// and the repeat is logged. A null or empty location matches only members whose own
        /// location is null or empty.
        /// </summary>
        private Dictionary<String, ITeamMember> PreloadTeammembersForLocation(String locationId)
        {
            if (TeamMembers == null)
            {
                TeamMembers = EvmeVioApplication.Instance.UserManager.GetTeamMembers();
            }
            var teamMembers = new Dictionary<String, ITeamMember>();
            
            foreach (var tm in TeamMembers.Where(
                t => t.CRMLocationId == locationId
                || (String.IsNullOrEmpty(t.CRMLocationId) && String.IsNullOrEmpty(locationId)) ))
                {
                    if (teamMembers.ContainsKey(tm.TeamMemberId))
                        log4net.LogManager.GetLogger(typeof(AppointmentSearchService)).Error("Duplicate TeamMemberId: " + tm.TeamMemberId + " for " + tm.DisplayName + " was already added as" + TeamMembers.FirstOrDefault(tmm => tmm.TeamMemberId == tm.TeamMemberId).DisplayName);
                    else
                        teamMembers.Add(tm.TeamMemberId, tm);
                }

            return teamMembers;
        }

        /// <summary>
        /// Both bounds are inclusive. Example: with hours from 08:00 to 18:00, an appointment from
        /// 17:30 to 18:30 fails because it ends after closing, while one ending exactly at 18:00
        /// passes.
        /// </summary>
        private bool AppointmentIsWithin(Appointment a, Dictionary<DayOfWeek, WorkingHours> openingHours)
        {
            if (a == null)
                return false;
            WorkingHours openingHour;
            if (!openingHours.TryGetValue(a.ActualBegin.DayOfWeek, out openingHour)) return false;
            if (openingHour == null) return false;
            if (a.Begin.TimeOfDay >= openingHour.Opening.TimeOfDay)
            {
                if (a.End.TimeOfDay <= openingHour.Closing.TimeOfDay)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule as AppointmentIsWithin, except that the weekday and both times all come from
        /// Begin and End.
        /// </summary>
        private bool WorkshiftIsWithin(WorkShift w, Dictionary<DayOfWeek, WorkingHours> openingHours)
        {
            if (w == null)
                return false;
            WorkingHours openingHour;
            if (!openingHours.TryGetValue(w.Begin.DayOfWeek, out openingHour)) return false;
            if (openingHour == null) return false;
            if (w.Begin.TimeOfDay >= openingHour.Opening.TimeOfDay)
            {
                if (w.End.TimeOfDay <= openingHour.Closing.TimeOfDay)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Overlap test for two time-of-day ranges; ranges that only touch do not count. Example: a
        /// shift from 08:00 to 12:00 and a window from 10:00 to 14:00 meet the third test and
        /// intersect. A range from 08:00 to 10:00 fails every test against one from 10:00 to 12:00.
        /// Equal ranges pass the second test.
        /// </summary>
        public static bool Intersects(TimeSpan workshiftStart, TimeSpan workshiftEnd, TimeSpan daytimeStart, TimeSpan daytimeEnd)
        {
            //openingtime overcasts daytimes
            if (workshiftStart <= daytimeStart && workshiftEnd > daytimeEnd)
            {
                return true;
            }

            //openingtime is within daytimes
            if (daytimeStart <= workshiftStart && daytimeEnd >= workshiftEnd)
            {
                return true;
            }

            //openingtime ends within daytimes
            if (workshiftStart <= daytimeStart && daytimeStart < workshiftEnd &&
                daytimeEnd >= workshiftStart && daytimeEnd >= workshiftEnd)
            {
                return true;
            }

            //openingtime starts within daytimes
            if (workshiftStart >= daytimeStart && daytimeEnd > workshiftStart
                && workshiftEnd >= daytimeEnd)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the members AttendanceService reports present for the day, sorted by display name.
        /// With work shifts on, that list is used as it is; otherwise a member also needs a day
        /// schedule of the present type.
        /// </summary>
        private IEnumerable<ITeamMember> GetPresentTeamMembers(DateTime date)
        {
            var returnValue = _attendanceService.GetPresentTeamMembers(date.Date).OrderBy(tm => tm.DisplayName);
            if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts)
            {
                return returnValue;
            }
            else
            {
                return returnValue.Where(tm => _attendanceService.GetAnwesenheit(tm.TeamMemberId, date.Date).Id == DayScheduleType.PresentId);
            }
        }

        /// <summary>
        /// Overlap test for two DateTime ranges; ranges that only touch do not count. Example:
        /// 09:00 to 12:00 and 10:00 to 11:00 meet the first test by containment. 09:00 to 12:00 and
        /// 08:00 to 10:00 meet the third test through the second range's end. 09:00 to 10:00 and
        /// 10:00 to 11:00 fail every test.
        /// </summary>
        public static bool Intersects(DateTime firstStart, DateTime firstEnd, DateTime secondStart, DateTime secondEnd)
        {
            //firstStart before 'after'
            if (firstStart <= secondStart && firstEnd >= secondEnd)
            {
                return true;
            }
            //firstStart after 'before'
            if (secondStart <= firstStart && secondEnd >= firstEnd)
            {
                return true;
            }
            //'after' is within
            if ((secondStart >= firstStart && secondStart < firstEnd) ||
                (secondEnd > firstStart && secondEnd <= firstEnd))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Classifies how the second range relates to the first, using the same tests as
        /// Intersects. Overcasts means the first contains the second, and Splits means the second
        /// contains the first. EndsWithin means the second starts inside the first, StartsWithin
        /// that it ends inside it, and None covers the rest. Containment wins when several could
        /// apply, so equal ranges give Overcasts.
        /// </summary>
        static IntersectType GetIntersection(DateTime firstStart, DateTime firstEnd, DateTime secondStart, DateTime secondEnd)
        {
            //firstStart before 'after'
            if (firstStart <= secondStart && firstEnd >= secondEnd)
            {
                return IntersectType.Overcasts;
            }
            //firstStart after 'before'
            if (secondStart <= firstStart && secondEnd >= firstEnd)
            {
                return IntersectType.Splits;
            }
            //'after' is within
            if (secondStart >= firstStart && secondStart < firstEnd)
            {
                return IntersectType.EndsWithin;
            }
            //'after' ends within
            if (secondEnd > firstStart && secondEnd <= firstEnd)
            {
                return IntersectType.StartsWithin;
            }

            //'after' does not intersect before
            return IntersectType.None;
        }
    }
}

/*
 * Copies a member's calendar content (workshifts, appointments with their participants and
 * attendance, resource ids and daily trainer attendance) from one source period into a series of
 * later target periods. ProcessCalendarCopyTask is the entry point and passes the task to one of
 * two copy paths, depending on whether a source member is named. Both paths build the source range
 * with GetSourcePeriod and the target list with GetTargetPeriods, then loop over target periods
 * and, inside that, over target members. Every copied item is shifted by the tick distance between
 * the two period starts. Everything is saved through one database session that a path opens at its
 * start and closes in finally; Period is the begin/end value that carries these ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Calendar.Services;

namespace EvmeVio.Application.Calendar
{
    /// <summary>
    /// Time span with an exclusive-looking end; Duration is EndDate minus BeginDate, e.g. a day
    /// period gives 24 hours.
    /// </summary>
    public class Period
    {
        /// <summary>
        /// Stores both bounds as given, with no ordering check, so an end before the begin yields a
        /// negative Duration.
        /// </summary>
        public Period(DateTime beginDate, DateTime endDate)
        {
            BeginDate = beginDate;
            EndDate = endDate;
        }

        /// <summary>
        /// Derives EndDate from a span; GetTargetPeriods builds its periods with one-day and
        /// seven-day spans here, e.g. midnight on the 10th plus one day ends at midnight on the
        /// 11th.
        /// </summary>
        public Period(DateTime beginDate, TimeSpan duration)
        {
            BeginDate = beginDate;
            EndDate = beginDate.Add(duration);
        }

        public TimeSpan Duration
        {
            // Computed on each read from the two fields, so it follows any later change to them.
            get { return EndDate.Subtract(BeginDate); }
        }

        /// <summary>
        /// The copy paths read these fields for filtering and for the tick interval, and none of
        /// the methods here reassign them after construction.
        /// </summary>
        public DateTime BeginDate;
        public DateTime EndDate;
    }

    public class CalendarCopyService
    {
        private static CalendarCopyService _instance;
        public static CalendarCopyService Instance
        {
            get
            {
                // Created on first access and kept for later calls; the class has no per-instance
                // fields, so every caller works with the same stateless object.
                if (_instance == null)
                    _instance = new CalendarCopyService();
                return _instance;
            }
        }

        /// <summary>
        /// Returns false only when an exception escapes; errors inside the copy methods are logged
        /// there and still yield true.
        /// </summary>
        public bool ProcessCalendarCopyTask(CalendarCopyTask task)
        {
            // Both copy paths catch their own exceptions, so this catch mainly sees failures
            // raised before their try blocks. Examples are a null task, or an exception from
            // OpenSession, which both paths call outside their try.
            try
            {
                // Trainer attendance, participants and resources are copied only as part of this
                // branch, so they need appointments or workshifts enabled.
                if (task.CopyAppointments || task.CopyWorkshifts)
                {
                    CopyAppointmentsAndWorkshifts(task);
                }
                // True also covers the case where neither flag is set and nothing was done.
                return true;
            }
            catch(Exception ex)
            {
                // The caller learns of the failure only through the false result; the details go
                // to this class's logger.
                LogManager.GetLogger(typeof(CalendarCopyService)).Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes each task setting as a name=value debug line, then one line per target member,
        /// then a closing marker line.
        /// </summary>
        private void ShowTaskInLog(CalendarCopyTask task)
        {
            ApplicationHelperTools.SvensDebugs("Copy task received:");
            ApplicationHelperTools.SvensDebugs("CopyAppointments=" + task.CopyAppointments);
            ApplicationHelperTools.SvensDebugs("CopyAttendance=" + task.CopyAttendance);
            ApplicationHelperTools.SvensDebugs("CopyParticipants=" + task.CopyParticipants);
            ApplicationHelperTools.SvensDebugs("CopyResources=" + task.CopyResources);
            ApplicationHelperTools.SvensDebugs("CopyTrainerAttendance=" + task.CopyTrainerAttendance);
            ApplicationHelperTools.SvensDebugs("CopyWorkshifts=" + task.CopyWorkshifts);
            ApplicationHelperTools.SvensDebugs("DeleteShifts=" + task.DeleteShifts);
            ApplicationHelperTools.SvensDebugs("NumberOfCopies=" + task.NumberOfCopies);
            ApplicationHelperTools.SvensDebugs("PeriodInterLeave=" + task.PeriodInterLeave);
            ApplicationHelperTools.SvensDebugs("SelectedPeriod=" + task.SelectedPeriod);
            ApplicationHelperTools.SvensDebugs("SourceDate=" + task.SourceDate);
            ApplicationHelperTools.SvensDebugs("SourceTeamMemberId=" + task.SourceTeamMemberId);
            // An empty target list writes no member lines, only the header, settings and marker.
            foreach (var targetMemberId in task.TargetTeamMemberIds)
            {
                ApplicationHelperTools.SvensDebugs("TargetTeamMemberId=" + targetMemberId);
            }
            ApplicationHelperTools.SvensDebugs("--");
        }

        /// <summary>
        /// A non-empty source member selects the single-source path; null or empty falls through to
        /// per-member copying.
        /// </summary>
        private void CopyAppointmentsAndWorkshifts(CalendarCopyTask task)
        {
            if (!String.IsNullOrEmpty(task.SourceTeamMemberId))
            {
                // Returning here keeps the per-member path from also running after the
                // single-source copy.
                CopyAppointmentsAndWorkshiftsSingleSource(task);
                return;
            }
            CopyAppointmentsAndWorkshiftsByTeamMember(task);
        }

        /// <summary>
        /// Copies from the one member named in SourceTeamMemberId to every target member. The outer
        /// loop is target periods and the inner loop is target members, so each member receives
        /// each period in turn.
        /// </summary>
        private void CopyAppointmentsAndWorkshiftsSingleSource(CalendarCopyTask task)
        {
            // The session is closed in finally unless OpenSession returned -1.
            var session = EvmeVioApplication.Instance.Datalayer.OpenSession();
            try
            {
                // Both periods are computed inside the try, so a failure here is logged and the
                // session is still closed.
                var sourcePeriod = GetSourcePeriod(task);
                // Source data is loaded once here and reused for every target period and member.
                var targetPeriods = GetTargetPeriods(task, sourcePeriod);
                // LoadWeek is given the exact source bounds whatever period type was chosen, so
                // the same call serves Day, Week and Month sources.
                var dayData = AppointmentService.LoadWeek(sourcePeriod.BeginDate, sourcePeriod.EndDate,EvmeVioApplication.Instance.UserManager.GetTeamMember(task.SourceTeamMemberId,false));
                // Each target period gets its own interval measured from its begin, so copies
                // spaced by interleave are shifted independently rather than cumulatively.
                foreach (var targetPeriod in targetPeriods)
                {
                    // Shift applied to every copied time. Example: source day 3 March, target 10
                    // March gives a 7-day tick offset.
                    long interval = targetPeriod.BeginDate.Ticks - sourcePeriod.BeginDate.Ticks;
                    // An empty TargetTeamMemberIds list lets the period loop run without writing
                    // anything, since every write happens inside this member loop.
                    foreach (var targetTeamMemberId in task.TargetTeamMemberIds)
                    {
                        // The member object supplies the location id written into each copied
                        // shift and appointment, and is passed to DeleteTargetDayWorkshifts.
                        var targetTeamMember = EvmeVioApplication.Instance.UserManager.GetTeamMember(targetTeamMemberId,false);
                        if (task.CopyTrainerAttendance)
                        {
                            // Trainer attendance is read day by day from the source member's
                            // stored schedule types, not from the loaded dayData.
                            CopyTrainerAttendance(session, sourcePeriod, targetPeriod, task.SourceTeamMemberId, targetTeamMemberId);
                        }
                        if (task.CopyWorkshifts)
                        {
                            if (task.DeleteShifts)
                            {
                                // Existing shifts on each target day are removed first so repeated
                                // copies do not pile up duplicates.
                                DeleteTargetDayWorkshifts(targetPeriod, targetTeamMember);
                            }
                            // dayData is shared across members, so the same source shifts are
                            // copied again for each target member and period.
                            foreach (var dayDataWorkShift in dayData.WorkShifts)
                            {
                                // Skips shifts lying wholly outside the source period; a shift
                                // that only overlaps it is still copied whole.
                                if (dayDataWorkShift.Begin > sourcePeriod.EndDate)
                                    continue;
                                if (dayDataWorkShift.End <= sourcePeriod.BeginDate)
                                    continue;
                                // Cloned so the loaded source shift stays unchanged and can be
                                // copied again on later passes.
                                var copyWorkshift = (WorkShift)dayDataWorkShift.Clone();
                                // Both ends move by the same interval, so the copied shift keeps
                                // its length.
                                copyWorkshift.Begin = copyWorkshift.Begin.AddTicks(interval);
                                copyWorkshift.End = copyWorkshift.End.AddTicks(interval);
                                // The clone is reassigned to the target member and that member's
                                // location before it is written.
                                copyWorkshift.UserId = targetTeamMemberId;
                                copyWorkshift.LocationId = targetTeamMember.CRMLocationId;
                                // Unlike the appointment copies below, no new id is assigned to
                                // the shift before it is written through UpdateDb in the open
                                // session.
                                copyWorkshift.UpdateDb(session);
                            }
                        }
                        if (task.CopyAppointments)
                        {
                            // This runs over the single source load for every target member, so
                            // each member receives the same set of appointments.
                            foreach (var dayDataAppointment in dayData.Appointments)
                            {
                                // Appointments are filtered by ActualBegin and ActualEnd rather
                                // than Begin and End, with the same boundary rule as the shift
                                // filter above.
                                if (dayDataAppointment.ActualBegin > sourcePeriod.EndDate)
                                    continue;
                                if (dayDataAppointment.ActualEnd <= sourcePeriod.BeginDate)
                                    continue;
                                // Online bookings and online courses are never copied.
                                if (dayDataAppointment.IsOnlineBooked || dayDataAppointment.IsOnlineCourse)
                                    continue;
                                // Only plain single appointments are copied; series templates and
                                // series instances are left out.
                                if (dayDataAppointment.IsIterationTemplate || !String.IsNullOrEmpty(dayDataAppointment.IterationTemplateId) || dayDataAppointment.IterationType != Application.CalendarSync.IterationType.None)
                                    continue;
                                // Clone keeps the participant list. CloneWithoutParticipants is
                                // used otherwise, and the loops over Participants below run over
                                // whatever list it returns.
                                var copyTask = task.CopyParticipants ? (Appointment)dayDataAppointment.Clone() : dayDataAppointment.CloneWithoutParticipants();
                                // A fresh id makes the copy a new appointment, and each
                                // participant relation is pointed at it.
                                copyTask.AppointmentId = Guid.NewGuid().ToString();
                                foreach (var relation in copyTask.Participants)
                                {
                                    // This keeps every relation's id the same as the new
                                    // appointment id, rather than whatever id the clone gave it.
                                    relation.AppointmentId = copyTask.AppointmentId;
                                }
                                // Begin and End are shifted here, while the filter above tested
                                // ActualBegin and ActualEnd.
                                copyTask.Begin = copyTask.Begin.AddTicks(interval);
                                copyTask.End = copyTask.End.AddTicks(interval);
                                copyTask.TeamMemberId = targetTeamMemberId;
                                copyTask.CRMLocationId = targetTeamMember.CRMLocationId;
                                if (!task.CopyResources)
                                {
                                    // With resources off, the copy gets an empty resource id
                                    // instead of the source's.
                                    copyTask.ResourceId = "";
                                }
                                else
                                {
                                    // The resource id is taken from the source appointment
                                    // directly rather than left to the clone.
                                    copyTask.ResourceId = dayDataAppointment.ResourceId;    
                                }
                                foreach (var participant in copyTask.Participants)
                                {
                                    // With attendance off, every copied participant is reset to
                                    // not attended and not filled in.
                                    if (!task.CopyAttendance)
                                    {
                                        participant.HasAttended = false;
                                        participant.IsAttendedFilled = false;
                                    }
                                    else
                                    {
                                        // Attendance is matched by customer id; a participant with
                                        // no match keeps whatever the clone carried.
                                        var sourceParticipant =
                                            dayDataAppointment.Participants.FirstOrDefault(
                                                p => p.CustomerId == participant.CustomerId);
                                        if (sourceParticipant != null)
                                        {
                                            participant.HasAttended = sourceParticipant.HasAttended;
                                            participant.IsAttendedFilled = sourceParticipant.IsAttendedFilled;
                                        }
                                    }
                                    // Participants are reassigned to the target member whatever
                                    // the attendance setting.
                                    participant.TeamMemberId = targetTeamMemberId;
                                }
                                // Saves the copy with its participants and an empty list as the
                                // second participant argument.
                                copyTask.UpdateParticipantsAndSaveAppointment(copyTask.Participants, new List<AppointmentCustomerRelation> { },
                                    session, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the remaining copies; earlier saves in this session stay as
                // they are.
                LogManager.GetLogger(typeof(CalendarCopyService)).Error(ex);
            }
            finally
            {
                // Because this runs in finally, the session is released both after success and
                // after a logged failure.
                if (session!=-1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }
        }

        /// <summary>
        /// Each target member copies from their own calendar in the source period to the target
        /// periods.
        /// </summary>
        private void CopyAppointmentsAndWorkshiftsByTeamMember(CalendarCopyTask task)
        {
            // Opened before the try, so an exception from OpenSession itself propagates to
            // ProcessCalendarCopyTask.
            var session = EvmeVioApplication.Instance.Datalayer.OpenSession();
            try
            {
                var sourcePeriod = GetSourcePeriod(task);
                var targetPeriods = GetTargetPeriods(task, sourcePeriod);
                // Same period-then-member order as the single-source path; only where the data is
                // loaded from differs.
                foreach (var targetPeriod in targetPeriods)
                {
                    // Example: a Month source starting on the 1st of a 31-day month, with the
                    // first target on the 1st of the next month, gives 31 days in ticks; each
                    // later month target gets its own interval from its own start.
                    long interval = targetPeriod.BeginDate.Ticks - sourcePeriod.BeginDate.Ticks;
                    foreach (var targetTeamMemberId in task.TargetTeamMemberIds)
                    {
                        var targetTeamMember = EvmeVioApplication.Instance.UserManager.GetTeamMember(targetTeamMemberId, false);
                        if (task.CopyTrainerAttendance)
                        {
                            // The four-argument overload reads and writes the same member, so each
                            // member's own schedule types are repeated into the target days.
                            CopyTrainerAttendance(session, sourcePeriod, targetPeriod, targetTeamMemberId);
                        }
                        // Loaded per member, since each member is their own source here.
                        var dayData = AppointmentService.LoadWeek(sourcePeriod.BeginDate, sourcePeriod.EndDate, EvmeVioApplication.Instance.UserManager.GetTeamMember(targetTeamMemberId, false));
                        if (task.CopyWorkshifts)
                        {
                            if (task.DeleteShifts)
                            {
                                // Deletes by the TeamMemberId of the loaded member object, whereas
                                // the copied shifts below take UserId from the task's id string.
                                DeleteTargetDayWorkshifts(targetPeriod, targetTeamMember);
                            }
                            foreach (var dayDataWorkShift in dayData.WorkShifts)
                            {
                                if (dayDataWorkShift.Begin > sourcePeriod.EndDate)
                                    continue;
                                if (dayDataWorkShift.End <= sourcePeriod.BeginDate)
                                    continue;
                                // Same filter, clone, shift and reassign steps as the
                                // single-source path, applied to this member's own shifts.
                                var copyWorkshift = (WorkShift) dayDataWorkShift.Clone();
                                copyWorkshift.Begin = copyWorkshift.Begin.AddTicks(interval);
                                copyWorkshift.End = copyWorkshift.End.AddTicks(interval);
                                copyWorkshift.UserId = targetTeamMemberId;
                                copyWorkshift.LocationId = targetTeamMember.CRMLocationId;
                                copyWorkshift.UpdateDb(session);
                            }
                        }
                        if (task.CopyAppointments)
                        {
                            foreach (var dayDataAppointment in dayData.Appointments)
                            {
                                if (dayDataAppointment.ActualBegin > sourcePeriod.EndDate)
                                    continue;
                                if (dayDataAppointment.ActualEnd <= sourcePeriod.BeginDate)
                                    continue;
                                // Same exclusions as the single-source path: online items and any
                                // series template or instance are skipped before cloning.
                                if (dayDataAppointment.IsOnlineBooked || dayDataAppointment.IsOnlineCourse)
                                    continue;
                                if (dayDataAppointment.IsIterationTemplate || !String.IsNullOrEmpty(dayDataAppointment.IterationTemplateId) || dayDataAppointment.IterationType != Application.CalendarSync.IterationType.None)
                                    continue;
                                var copyTask = task.CopyParticipants ? (Appointment) dayDataAppointment.Clone() : dayDataAppointment.CloneWithoutParticipants();
                                copyTask.AppointmentId = Guid.NewGuid().ToString();
                                foreach (var relation in copyTask.Participants)
                                {
                                    relation.AppointmentId = copyTask.AppointmentId;
                                }
                                copyTask.Begin = copyTask.Begin.AddTicks(interval);
                                copyTask.End = copyTask.End.AddTicks(interval);
                                // The location comes from the target member, who in this path is
                                // also the member the data was loaded from.
                                copyTask.CRMLocationId = targetTeamMember.CRMLocationId;
                                copyTask.TeamMemberId = targetTeamMemberId;
                                if (!task.CopyResources)
                                {
                                    copyTask.ResourceId = "";
                                }
                                else
                                {
                                    copyTask.ResourceId = dayDataAppointment.ResourceId;
                                }
                                foreach (var participant in copyTask.Participants)
                                {
                                    if (!task.CopyAttendance)
                                    {
                                        participant.HasAttended = false;
                                        participant.IsAttendedFilled = false;
                                    }
                                    else
                                    {
                                        var sourceParticipant =
                                            dayDataAppointment.Participants.FirstOrDefault(
                                                p => p.CustomerId == participant.CustomerId);
                                        if (sourceParticipant != null)
                                        {
                                            participant.HasAttended = sourceParticipant.HasAttended;
                                            participant.IsAttendedFilled = sourceParticipant.IsAttendedFilled;
                                        }
                                    }
                                    // Here the member object's id is used, while the single-source
                                    // path uses the id string from the task.
                                    participant.TeamMemberId = targetTeamMember.TeamMemberId;
                                }
                                // The same session id is used for every save across all periods
                                // and members of the task.
                                copyTask.UpdateParticipantsAndSaveAppointment(copyTask.Participants, new List<AppointmentCustomerRelation> { },
                                    session, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is caught here so the finally block still closes the session and
                // no error reaches the caller.
                LogManager.GetLogger(typeof(CalendarCopyService)).Error(ex);
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }
        }

        /// <summary>
        /// Deletes existing shifts for each day of the target period with one repository call per
        /// day, so a seven-day period starting at midnight makes seven calls.
        /// </summary>
        private void DeleteTargetDayWorkshifts(Period targetPeriod, Dongle.UserManagement.ITeamMember targetTeamMember)
        {
            var days = GetDays(targetPeriod);
            foreach (var day in days)
            {
                WorkshiftRepository.DeleteWorkShiftsForDay(targetTeamMember.TeamMemberId,day);
            }
        }

        /// <summary>
        /// Lists each calendar date from the begin date while the date is before EndDate, so an end
        /// at midnight is not included.
        /// </summary>
        private IEnumerable<DateTime> GetDays(Period targetPeriod)
        {
            var results = new List<DateTime>();
            // Starting from BeginDate.Date means a period that begins mid-day still includes its
            // first date. Example: midnight on the 10th to midnight on the 11th yields only the
            // 10th, while an end of 06:00 on the 11th would also yield the 11th.
            for (var day = targetPeriod.BeginDate.Date; day < targetPeriod.EndDate; day = day.AddDays(1.0))
                results.Add(day.Date);
            // Returned as a fully built list rather than a lazy sequence.
            return results;
        }

        /// <summary>
        /// Copies the day schedule type day by day. The loop stops before EndDate, so a one-day period
        /// writes only that day.
        /// </summary>
        private static void CopyTrainerAttendance(int sessionId, Period sourcePeriod, Period targetPeriod, string teamMemberId)
        {
            var sourceDate = sourcePeriod.BeginDate;
            var targetDate = targetPeriod.BeginDate;
            // Steps the source and target dates together one day at a time, with the loop bounded
            // by the source period only.
            while (sourceDate < sourcePeriod.EndDate)
            {
                // The id found for the source day is saved as it is for the matching target day.
                var schichtTypId = AttendanceRepository.GetFirstOrDefaultSchichtTypId(teamMemberId, sourceDate, sessionId);
                AttendanceRepository.SaveTrainerAnwesenheit(teamMemberId, targetDate, schichtTypId, sessionId);

                sourceDate = sourceDate.AddDays(1.0);
                targetDate = targetDate.AddDays(1.0);
            }
        }
        
        /// <summary>
        /// Same day-by-day walk as the overload above, but it reads from the source member and
        /// writes to a separate target member; the single-source copy path uses this one.
        /// </summary>
        private static void CopyTrainerAttendance(int sessionId, Period sourcePeriod, Period targetPeriod, string sourceTeamMemberId,string targetTeamMemberId)
        {
            var sourceDate = sourcePeriod.BeginDate;
            var targetDate = targetPeriod.BeginDate;
            while (sourceDate < sourcePeriod.EndDate)
            {
                var schichtTypId = AttendanceRepository.GetFirstOrDefaultSchichtTypId(sourceTeamMemberId, sourceDate, sessionId);
                AttendanceRepository.SaveTrainerAnwesenheit(targetTeamMemberId, targetDate, schichtTypId, sessionId);

                sourceDate = sourceDate.AddDays(1.0);
                targetDate = targetDate.AddDays(1.0);
            }
        }
        
        /// <summary>
        /// Day and DayOfWeek cover the source date up to midnight; Week uses the configured week
        /// start; Month runs from the 1st to the 1st of the next month.
        /// </summary>
        private Period GetSourcePeriod(CalendarCopyTask task)
        {
            // SelectedPeriod decides the source range. Day and DayOfWeek give the same one-day
            // range and differ only in how GetTargetPeriods spaces the copies.
            switch (task.SelectedPeriod)
            {
                case CalendarPeriod.Day:
                    {
                        return new Period(task.SourceDate.Date, task.SourceDate.Date.AddDays(1));
                    }
                case CalendarPeriod.DayOfWeek:
                    {
                        return new Period(task.SourceDate.Date, task.SourceDate.Date.AddDays(1));
                    }
                case CalendarPeriod.Week:
                    {
                        // Both bounds come from GetNextWeek, with the begin stepped back 7 days,
                        // so the source week is always exactly seven days long.
                        return new Period(GetNextWeek(task.SourceDate).AddDays(-7), GetNextWeek(task.SourceDate));
                    }
                case CalendarPeriod.Month:
                    {
                        // Example: a source date on the 17th gives the 1st of that month up to the
                        // 1st of the next.
                        return new Period(new DateTime(task.SourceDate.Year, task.SourceDate.Month, 1),
                                          new DateTime(task.SourceDate.Year, task.SourceDate.Month, 1).AddMonths(1));
                    }
                default:
                    // Any other period value gets a range ending at DayEnd of the source date
                    // instead of the next midnight.
                    return new Period(task.SourceDate.Date, task.SourceDate.Date.DayEnd());
            }
        }

        /// <summary>
        /// The first target follows the source period after PeriodInterLeave skipped periods; each
        /// later copy advances by 1 + PeriodInterLeave periods. Example: Week with interleave 1 and
        /// 3 copies starts 14, 28 and 42 days after the source week begins.
        /// </summary>
        private List<Period> GetTargetPeriods(CalendarCopyTask task, Period sourcePeriod)
        {
            var targetPeriods = new List<Period>();
            DateTime startDate;
            switch (task.SelectedPeriod)
            {
                case CalendarPeriod.Day:
                    // Example: Day with interleave 2 starts three days after the source date,
                    // skipping two days.
                    startDate = task.SourceDate.Date.AddDays(1 + task.PeriodInterLeave);
                    break;
                case CalendarPeriod.Week:
                    // Week counts from the computed week start, while DayOfWeek counts from the
                    // source date itself.
                    startDate = sourcePeriod.BeginDate.AddDays(7 + 7 * task.PeriodInterLeave);
                    break;
                case CalendarPeriod.DayOfWeek:
                    // Example: interleave 1 puts the first DayOfWeek copy 14 days after the source
                    // date, on the same weekday.
                    startDate = task.SourceDate.Date.AddDays(7 + 7 * task.PeriodInterLeave);
                    break;
                case CalendarPeriod.Month:
                    // AddMonths keeps the 1st of the month, so months of differing length stay
                    // aligned.
                    startDate = new DateTime(task.SourceDate.Year, task.SourceDate.Month, 1).AddMonths(1 + task.PeriodInterLeave);
                    break;
                default:
                    // Same start rule as Day.
                    startDate = task.SourceDate.Date.AddDays(1 + task.PeriodInterLeave);
                    break;
            }
            // NumberOfCopies zero or negative gives no target periods, so nothing is copied.
            for (int i = 0; i < task.NumberOfCopies; i++)
            {
                switch (task.SelectedPeriod)
                {
                    case CalendarPeriod.Day:
                        {
                            // The zero case and the general formula give the same date, since i *
                            // (1 + 0) is i. Example: a start on the 6th with interleave 2 and
                            // three copies gives one-day periods on the 6th, 9th and 12th.
                            switch (task.PeriodInterLeave)
                            {
                                case 0:
                                    targetPeriods.Add(new Period(startDate.AddDays(i), new TimeSpan(1, 0, 0, 0)));
                                    break;
                                default:
                                    targetPeriods.Add(
                                        new Period(startDate.AddDays(i * (1 + task.PeriodInterLeave)), new TimeSpan(1, 0, 0, 0)));
                                    break;
                            }
                            break;
                        }
                    case CalendarPeriod.DayOfWeek:
                        {
                            // Each copy spans one day and steps 7 * (1 + interleave) days, so
                            // every target falls on the source weekday.
                            targetPeriods.Add(new Period(startDate.AddDays(7 * i * (1 + task.PeriodInterLeave)), new TimeSpan(1, 0, 0, 0)));
                            break;
                        }
                    case CalendarPeriod.Week:
                        {
                            // Weeks step the same distance as DayOfWeek, but each period spans
                            // seven days.
                            targetPeriods.Add(new Period(startDate.AddDays(7 * i * (1 + task.PeriodInterLeave)), new TimeSpan(7, 0, 0, 0)));
                            break;
                        }
                    case CalendarPeriod.Month:
                        {
                            // Month offsets are computed from startDate with AddMonths, so each
                            // target runs from a 1st to the next 1st. Example: interleave 1 with a
                            // source in month M gives targets starting in months M+2, M+4 and M+6.
                            targetPeriods.Add(new Period(startDate.AddMonths((i * 1) * (1 + task.PeriodInterLeave)),
                                                         startDate.AddMonths((i * 1) * (1 + task.PeriodInterLeave)).AddMonths(1)));
                            break;
                        }
                    default:
                        {
                            // The fallback spacing matches Day, while its source range comes from
                            // the default branch of GetSourcePeriod.
                            switch (task.PeriodInterLeave)
                            {
                                case 0:
                                    targetPeriods.Add(new Period(startDate.AddDays(i), new TimeSpan(1, 0, 0, 0)));
                                    break;
                                default:
                                    targetPeriods.Add(
                                        new Period(
                                            startDate.AddDays(i * (1 + task.PeriodInterLeave)), new TimeSpan(1, 0, 0, 0)));
                                    break;
                            }
                            break;
                        }
                }
            }
            // Periods come back in ascending order, and the copy loops process them in that order.
            return targetPeriods;
        }

        private DateTime GetNextDayOfWeek(DateTime sourceDate)
        {
            // Returns midnight of the same weekday one week after the given date.
            return sourceDate.Date.AddDays(7);
        }

        private DateTime GetNextMonth(DateTime date)
        {
            // Returns the 1st of the following month; AddMonths rolls the last month of a year
            // into the first month of the next year.
            return new DateTime(date.Year, date.Month, 1).AddMonths(1);
        }

        /// <summary>
        /// Returns the day after the source week. With weeks starting on Sunday it adds 6 instead
        /// of 7 days.
        /// </summary>
        private DateTime GetNextWeek(DateTime date)
        {
            // The week-start setting is read from the application's calendar configuration on each
            // call, so a change takes effect on the next copy.
            if (EvmeVioApplication.Instance.CalendarManager.Configuration.IsWeekStartOnSunday)
            {
                return date.GetFirstDayOfWeek().AddDays(6);
            }
            return date.GetFirstDayOfWeek().AddDays(7);
        }
    }
}

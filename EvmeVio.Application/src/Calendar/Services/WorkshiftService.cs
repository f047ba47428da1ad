/*
 * Reads and changes work shifts through WorkshiftRepository and decides whether an appointment
 * overlaps a shift. Saving a shift first drops the cached week overviews for the week of the
 * shift's begin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Localization;

namespace EvmeVio.Application.Calendar.Services
{
    public static class WorkshiftService
    {
        public static IEnumerable<WorkShift> GetWorkShifts(DateTime date)
        {
            return WorkshiftRepository.GetWorkShiftsAtDatetime(date);
        }

        public static IEnumerable<WorkShift> GetWorkShifts(string userId, DateTime date)
        {
            return WorkshiftRepository.GetWorkShiftsAtDatetime(userId, date);
        }

        public static IEnumerable<WorkShift> GetWorkShifts(string userId, DateTime from, DateTime to)
        {
            return WorkshiftRepository.GetWorkShiftsForIntervall(userId, from, to);
        }

        public static IEnumerable<WorkShift> GetWorkShifts(DateTime from, DateTime to)
        {
            return WorkshiftRepository.GetWorkShiftsForIntervall(from, to);
        }

        public static IEnumerable<WorkShift> GetWorkShifts(string userId,
                                                      DateTime startDate,
                                                      DateTime endDate,
                                                      IEnumerable<WorkShiftCategory> categories)
        {
            // Only the category ids reach the repository; a null categories sequence makes Select
            // throw.
            return WorkshiftRepository.GetWorkShiftsAtDatetime(userId,
                                                               startDate,
                                                               endDate,
                                                               categories.Select(c => c.Id));
        }

        public static int GetWorkingMinutsForTeamMember(string userId, DateTime from, DateTime to)
        {
            return WorkshiftRepository.GetWorkingMinutsForTeamMember(userId, from, to);
        }

        public static void UpdateWorkShift(WorkShift workShift)
        {
            // Cache entries are removed before the write, keyed by the first day of the week that
            // contains the shift's begin.
            WeekOverviewCacheRepository.RemoveWeekOverviewCacheItems(workShift.Begin.GetFirstDayOfWeek());
            workShift.UpdateDb();
        }

        public static void DeleteAllFollowingWorkShifts(DateTime startDate)
        {
            WorkshiftRepository.DeleteAllFollowingWorkShifts(startDate);
        }

        public static bool WorkshiftTouchedByAppointment(WorkShift ws, Appointment appointment)
        {
            // An appointment that ends before it begins is reported on the status bar and logged,
            // but the check still goes on with the given times.
            if (appointment.ActualBegin > appointment.ActualEnd)
            {
                EvmeVioApplication.Instance.SetStatusBarText(string.Format(SystemStrings.StatusBar_MalformedAppointmentEndBeforeBegin, appointment.AppointmentId));
                LogManager.GetLogger(typeof(WorkshiftService)).Error("Malformed appointment: ActualEnd before ActualBegin at id:" + appointment.AppointmentId);
            }

            // A zero-length appointment exactly at the shift's begin counts as touching.
            if (appointment.ActualBegin == appointment.ActualEnd && appointment.ActualBegin == ws.Begin)
                return true;

            // Otherwise shared edges do not count. For a shift from 08:00 to 12:00, an appointment
            // from 12:00 to 13:00 is outside and one from 11:30 to 12:30 touches. A zero-length
            // appointment at 10:00 touches, while one at 12:00 does not.
            var appStartsAfterShiftEnds = ws.Begin >= appointment.ActualEnd;
            var appEndsBeforeShiftStarts = ws.End <= appointment.ActualBegin;

            return !(appStartsAfterShiftEnds || appEndsBeforeShiftStarts);
        }
    }
}

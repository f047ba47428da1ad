/*
 * Carries the options for one calendar copy: a source team member and date, the target team
 * members, a period with copy count and interleave, and one flag per kind of entry.
 */
using System.Collections.Generic;

namespace EvmeVio.Application.Calendar
{
    public class CalendarCopyTask
    {
        public CalendarPeriod SelectedPeriod;
        public int NumberOfCopies;
        public int PeriodInterLeave;
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public IEnumerable<string> TargetTeamMemberIds = new List<string>();
        public string SourceTeamMemberId;
        public System.DateTime SourceDate;
        public bool CopyWorkshifts;
        public bool CopyTrainerAttendance;
        public bool CopyAppointments;
        public bool CopyAttendance;
        public bool CopyParticipants;
        public bool CopyResources;
        /// <summary>
        /// Defaults to true; every other flag defaults to false.
        /// </summary>
        public bool DeleteShifts = true;
    }
}

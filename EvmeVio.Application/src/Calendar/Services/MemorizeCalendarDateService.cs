/*
 * Remembers the last calendar date and the last team member picked, each only for a limited time.
 * A date is kept for ten minutes and a team member for twenty, counted in ticks from the last time
 * each was set. Once a value expires, its getter falls back to the current time or to the current
 * user's team member.
 */
using System;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Calendar.Services
{
    public class MemorizeCalendarDateService
    {
        private static MemorizeCalendarDateService _instance;
        private DateTime _lastSelectedCalendarDate;

        private string _lastSelectedTeamMember;
        public long TeamMemberTimeStamp { get; private set; }
        public long TimeStamp { get; private set; }

        public static MemorizeCalendarDateService Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new MemorizeCalendarDateService();
                return _instance;
            }
        }

        public DateTime LastSelectedCalendarDate
        {
            get
            {
                // TimeStamp starts at zero, so no date counts as valid before the first set.
                // Example: a date set at 14:00 is returned until just before 14:10; from 14:10 on,
                // the current time is returned.
                if (Valid)
                    return _lastSelectedCalendarDate;
                return DateTime.Now;
            }
            set
            {
                _lastSelectedCalendarDate = value;
                TimeStamp = DateTime.Now.Ticks;
            }
        }
        public string LastSelectedTeamMemberId
        {
            get
            {
                if (TeamMemberValid)
                    return _lastSelectedTeamMember;
                else
                {
                    return EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).TeamMemberId;
                }
            }
            set
            {
                _lastSelectedTeamMember = value;
                TeamMemberTimeStamp = DateTime.Now.Ticks; 
            }
        }

        public bool Valid
        {
            get
            {
                return (DateTime.Now.Ticks - TimeStamp < TimeSpan.TicksPerMinute * 10);
            }
        }

        public bool TeamMemberValid
        {
            get
            {
                return (DateTime.Now.Ticks - TeamMemberTimeStamp < TimeSpan.TicksPerMinute * 20);
            }
        }
    }
}

/*
 * Maps team members and resources to their external calendar ids, and calendar ids back to team
 * member ids, through one shared dictionary keyed by team member or resource id. Entries count as
 * fresh for under one second after creation. Stale or missing entries are reloaded from the user
 * manager or from the calendar manager's resource configuration and written back into the
 * dictionary. The reverse lookup scans the dictionary first, then a stored list of all team
 * members that is itself reloaded once it is a second old. Lookup methods read the dictionary
 * through the static instance, so Instance must have been read before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Calendar.Configuration;

namespace EvmeVio.Application.SyncServices
{
    public class TeamMemberCalendarIdCache
    {
        #region nested class

        /// <summary>
        /// Holds one team member or resource mapping; the timestamp is taken at construction and
        /// drives the one-second freshness check.
        /// </summary>
        internal class CacheEntry
        {
            public string TeamMemberOrResourceId;
            public Guid ExternalCalendarId;
            public Int64 TimeStampInTicks;
            public string LocationId;

            public CacheEntry(ITeamMember teamMember)
            {
                this.TeamMemberOrResourceId = teamMember.TeamMemberId;
                this.ExternalCalendarId = teamMember.ExternalCalendarId;
                this.TimeStampInTicks = DateTime.Now.Ticks;
                this.LocationId = teamMember.CRMLocationId;
            }

            public CacheEntry(Resource resource)
            {
                this.TeamMemberOrResourceId = resource.Id;
                this.ExternalCalendarId = resource.ExternalCalendarId;
                this.TimeStampInTicks = DateTime.Now.Ticks;
                this.LocationId = resource.LocationId;
            }
        }
        #endregion

        #region singleton

        private static TeamMemberCalendarIdCache _instance;
        /// <summary>
        /// Full team member list used by the reverse lookup; AllTeamMembersTimestampInTicks records
        /// when it was loaded.
        /// </summary>
        ITeamMember[] AllTeamMembers;
        Int64 AllTeamMembersTimestampInTicks;

        internal Dictionary<string, CacheEntry> Cache
        {
            get
            {
                if (_cache == null) {
                    _cache = new Dictionary<string, CacheEntry>();
                }
                return _cache;
            }
            set { _cache = value; }
        }

        public static TeamMemberCalendarIdCache Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TeamMemberCalendarIdCache();
                    // The Cache getter also creates the dictionary lazily, so either path leaves
                    // the new instance with an empty cache.
                    _instance.Cache = new Dictionary<string, CacheEntry>();
                }

                return _instance;
            }
        }

        #endregion

        internal string GetTeamMemberIdForExternalCalendarId(Guid calendarId)
        {
            if (calendarId == Guid.Empty)
            {
                return null;
            }

            // Resource entries share the dictionary, so a fresh resource entry with a matching
            // calendar id makes its resource id the returned key.
            var teamMemberId = (from ce in _instance.Cache
                                where ce.Value.ExternalCalendarId == calendarId
                                      &&  ValidateEntryAge(ce)
                                select ce);
            // With no fresh match, the full list is searched, which also refreshes the cache entry
            // for the team member found.
            if (teamMemberId.Count() == 0)
            {
                var teamMemberEntry = this.GetFromAllTeamMembers(calendarId);
                return teamMemberEntry == null ? null : teamMemberEntry.TeamMemberId;
            }
            return teamMemberId.FirstOrDefault().Key;
        }

        private ITeamMember GetFromAllTeamMembers(Guid calendarId)
        {
            if (this.AllTeamMembers == null || !ValidateTimestamp(AllTeamMembersTimestampInTicks))
            {
                this.AllTeamMembers = EvmeVioApplication.Instance.UserManager.GetTeamMembers(true);
                this.AllTeamMembersTimestampInTicks = DateTime.Now.Ticks;
            }

            var matchingTeamMember =
                (from t in this.AllTeamMembers where (calendarId != Guid.Empty && t.ExternalCalendarId == calendarId) select t)
                    .FirstOrDefault();
            
            if (matchingTeamMember != null) {
                // Removing first lets Add replace a stale entry for the same id instead of
                // throwing on a duplicate key.
                if (_instance.Cache.ContainsKey(matchingTeamMember.TeamMemberId))
                {
                    _instance.Cache.Remove(matchingTeamMember.TeamMemberId);
                }
                _instance.Cache.Add(matchingTeamMember.TeamMemberId, new CacheEntry(matchingTeamMember));
            }

            return matchingTeamMember;
        }

        private bool ValidateEntryAge(KeyValuePair<string, CacheEntry> cacheEntry)
        {
            return ValidateEntryAge(cacheEntry.Value);
        }

        private static bool ValidateEntryAge(CacheEntry entry)
        {
            if (entry == null)
            {
                return false;
            }
            return ValidateTimestamp(entry.TimeStampInTicks);
        }

        /// <summary>
        /// A tick is 100 nanoseconds, so 1000 * 10000 = 10,000,000 ticks is one second; a timestamp
        /// one and a half seconds old fails.
        /// </summary>
        private static bool ValidateTimestamp(Int64 timeStampInTicks)
        {
            return ((DateTime.Now.Ticks - timeStampInTicks) < (1000 * 10000));
        }

        internal Guid? GetExternalCalendarIdForResource(string resourceId)
        {
            if (string.IsNullOrEmpty(resourceId))
            {
                return null;
            }

            CacheEntry entry;
            if (_instance.Cache.ContainsKey(resourceId))
            {
                entry = _instance.Cache[resourceId];
                if (ValidateEntryAge(entry))
                {
                    return entry.ExternalCalendarId;
                }
            }
            // entry not found in cache or timestamp expired -> get calendar id from db. cache will be updated
            var resource =
                (from r in EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources
                 where r.Id == resourceId
                 select r).FirstOrDefault();
            // A resource id not found among the user resources returns null and leaves the cache
            // as it was, so a stale entry for it stays until it is replaced.
            if (resource == null || resource.ExternalCalendarId == null)
            {
                return null;
            }

            entry = new CacheEntry(resource);
            // The indexer overwrites any stale entry for this id.
            _instance.Cache[resourceId] = entry;
            return entry.ExternalCalendarId;
        }

        internal Guid? GetExternalCalendarIdForTeamMember(string teamMemberId)
        {
            if (string.IsNullOrEmpty(teamMemberId))
            {
                return null;
            }

            if (_instance.Cache.ContainsKey(teamMemberId))
            {
                var entry = _instance.Cache[teamMemberId];
                if (!ValidateEntryAge(entry))
                {
                    // entry has expired -> get calendar id from db. cache will be updated
                    var teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMember(teamMemberId, false);
                    // A team member the user manager no longer returns is dropped from the cache.
                    if (teamMember == null)
                    {
                        _instance.Cache.Remove(teamMemberId);
                        return null;
                    }
                    entry = new CacheEntry(teamMember);
                    _instance.Cache[teamMemberId] = entry;
                }
                return entry.ExternalCalendarId;
            }

            // entry not found in cache
            var addedTeamMember = EvmeVioApplication.Instance.UserManager.GetTeamMember(teamMemberId, false);
            if (addedTeamMember == null) return null;

            var newEntry = new CacheEntry(addedTeamMember);
            // Add is used here because the ContainsKey check above showed the key is absent.
            _instance.Cache.Add(teamMemberId, newEntry);
            return newEntry.ExternalCalendarId;
        }


        private Dictionary<string, CacheEntry> _cache;
    }
}

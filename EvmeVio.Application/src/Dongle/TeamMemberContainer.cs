/*
 * Keeps a cached list of team members loaded from the database and ties it to the license's user
 * list. GetTeamMembers builds a location filter, loads members with their user rights, flags
 * license users and caches the result for two seconds, and GetTeamMember searches that cache with
 * one reload on a miss. CheckLicenseUsers stores the license, creates or updates a member for each
 * license user and then makes unlisted members guests; until it runs, no member gets the internal
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;

namespace EvmeVio.Application.Dongle
{
    /// <summary>
    /// Class for manage User and TeamMember
    /// </summary>
    internal class TeamMemberContainer
    {
        #region Memeber variables

        private static readonly ILog Logger = LogManager.GetLogger(typeof(TeamMemberContainer));
        /// <summary>
        /// Time of the last successful load; while a cache exists, reloads are skipped for two
        /// seconds after it.
        /// </summary>
        private DateTime _lastTeammemberLoad = DateTime.MinValue;
        /// <summary>
        /// The disableLocationFilter value of the last load, so a call with the other value always
        /// reloads.
        /// </summary>
        private bool _lastTeammemberLoadLocationFilterFlag;
        private ILicense _license;
        /// <summary>
        /// Replaced only after a load succeeds; a failed load leaves the previous list in place.
        /// </summary>
        private ITeamMember[] _teamMemberCache;
        /// <summary>
        /// Loaded from the license on first access and kept afterwards; stays null while no license
        /// is set.
        /// </summary>
        private User[] _licenseUsers;

        public User[] LicenseUsers
        {
            get
            {
                if(_licenseUsers == null)
                    _licenseUsers = _license?.GetLicenseUsers();

                return _licenseUsers;
            }
        }

        #endregion // member variables

        #region Create

        /// <summary>
        /// Creates a new ITeamMember object
        /// </summary>
        /// <returns></returns>
        internal ITeamMember CreateNew()
        {
            return new TeamMemberImpl();
        }

        /// <summary>
        /// Creates a new ITeamMember object
        /// </summary>
        /// <returns></returns>
        internal ITeamMember CreateNew(string id)
        {
            return new TeamMemberImpl(id);
        }
        #endregion

        #region Select member

        /// <summary>
        /// Finds a specific team member by specified id.
        /// </summary>
        /// <param name="id">ID of team member to find.</param>
        /// <param name="disableLocationFilter">Overrides interface setting for ues om license updates</param>
        /// <returns>If team member was found it is retuned. If no such member is foind null is returned.</returns>
        internal ITeamMember GetTeamMember(string id, bool disableLocationFilter = false)
        {
            // Null or empty ids never match and cause no database load.
            if(string.IsNullOrEmpty(id))
                return null;

            if(_teamMemberCache == null)
                GetTeamMembers(disableLocationFilter);

            // If the first load failed the cache is still null, so this yields null and the reload
            // below is tried.
            var result = _teamMemberCache?.FirstOrDefault(m => m.TeamMemberId == id);

            if(result != null)
                return result;

            // This reaches the database only when the cache is at least two seconds old or was
            // built with the other flag.
            GetTeamMembers(disableLocationFilter); //refresh cache

            return _teamMemberCache?.FirstOrDefault(m => m.TeamMemberId == id);
        }

        /// <summary>
        /// Returns a list of all team members.
        /// </summary>
        /// <param name="disableLocationFilter">Overrides interface setting for ues om license updates</param>
        /// <returns>List of team members.</returns>
        internal ITeamMember[] GetTeamMembers(bool disableLocationFilter = false)
        {
            using(var session = new DatabaseSession())
                return GetTeamMembers(session, disableLocationFilter);
        }

        /// <summary>
        /// Returns a list of all team members.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="disableLocationFilter">Overrides interface setting for ues om license updates</param>
        /// <returns>List of team members.</returns>
        internal ITeamMember[] GetTeamMembers(DatabaseSession session, bool disableLocationFilter = false)
        {
            if(_teamMemberCache != null)
            {
                var tsTemp = DateTime.Now - _lastTeammemberLoad;

                // Example: a second call 1.5 s after a load with the same flag gets the cached
                // array; at 2.1 s, or with the flag changed, the database is queried again.
                if(tsTemp.TotalSeconds < 2 && disableLocationFilter == _lastTeammemberLoadLocationFilterFlag)
                    return _teamMemberCache;
            }

            try
            {
                // Null when there is no license or no license data, which leaves
                // locationIdNotEmpty false.
                var locationId = _license?.GetLicenseData()?.LocationId;
                var locationIdNotEmpty = !string.IsNullOrEmpty(locationId);
                var filter = null as string;

                // Local-only mode filters by the license location and ignores
                // disableLocationFilter; otherwise the CRM login location is used unless disabled,
                // also keeping members without one, and if neither applies the filter stays null.
                // Single quotes are doubled, so A'B becomes 'A''B'.
                if(EvmeVioApplication.Instance.Configuration.CommonConfig.ShowOnlyLocalTeammembers && locationIdNotEmpty)
                    filter = "locationId='" + locationId.Replace("'", "''") + "'";
                else if(EvmeVioApplication.Instance.CRM?.LogInLocation != null && !disableLocationFilter)
                    filter = "CRMLocationId='" + EvmeVioApplication.Instance.CRM?.LogInLocation?.Id?.ToString().Replace("'", "''") + "' OR CRMLocationId='' OR CRMLocationId is null";

                var result = LoadAndCreateTeamMemberList(session, filter);

                // Only with a license are license users known; members whose id appears among them
                // get the internal flag.
                if(_license != null)
                {
                    foreach(var tmTemp in result)
                    {
                        var teamMember = (TeamMemberImpl) tmTemp;

                        if(LicenseUsers.Any(user => user.Id == teamMember.TeamMemberId))
                            teamMember.SetInternalFlag();
                    }
                }

                // Cache, timestamp and flag are set together, only on success.
                _teamMemberCache = result;
                _lastTeammemberLoad = DateTime.Now;
                _lastTeammemberLoadLocationFilterFlag = disableLocationFilter;

                return result;
            }
            catch(Exception ex)
            {
                // Errors are logged and swallowed; callers get an empty array while the old cache,
                // if any, is kept.
                Logger.Error(ex.ToString());
            }

            return new ITeamMember[] { };
        }

        /// <summary>
        /// Loads the team members matching the filter and combines them with their user rights.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="filter"></param>
        /// <returns>The team members.</returns>
        private ITeamMember[] LoadAndCreateTeamMemberList(DatabaseSession session, string filter)
        {
            var teamMemberObjects = LoadTeamMemberDatabaseObjects(session, filter);
            // All user rights are loaded once and matched in memory; a member without a rights
            // entry gets a fresh UserRights.
            var userRights = UserRights.Load(session).ToList();

            return teamMemberObjects.Select(item => new TeamMemberImpl(item, userRights.FirstOrDefault(ur => ur.TeamMemberId == item.MemberId) ?? new UserRights())).Cast<ITeamMember>().ToArray();
        }

        private List<TeamMemberDatabaseObject> LoadTeamMemberDatabaseObjects(DatabaseSession session, string filter)
        {
            return EvmeVioApplication.Instance.Datalayer
                .SelectDataObjects(session.SessionId, typeof(TeamMemberDatabaseObject), filter, null, false)
                .Cast<TeamMemberDatabaseObject>()
                .ToList();
        }

        #endregion // select member

        #region Dongle team member

        internal void CheckLicenseUsers(ILicense license)
        {
            // Must run before GetTeamMembers can flag license users, since _license stays null
            // until here.
            _license = license;

            using(var session = new DatabaseSession())
            {
                // Always filters by the license location, regardless of configuration; a null
                // LocationId concatenates as empty, giving locationId=''.
                var filter = "locationId='" + _license.GetLicenseData().LocationId?.Replace("'", "''") + "'";
                var memberList = LoadAndCreateTeamMemberList(session, filter).ToList();
                memberList = UpdateOrCreateDongleUsers(session, memberList, LicenseUsers).ToList();
                CheckDongleSecurity(session, memberList, LicenseUsers);
            }
        }

        private IEnumerable<ITeamMember> UpdateOrCreateDongleUsers(DatabaseSession session, IEnumerable<ITeamMember> members, IEnumerable<User> licenseUsers)
        {
            var memberList = members.ToList();

            // An existing member with the license user's id takes its state and name and gets the
            // internal flag; otherwise a new member is inserted and added, so a repeated id
            // updates that member instead of inserting twice.
            licenseUsers.ToList().ForEach(licenseUser =>
            {
                var existing = memberList.FirstOrDefault(member => member.TeamMemberId == licenseUser.Id);

                if(existing != null)
                {
                    existing.UserState = TeamMemberImpl.MapUserState(licenseUser.State);
                    ((TeamMemberImpl) existing).CheckDongleName(licenseUser.Name);
                    ((TeamMemberImpl) existing).SetInternalFlag();
                }
                else
                {
                    var newMember = CreateTeammember(session, licenseUser);
                    memberList.Add(newMember);
                }
            });

            return memberList;
        }

        private static TeamMemberImpl CreateTeammember(DatabaseSession session, User user)
        {
            var newMember = new TeamMemberImpl(user);
            newMember.InsertIntoDatabase(session.SessionId);

            return newMember;
        }

        private void CheckDongleSecurity(DatabaseSession session, IEnumerable<ITeamMember> memberList, IEnumerable<User> licenseUsers)
        {
            // Open licenses and disabled dongle security skip the check entirely.
            if(_license.IsOpenLicense || !EvmeVioApplication.Instance.Configuration.CommonConfig.DongleConfig.DongleSecurityEnabled)
                return;

            // Example: with a multi-user license listing A and B, a member C that is neither the
            // hardware lock user nor a guest is made a guest; A, B and guests are untouched.
            if(_license.IsMultiUser || _license.IsHardwareLocked)
            {
                memberList.ToList().ForEach(member =>
                {
                    if(member.TeamMemberId != EvmeVioApplication.Instance.UserManager.GetHardwareLockUser()?.Id && member.UserState != UserState.Guest)
                    {
                        var match = licenseUsers.All(licenseUser => licenseUser.Id != member.TeamMemberId);

                        if(match)
                            member.MakeGuest(session.SessionId);
                    }
                });
            }
        }

        #endregion Dongle team member
    }
}

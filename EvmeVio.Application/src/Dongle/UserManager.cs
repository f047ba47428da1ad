/*
 * Loads the single license assembly found beside the application, then builds the dongle driver
 * named by the configuration and subscribes to its login and logout events. The license must exist
 * before the dongle is created, because the hardware-locked dongle reads it. Logging in happens
 * either through a dongle event, which resolves the user from the dongle id and can ask for a
 * password, or through an explicit team-member login. Both paths store _currentUser and then run
 * OnUserLgoggedIn to load rights and raise UserLoggedIn. Team-member lookups go through a
 * TeamMemberContainer, and the current member is cached for one minute.
 */
using EvmeVio.Application.Activation;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Dongle.HardwareLocked;
using EvmeVio.Application.Dongle.MatrixDongle;
using EvmeVio.Application.Dongle.MemoryStickDongle;
using EvmeVio.Application.Dongle.SCardDongle;
using EvmeVio.Application.Dongle.SmartCardDongle;
using EvmeVio.Application.Dongle.SystemBound;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Messaging;
using EvmeVio.Application.Properties;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace EvmeVio.Application.Dongle
{
    internal class UserManager : IUserManager
    {
        /// <summary>
        /// Lets the first logout event through even when no one is logged in; DongleUserLogin sets
        /// it back to true each time it handles a login.
        /// </summary>
        private bool _isFirstLogout = true;
        private User _currentUser = null;
        private IDongle _dongle = null;
        /// <summary>
        /// _donglePlugged and _waitingForLoginUser make DongleUserLogin ignore repeated login
        /// events until a logout clears them.
        /// </summary>
        private bool _donglePlugged;
        private bool _waitingForLoginUser;
        private readonly TeamMemberContainer _teamContainer = new TeamMemberContainer();
        /// <summary>
        /// Cache of the current team member, keyed by user id and reloaded once the timestamp is a
        /// minute old.
        /// </summary>
        private string _currentTeamMemberCacheId;
        private ITeamMember _currentTeamMemberCache = null;
        private DateTime _currentTeamMemberCacheTimeStamp;

        /// <summary>
        /// CreateLicense must run first: CreateDongleInterface reads License for hardware-locked
        /// dongles, and the code that follows queries it. Any failure here throws, so no
        /// UserManager is returned.
        /// </summary>
        internal UserManager(DongleConfiguration config, IInitCallback callback)
        {
            CreateLicense(callback);
            CreateDongleInterface(config.Type, callback);

            // Open licenses skip the data-layer lock. For other licenses, a failed lock aborts
            // with code 600112.
            if (!License.IsOpenLicense && !EvmeVioApplication.Instance.Datalayer.LockLicense(License.GetLicenseData()))
                throw new UsermanagerException(600112);

            // Example: a non-open license with one user is single-user, and so is a
            // hardware-locked license with no listed users. A non-open, non-hardware-locked
            // license with zero users sets neither flag.
            EvmeVioApplication.Instance["isSingleUser"] =
                !License.IsOpenLicense &&
                (License.GetLicenseUsers().Length == 1 ||
                (License.IsHardwareLocked && License.GetLicenseUsers().Length == 0));
            EvmeVioApplication.Instance["isMultiUser"] =
                License.IsOpenLicense ||
                License.GetLicenseUsers().Length > 1;
            EvmeVioApplication.Instance["isHardwareLocked"] = License.IsHardwareLocked;
            // Values above 100000 encode a customer limit; for example, 100250 means a limit of
            // 250, and GetCustomerLimit returns that difference.
            EvmeVioApplication.Instance["isCustomerLimited"] = License.MaxCustomersPerYear > 100000;
            EvmeVioApplication.Instance["Demoversion"] = License.MaxCustomersPerYear > 100000 && License.MaxCustomersPerYear < 100006; // Demoversion ist von 100001 bis 100005
        }

        /// <summary>
        /// Does nothing unless the license is hardware-locked; it may ask for a password through
        /// the callback.
        /// </summary>
        internal void CreateUserForHardwareLock(IInitCallback callback)
        {
            if (License.IsHardwareLocked)
                CreateTeamMemberForHardwareLockedLicense(callback);
        }

        internal void CheckLicenseUsers()
        {
            _teamContainer.CheckLicenseUsers(License);
        }

        public int ContentLevel => License.ContentLevel;

        public void CheckDongle()
        {
            if (_dongle != null)
                _dongle.Check();
        }

        /// <summary>
        /// DongleType.Default, or any type without a case here, leaves no dongle and throws. The
        /// handlers are attached before Init, so any login or logout that Init raises is already
        /// handled.
        /// </summary>
        private void CreateDongleInterface(DongleType type, IInitCallback callback)
        {
            if (type == DongleType.Default)
                throw new Exception("KEIN DONGLE SPEZIFIZIERT");

            switch (type)
            {
                case DongleType.MatrixDongle:
                    _dongle = new MatrixDongle.MatrixDongle();
                    break;
                case DongleType.SCard:
                    _dongle = new SCardDongle.SCardDongle();
                    break;
                case DongleType.MemoryStickDongle:
                    _dongle = new MemoryStickDongle.MemoryStickDongle();
                    break;
                case DongleType.SmartCard:
                    _dongle = new SmartCardDongle.SmartCardDongle();
                    break;
                case DongleType.SystemBound:
                    _dongle = new SystemBoundDongle();
                    break;
                case DongleType.HardwareLocked:
                    // Hands the already-created license to the activation service before the
                    // hardware-locked dongle is constructed.
                    ActivationService.Instance.TempLicense = License;
                    _dongle = new HardwareLockedDongle();
                    break;
                default:
                    _dongle = null;
                    break;
            }

            if (_dongle == null)
                throw new Exception("TYP IST KEIN DONGLE");

            _dongle.UserLogin += DongleUserLogin;
            _dongle.UserLogout += DongleUserLogout;
            _dongle.Init(callback);
        }

        public event EventHandler UserLoggedOff;

        /// <summary>
        /// Later logouts are ignored once no one is logged in. Members who logged in as team
        /// members stay logged in when the dongle goes. UserLoggedOff is raised while _currentUser
        /// is still set; the user is then cleared and DongleUnplugged follows.
        /// </summary>
        private void DongleUserLogout(object sender, EventArgs e)
        {
            if (_currentUser == null && !_isFirstLogout)
                return;

            _isFirstLogout = false;

            if (_currentUser != null && _currentUser.LoggedInAsTeamMember)
                return;

            _waitingForLoginUser = false;

            UserLoggedOff?.Invoke(this, new EventArgs());
            _currentUser = null;
            DongleUnplugged?.Invoke(this, new EventArgs());
            _donglePlugged = false;
        }
        public event EventHandler UserLoggedIn;

        /// <summary>
        /// Raises the login steps only when the dongle user was resolved and any password prompt
        /// succeeded; a cancelled prompt leaves no user.
        /// </summary>
        private void LoginDongleUser()
        {
            GetCurrentUserFromDongle();
            if (_currentUser == null)
                return;
            OnUserLgoggedIn();
        }

        /// <summary>
        /// Unlike the dongle logout, this clears the user before raising UserLoggedOff and raises
        /// no unplug event.
        /// </summary>
        public void LogoutTeamMember()
        {
            if (_currentUser == null)
                return;
            _currentUser = null;
            UserLoggedOff?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Returns true whenever _currentUser is non-null after the attempt, and only then runs the
        /// login steps.
        /// </summary>
        public bool LoginTeamMember(ITeamMember member)
        {
            CreateAndSetCurrentUserFromTeamMember(member);
            if (_currentUser != null)
            {
                OnUserLgoggedIn();
                return true;
            }
            return false;
        }

        public void OnGUIActivated()
        {
            _dongle?.OnGUIActivated();
        }

        /// <summary>
        /// Only drops all event subscribers; the dongle and license are left as they are.
        /// </summary>
        public void Dispose()
        {
            DonglePlugged = null;
            DongleUnplugged = null;
            UserLoggedIn = null;
            UserLoggedOff = null;
        }

        /// <summary>
        /// Records the user and loads their rights before the flags below are derived, because
        /// those flags read UserRights.Current.
        /// </summary>
        protected void OnUserLgoggedIn()
        {
            LastLoggedInUser = _currentUser;
            UserRights.LoadCurrentSet(_currentUser);
            ContentConfiguration.Configure();
            // Training plans: the team member's workout right; detailed (day) planning also needs the professional version.
            EvmeVioApplication.Instance["canPlanWorkout"] = UserRights.Current.CanEditWorkouts;
            EvmeVioApplication.Instance["canPlanDetailedWorkout"] = UserRights.Current.CanEditWorkouts && License.VersionType == VersionType.Professional;

            // Users who may not change location are switched to the CRM location stored on their
            // team member. The member is read with the location filter on.
            if (!UserRights.Current.CanChangeLocation)
            {
                if (GetTeamMember(_currentUser.Id, false)?.CRMLocationId != null)
                    EvmeVioApplication.Instance.CRM.CurrentLocation =
                        EvmeVioApplication.Instance.CRM.GetLocation(
                            GetTeamMember(_currentUser.Id, false)?.CRMLocationId);
            }

            UserLoggedIn?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler DonglePlugged;
        public event EventHandler DongleUnplugged;

        #region Private Members
        /// <summary>
        /// Checks whether a team member with the license user's id already exists. If not, it asks
        /// for a password and creates an administrator; an empty answer creates nothing and returns
        /// null. If the member exists, its settings are repaired instead. A member object is
        /// returned only when a new one was inserted.
        /// </summary>
        private ITeamMember CreateTeamMemberForHardwareLockedLicense(IInitCallback callback)
        {
            User user = GetHardwareLockUser();

            List<TeamMemberDatabaseObject> tms = GetRawTeamMembers().ToList();
            bool selfAlreadyCreated = tms.Any(t => t.MemberId == user.Id);
            if (tms == null || tms.Count == 0 || !selfAlreadyCreated)
            {
                string sPassword = callback.SelectPasswordDialog(user.Name);
                if (string.IsNullOrEmpty(sPassword))
                    return null;

                ITeamMember tm = CreateNewTeamMember(user.Id);

                // SplitNameString returns the given-name part and puts the rest of user.Name into
                // name.
                tm.GivenName = ApplicationHelperTools.SplitNameString(user.Name, out string name);
                tm.Name = name;

                tm.Password = sPassword;
                tm.UserState = UserState.Administrator;
                // Single-user licenses store no e-mail on the member.
                tm.Email = License?.IsSingleUser == true ? "" : user.Email;
                tm.City = "";
                tm.Mobile = "";
                tm.Other = "";
                tm.Phone = "";
                tm.Street = "";
                tm.Title = "";
                tm.Zip = "";
                // The new member is active only while the license is valid.
                tm.IsActive = IsValid;
                if (!License.IsSingleUser)
                {
                    tm.UserRights.CanEditTeam = true;
                    tm.UserRights.CanOrganizeTeam = true;
                    tm.UserRights.CanChangeLocation = true;
                }
                tm.InsertIntoDatabase();

                return tm;
            }
            else if (selfAlreadyCreated)
            {
                CheckSettingsForExistingHardwareLockUser(user.Id, callback);
            }

            return null;
        }

        /// <summary>
        /// Runs only when the member lacks a password, is inactive, lacks a team right or is not an
        /// administrator. A missing password is asked for, and an empty answer sends the quit
        /// signal without saving. Otherwise the member is forced active with administrator state
        /// and team and location rights, then saved.
        /// </summary>
        void CheckSettingsForExistingHardwareLockUser(string id, IInitCallback callback)
        {
            ITeamMember tm = EvmeVioApplication.Instance.UserManager.GetTeamMember(id, true);

            if (string.IsNullOrEmpty(tm.Password) || !tm.IsActive || !tm.UserRights.CanEditTeam ||
                !tm.UserRights.CanOrganizeTeam || tm.UserState != UserState.Administrator)
            {
                if (string.IsNullOrEmpty(tm.Password))
                {
                    tm.Password = callback.SelectPasswordDialog(tm.Name);
                    if (string.IsNullOrEmpty(tm.Password))
                    {
                        EvmeVioApplication.SendQuitSignal();
                        return;
                    }
                }

                tm.IsActive = true;
                tm.UserRights.CanEditTeam = true;
                tm.UserRights.CanOrganizeTeam = true;
                tm.UserRights.CanChangeLocation = true;
                tm.UserState = UserState.Administrator;

                tm.UpdateDatabase();
            }
        }

        /// <summary>
        /// ToList runs inside the using block so all rows are read before the database session is
        /// disposed.
        /// </summary>
        private List<TeamMemberDatabaseObject> GetRawTeamMembers()
        {
            using (DatabaseSession db = new DatabaseSession())
            {
                return EvmeVioApplication.Instance.Datalayer
                    .SelectDataObjects(db.SessionId, typeof(TeamMemberDatabaseObject), null, null, true)
                    .Cast<TeamMemberDatabaseObject>()
                    .ToList();
            }
        }
        #endregion

        /// <summary>
        /// Hardware-locked licenses and existing logins ignore dongle login events. With an open
        /// license, only DonglePlugged is raised and login is left to the dialog.
        /// _waitingForLoginUser then stays true until a logout resets it.
        /// </summary>
        private void DongleUserLogin(object sender, EventArgs e)
        {
            if (IsHardwareLocked || _currentUser != null)
                return;

            _isFirstLogout = true;

            // ist schon ein Dongle eingesteckt?
            if (_donglePlugged || _waitingForLoginUser)
                return;

            _waitingForLoginUser = true;
            // alten Dongle-Status merken und neuen setzen.
            _donglePlugged = _dongle.IsValid;

            if (_donglePlugged)
                DonglePlugged?.Invoke(this, new EventArgs());

            if (GetCurrentLicense().IsOpen)
                return; //bei Open Version gibt es Login über Dialog

            LoginDongleUser();
            _waitingForLoginUser = false;
        }

        #region License Dongle

        internal ILicense License { get; private set; } = null;

        public User LastLoggedInUser { get; private set; }

        /// <summary>
        /// Requires exactly one "EvmeVio.Licenses.*.dll" in the application path: none throws
        /// 600105, and more than one throws 600106. A type that can't be created throws 600107. A
        /// failed InitLicense or an invalid license throws 600108. On success it adds a message
        /// showing the license expiry date.
        /// </summary>
        private void CreateLicense(IInitCallback callback)
        {
            callback.SetText(GlobalizationManager.Instance.GetString(GetType(), "init"));
            string[] members = Directory.GetFiles(
                ApplicationHelperTools.ProcessPath("$APPLICATION_PATH"),
                "EvmeVio.Licenses.*.dll");
            if (members.Length == 0)
                throw new UsermanagerException(600105);
            if (members.Length > 1)
                throw new UsermanagerException(600106);

            FileInfo fi = new FileInfo(members[0]);
            // Example: "EvmeVio.Licenses.X.dll" gives "EvmeVio.Licenses.X", and so the
            // assembly-qualified name "EvmeVio.Licenses.X.License, EvmeVio.Licenses.X".
            string lic = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
            string typeName = lic + ".License, " + lic;

            callback.SetText(GlobalizationManager.Instance.GetString(GetType(), "initCreate"));
            Type type = Type.GetType(typeName);
            if (type != null)
                License = type.TryCreateInstance() as ILicense;

            if (License == null)
                throw new UsermanagerException(600107);

            if (!License.InitLicense())
                throw new UsermanagerException(600108);

            if (IsValid)
            {
                callback.SetLicenseData(License.GetLicenseData());
            }
            else
                throw new UsermanagerException(600108);

            // hier wird am Ende der Licensierung die Message hinsichtlich Licensierungsende erzeugt
            Message m = new Message
            {
                MessageText = Localization.Common.LicenseExpiryString + " " +
                              License.ValidTo.ToString(LocalizationProperties.LocalizedShortDatePattern),
                Priority = Priority.Normal,
                Icon = Resources.key,
                Url = "http://www.vendor.example"
            };
            EvmeVioApplication.Instance.Messages.AddMessage(m);
        }

        /// <summary>
        /// Reflects License.IsValid alone.
        /// </summary>
        public bool IsValid
        {
            get
            {
                bool erg = true;
                erg &= License.IsValid;
                return erg;
            }
        }

        public DataObjects.LicenseData GetCurrentLicense()
        {
            return License.GetLicenseData();
        }

        public string GetContractNumber()
        {
            return License.ContractNumber;
        }

        public Image GetUserlogo()
        {
            return License.GetUserlogo();
        }

        public bool IsValidDongleInserted => _dongle.IsValid;

        public bool HardwareActivatedLicense => License.IsHardwareLocked;

        /// <summary>
        /// Returns the stored user when the dongle is invalid, when someone is already logged in,
        /// or when the dongle has no user id. Hardware-locked licenses return a fresh user on each
        /// call without storing it. Otherwise the password is asked for repeatedly, with a warning
        /// after each wrong entry. Cancelling returns null and leaves _currentUser unset.
        /// </summary>
        public User GetCurrentUser()
        {
            if (!_dongle.IsValid || (_currentUser != null))
                return _currentUser;
            if (_dongle.UserId == null)
                return _currentUser;
            if (HardwareActivatedLicense)
                return GetHardwareLockUser();
            User user = License.GetUser(_dongle.UserId);
            if (License.PasswordRequired ||
                EvmeVioApplication.Instance.Configuration.CommonConfig.DongleConfig.PasswordRequired)
            {
                QueryEventArgs e = new QueryEventArgs(user.Name, user.Id);
                bool pwQualifies = false;
                while (!e.Cancel && !pwQualifies)
                {
                    EvmeVioApplication.QueryUserPassword(e);
                    if (e.Cancel)
                        break;
                    pwQualifies = _dongle.CheckPassword(e.Text);
                    if (!pwQualifies)
                        EvmeVioApplication.Warn(700101, "usermanager");
                }
                if (!pwQualifies)
                    return null;
            }
            _currentUser = user;
            return _currentUser;
        }

        /// <summary>
        /// Same as GetCurrentUser but without the hardware-lock branch; used for dongle-event
        /// logins.
        /// </summary>
        public User GetCurrentUserFromDongle()
        {
            if (!_dongle.IsValid || (_currentUser != null))
                return _currentUser;
            if (_dongle.UserId == null)
                return _currentUser;
            User user = License.GetUser(_dongle.UserId);
            if (License.PasswordRequired ||
                EvmeVioApplication.Instance.Configuration.CommonConfig.DongleConfig.PasswordRequired)
            {
                QueryEventArgs e = new QueryEventArgs(user.Name, user.Id);
                bool pwQualifies = false;
                while (!e.Cancel && !pwQualifies)
                {
                    EvmeVioApplication.QueryUserPassword(e);
                    if (e.Cancel)
                        break;
                    pwQualifies = _dongle.CheckPassword(e.Text);
                    if (!pwQualifies)
                        EvmeVioApplication.Warn(700101, "usermanager");
                }
                if (!pwQualifies)
                    return null;
            }
            _currentUser = user;
            return _currentUser;
        }

        /// <summary>
        /// Reads _currentUser directly, so it expects a logged-in user.
        /// </summary>
        public string DongleDescriptionString => _dongle.DongleDescriptionString + ", " + _currentUser.Name + " (" + _currentUser.State + ")";

        public bool DongleUnplugInProgress { get; set; }

        public bool IsHardwareLocked => License.IsHardwareLocked;

        /// <summary>
        /// Returns the team member of the first license user, or null if the license isn't
        /// single-user or lists no users.
        /// </summary>
        public ITeamMember GetSingleUserLicenseTeamMember()
        {
            if (!License.IsSingleUser)
                return null;

            User[] users = License.GetLicenseUsers();
            if (users.Length < 1)
                return null;

            return GetTeamMember(users[0].Id);
        }

        /// <summary>
        /// Builds a new User from the license data on each call; its id is the license ID, which is
        /// matched against team member ids.
        /// </summary>
        public User GetHardwareLockUser()
        {
            DataObjects.LicenseData ld = License.GetLicenseData();
            if (!License.IsHardwareLocked)
                return null;
            return new User(ld.ID, ld.Name, ld.IsOpen ? "AD" : "SL", true, ld.Email);
        }

        /// <summary>
        /// Null while no valid dongle is present.
        /// </summary>
        public string GetCurrentDongleUserId()
        {
            if (_dongle.IsValid)
                return License.GetUser(_dongle.UserId).Id;
            return null;
        }
        #endregion

        #region TeamMember

        public ITeamMember CreateNewTeamMember()
        {
            return _teamContainer.CreateNew();
        }

        /// <summary>
        /// Hardware-locked licenses give the member the license user's id, so the existence check
        /// in CreateTeamMemberForHardwareLockedLicense can find it. Otherwise id is ignored.
        /// </summary>
        public ITeamMember CreateNewTeamMember(string id)
        {
            return License.IsHardwareLocked
                ? _teamContainer.CreateNew(id)
                : _teamContainer.CreateNew();
        }

        public ITeamMember GetCurrentTeamMember(bool disableLocationFilter = false)
        {
            return GetCurrentTeamMemberCache(GetCurrentUser()?.Id, disableLocationFilter);
        }

        /// <summary>
        /// Reloads when the id differs, when the cache is empty, or when it is a minute old. For
        /// example, a member cached at 12:00:00 is reused at 12:00:59 and reloaded at 12:01:00. The
        /// stored id comes from a fresh GetCurrentUser call. The filter flag is not part of the
        /// key, so a call within the minute returns the cached member whichever filter was used.
        /// </summary>
        private ITeamMember GetCurrentTeamMemberCache(string id, bool disableLocationFilter)
        {
            if (id != _currentTeamMemberCacheId ||
                DateTime.Now.AddMinutes(-1) >= _currentTeamMemberCacheTimeStamp ||
                _currentTeamMemberCache == null)
            {
                _currentTeamMemberCacheId = GetCurrentUser()?.Id;
                _currentTeamMemberCache = GetTeamMember(_currentTeamMemberCacheId, disableLocationFilter);
                _currentTeamMemberCacheTimeStamp = DateTime.Now;
            }

            return _currentTeamMemberCache;
        }

        public ITeamMember GetTeamMember(string id, bool disableLocationFilter = false)
        {
            return _teamContainer.GetTeamMember(id, disableLocationFilter);
        }

        public ITeamMember[] GetTeamMembers(bool disableLocationFilter = false)
        {
            return _teamContainer.GetTeamMembers(disableLocationFilter);
        }

        /// <summary>
        /// Proceeds only for guest members, with a valid dongle, or under an open license;
        /// otherwise _currentUser is left unchanged. Internal members are mapped to the license or
        /// dongle user, and external members get a user built from their own fields.
        /// </summary>
        private void CreateAndSetCurrentUserFromTeamMember(ITeamMember member)
        {
            if (member.UserState == UserState.Guest || _dongle.IsValid || License.IsOpenLicense)
            {
                User user;
                if (member.IsInternal)
                {
                    user = IsHardwareLocked ? GetHardwareLockUser() : License.GetUser(_dongle.UserId);
                    // The user counts as logging in only when neither a valid dongle nor an open
                    // license covers them.
                    bool isLogin = !_dongle.IsValid && !License.IsOpenLicense;
                    user = new User(user.Id, user.Name, user.State, isLogin, user.Email);
                    if (user.Id != member.TeamMemberId) // Fehler - _dongle passt nicht zur Benutzerid
                    {
                        EvmeVioApplication.Warn(700102, "usermanager");

                        _currentUser = null;
                        return;
                    }
                }
                else
                    user = new User(
                        member.TeamMemberId,
                        member.GivenName + " " + member.Name,
                        TeamMemberImpl.MapUserState(member.UserState),
                        true,
                        member.Email);

                bool pwQualifies = true;
                // Password prompts are needed for external members, for licenses that require
                // passwords, and for hardware-locked licenses. Hardware-locked and external
                // members are checked against the stored member password, and internal ones
                // through the dongle.
                if (!member.IsInternal || License.PasswordRequired || IsHardwareLocked)
                {
                    QueryEventArgs e = new QueryEventArgs(user.Name, user.Id);
                    pwQualifies = false;
                    while (!e.Cancel && !pwQualifies)
                    {
                        EvmeVioApplication.QueryUserPassword(e);
                        if (e.Cancel)
                            break;

                        if (IsHardwareLocked)
                            pwQualifies = e.Text == member.Password;
                        else if (member.IsInternal)
                            pwQualifies = _dongle.CheckPassword(e.Text);
                        else
                            pwQualifies = e.Text == member.Password;

                        if (!pwQualifies)
                            EvmeVioApplication.Warn(700101, "usermanager");
                    }
                }
                // A cancelled prompt leaves pwQualifies false, so no user is set.
                if (pwQualifies)
                    _currentUser = user;
            }
        }
        #endregion

        /// <summary>
        /// Example: 100003 gives a limit of 3 customers; 100000 or less gives -1.
        /// </summary>
        public int GetCustomerLimit()
        {
            if (License.MaxCustomersPerYear <= 100000) // Es wird am Anfang der Kalkulationsjahres die Bildung von Kunden limitiert
                return -1;

            return License.MaxCustomersPerYear - 100000;
        }
    }

    /// <summary>
    /// Raised with numeric codes such as 600105 to 600112 and reported under the "usermanager"
    /// group.
    /// </summary>
    public class UsermanagerException : EvmeVioException
    {
        public UsermanagerException(int errorcode, params object[] parameter)
            : base(errorcode, parameter) { }

        public UsermanagerException(int errorcode, Exception innerException, params object[] parameter)
            : base(errorcode, innerException, parameter) { }

        public override string ErrorGroupName => "usermanager";
    }
}

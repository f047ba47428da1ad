using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application
{
    /// <summary>
    /// The rights of one team member, stored per member. <see cref="Current"/> holds the set of the
    /// user that is logged in. A state change ("AD", "US", "GU") resets the flags to that state's
    /// defaults: administrators may do everything, users the daily work with customers, checks and
    /// workouts, guests nothing.
    /// </summary>
    [Serializable]
    [DataTable("UserRights")]
    public class UserRights : AbstractDataObject
    {
        [DataField("TeamMemberId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string TeamMemberId;

        [DataField("RelatedUserState", false, DataFieldTypes.VarChar, 2)]
        public string RelatedUserState;

        [DataField("CanEditCheckUps", false, DataFieldTypes.Boolean)]
        public bool CanEditCheckUps;

        [DataField("CanEditSettings", false, DataFieldTypes.Boolean)]
        public bool CanEditSettings;

        [DataField("CanEditTeam", false, DataFieldTypes.Boolean)]
        public bool CanEditTeam;

        [DataField("CanEditWorkouts", false, DataFieldTypes.Boolean)]
        public bool CanEditWorkouts;

        [DataField("CanOrganizeTeam", false, DataFieldTypes.Boolean)]
        public bool CanOrganizeTeam;

        [DataField("CanCreateCustomers", false, DataFieldTypes.Boolean)]
        public bool CanCreateCustomers;

        [DataField("CanEditCustomers", false, DataFieldTypes.Boolean)]
        public bool CanEditCustomers;

        [DataField("CanEditInvoices", false, DataFieldTypes.Boolean)]
        public bool CanEditInvoices;

        [DataField("CanDeleteCustomers", false, DataFieldTypes.Boolean)]
        public bool CanDeleteCustomers;

        [DataField("CanEditProfiles", false, DataFieldTypes.Boolean)]
        public bool CanEditProfiles;

        [DataField("CanEditLocations", false, DataFieldTypes.Boolean)]
        public bool CanEditLocations;

        [DataField("CanChangeLocation", false, DataFieldTypes.Boolean)]
        public bool CanChangeLocation;

        [DataField("CanSeeStatistics", false, DataFieldTypes.Boolean)]
        public bool CanSeeStatistics;

        [DataField("CanSeeCustomerDocs", false, DataFieldTypes.Boolean)]
        public bool CanSeeCustomerDocs;

        [DataField("CanUpdate", false, DataFieldTypes.Boolean)]
        public bool CanUpdate;

        private static UserRights _current = new UserRights();

        /// <summary>
        /// Rights of the logged in user; an empty set (no rights) until a user logs in.
        /// </summary>
        public static UserRights Current
        {
            get { return _current; }
        }

        /// <summary>
        /// Rights for a user that has no stored set yet: the defaults of the user's state.
        /// </summary>
        public static UserRights CreateEmptyUserRights(User user)
        {
            var rights = new UserRights { TeamMemberId = user?.Id };
            rights.ChangeUserRights(user?.State);
            return rights;
        }

        public static IEnumerable<UserRights> Load(DatabaseSession session)
        {
            return EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(UserRights), null, null, true).Cast<UserRights>();
        }

        /// <summary>
        /// Loads the stored set of the user into <see cref="Current"/>; without a stored set the
        /// defaults of the user's state apply.
        /// </summary>
        public static void LoadCurrentSet(User user)
        {
            if (user == null)
            {
                _current = new UserRights();
                return;
            }

            UserRights stored;
            using (var session = new DatabaseSession())
            {
                stored = Load(session).FirstOrDefault(r => r.TeamMemberId == user.Id);
            }

            _current = stored ?? CreateEmptyUserRights(user);
        }

        /// <summary>
        /// Sets the flags to the defaults of the given state code.
        /// </summary>
        public void ChangeUserRights(string userState)
        {
            RelatedUserState = userState;
            bool admin = userState == "AD" || userState == "SL";
            bool user = admin || userState == "US";

            CanEditSettings = admin;
            CanEditTeam = admin;
            CanOrganizeTeam = admin;
            CanEditInvoices = admin;
            CanDeleteCustomers = admin;
            CanEditProfiles = admin;
            CanEditLocations = admin;
            CanChangeLocation = admin;
            CanSeeStatistics = admin;
            CanUpdate = admin;

            CanEditCheckUps = user;
            CanEditWorkouts = user;
            CanCreateCustomers = user;
            CanEditCustomers = user;
            CanSeeCustomerDocs = user;
        }

        /// <summary>
        /// Inserts the set when it is new, otherwise updates it.
        /// </summary>
        public void Save(int sessionId)
        {
            if (DBId < 0)
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, this);
            else
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, false, this);
        }
    }
}

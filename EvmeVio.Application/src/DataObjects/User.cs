using System;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// A licence user or team member as the user manager hands it out: id, display name, state
    /// code ("AD" administrator, "US" user, "GU" guest, "SL" for a user of a closed licence), e-mail
    /// and whether the user is logged in as a team member rather than through the dongle.
    /// </summary>
    [Serializable]
    public class User
    {
        public User(string id, string name, string state, bool loggedInAsTeamMember, string email)
        {
            Id = id;
            Name = name;
            State = state;
            LoggedInAsTeamMember = loggedInAsTeamMember;
            Email = email;
        }

        public string Id { get; }

        public string Name { get; }

        public string State { get; }

        public bool LoggedInAsTeamMember { get; }

        public string Email { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}

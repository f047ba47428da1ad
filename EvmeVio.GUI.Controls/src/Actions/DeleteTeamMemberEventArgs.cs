using EvmeVio.Application.Actions;
using EvmeVio.Application.Dongle.UserManagement;

namespace EvmeVio.GUI.Controls.Actions
{
    /// <summary>
    /// Carries a result and a team member; the create-team-member action also raises it, with a
    /// null member unless the result was OK.
    /// </summary>
    public class DeleteTeamMemberEventArgs : ActionEventArgs
    {
        private readonly ActionFormResult _result;

        private readonly ITeamMember _teamMember;

        public DeleteTeamMemberEventArgs(ActionFormResult result, ITeamMember teamMember)
        {
            _result = result;
            _teamMember = teamMember;
        }

        public ITeamMember TeamMember
        {
            get { return _teamMember; }
        }

        public ActionFormResult Result
        {
            get { return _result; }
        }
    }
}

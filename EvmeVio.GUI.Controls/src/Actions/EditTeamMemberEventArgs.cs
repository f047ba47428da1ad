/*
 * Finish-event payload for team-member editing. It holds the form result and the edited member,
 * which EditTeamMemberAction sets only for an Ok result and leaves null otherwise.
 */
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Dongle.UserManagement;

namespace EvmeVio.GUI.Controls.Actions
{
	public class EditTeamMemberEventArgs : ActionEventArgs
	{
		private readonly ActionFormResult _result;
		private readonly ITeamMember _teamMember;

    public EditTeamMemberEventArgs(ActionFormResult result, ITeamMember teamMember)
		{
			_result = result;
			_teamMember = teamMember;
		}

		public ActionFormResult Result
		{
			get {
				return _result;
			}
		}

    public ITeamMember TeamMember
    {
      get { return _teamMember; }
    }
	}
}

/*
 * Places a new team member view as the action control on each run; in this code the action is
 * reported finished only through OnAbort.
 */
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.TeamMember;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowTeamMembersAction : BaseAction
    {
        public override string Id
        {
            get { return "ShowTeamMembers"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowTeamMembersAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // A new view is created for every run, so no view state carries over between runs.
            EvmeVioUI.Instance.SetActionControl(new TeamMemberView());

            return null;
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }

        private void _teamMemberFormInstance_ActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            OnActionFinished(new ActionEventArgs());
        }
    }
}

/*
 * Opens the team member form in a dialog and returns null at once. The outcome arrives later: when
 * the form finishes, the handler reads the member on OK, closes the host window, disposes the form
 * and raises the action's finished event with the form's result.
 */
using log4net;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.TeamMember;

namespace EvmeVio.GUI.Controls.Actions
{
    /// <summary>
    /// Shows the team member form in a dialog and reports the member, or null if not confirmed.
    /// </summary>
    public class CreateNewTeamMemberAction : BaseAction
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(CreateNewTeamMemberAction));

        /// <summary>
        /// Kept in a field so the finish handler can read the member from, and dispose, the form
        /// created in OnExecute; each execution replaces it.
        /// </summary>
        private TeamMemberDataForm _teamMemberForm;

        public override string Id
        {
            get { return "CreateNewTeamMember"; }
        }

        public override IAction CreateInstance()
        {
            return new CreateNewTeamMemberAction();
        }

        protected override void OnAbort()
        {
            // Reports through DeleteTeamMemberEventArgs, the same type used when this create
            // action finishes.
            OnActionFinished(new DeleteTeamMemberEventArgs(ActionFormResult.Cancel, null));
        }

        protected override object OnExecute(params object[] parameter)
        {

            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Starting action CreateNewTeamMember");
            }

            _teamMemberForm = new TeamMemberDataForm();
            _teamMemberForm.ActionFinished += teamMemberForm_ActionFinished;
            _teamMemberForm.Dock = System.Windows.Forms.DockStyle.Fill;
            // Opens with a literal title at a fixed 1366 by 768 size. The call's return value is
            // not used; the outcome comes through the handler subscribed above.
            EvmeVioUI.Instance.ShowDialogWithoutToolBar(_teamMemberForm, "Neues Mitglied", 1366, 768, null);

            return null;
        }

        private void teamMemberForm_ActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("TeamMember Form finished. Result: " + args.Result);
            }

            ITeamMember _teamMember = null;

            if (args.Result == ActionFormResult.Ok)
            {
                // Taken before the form is disposed, since the member lives in the form.
                _teamMember = _teamMemberForm.CurrentTeamMember;
            }

            // The form is hosted in a window that is closed here; when ParentForm is null, the
            // form is only disposed.
            if (form.ParentForm != null)
            {
                form.ParentForm.Close();
            }

            _teamMemberForm.Dispose();

            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("CreateNewTeamMember finished");
            }

            // Any result other than OK passes a null member along with args.Result.
            OnActionFinished(new DeleteTeamMemberEventArgs(args.Result, _teamMember));
        }
    }
}

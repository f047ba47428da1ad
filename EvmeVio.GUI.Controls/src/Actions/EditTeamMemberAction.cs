/*
 * Edits one team member in a 1366×768 dialog without a toolbar, using a TeamMemberDataForm in edit
 * mode. When the form reports back, the handler takes the edited member only for an Ok result,
 * closes the hosting window and disposes the form. It then refreshes the calendar's team members
 * and raises the finish event with an EditTeamMemberEventArgs. Aborting reports Cancel with no
 * member.
 */
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.TeamMember;

namespace EvmeVio.GUI.Controls.Actions
{
  public class EditTeamMemberAction : BaseAction
  {
    private static readonly ILog _logger = LogManager.GetLogger(typeof (EditCustomerAction));
    private ITeamMember _teamMember;
    private TeamMemberDataForm _teamMemberForm;

    public override string Id
    {
      get { return "EditTeamMember"; }
    }

    public override IAction CreateInstance()
    {
      return new EditTeamMemberAction();
    }

    protected override void OnAbort()
    {
      OnActionFinished(new EditTeamMemberEventArgs(ActionFormResult.Cancel, null));
    }

    protected override object OnExecute(params object[] parameter)
    {      
      // An empty argument list or a first argument that is not an ITeamMember shows nothing and
      // raises no finish event.
      if (parameter != null && parameter.Length != 0 && parameter[0] is ITeamMember)
      {                        
        if (_logger.IsDebugEnabled)
        {
          _logger.Debug("Starting action EditTeamMember");
        }
        _teamMember = (ITeamMember)parameter[0];
        _teamMemberForm = new TeamMemberDataForm(_teamMember, TeamMemberDataForm.TeamMemberDataFormType.Edit);
        _teamMemberForm.ActionFinished += TeamMemberFormActionFinished;
        _teamMemberForm.Dock = System.Windows.Forms.DockStyle.Fill;

        EvmeVioUI.Instance.ShowDialogWithoutToolBar(_teamMemberForm, "Mitglied bearbeiten", 1366, 768);
      }   
      return null;
    }

    void TeamMemberFormActionFinished(ActionForm form, ActionFormResultEventArgs args)
    {
      if (_logger.IsDebugEnabled)
      {
        _logger.Debug("TeamMember Form finished. Result: " + args.Result);
      }
      ITeamMember result = null;
      if (ActionFormResult.Ok == args.Result)
      {
        // CurrentTeamMember is read before the form is disposed a few steps below.
        result = _teamMemberForm.CurrentTeamMember;
      }
      if (form.ParentForm != null)
      {
        form.ParentForm.Close();
      }
      _teamMemberForm.Dispose();
      if (_logger.IsDebugEnabled)
      {
        _logger.Debug("EditTeamMember finished");
      }

      // Runs for every result, Cancel included. The calendar reloads its team members and
      // observers are notified before listeners of this action learn that it has finished.
      EvmeVioApplication.Instance.CalendarManager.UpdateTeamMembers();
      CalendarObserverService.NotifyChanges(null);
      OnActionFinished(new EditTeamMemberEventArgs(args.Result, result));
    }
  }
}

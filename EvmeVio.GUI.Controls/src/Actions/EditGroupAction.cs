/*
 * Edits one group in a 1366×768 dialog without a toolbar. When the GroupDataForm reports back, the
 * handler takes the edited group only for an Ok result, closes the hosting window and disposes the
 * form. It then raises the finish event with a CreateGroupEventArgs that carries the form result
 * and that group. Arguments that are missing or not a Group finish at once with false.
 */
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Group;

namespace EvmeVio.GUI.Controls.Actions
{
  using Group = EvmeVio.Application.DataObjects.Group;

  public class EditGroupAction : BaseAction
  {
    private static readonly ILog _logger = LogManager.GetLogger(typeof (EditGroupAction));
  
    private GroupDataForm _groupForm;

    public override string Id
    {
      get { return "EditGroup"; }
    }

    public override IAction CreateInstance()
    {
      return new EditGroupAction();
    }

    protected override void OnAbort()
    {
      OnActionFinished(new ActionEventArgs());
    }

    protected override object OnExecute(params object[] parameter)
    {      
      if (parameter != null && parameter.Length != 0 && parameter[0] is Group)
      {                        
        if (_logger.IsDebugEnabled)
        {
          _logger.Debug("Starting action EditGroup direct");
        }
        _groupForm = new GroupDataForm((Group)parameter[0]);
        _groupForm.ActionFinished += _groupForm_ActionFinished;

        EvmeVioUI.Instance.ShowDialogWithoutToolBar(_groupForm, "Gruppe bearbeiten", 1366, 768);
        // The finish event is raised later by _groupForm_ActionFinished, not here.
        return null;
      }
      else
      {
        OnActionFinished(new ActionEventArgs(false));
      }      
      return null;
    }

    void _groupForm_ActionFinished(ActionForm form, ActionFormResultEventArgs args)
    {
      if (_logger.IsDebugEnabled)
      {
        _logger.Debug("Group Form finished. Result: " + args.Result);
      }
      Group result = null;
      // For any result other than Ok, the group passed on stays null.
      if (ActionFormResult.Ok == args.Result)
      {
        result = _groupForm.CurrentGroup;
      }
      if (form.ParentForm != null)
      {
        form.ParentForm.Close();
      }
      // CurrentGroup was read above, before the form is disposed. Reading it after Dispose could
      // no longer rely on the form's state.
      _groupForm.Dispose();
      if (_logger.IsDebugEnabled)
      {
        _logger.Debug("EditGroup finished");
      }
      // Listeners get the form result along with the group, so they can tell a cancel from an Ok.
      OnActionFinished(new CreateGroupEventArgs(args.Result, result));
    }
  }
}

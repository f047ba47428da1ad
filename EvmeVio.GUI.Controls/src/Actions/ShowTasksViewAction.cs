/*
 * Shows a new reminder control on each run and reports the action finished, passing true only when
 * the control ends with Ok.
 */
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Reminder;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowTasksViewAction : BaseAction
    {
        public override string Id => "ShowTasksView";

        public override IAction CreateInstance()
        {
            return new ShowTasksViewAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // A new control is built per run, so each subscription belongs to that run's control
            // alone.
            var control = new ReminderControl();
            control.ActionFinished += ProfilesFormActionFinished;

            EvmeVioUI.Instance.SetActionControl(control);

            return null;
        }

        private void ProfilesFormActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            OnActionFinished(new ActionEventArgs(args.Result == ActionFormResult.Ok));
        }

        protected override void OnAbort()
        {
            // Abort finishes the action with default event args.
            OnActionFinished(new ActionEventArgs());
        }
    }
}

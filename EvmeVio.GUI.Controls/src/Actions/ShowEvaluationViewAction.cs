/*
 * Clears the back office browser cache folder, then shows a new evaluation view in the main area
 * and finishes when it does, with success only for Ok; abort finishes with default arguments.
 */
using EvmeVio.Application.Actions;
using EvmeVio.Application.BackOffice;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowEvaluationViewAction : BaseAction
    {
        public override string Id
        {
            get { return "ShowEvaluationView"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowEvaluationViewAction();
        }

        protected override object OnExecute(params object[] parameter)
        {           
            // Cleared on every run, before the view is created.
            BackofficeTools.ClearBrowserCacheFolder();
            // A new view each run; the handler below is bound only to it.
            var control = new GUI.Controls.BackOffice.EvaluationView();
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
            OnActionFinished(new ActionEventArgs());
        }
    }
}

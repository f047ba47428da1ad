/*
 * Shows one shared news view, created on the first run, and finishes this action with default
 * arguments the next time the view finishes, whatever its result.
 */
using System;

using EvmeVio.Application.Actions;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowNewsViewAction : BaseAction
    {
        private static ActionForm _control;

        protected override void OnAbort()
        {
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            if(_control == null)
                _control = new MainFrame.NewsView();

            // Attached per run and removed by the handler itself, so each run hears one finish of
            // the shared view.
            _control.ActionFinished += ControlActionFinished;
            EvmeVioUI.Instance.SetActionControl(_control);

            return null;
        }

        private void ControlActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            _control.ActionFinished -= ControlActionFinished;

            OnActionFinished(new ActionEventArgs());
        }

        public override string Id
        {
            get { return "ShowNewsView"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowNewsViewAction();
        }
    }
}

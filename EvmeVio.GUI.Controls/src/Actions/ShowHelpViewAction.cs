/*
 * Shows one shared HelpView, created on the first run and kept for later runs, and finishes this
 * action with default arguments the next time the view finishes.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.MainFrame;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowHelpViewAction : BaseAction
    {
        private static ActionForm _control;

        protected override void OnAbort()
        {
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            if (_control == null)
                _control = new HelpView();

            _control.ActionFinished += ControlActionFinished;
            EvmeVioUI.Instance.SetActionControl(_control);

            return null;
        }

        private void ControlActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            // Removing the handler as it fires limits each run's subscription to one finish of the
            // shared view.
            _control.ActionFinished -= ControlActionFinished;

            OnActionFinished(new ActionEventArgs());
        }

        public override string Id
        {
            get { return "ShowHelpView"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowHelpViewAction();
        }
    }
}

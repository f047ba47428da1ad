/*
 * Shows one shared GroupView, created on the first run, and finishes this action with default
 * arguments the next time the view finishes, regardless of its result.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Group;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowGroupViewAction : BaseAction
    {
        private static ActionForm _control;

        public override string Id
        {
            get { return "ShowGroupView"; }
        }

        protected override void OnAbort()
        {
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            if (_control == null)
                _control = new GroupView();

            _control.ActionFinished += ControlActionFinished;
            EvmeVioUI.Instance.SetActionControl(_control);

            return null;
        }

        private void ControlActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            // Detaches first, so a later finish of the shared view reaches only the instances
            // attached after this one.
            _control.ActionFinished -= ControlActionFinished;

            OnActionFinished(new ActionEventArgs());
        }


        public override IAction CreateInstance()
        {
            return new ShowGroupViewAction();
        }
    }
}

/*
 * Shows one shared support view and finishes the action when that view reports it is done. The
 * view is created once in a static field and reused. Each run subscribes its handler, which
 * removes itself on the first finish.
 */
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.MainFrame;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowSupportViewAction : BaseAction
    {
        private static ActionForm _control;
        /// <summary>
        /// Aborting raises no finished event for this action.
        /// </summary>
        protected override void OnAbort()
        {
            // nothing to do
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (_control == null)
            {
                _control = new SupportView();
            }

            _control.ActionFinished += ControlActionFinished;

            EvmeVioUI.Instance.SetActionControl(_control);

            return null;
        }

        private void ControlActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            _control.ActionFinished -= ControlActionFinished;
            // The form's Ok/Cancel result is ignored, so this always finishes with default event
            // args.
            OnActionFinished(new ActionEventArgs());
        }

        public override string Id
        {
            get { return "ShowSupportView"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowSupportViewAction();
        }
    }
}

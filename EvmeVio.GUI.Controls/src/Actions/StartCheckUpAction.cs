/*
 * Action with id StartCheckUp whose execute shows nothing and returns null; aborting reports it
 * finished with default event args.
 */
using log4net;
using log4net.Config;
using EvmeVio.Application;
using EvmeVio.Application.Actions;

namespace EvmeVio.GUI.Controls.Actions
{
    public class StartCheckUpAction : BaseAction
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(StartCheckUpAction));

        public override string Id
        {
            get { return "StartCheckUp"; }
        }

        public override IAction CreateInstance()
        {
            return new StartCheckUpAction();
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }

        protected override object OnExecute(params object[] parameter)
        {
            // Execute neither sets a control nor raises a finished event.
            return null;
        }
    }
}

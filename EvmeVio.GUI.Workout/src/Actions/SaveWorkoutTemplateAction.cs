/*
 * Hands saving the current workout as a template to the WorkoutControl in the second parameter,
 * passing itself along. OnExecute does not finish the action on success; the internal Finish lets
 * code in the assembly end it with a success flag.
 */
using log4net;
using EvmeVio.Application.Actions;
namespace EvmeVio.GUI.Workout.Actions
{
    public class SaveWorkoutTemplateAction : BaseAction
    {
        private static ILog _logger = LogManager.GetLogger(typeof(SaveWorkoutTemplateAction));

        public const string ID = "SaveWorkoutTemplate";

        public override string Id
        {
            get { return ID; }
        }

        protected override void OnAbort()
        {
        }

        public override IAction CreateInstance()
        {
            return new SaveWorkoutTemplateAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // Exactly two parameters are expected, and only the second, a WorkoutControl, is used
            // here.
            if (parameter.Length != 2) //sizing of parameter is done by parent function - always valid
            {
                Finish(false);
            }

            (parameter[1] as WorkoutControl).SaveAsTemplate(this);
            
            return null;
        }

        internal void Finish(bool success)
        {
            OnActionFinished(new ActionEventArgs(success));
        }
    }
}

/*
 * Edits an existing workout by delegating to the action registered as "CreateWorkoutContent".
 * OnExecute marks the workout's style as StyleFromOriginal, subscribes to that action's
 * ActionFinished, and runs it with the customer, true and the workout. The handler then
 * unsubscribes and ends this action according to the child's result. A missing workout or a
 * missing child action ends it at once with failure.
 */
using EvmeVio.Application.Actions;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Workout.Scheduling;
using EvmeVio.Modules.ZaltaTec;
using EvmeVio.Application;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Modules.RequiredModules;

namespace EvmeVio.GUI.Workout.Actions
{
    public class EditWorkoutAction : BaseAction
    {
        private const string ID = "EditWorkout";

        public override string Id
        {
            get { return ID; }
        }

        public override IAction CreateInstance()
        {
            return new EditWorkoutAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // The customer is read with as, so a null or a value of another type is passed on as
            // null.
            var customer = parameter[0] as Customer;
            var workout = parameter[1] as Application.Workout.Workout;

            if (workout == null)
            {
                Finish(false);
                return null;
            }

            IAction createWorkoutContent = EvmeVioApplication.Instance.Actions.GetAction("CreateWorkoutContent");

            workout.WorkoutStyle = (int)Scheduling.NewWorkoutScheduleControl.WorkoutStyleType.StyleFromOriginal;

            if (createWorkoutContent != null)
            {
                // Subscribing before Execute means a child that finishes synchronously still
                // reaches the handler.
                createWorkoutContent.ActionFinished += ActionActionFinished;
                createWorkoutContent.Execute(customer, true, workout);
            }
            else
            {
                Finish(false);
            }
            return null;
        }

        protected override void OnAbort()
        {
        }

        private void ActionActionFinished(IAction sender, ActionEventArgs args)
        {
            // Unsubscribing first keeps later completions of that action from reaching this
            // handler again.
            sender.ActionFinished -= ActionActionFinished;
            var ecw = args as ExtendedCreateWorkoutContentActionEventArgs;
            if (ecw != null && ecw.Result == ActionFormResult.Ok)
            {
                // Extended arguments with Ok are forwarded unchanged, so the caller receives the
                // child's own event data.
                OnActionFinished(ecw);
                return;
            }
            var ew = args as CreateWorkoutContentActionEventArgs;
            if (ew != null && ew.Result == ActionFormResult.Ok)
            {
                // Plain arguments with Ok finish with success and the edited workout as the
                // result; every other outcome finishes with failure.
                Finish(true, ew.Workout);
            }
            else
            {
                Finish(false);
            }
        }

        internal void Finish(bool success, object result = null)
        {
            OnActionFinished(new ActionEventArgs(success, result));
        }
    }
}

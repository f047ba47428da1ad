/*
 * Prepares a workout's block for editing and hands the workout to the action registered as
 * "CreateWorkoutContent", using the broker's current customer. A block without a name gets a dated
 * default name, and every block gets a fixed border color, an icon id and the default text color.
 * When the child action finishes, this action unsubscribes and finishes with success only on an Ok
 * result. Unlike EditWorkoutAction, it passes no result object.
 */
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Workout.Scheduling;
using EvmeVio.Localization;
using EvmeVio.Modules.ZaltaTec;

namespace EvmeVio.GUI.Workout.Actions
{
    /// <summary>
    /// Edit a workout content
    /// </summary>
    public class EditWorkoutContentAction : BaseAction
    {
        public const string ID = "EditWorkoutContent";

        /// <summary>
        /// The workout being edited; its block is changed in place, so the caller sees the new name
        /// and colors afterwards.
        /// </summary>
        private Application.Workout.Workout _workout;

        public override string Id
        {
            get { return ID; }
        }

        protected override void OnAbort()
        {
        }

        public override IAction CreateInstance()
        {
            return new EditWorkoutContentAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (parameter.Length < 1) //sizing of parameter is done by parent function - always valid
            {
                Finish(false);
            }

            _workout = parameter[0] as Application.Workout.Workout;
            Block workoutBlock = _workout.Block;

            if (string.IsNullOrEmpty(workoutBlock.Name))
            {
                // Only a null or empty name is replaced, using the localized entry text formatted
                // with DateTime.Now in the current culture's short date form.
                workoutBlock.Name = string.Format(Localization.Application.Workout_DocumentEntry, System.DateTime.Now.ToShortDateString());
            }

            workoutBlock.BorderColor = GUITools.GetColor(EvmeVioColors.Gray);
            workoutBlock.IconId = -1;
            workoutBlock.TextColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            IAction createWorkoutContent = EvmeVioApplication.Instance.Actions.GetAction("CreateWorkoutContent");
            if (createWorkoutContent != null)
            {
                createWorkoutContent.ActionFinished += ActionActionFinished;
                // Subscribing precedes Execute, so a child that finishes synchronously is still
                // seen.
                createWorkoutContent.Execute(ModuleBroker.Instance.CurrentCustomer, true, _workout);
            }
            else
            {
                Finish(false);
            }
            return null;
        }

        private void ActionActionFinished(IAction sender, ActionEventArgs args)
        {
            // Unsubscribes first, so further completions of that action are not handled here.
            sender.ActionFinished -= ActionActionFinished;

            var ew = args as CreateWorkoutContentActionEventArgs;
            // Anything other than create-content arguments with Ok, including null, counts as
            // failure.
            if ( ew != null && ew.Result == ActionFormResult.Ok)
            {
                Finish(true);
            }
            else
            {
                Finish(false);
            }
        }

        private void Finish(bool success)
        {
            OnActionFinished(new ActionEventArgs(success));
        }
    }
}

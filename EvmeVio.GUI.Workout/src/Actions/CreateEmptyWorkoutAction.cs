/*
 * Lets the user set up a new plan with no content, or reopen a given one, and then hands it to the
 * CreateWorkoutContent action. OnExecute either shows the schedule dialog and builds a fresh
 * workout from the dialog's values, or skips the dialog and passes the given workout on unchanged
 * except for its style. StartContentAction subscribes to the content action's finished event, and
 * ActionActionFinished turns that event into this action's own result. Failures only report back;
 * nothing is deleted here.
 */
using System;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Scheduling;
using EvmeVio.GUI.Workout.Templates;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Actions
{
    using Application = EvmeVio.Localization.Application;
    using Workout = EvmeVio.Application.Workout;

    /// <summary>
    /// Starts a plan with no content, or reopens an existing one, and hands it to the content
    /// editor.
    /// </summary>
    public class CreateEmptyWorkoutAction : BaseAction
    {
        public const string ID = "CreateEmptyWorkout";

        private static readonly ILog _logger = LogManager.GetLogger(typeof(CreateEmptyWorkoutAction));
        /// <summary>
        /// Stays at the enum's default unless a fourth parameter is passed. The schedule dialog's
        /// style choice is not read back into this field.
        /// </summary>
        private NewWorkoutScheduleControl.WorkoutStyleType workoutStyle;
        #region Implementation of IAction

        public override string Id
        {
            get { return ID; }
        }

        protected override void OnAbort()
        {
        }

        public override IAction CreateInstance()
        {
            return new CreateEmptyWorkoutAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // The customer is read with as, so a wrong type gives null. When no old workout is
            // passed, the dialog branch reads customer.IsLanvaRio3User and then throws.
            Customer customer = parameter[0] as Customer;
            Workout.Workout oldworkout = parameter[1] as Workout.Workout;

            // With only two parameters the schedule dialog is always shown.
            bool selectPeriod = true;
            // Parameter 2 switches off the period dialog, and parameter 3 sets the style. Both are
            // cast directly, so a wrong type throws.
            if (parameter.Length > 2)
                selectPeriod = (bool)parameter[2];
            if (parameter.Length > 3)
                workoutStyle = (NewWorkoutScheduleControl.WorkoutStyleType)parameter[3];
            if (selectPeriod)
            {
                NewWorkoutScheduleControl scheduleControl = new NewWorkoutScheduleControl();
                // An existing workout seeds the dialog with its dates, level and style, plus a
                // title that includes today's date. Without one, only the style is set, and the
                // title keeps the dialog's own default.
                if (oldworkout != null)
                {
                    scheduleControl.LastWorkoutEnd = oldworkout.EndDate;
                    scheduleControl.LastWorkoutStart = oldworkout.StartDate;
                    scheduleControl.Title = string.Format(Application.Workout_DocumentEntry, DateTime.Now.ToShortDateString());
                    scheduleControl.Level = oldworkout.Trainingslevel.Trainingslevel;
                    scheduleControl.WorkoutStyle = (NewWorkoutScheduleControl.WorkoutStyleType)oldworkout.WorkoutStyle;
                }
                else
                    scheduleControl.WorkoutStyle = customer.IsLanvaRio3User ? NewWorkoutScheduleControl.WorkoutStyleType.ForceLanvaRio : NewWorkoutScheduleControl.WorkoutStyleType.StyleFromOriginal;

                // Any dialog result other than OK ends the action as a failure with no result.
                if (EvmeVioUI.Instance.ShowDialog(scheduleControl, Application.Workout_SelectExpiry, 550, 400, true, true) == System.Windows.Forms.DialogResult.OK)
                {
                    // The style passed here is the one from the dialog, not the workoutStyle
                    // field.
                    CreateEmptyWorkout(customer, scheduleControl.Start, scheduleControl.End, scheduleControl.Title, scheduleControl.PrintTitle, scheduleControl.Level, scheduleControl.WorkoutStyle);
                }
                else
                    Finish(false, null);
            }
            else
            {
                // Without the dialog the passed workout is edited in place, so it must not be
                // null.
                oldworkout.WorkoutStyle = (int)workoutStyle;
                StartContentAction(customer, oldworkout);
            }
            return null;
        }

        private void CreateEmptyWorkout(Customer customer, DateTime start, DateTime end, string title, bool printTitle, int level, NewWorkoutScheduleControl.WorkoutStyleType workoutStyle)
        {
            // Block = { ... } is a nested initializer, so it sets properties on the Block the
            // constructor already created. The block takes the title as its name and the same
            // start and end dates as the workout.
            Workout.Workout workout = new Workout.Workout()
            {
                StartDate = start,
                EndDate = end,
                Trainingslevel = new TrainingslevelParamSet { Trainingslevel = level },
                Block = { Name = title, Start = start, End = end },
                WorkoutStyle = (int)workoutStyle
            };

            StartContentAction(customer, workout);
        }


        private void StartContentAction(Customer customer, Workout.Workout workout)
        {
            // The content action is looked up by its string id. If it is missing, the action fails
            // with a null result, so the given workout is not passed back.
            IAction workoutContentAction = EvmeVioApplication.Instance.Actions.GetAction("CreateWorkoutContent");
            if (workoutContentAction != null)
            {
                workoutContentAction.ActionFinished += ActionActionFinished;
                // Unlike the copy actions, this call passes no fourth argument to the content
                // action.
                workoutContentAction.Execute(customer, true, workout);
            }
            else
                Finish(false, null);
        }

        private void ActionActionFinished(IAction sender, ActionEventArgs args)
        {
            // The handler is removed first, so a later run of the same content action cannot
            // finish this action a second time.
            sender.ActionFinished -= ActionActionFinished;
            CreateWorkoutContentActionEventArgs contentActionEventArgs = args as CreateWorkoutContentActionEventArgs;
            // Success requires both the content event args type and an Ok result. The workout is
            // then taken from those args.
            if (contentActionEventArgs != null && contentActionEventArgs.Result == Controls.Actions.ActionFormResult.Ok)
                Finish(true, contentActionEventArgs.Workout);
            else
                Finish(false, null);
        }

        /// <summary>
        /// Unlike CopyWorkoutAction.Finish, a failure here deletes nothing; the result is forwarded
        /// as it is.
        /// </summary>
        internal void Finish(bool success, object result)
        {
            OnActionFinished(new ActionEventArgs(success, result));
        }
        #endregion Implementation of IAction
    }
}

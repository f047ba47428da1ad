/*
 * Copies a customer's workout and then opens its content for editing. OnExecute takes a customer,
 * a workout and optional start and end dates. CopyWorkout makes the copy with WorkoutStyle 1,
 * writes any given dates onto both the copy and its block, and calls ImportData to duplicate the
 * source block's content rows onto the new block. Only if that import succeeds does control pass
 * to the "CreateWorkoutContent" action, whose ActionFinished event returns to
 * ActionActionFinished. Finish raises this action's own finished event and, on failure with a
 * workout in hand, calls DeleteWorkout on the copy.
 */
using System;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Workout.Exercises;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Actions
{
    using Workout = EvmeVio.Application.Workout;

    public class CopyWorkoutAction : BaseAction
    {
        public const string ID = "CopyWorkout";

        private static readonly ILog _logger = LogManager.GetLogger(typeof(CopyWorkoutAction));


        #region Implementation of IAction

        public override string Id
        {
            get { return ID; }
        }

        protected override void OnAbort()
        {
        }

        /// <summary>
        /// Each call returns a new object, so the ActionActionFinished subscription belongs to one
        /// run only.
        /// </summary>
        public override IAction CreateInstance()
        {
            return new CopyWorkoutAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // Index 0 is the customer and index 1 the workout; `as` yields null on a wrong type,
            // and a null workout throws when CopyWorkout calls CreateCopy.
            Customer customer = parameter[0] as Customer;
            Workout.Workout workout = parameter[1] as Workout.Workout;
            
            CopyWorkout(customer, workout, parameter);
            // The outcome is reported through ActionFinished, possibly only after the content
            // action completes, so the return value carries nothing.
            return null;
        }

        private void CopyWorkout(Customer customer, Workout.Workout workout, params object[] parameter)
        {
            Workout.Workout newworkout = workout.CreateCopy();
            newworkout.WorkoutStyle = 1;
            // Index 2 is the start and index 3 the end; a missing or null entry keeps the copy's
            // date, and a non-DateTime value throws InvalidCastException.
            if (parameter.Length > 2 && parameter[2] != null)
            {
                newworkout.StartDate = (DateTime)parameter[2];
                newworkout.Block.Start = (DateTime)parameter[2];
            }

            if (parameter.Length > 3 && parameter[3] != null)
            {
                newworkout.EndDate = (DateTime)parameter[3];
                newworkout.Block.End = (DateTime)parameter[3];
            }

            // On a failed import Finish(false, newworkout) deletes the half-built copy.
            if (ImportData(workout, newworkout))
                StartContentAction(customer, newworkout);
            else
                Finish(false, newworkout);
        }

        /// <summary>
        /// Reads every content row whose BlockId is the source block's id, ordered by Created, and
        /// inserts each again under the target block, all within one DatabaseSession. Any exception
        /// shows an error dialog and returns false.
        /// </summary>
        internal bool ImportData(Workout.Workout from, Workout.Workout to)
        {
            try
            {
                using (DatabaseSession session = new DatabaseSession())
                {
                    // The id is quoted for the filter by doubling single quotes, so an id a'b
                    // becomes BlockId='a''b'.
                    var contentObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(WorkoutContentDBObject), "BlockId='" + Convert.ToString(from.Block.Id)?.Replace("'", "''") + "'", "Created", false);

                    foreach (WorkoutContentDBObject wc in contentObjects)
                    {
                        wc.BlockId = to.Block.Id;

                        // Only exercise rows are rewritten: their ApiId is cleared and Content is
                        // re-serialized; rows that CreateContextObject does not turn into
                        // ExerciseData keep their content.
                        if (wc.RepresentingType == typeof(ExerciseData).FullName)
                        {
                            //clear exercise video & picture ID's
                            ExerciseData e = ExerciseEditorTools.CreateContextObject(wc) as ExerciseData;
                            if (e != null)
                            {
                                e.ApiId = null;
                                wc.Content = e.ToXml(null);
                            }
                        }
                        EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, wc);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                EvmeVioUI.Instance.ShowError(Common.ErrorCommon, ex.Message, ex, true);
                return false;
            }
        }

        private void StartContentAction(Customer customer, Workout.Workout workout)
        {
            IAction workoutContentAction = EvmeVioApplication.Instance.Actions.GetAction("CreateWorkoutContent");
            if (workoutContentAction != null)
            {
                // The handler is attached before Execute so that a finish raised during Execute is
                // not missed.
                workoutContentAction.ActionFinished += ActionActionFinished;
                workoutContentAction.Execute(customer, true, workout, false);
            }
            else
                Finish(false, workout);
        }

        /// <summary>
        /// Unsubscribing first makes the handler run once per run. Success needs
        /// CreateWorkoutContentActionEventArgs with Result Ok, and the reported workout is the one
        /// in those args.
        /// </summary>
        private void ActionActionFinished(IAction sender, ActionEventArgs args)
        {
            sender.ActionFinished -= ActionActionFinished;
            CreateWorkoutContentActionEventArgs contentActionEventArgs = args as CreateWorkoutContentActionEventArgs;
            // Any other outcome passes a null result, so Finish deletes nothing here.
            if (contentActionEventArgs != null && contentActionEventArgs.Result == ActionFormResult.Ok)
                Finish(true, contentActionEventArgs.Workout);
            else
                Finish(false, null);
        }

        /// <summary>
        /// Deletion happens only when success is false and result is non-null; result must then be
        /// a Workout or the cast throws.
        /// </summary>
        internal void Finish(bool success, object result)
        {
            if (!success && result != null)
                DeleteContentData((Workout.Workout)result);

            OnActionFinished(new ActionEventArgs(success, result));
        }

        private void DeleteContentData(Workout.Workout result)
        {
            result.DeleteWorkout();
        }

        #endregion Implementation of IAction
    }
}

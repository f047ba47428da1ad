/*
 * Creates a workout from an archived one in two stages driven by a WorkoutControl. OnExecute
 * stores the current workout and the control, then asks the control to show the archive selection,
 * which comes back through ArchiveWorkoutSelected. That method shows a schedule dialog pre-filled
 * from the current workout and, on OK, hands the selection, dates and titles to the control's
 * CreateArchiveWorkout. ImportData moves content rows from one block to another and reports its
 * own outcome through Finish. The two fields carry state between these calls, so OnExecute must
 * run first.
 */
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Scheduling;
using EvmeVio.GUI.Workout.Templates;
using EvmeVio.Localization;
using EvmeVio.Application.Database;

namespace EvmeVio.GUI.Workout.Actions
{
    using Application = EvmeVio.Localization.Application;
    using Workout = EvmeVio.Application.Workout;

    public class CreateArchiveWorkoutAction : BaseAction
    {
        public const string ID = "CreateArchiveWorkout";

        private static readonly ILog _logger = LogManager.GetLogger(typeof(CreateEmptyWorkoutAction));

        /// <summary>
        /// Set by OnExecute and read by ArchiveWorkoutSelected; _currentWorkout may be null, in
        /// which case no previous workout exists.
        /// </summary>
        private WorkoutControl _control;
        private Workout.Workout _currentWorkout;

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
            return new CreateArchiveWorkoutAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // Exactly two parameters are required. If the second is not a WorkoutControl, _control
            // is null and the next call throws.
            if (parameter.Length != 2)
            {
                Finish(false);
                return null;
            }

            _currentWorkout = parameter[0] as Workout.Workout;
            _control = parameter[1] as WorkoutControl;
            // The selection arrives later through ArchiveWorkoutSelected, so null is returned now.
            _control.SelectArchiveWorkout(this);
            return null;
        }

        internal void ArchiveWorkoutSelected(Workout.Workout selectedWorkout)
        {
            // A null selection counts as cancellation.
            if (selectedWorkout == null)
            {
                Finish(false);
                return;
            }

            NewWorkoutScheduleControl scheduleControl = new NewWorkoutScheduleControl();
            if (_currentWorkout != null)
            {
                scheduleControl.LastWorkoutEnd = _currentWorkout.EndDate;
                scheduleControl.LastWorkoutStart = _currentWorkout.StartDate;
                // The stored int is cast to the dialog's enum without range checking.
                scheduleControl.WorkoutStyle = (NewWorkoutScheduleControl.WorkoutStyleType)_currentWorkout.WorkoutStyle;
            }
            // The title is the localized entry text filled with today's short date.
            scheduleControl.Title = string.Format(Application.Workout_DocumentEntry,System.DateTime.Now.ToShortDateString());
            if (EvmeVioUI.Instance.ShowDialog(scheduleControl, Application.Workout_SelectExpiry, 550, 400, true, true) == System.Windows.Forms.DialogResult.OK)
            {
                // Without a current workout, the "last workout" dates are taken from the dialog's
                // own start and end, so the start passed on is the chosen one.
                if (_currentWorkout == null)
                {
                    scheduleControl.LastWorkoutEnd = scheduleControl.End;
                    scheduleControl.LastWorkoutStart = scheduleControl.Start;
                }
                // On this path the method does not raise ActionFinished itself.
                _control.CreateArchiveWorkout(this, selectedWorkout, scheduleControl.Start, scheduleControl.End, scheduleControl.LastWorkoutStart, scheduleControl.Title, scheduleControl.PrintTitle);
            }
            else
                Finish(false);
        }

        /// <summary>
        /// The session id starts at -1, meaning none is open, so the finally block closes only a
        /// session that was actually opened, including when an exception occurred. Rows are
        /// selected by the source block id (quotes doubled) and ordered by BlockNumber, then
        /// re-pointed and inserted.
        /// </summary>
        internal void ImportData(Workout.Workout from, Workout.Workout to)
        {
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                var contentObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(WorkoutContentDBObject), "BlockId='" + System.Convert.ToString(from.Block.Id)?.Replace("'", "''") + "'", "BlockNumber");

                foreach (WorkoutContentDBObject wc in contentObjects)
                {
                    wc.BlockId = to.Block.Id;
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, wc);
                }
            }
            catch (System.Exception ex)
            {
                EvmeVioUI.Instance.ShowError(Common.ErrorCommon, ex.Message, ex, true);
                // After the error dialog the action ends as failed; the finally block still closes
                // the session before return.
                Finish(false);
                return;
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                session = -1;
            }
            // Reached only when every row was inserted and the session is closed.
            Finish(true);
        }

        internal void Finish(bool success)
        {
            OnActionFinished(new ActionEventArgs(success));
        }

        #endregion Implementation of IAction
    }
}

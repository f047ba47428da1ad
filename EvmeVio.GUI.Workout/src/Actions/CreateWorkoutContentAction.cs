/*
 * Opens the exercise editor as a modal dialog for one workout and reports how it closed. It loads
 * the block's stored content rows and preloads training feedback for the editor. When the dialog
 * closes it saves, saves a split copy, or on cancel removes a block created for this run. Every
 * finish goes through the OnActionFinished override, which releases the preloaded feedback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Workout.Exercises;

namespace EvmeVio.GUI.Workout.Actions
{
	public class CreateWorkoutContentAction : BaseAction
	{
		private const string ID = "CreateWorkoutContent";
		private bool _copyMode;
		private ExerciseEditorControl _editControl;
		private bool _editMode;
		private ExerciseEditor _editor;

		public override string Id
		{
			get
			{
				return ID;
			}
		}

		public override IAction CreateInstance()
		{
			return new CreateWorkoutContentAction();
		}

		protected override void OnAbort()
		{
		}

		/// <summary>
		/// Parameters: customer (may be null), edit-mode flag, workout (required), optional copy
		/// flag. With no current team member it returns without raising ActionFinished.
		/// </summary>
		protected override object OnExecute(params object[] parameter)
		{
			if ((EvmeVioApplication.Instance != null) && EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false) == null)
			{
				return null;
			}

			if ((parameter == null) || (parameter.Length > 4))
			{
				throw new Exception("Invalid Parameter length");
			}
			Customer dbCustomer = parameter[0] as Customer;
			_editMode = (bool)parameter[1];
			_copyMode = false;
			Application.Workout.Workout workout = parameter[2] as Application.Workout.Workout;
			if (workout == null)
			{
				throw new NullReferenceException("workout is null");
			}
			// Captured before the editor can change the workout; the copy branch needs the old end
			// date.
			DateTime oldWorkoutEndDateTime = workout.EndDate;
			if (parameter.Length > 3)
			{
				_copyMode = (bool)parameter[3];
			}
			var list = new List<WorkoutContentDBObject>();
			try
			{
				using (var databaseSession = new DatabaseSession())
				{
					// Outside edit mode the block is saved first so its id exists for the content
					// query. A cancel then deletes it again.
					if (!_editMode)
					{
						workout.Block.SaveBlockToDB(databaseSession.SessionId, (dbCustomer == null ? "" : dbCustomer.Internal.InternalId));
					}
					AbstractDataObject[] sourceObjects = EvmeVioApplication.Instance
						.Datalayer.SelectDataObjects(typeof(WorkoutContentDBObject), "BlockId='" + Convert.ToString(workout.Block.Id)?.Replace("'", "''") + "'",
							"BlockNumber");
					list.AddRange(sourceObjects.Cast<WorkoutContentDBObject>());

					WorkoutManager.Instance.TrainingFeedback.PreloadWorkoutFeedbacks(databaseSession.SessionId, workout, dbCustomer);
				}
			}
			catch (Exception ex)
			{
				// A load failure is only shown; the editor still opens with whatever rows were
				// read.
				MessageBox.Show(ex.ToString());
			}
			if (workout.Trainingslevel == null)
			{
				workout.Trainingslevel = WorkoutManager.Instance.CurrentWorkout.Trainingslevel;
			}
			_editControl = new ExerciseEditorControl
			{
				Customer = dbCustomer
			};
			_editControl.Initialize(WorkoutManager.Configuration, workout, _editMode);
			_editControl.SetContent(list.ToArray());
			if (workout.WorkoutStyle == (int)Scheduling.NewWorkoutScheduleControl.WorkoutStyleType.ForceLanvaRio)
			{
				_editControl.SetLanvaRioDesign();
			}
			
			_editor = new ExerciseEditor
			{
				KeyPreview = true,
				ExerciseEditorControl = _editControl
			};
			_editor.KeyUp += _editor_KeyUp;

			if (_editor.ShowDialog(EvmeVioUI.Instance.MainForm) == DialogResult.Cancel)
			{
				if (!_editMode)
				{
					workout.Block.DeleteFromDB();
				}
				OnActionFinished(new CreateWorkoutContentActionEventArgs(ActionFormResult.Cancel, null));
			}
			else
			{
				if (_editControl.CreateWorkoutCopy)
				{
					_editControl.SplitAndSave(true);
					// The copy starts today unless today is already past the old end date. In that
					// case it keeps the workout's own start date.
					var startDate = DateTime.Now.Date;
					if (startDate > oldWorkoutEndDateTime)
					{
						startDate = workout.StartDate;
					}
					OnActionFinished(new ExtendedCreateWorkoutContentActionEventArgs(ActionFormResult.Ok, _editControl.Workout, startDate, oldWorkoutEndDateTime));
				}
				else
				{
					// A failed save is reported as Cancel, together with the edited workout.
					var success = _editControl.Save(true, false, true);
					OnActionFinished(new CreateWorkoutContentActionEventArgs(success ? ActionFormResult.Ok : ActionFormResult.Cancel, _editControl.Workout));
				}  
			}
			return null;
		}

		/// <summary>
		/// Preloaded feedbacks are disposed before listeners are notified, on every finish path of
		/// this action.
		/// </summary>
		protected override void OnActionFinished(ActionEventArgs args)
		{
			WorkoutManager.Instance.TrainingFeedback.DisposePreloadedWorkoutFeedbacks();
			base.OnActionFinished(args);
		}

		private void _editor_KeyUp(object sender, KeyEventArgs e)
		{
			_editControl?.ProcessGlobalKeyEvent(e);
		}
	}
}

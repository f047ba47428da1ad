/*
 * Runs the create-workout flow for one customer: it locks the customer, loads module data and the
 * customer's newest saved workout on a background worker, hands the workout to a sub-action chosen
 * by id, then prints the result and unwinds the UI. Control moves through OnExecute,
 * StartWorkoutWithCustomer, one of two DoWork handlers, LoadDataWorkerRunWorkerCompleted,
 * InitWorkout, RunAction, CreatePrintDoc/DoPrint and Finish. Fields set in OnExecute are read by
 * later steps, so one instance serves one run. Finish is the single exit; it undoes the lock, menu
 * disabling and form push made at the start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Printing;
using EvmeVio.GUI.Workout.Exercises;
using EvmeVio.Localization;
using EvmeVio.GUI.Workout.Scheduling;
using static EvmeVio.GUI.Workout.Scheduling.NewWorkoutScheduleControl;

namespace EvmeVio.GUI.Workout.Actions
{
	public class CreateWorkoutActions : BaseAction
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(CreateWorkoutActions));
		/// <summary>
		/// Id of the sub-action that RunAction looks up; it also selects the workout source in
		/// DetermineWorkoutActionType.
		/// </summary>
		private string _action;
		private Dictionary<Customer, Check> _currentChecks;
		private Customer _currentCustomer;
		private Application.Workout.Workout _currentWorkout;
		private IDocumentHolder _documentHolder;
		private BackgroundWorker _loadDataWorker;
		private Remarks _remarks;
		private Application.Workout.Workout _selectedWorkout;
		/// <summary>
		/// Optional fifth execute parameter, passed unchanged to the sub-action.
		/// </summary>
		private object _subActionParam;
		public WorkoutStyleType _selectedWorkoutStyle { get; private set; }

		/// <summary>
		/// Set when the sub-action finishes with extended arguments; Finish then forwards these
		/// instead of a document id.
		/// </summary>
		private ExtendedCreateWorkoutContentActionEventArgs _extendedArgs;

		public override string Id
		{
			get
			{
				return "CreateWorkout";
			}
		}

		public override IAction CreateInstance()
		{
			return new CreateWorkoutActions();
		}

		/// <summary>
		/// Reports success only when a document id is present: DoPrint returning "" or a print
		/// error gives a failed ActionEventArgs.
		/// </summary>
		private void Finish(string documentId = null)
		{
			if (_currentCustomer != null)
			{
				_currentCustomer.Unlock();
				EvmeVioApplication.Instance.Reminder.RefreshReminderItems(_currentCustomer);
			}
			EvmeVioUI.Instance.PopActionForm();
			EvmeVioUI.Instance.SetMenusEnabled(true);
			if (_extendedArgs != null)
			{
				OnActionFinished(_extendedArgs);
			}
			else
			{
				OnActionFinished(new ActionEventArgs(!string.IsNullOrEmpty(documentId), documentId));
			}
		}

		/// <summary>
		/// Runs on the worker thread from CreatePrintDoc. Content rows of the block are read in
		/// BlockNumber order, and each row is turned into an object of its RepresentingType and
		/// filled from its XML. Rows whose type cannot be created are skipped. A database error is
		/// shown, and printing then goes ahead with whatever was loaded.
		/// </summary>
		private string DoPrint(Application.Workout.Workout workout)
		{
			Dictionary<string, Image> images = new Dictionary<string, Image>();
			List<IXmlConvertable> list = new List<IXmlConvertable>();
			try
			{
				using (DatabaseSession databaseSession = new DatabaseSession())
				{
					// Single quotes in the block id are doubled, because the id is written into a
					// quoted filter string.
					var contentObjects = (from x in EvmeVioApplication.Instance
						.Datalayer.SelectDataObjects(databaseSession.SessionId, typeof(WorkoutContentDBObject), "BlockId='" + Convert.ToString(workout.Block.Id)?.Replace("'", "''") + "'", "BlockNumber", false).Cast<WorkoutContentDBObject>()
						select x).ToArray();
					foreach (WorkoutContentDBObject workoutContentDBObject in contentObjects)
					{
						IXmlConvertable xmlConvertable = TypeExtensions.TryCreateInstance(typeof(IXmlConvertable).Assembly, workoutContentDBObject.RepresentingType) as IXmlConvertable;
						if (xmlConvertable != null)
						{
							xmlConvertable.FromXml(workoutContentDBObject.Content);
							list.Add(xmlConvertable);
						}
					}
				}
			}
			catch (Exception ex)
			{
				EvmeVioUI.Instance.ShowError(Common.ErrorCommon, ex.Message, ex, true);
			}
			// While the dongle is being unplugged nothing is printed; the empty id makes Finish
			// report failure.
			if (EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress)
			{
				return "";
			}
			return PrintController.Print(list.ToArray(), images, workout.Block.Name, PrintType.Workout, workout);
		}
		
		/// <summary>
		/// Parameters by position: customer, action id, workout style, selected workout, sub-action
		/// parameter. With exactly three, only customer and action are read and the style keeps its
		/// default. Without a customer nothing starts and the action never finishes.
		/// </summary>
		protected override object OnExecute(params object[] parameter)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.Debug("Starting action CreateWorkout");
			}

			if (parameter != null)
			{
				if (parameter.Length >= 3)
				{
					_action = parameter[1].ToString();
					_currentCustomer = parameter[0] as Customer;
				}

				if (parameter.Length >= 4)
				{
					_selectedWorkoutStyle = (WorkoutStyleType)parameter[2];
					_selectedWorkout = parameter[3] as Application.Workout.Workout;
				}

				if (parameter.Length >= 5)
				{
					_subActionParam = parameter[4];
				}				
			}

			if (_currentCustomer != null)
			{
				StartWorkoutWithCustomer();
			}

			return null;
		}

		/// <summary>
		/// Both branches start a worker that ends in LoadDataWorkerRunWorkerCompleted. Only the
		/// DoWork handler and the waiting text differ, depending on whether the customer has a
		/// check.
		/// </summary>
		private void StartWorkoutWithCustomer()
		{
			EvmeVioUI.Instance.SetMenusEnabled(false);
			EvmeVioUI.Instance.PushActionForm();
			if (_currentCustomer != null)
			{
				_currentCustomer.Lock();
				ModuleBroker.Instance.CurrentCustomer = _currentCustomer;
				Check lastCheckForCustomer = Check.GetLastCheckForCustomer(_currentCustomer);
				ModuleBroker.Instance.CurrentCheck = lastCheckForCustomer;
				ModuleActivationTemplate foundTemplate = null;
				if (lastCheckForCustomer != null)
				{
					// The loop does not stop at the first match, so if several templates share the
					// check's template id, the last one is used.
					foreach (ModuleActivationTemplate activationTemplate in EvmeVioApplication.Instance.Modules.ModuleActivationTemplates)
					{
						if (activationTemplate.Id == lastCheckForCustomer.TemplateID)
						{
							foundTemplate = activationTemplate;
						}
					}
				}
				// The dictionary is built even when the last check is null, so the module dataset
				// is still created for the customer.
				_currentChecks = new Dictionary<Customer, Check>
				{
					{
						_currentCustomer,
						lastCheckForCustomer
					}
				};
				EvmeVioApplication.Instance.Modules.CreateModuleDataset(_currentChecks, foundTemplate);
				if (lastCheckForCustomer != null)
				{
					_remarks = new Remarks(_currentChecks);
					_documentHolder = DocumentManager.Instance.CreateDocumentHolder();
					_loadDataWorker = new BackgroundWorker
					{
						WorkerSupportsCancellation = false,
						WorkerReportsProgress = true
					};
					_loadDataWorker.DoWork += LoadDataWorkerDoWork;
					_loadDataWorker.RunWorkerCompleted += LoadDataWorkerRunWorkerCompleted;
					_loadDataWorker.ProgressChanged += LoadDataWorkerProgressChanged;
					ActionPreparingForm ctr = new ActionPreparingForm(Common.LoadingData, String.Format(Localization.Application.CheckUp_LoadCheckUpData, lastCheckForCustomer.CheckDate.ToShortDateString()));
					EvmeVioUI.Instance.SetActionControl(ctr);
					_loadDataWorker.RunWorkerAsync();
				}
				else
				{
					_loadDataWorker = new BackgroundWorker
					{
						WorkerSupportsCancellation = false,
						WorkerReportsProgress = true
					};
					_loadDataWorker.DoWork += LoadDataWorkerDoWorkOnlyWorkout;
					_loadDataWorker.RunWorkerCompleted += LoadDataWorkerRunWorkerCompleted;
					_loadDataWorker.ProgressChanged += LoadDataWorkerProgressChanged;
					ActionPreparingForm ctrl = new ActionPreparingForm(Common.LoadingWorkoutData, String.Format(Localization.Application.Workout_LoadWorkoutdata, _currentCustomer.GivenName + " " + _currentCustomer.Name));
					EvmeVioUI.Instance.SetActionControl(ctrl);
					_loadDataWorker.RunWorkerAsync();
				}
			}
			else
			{
				Finish();
			}
		}

		private void LoadDataWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
		}

		/// <summary>
		/// Both DoWork variants are detached because either one may be attached; removing a handler
		/// that is not subscribed does nothing. After an error, Finish runs and the workout steps
		/// are skipped.
		/// </summary>
		private void LoadDataWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			_loadDataWorker.DoWork -= LoadDataWorkerDoWork;
			_loadDataWorker.DoWork -= LoadDataWorkerDoWorkOnlyWorkout;
			_loadDataWorker.RunWorkerCompleted -= LoadDataWorkerRunWorkerCompleted;
			_loadDataWorker.ProgressChanged -= LoadDataWorkerProgressChanged;
			if (e.Error != null)
			{
				EvmeVioUI.Instance.ShowError(Common.ErrorCommon, e.Error.Message, e.Error, true);
				Finish();
				return;
			}
			ActionPreparingForm ctrl = new ActionPreparingForm(Localization.Application.Workout_WorkoutFormHeadline, Localization.Application.Workout_LockOtherMainFormMessage);
			EvmeVioUI.Instance.SetActionControl(ctrl);
			// Null when the customer has no saved workout; InitWorkout then supplies one.
			_currentWorkout = (e.Result as Application.Workout.Workout);
			WorkoutManager.Instance.CurrentWorkout = _currentWorkout;
			// The action id and style are published before InitWorkout, while the workout set just
			// above is still the loaded one.
			WorkoutManager.Instance.CurrentWorkoutSource = DetermineWorkoutActionType(_action);
			WorkoutManager.Instance.CurrentWorkoutStyle = (int)_selectedWorkoutStyle;
			// Must precede RunAction, which passes _currentWorkout to the sub-action.
			InitWorkout();
			RunAction();
		}

		/// <summary>
		/// Unknown ids fall back to NewWorkout; for example "EditWorkout" maps to EditWorkout and
		/// any other unlisted string maps to NewWorkout.
		/// </summary>
		private WorkoutManager.WorkoutSources DetermineWorkoutActionType(string action)
		{
			switch (action)
			{
				default:
					return WorkoutManager.WorkoutSources.NewWorkout;
				case "CreateTemplateWorkout":
					return WorkoutManager.WorkoutSources.Template;
				case "CreateEmptyWorkout":
					return WorkoutManager.WorkoutSources.NewWorkout;
				case "EditWorkout":
					return WorkoutManager.WorkoutSources.EditWorkout;
			}
		}

		/// <summary>
		/// The finish handler stores any extended arguments and prints only when the sub-action
		/// reports success with a non-null result. That result is cast to a workout. Every other
		/// outcome, including an unknown action id, goes straight to Finish.
		/// </summary>
		private void RunAction()
		{
			IAction action = EvmeVioApplication.Instance.Actions.GetAction(_action);
			if (action != null)
			{
				action.ActionFinished += delegate(IAction sender, ActionEventArgs args)
				{
					_extendedArgs = args as ExtendedCreateWorkoutContentActionEventArgs;
					if (args.Success && args.Result != null)
					{
						CreatePrintDoc((Application.Workout.Workout)args.Result);
					}
					else
					{
						Finish();
					}
				};
				action.Execute(_currentCustomer, _currentWorkout, _subActionParam, _selectedWorkoutStyle);
			}
			else
			{
				Finish();
			}
		}

		/// <summary>
		/// DoPrint runs off the UI thread. On completion a worker error becomes a null id, so
		/// Finish reports failure.
		/// </summary>
		private void CreatePrintDoc(Application.Workout.Workout workout)
		{
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs args)
			{
				args.Result = DoPrint((Application.Workout.Workout)args.Argument);
			};
			backgroundWorker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs args)
			{
				Finish(args.Error != null ? null : args.Result?.ToString());
			};
			backgroundWorker.RunWorkerAsync(workout);
		}

		/// <summary>
		/// A workout passed in by the caller replaces the loaded one. A new workout is built only
		/// when neither exists.
		/// </summary>
		private void InitWorkout()
		{
			if (_selectedWorkout != null)
			{
				_currentWorkout = _selectedWorkout;
			}
			if (_currentWorkout == null)
			{
				var customerCategory = EvmeVioApplication.Instance.CRM.GetCustomerCategory(_currentCustomer.Internal.InternalId);
				if (customerCategory == null)
				{
					_currentWorkout = new Application.Workout.Workout();
				}
				else
				{
					// The start is today at midnight, while the end comes from the customer's CRM
					// data.
					DateTime startDate = DateTime.Now;
					startDate = startDate.Date;
					DateTime endDate = _currentCustomer.CRMInformation.NextWorkoutEnd(DateTime.Now);
					// Clamps a far-off end: if NextWorkoutEnd lies 150 days ahead, more than 100,
					// the end becomes now.
					if (endDate.Subtract(DateTime.Now).TotalDays > 100.0)
					{
						endDate = DateTime.Now;
					}
					_currentWorkout = new Application.Workout.Workout(startDate, endDate);
				}
				_currentWorkout.Block.Name = string.Format("Trainingplan für {0} {1}, {2}-{1}", _currentCustomer.GivenName, _currentCustomer.Name, _currentWorkout.StartDate.ToShortDateString());
			}
			WorkoutManager.Instance.CurrentCustomer = _currentCustomer;
		}

		private void LoadDataWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.All, Common.LoadingModuleData, 0, 0, 100));
			// Module loading reports progress through the worker with the bounds 0 and 90, and the
			// workout step below then sets the bar to 100.
			CallbackToBackgroundWorkerConverter callback = new CallbackToBackgroundWorkerConverter(_loadDataWorker, 0, 90);
			EvmeVioApplication.Instance.Modules.LoadModuleStates(_currentChecks, callback, _remarks, _documentHolder);
			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, Common.LoadingWorkoutData, 100));
			Application.Workout.Workout workout = Application.Workout.Workout.LoadYoungestFromDb(_currentCustomer);
			e.Result = workout;
			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));
		}

		private void LoadDataWorkerDoWorkOnlyWorkout(object sender, DoWorkEventArgs e)
		{
			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, Common.LoadingWorkoutData, 0, 0, 50));
			Application.Workout.Workout workout = Application.Workout.Workout.LoadYoungestFromDb(_currentCustomer);
			if (workout != null)
			{
				// Only this path records the loaded workout's start date as the start of the last
				// workout.
				workout.StartDateOfLastWorkout = workout.StartDate;
			}
			e.Result = workout;
			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));
		}

		protected override void OnAbort()
		{
		}
	}
}

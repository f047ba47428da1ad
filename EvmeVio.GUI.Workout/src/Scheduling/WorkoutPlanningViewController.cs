/*
 * Loads a customer's microcycle workout periods for a date span and creates new microcycles
 * through a modal selection dialog. The controller keeps the view it was built with and only
 * passes confirmed, non-null periods on to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Scheduling
{
	public class WorkoutPlanningViewController
	{
		private readonly WorkoutPlanningView _control;

		public WorkoutPlanningViewController(WorkoutPlanningView view)
		{
			_control = view;
		}

		internal IEnumerable<WorkoutPeriodData> LoadMicrocycles(Customer customer, WorkoutPeriodData period)
		{

			using (var session = new DatabaseSession())
			{
				// Matches microcycles whose start date lies within the given period, bounds
				// included. Single quotes in the customer id are doubled so the value stays inside
				// its quoted literal.
				var periods = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof (WorkoutPeriodData),
																					string.Format("customerId='{0}' AND periodType={1} AND startDate>={2} AND startDate<={3}",
																									(customer.Internal.InternalId + string.Empty).Replace("'", "''"),
																									(int)PeriodTypes.Mikro,
																									EvmeVioApplication.Instance.Datalayer.ConvertDate(period.StartDate),
																									EvmeVioApplication.Instance.Datalayer.ConvertDate(period.EndDate)),
																									"startDate", false);
				// A null query result becomes an empty array, so callers can always enumerate.
				return (periods != null) ? periods.Cast<WorkoutPeriodData>() : (new WorkoutPeriodData[0]);
			}
		}

		public void CreateNewMicrocycle(Customer customer, DateTime startDate, DateTime endDate, DateTime rangeFrom, DateTime rangeTo, bool hideDetailViewButton = false)
		{
			// The draft gets a fresh id and an empty title; the dialog edits it through
			// PeriodData.
			var period = new WorkoutPeriodData
				{
					PeriodId = ApplicationHelperTools.CreateId(),
					PeriodType = (int) PeriodTypes.Mikro,
					StartDate = startDate,
					EndDate = endDate,
					Title = String.Empty,
					CustomerId = customer.Internal.InternalId
				};

			var selection = new TrainingElementSelection
				{
					HideDetailViewButton = hideDetailViewButton,
					Dock = DockStyle.Fill,
					Customer = customer,
					DateRangeFrom = rangeFrom,
					DateRangeTo = rangeTo,
					AllowedWorkoutPeriodType = PeriodTypes.Mikro,
					PeriodData = period
				};
			var res = EvmeVioUI.Instance.ShowDialog(selection, Localization.Application.Workout_NewMicrocycle, 600, 545, false, false);

			if (res != DialogResult.OK)
				return;

			// The dialog may replace or clear PeriodData, so its value is read back; null adds
			// nothing.
			period = selection.PeriodData;
			if (period != null)
				_control.AddMicrocycle(period, Check.GetLastCheckForCustomer(customer));
		}
	}
}

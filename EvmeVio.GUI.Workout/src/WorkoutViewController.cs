/*
 * Connects the workout view to the application layer for one customer. It loads workouts, checks,
 * period data (macro, meso and micro cycles), event data and feedback, and it edits, saves and
 * deletes them through dialogs. Several operations look up a named action, attach an
 * ActionFinished handler and then execute the action; the handler may offer to open the resulting
 * document. Period changes are saved in one DatabaseSession together with a reminder refresh, and
 * then Control.RefreshData reloads the view. Control must be set before any method that uses it,
 * and CalculateAllowedPeriodType reads Control.PeriodData to decide which period type and date
 * range may be created on a given day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.DataObjects;
using System.Windows.Forms;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Workout;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Params;
using System.Xml.Serialization;
using System.IO;
using EvmeVio.GUI.Workout.Actions;
using EvmeVio.Application;
using EvmeVio.GUI.Workout.Scheduling;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Database;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.Application.Reminder;

namespace EvmeVio.GUI.Workout
{
    /// <summary>
    /// Controller for the workout view
    /// </summary>
	public class WorkoutViewController
    {
        /// <summary>
        /// Registers WorkoutPeriodData with the datalayer only when it is not yet registered, so
        /// later controllers skip the registration. GetPeriodDataForCustomer queries this type
        /// through SelectDataObjects.
        /// </summary>
        public WorkoutViewController()
        {
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(WorkoutPeriodData)))
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(WorkoutPeriodData));
        }

        /// <summary>
        /// The control to handle
        /// </summary>
        public WorkoutView Control { get; set; }

        /// <summary>
        /// Loads the workouts for the customer
        /// </summary>
        /// <param name="customer">The customer</param>
        public Application.Workout.Workout[] GetWorkoutsForCustomer(Customer customer)
        {
            // Only the customer's internal id is passed on, so customer and customer.Internal must
            // not be null.
            return Application.Workout.Workout.GetWorkoutsForCustomer(customer.Internal.InternalId);
        }

        /// <summary>
        /// Gets the checks for a customer
        /// </summary>
        public Check[] GetChecksForCustomer(Customer customer)
        {
            return Check.GetChecksForCustomer(customer);
        }

        /// <summary>
        /// Loads the period data for a customer
        /// </summary>
        /// <param name="customer">The customer</param>
        public WorkoutPeriodData[] GetPeriodDataForCustomer(Customer customer)
        {
            var periodDataList = new List<WorkoutPeriodData>();
            // Concatenating with string.Empty turns the id into a string, and a null id becomes
            // empty. Single quotes are doubled so that a quote inside the id does not end the
            // quoted literal in the filter, for example O'Neil becomes O''Neil.
            var customerId = (customer.Internal.InternalId + string.Empty).Replace("'", "''");
            AbstractDataObject[] data = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(WorkoutPeriodData), "CustomerId='" + customerId + "'", null);

            // SelectDataObjects may return null, and in that case an empty array is returned.
            if (data != null)
                periodDataList.AddRange(data.Cast<WorkoutPeriodData>());

            // Sorts by PeriodType ascending and, within the same type, by StartDate descending,
            // because the arguments are swapped in the second comparison. For example, two meso
            // periods starting 1 January and 1 March come out with 1 March first.
            periodDataList.Sort((WorkoutPeriodData periodData, WorkoutPeriodData workoutPeriodData) =>
            {
                int comp = periodData.PeriodType.CompareTo(workoutPeriodData.PeriodType);
                if (comp == 0)
                {
                    return workoutPeriodData.StartDate.CompareTo(periodData.StartDate);
                }
                return comp;

            });
            return periodDataList.ToArray();
        }

        /// <summary>
        /// Saves the current workout
        /// </summary>
        /// <param name="workout">The workout to save</param>
        public void SaveWorkout(Application.Workout.Workout workout)
        {
            workout.SaveToDb();
        }

        /// <summary>
        /// Edits the period data
        /// </summary>
        public void EditPeriodData(WorkoutPeriodData period, WorkoutEventData[] eventData, Customer customer)
        {
            // When the reminder configuration uses workout periods as the CRM schedule, micro
            // periods cannot be edited here. The user gets a message and nothing is changed.
            if (EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule && period.PeriodType == (int)PeriodTypes.Mikro)
            {
                EvmeVioUI.Instance.ShowConfirm(Localization.Application.Workout_PeriodTypeMicroNotAvailable);
                return;
            }

            // The selection control receives the period and, after OK, its PeriodData property is
            // read back as the edited result.
            var selection = new TrainingElementSelection
                           {
                               Dock = DockStyle.Fill,
                               Customer = customer,
                               PeriodData = period
                           };
            var showPlanningView = false;
            // The handler records that detail planning was requested and closes the host form with
            // OK. The save path below then runs as a confirmed edit, and the planning view opens
            // only afterwards.
            selection.DetailPlanningSelected += (sender, args) => 
                                                    {
                                                        showPlanningView = true;
                                                        if (selection.ParentForm != null)
                                                        {
                                                            selection.ParentForm.DialogResult = DialogResult.OK;
                                                            selection.ParentForm.Close();
                                                        }
                                                    };
            // Drag and drop on the calendar is switched off while the dialog is open and switched
            // back on after it, whatever the dialog result.
            Control.Calendar.AllowDrop = false;
            if (EvmeVioUI.Instance.ShowDialog(selection, Localization.Application.Workout_NewElement, 600, 545, false, false) == DialogResult.OK)
            {
                WorkoutPeriodData newData = selection.PeriodData;
                if (newData != null)
                {
                    // Saving the period and refreshing the customer's reminder items share one
                    // session id.
                    using (var session = new DatabaseSession())
                    {
                        newData.Save(session.SessionId);
                        EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session.SessionId, customer);
                    }
                    Control.RefreshData();

                    // The planning view opens only after the period is saved and the view is
                    // refreshed, and it receives the period from the selection control.
                    if (showPlanningView)
                        ShowDetailPlanningView(selection.PeriodData, eventData, customer);
                }
            }
            Control.Calendar.AllowDrop = true;
        }


        /// <summary>
        /// Edits the checkup
        /// </summary>
        public void EditCheckUp(Check checkup, Customer customer)
        {
            // If no action is registered under this name, the method does nothing.
            var action = EvmeVioApplication.Instance.Actions.GetAction("DoEditCheckUp");
            if (action == null)
                return;

            // The action result is turned into a string and used as the document id. The prompt
            // appears only for a successful action with a non-null result.
            action.ActionFinished += (sender, args) =>
                                         {
                                             if (!args.Success || args.Result == null)
                                                 return;
                                             if (EvmeVioUI.Instance.ShowQuestion(Control, Localization.Application.Workout_DisplayCheckupQuestion) == DialogResult.Yes)
                                                 CustomerView.CurrentInstance.ShowDocument(args.Result.ToString(), false);
                                         };
            action.Execute(customer, checkup);
        }


        /// <summary>
        /// Edits the workout
        /// </summary>
        public void EditWorkout(Application.Workout.Workout workout, Customer customer, bool showDocumentByDefault = false)
        {
            // Runs the CreateWorkout action in its "EditWorkout" mode, keeping the style of the
            // original workout.
            var action = EvmeVioApplication.Instance.Actions.GetAction("CreateWorkout");
            if (action == null)
                return;
            action.ActionFinished +=
                (sender, args) =>
                    {
                        // Extended arguments mean the user chose new training dates. The workout
                        // in the arguments then gets the new start and end on itself and on its
                        // Block, a copy run is started through CopyWorkout, and the document
                        // prompt is skipped.
                        var newStartEndDateArgs = args as ExtendedCreateWorkoutContentActionEventArgs;
                        //Es wurden neue Trainingszeiten ausgewählt
                        if (newStartEndDateArgs != null)
                        {
                            Application.Workout.Workout workoutToChange = newStartEndDateArgs.Workout;
                            workoutToChange.StartDate = workoutToChange.Block.Start = newStartEndDateArgs.NewStartDate;
                            workoutToChange.EndDate = workoutToChange.Block.End = newStartEndDateArgs.NewEndDate;

                            CopyWorkout(workout, customer);
                            return;
                        }


                        if (!args.Success || args.Result == null)
                            return;
                        // With showDocumentByDefault set, the document opens without asking.
                        // Otherwise the user is asked first.
                        if (!showDocumentByDefault)
                        {
                            if (EvmeVioUI.Instance.ShowQuestion(Control, Localization.Application.Workout_DisplayTrainingplanQuestion) ==
                             DialogResult.Yes)
                                CustomerView.CurrentInstance.ShowDocument(args.Result.ToString(), true);
                        }
                        else
                        {
                            CustomerView.CurrentInstance.ShowDocument(args.Result.ToString(), true);
                        }
                          
                    };
            action.Execute(customer, "EditWorkout", NewWorkoutScheduleControl.WorkoutStyleType.StyleFromOriginal, workout);
        }

        /// <summary>
        /// Updates the data for the workout
        /// </summary>
        public void UpdateWorkoutData(Application.Workout.Workout workout, DateTime start, DateTime end)
        {
            // The workout dates and its Block dates are kept in step before saving and refreshing
            // the view.
            workout.StartDate = start;
            workout.EndDate = end;
            workout.Block.Start = start;
            workout.Block.End = end;
            SaveWorkout(workout);
            Control.RefreshData();
        }

        /// <summary>
        /// Refreshes the chosen workout period
        /// </summary>
        public void RefreshPeriodData(WorkoutPeriodData period, DateTime start, DateTime end, Customer customer)
        {
            // Uses the same pattern as EditPeriodData: the dates are set, the period is saved, and
            // the reminders are refreshed in one session before the view reloads.
            period.StartDate = start;
            period.EndDate = end;
            using (var session = new DatabaseSession())
            {
                period.Save(session.SessionId);
                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session.SessionId, customer);
            }
            Control.RefreshData();
        }

        /// <summary>
        /// Creates the actual workout
        /// </summary>
        internal void CreateWorkout(Application.Workout.Workout workout, Customer customer, NewWorkoutScheduleControl.WorkoutCreationType creationType, NewWorkoutScheduleControl.WorkoutStyleType workoutStyle)
        {
            var action = EvmeVioApplication.Instance.Actions.GetAction("CreateWorkout");
            if (action == null)
                return;
            action.ActionFinished +=
                (sender, args) =>
                    {
                        if (!args.Success || args.Result == null)
                            return;
                        if (EvmeVioUI.Instance.ShowQuestion(Control, Localization.Application.Workout_DisplayTrainingplanQuestion) ==
                            DialogResult.Yes)
                            CustomerView.CurrentInstance.ShowDocument(args.Result.ToString(), false);
                    };
            // The action receives the customer, the creation mode string, the style as an integer,
            // the workout, and false.
            action.Execute(customer, CreationTypeAsString(creationType), WorkoutStyleAsString(workoutStyle), workout, false);
        }

        /// <summary>
        /// Returns the kind of workout
        /// </summary>
        private static int WorkoutStyleAsString(NewWorkoutScheduleControl.WorkoutStyleType workoutStyle)
        {
            // Despite the name, returns the enum's integer value, not a string.
            return (int)workoutStyle;
        }

        /// <summary>
        /// Returns the kind of workout
        /// </summary>
        private static string CreationTypeAsString(NewWorkoutScheduleControl.WorkoutCreationType creationType)
        {
            // Empty maps to "CreateEmptyWorkout", and every other creation type maps to
            // "CreateTemplateWorkout".
            return creationType == NewWorkoutScheduleControl.WorkoutCreationType.Empty ? "CreateEmptyWorkout" : "CreateTemplateWorkout";
        }

        /// <summary>
        /// Deletes a workout
        /// </summary>
        public void DeleteWorkout(Application.Workout.Workout workout)
        {
            // Listeners are notified of changed documents before the view data is reloaded.
            workout.DeleteWorkout();
            Control.OnDocumentsChanged();
            Control.RefreshData();
        }

        /// <summary>
        /// Deletes period data
        /// </summary>
        public void DeletePeriodData(WorkoutPeriodData period)
        {
            // The customer is loaded by the period's CustomerId in the same session so that its
            // reminders can be refreshed after the deletions.
            using (var session = new DatabaseSession())
            {
                var delCust = Customer.GetCustomerById(period.CustomerId, session.SessionId);
                EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session.SessionId, period);
                // Also deletes every period in Control.PeriodData with a lower PeriodType number
                // whose start day lies within the deleted period's days. For example, deleting a
                // period for 1–31 March removes such a period starting 15 March even if it ends in
                // April.
                foreach (var data in Control.PeriodData.Where(p => p.PeriodType < period.PeriodType && p.StartDate.Date >= period.StartDate.Date && p.StartDate.Date <= period.EndDate.Date))
                    EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session.SessionId, data);
                // Event data dated within the deleted period's days is removed in the same
                // session.
                foreach (var event_Data in Control.EventData.Where(e => e.Date.Date >= period.StartDate.Date && e.Date.Date <= period.EndDate.Date))
                    event_Data.Delete(session.SessionId);
                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session.SessionId,delCust);
            }
            Control.RefreshData();
        }

        /// <summary>
        /// Shows a document for a checkup
        /// </summary>
        public void ShowCheckUpDocument(Check checkup, Customer customer)
        {
            using (var session = new DatabaseSession())
            {
                // Only document infos whose PrintType equals the Check print type's name are
                // opened, one dialog call per match.
                foreach (var document in EvmeVioApplication.Instance.Printing.GetDocumentInfosForCheck(session.SessionId, checkup, customer).Where(document => document.PrintType == PrintType.Check.ToString()))
                    CustomerView.CurrentInstance.ShowDocument(document.InternalId, false);
            }
        }

        /// <summary>
        /// Shows a document for a workout
        /// </summary>
        public void ShowWorkoutDocument(Application.Workout.Workout workout, Customer customer)
        {
            using (var session = new DatabaseSession())
            {
                // Documents are matched by the workout's Id as the custom id, and only the first
                // one is shown. A null or empty result shows nothing.
                var documents = EvmeVioApplication.Instance.Printing.GetDocumentInfosForCustomId(session.SessionId, customer, workout.Id);
                if (documents == null || documents.Length == 0)
                    return;
                CustomerView.CurrentInstance.ShowDocument(documents.First().InternalId, false);
            }
        }

        /// <summary>
        /// Copies a workout
        /// </summary>
        public void CopyWorkout(Application.Workout.Workout workout, Customer customer)
        {
            var action = EvmeVioApplication.Instance.Actions.GetAction("CreateWorkout");
            if (action == null)
                return;
            action.ActionFinished +=
                (sender, args) =>
                    {
                        if (!args.Success || args.Result == null)
                            return;
                        if (EvmeVioUI.Instance.ShowQuestion(Control, Localization.Application.Workout_DisplayTrainingplanQuestion) ==
                            DialogResult.Yes)
                            CustomerView.CurrentInstance.ShowDocument(args.Result.ToString(), false);
                    };
            action.Execute(customer, "CopyWorkout", NewWorkoutScheduleControl.WorkoutStyleType.StyleFromOriginal, workout);
        }

        /// <summary>
        /// Creates a template from a workout
        /// </summary>
        /// <param name="workout">The workout from which to create the template</param>
        /// <param name="customer">The customer</param>
        internal static void CreateTemplate(Application.Workout.Workout workout, Customer customer)
        {
            // The dialog height follows the properties control's own height plus 100.
            var stp = new TemplateStoreProperties();
            if (EvmeVioUI.Instance.ShowDialog(stp, Localization.Application.WorkoutControl_SaveWorkoutTemplate, 640, stp.Height + 100, true, true) !=
                DialogResult.OK)
                return;
            // If an existing template was picked, the user decides whether to overwrite it. Yes
            // passes that template to SaveAsTemplate, and No saves a new one with null.
            if (stp.SelectedTemplate != null)
            {
                if (EvmeVioUI.Instance.ShowQuestion(string.Format(Localization.Application.WorkoutControl_RewriteTemplateQuestion, stp.SelectedTemplate.Name, stp.TemplateName)) ==
                    DialogResult.Yes)
                    workout.SaveAsTemplate(stp.TemplateName, stp.Level, stp.TrainingszielId, stp.SelectedTemplate);
                else
                    workout.SaveAsTemplate(stp.TemplateName, stp.Level, stp.TrainingszielId, null);
            }
            else
                workout.SaveAsTemplate(stp.TemplateName, stp.Level, stp.TrainingszielId, null);
            // The confirmation appears after each of the three save paths.
            EvmeVioUI.Instance.ShowConfirm(Localization.Application.WorkoutControl_TemplateSavedMessage);
        }

        /// <summary>
        /// For a micro period, the planning view opens on the first meso in Control.PeriodData
        /// whose days fully contain the micro's days, and the micro is then selected in it. If no
        /// such meso is found, the micro itself is used as the base.
        /// </summary>
        public void ShowDetailPlanningView(WorkoutPeriodData period, WorkoutEventData[] eventData, Customer customer)
        {
            //wenn wir einen Mikrozyklus planen wird auf den Mesozyklus im Bereich der Mikrozyklusdaten umgeschaltet
            var basePeriod = period;
            if (period.PeriodType == (int)PeriodTypes.Mikro)
            {
                foreach (var p in Control.PeriodData.Where(p => p.PeriodType == (int)PeriodTypes.Meso && period.EndDate.Date <= p.EndDate.Date && period.StartDate.Date >= p.StartDate.Date))
                {
                    basePeriod = p;
                    break;
                }
            }

            // Any exception while building, showing or saving the planning view is reported as
            // inconsistent period data, with the exception message added to the detail text.
            try
            {
                var wpv = new WorkoutPlanningView { Customer = customer, Period = basePeriod, Dock = DockStyle.Fill };
                wpv.SetDetailData(eventData);
                if (period.PeriodType == (int)PeriodTypes.Mikro)
                    wpv.SelectMicrocycle(period);
                if (EvmeVioUI.Instance.ShowDialog(wpv, wpv.Title ?? string.Empty, 1200, 720, true, true) == DialogResult.OK)
                {
                    // A wait cursor is shown while SaveData runs. The view is refreshed whether or
                    // not the dialog was confirmed.
                    Cursor.Current = Cursors.WaitCursor;
                    wpv.SaveData();
                    Cursor.Current = Cursors.Default;
                }
                Control.RefreshData();
            }
            catch (Exception exception)
            {
                EvmeVioUI.Instance.ShowError(Localization.Application.WorkoutControl_InconsistentPeriodDataMessage, exception.Message +
                                                                                         "\r\n" +
                                                                                         Localization.Application.
                                                                                             WorkoutControl_InconsistentPeriodDataDetail, exception, true);
            }
        }

        /// <summary>
        /// Holds the result of CalculateAllowedPeriodType: the period type that may be created on a
        /// day and the From–To range it may cover.
        /// </summary>
        public class PeriodCreationProperties
        {
            public DateTime From;
            public PeriodTypes PeriodType;
            public DateTime To;

            /// <summary>
            /// A reversed range (To before From) is widened to the full range from
            /// DateTime.MinValue to DateTime.MaxValue. For example, a gap computed as From 1 April
            /// and To 31 March becomes unbounded. Returns the same instance, so the call can be
            /// chained after an initializer.
            /// </summary>
            internal PeriodCreationProperties PlausibilityCheck(DateTime targetDate)
            {
                if(To < From)
                {
                    To = DateTime.MaxValue;
                    From = DateTime.MinValue;
                }
                if(To < targetDate && From > targetDate)
                {
                    To = targetDate.AddYears(1);
                    From = targetDate;
                }
                return this;
            }
        }

        /// <summary>
        /// Calculates the type of period which can be created
        /// </summary>
        internal PeriodCreationProperties CalculateAllowedPeriodType(DateTime date)
        {
            // With no periods at all, a macro period may be created without date limits.
            if (Control.PeriodData == null || Control.PeriodData.Length == 0)
                return new PeriodCreationProperties { PeriodType = PeriodTypes.Makro, From = DateTime.MinValue, To = DateTime.MaxValue }.PlausibilityCheck(date);
            WorkoutPeriodData foundMacro = null, foundMeso = null, foundMicro = null;
            // Tracks the latest end date of each period type across all periods, whether or not
            // they contain the date.
            DateTime lastMacro = DateTime.MinValue, lastMeso = DateTime.MinValue, lastMicro = DateTime.MinValue;
            foreach (var data in Control.PeriodData)
            {
                if (data.PeriodType == (int)PeriodTypes.Makro && data.EndDate > lastMacro)
                    lastMacro = data.EndDate;
                if (data.PeriodType == (int)PeriodTypes.Meso && data.EndDate > lastMeso)
                    lastMeso = data.EndDate;
                if (data.PeriodType == (int)PeriodTypes.Mikro && data.EndDate > lastMicro)
                    lastMicro = data.EndDate;
                // Only periods whose days include the given day count as found. If several periods
                // of one type include it, the last one in array order is kept.
                if (date.Date < data.StartDate.Date || date.Date > data.EndDate.Date)
                    continue;
                if (data.PeriodType == (int)PeriodTypes.Makro)
                    foundMacro = data;
                if (data.PeriodType == (int)PeriodTypes.Meso)
                    foundMeso = data;
                if (data.PeriodType == (int)PeriodTypes.Mikro)
                    foundMicro = data;
            }

            // The day lies in no period. The loop finds the latest end before the date and the
            // earliest start after it; any period that fits neither case clears onlyOneDay, and
            // the method then falls through to the final macro rule.
            if (foundMacro == null &&
                foundMeso == null &&
                foundMicro == null)
            {
                //Ein zeitraum für Makro
                bool onlyOneDay = true;
                var lastEnd = DateTime.MinValue;
                var nextStart = DateTime.MaxValue;
                foreach (var data in Control.PeriodData)
                {
                    if (data.EndDate < date && data.StartDate < date)
                    {
                        if (data.EndDate > lastEnd)
                            lastEnd = data.EndDate;
                    }
                    else
                    {
                        if (data.EndDate > date && data.StartDate > date)
                        {
                            if (nextStart > data.StartDate)
                                nextStart = data.StartDate;
                        }
                        else
                        {
                            onlyOneDay = false;
                        }
                    }
                }
                if (onlyOneDay)
                {
                    // Allows a macro period filling the gap. For example, with periods 1 Jan–31
                    // Mar and 1 Jun–31 Aug and the date 10 May, the range is 1 April to 31 May. A
                    // missing neighbour leaves MinValue or MaxValue as the bound.
                    return new PeriodCreationProperties
                    {
                        PeriodType = PeriodTypes.Makro,
                        From = lastEnd.Date.AddDays(1),
                        To = nextStart.Date.AddDays(-1)
                    }.PlausibilityCheck(date);
                }
            }

            // A day that is already inside a micro period allows no new period.
            if (foundMicro != null)
            {
                return new PeriodCreationProperties {PeriodType = PeriodTypes.None}.PlausibilityCheck(date);
            }
            // Inside a meso, the micro found by GetLastMicroOf decides the result. If that micro
            // reaches the meso's end, the meso is full and None is returned.
            if (foundMeso != null)
            {
                // ReSharper disable PossibleNullReferenceException
                var lastMicroForFoundMeso = GetLastMicroOf(foundMeso, Control.PeriodData);
                // ReSharper restore PossibleNullReferenceException
                if (lastMicroForFoundMeso != null && lastMicroForFoundMeso.EndDate.Date >= foundMeso.EndDate.Date)
                {
                    //Laufzeit von allen Microzyklen schon voll?
                    return new PeriodCreationProperties {PeriodType = PeriodTypes.None}.PlausibilityCheck(date);
                }
                // Otherwise a micro may start on the day after that micro ends, or on the meso
                // start if there is none, and run to the meso end. For example, with a meso of 1
                // Jan–28 Feb and a micro ending 14 Jan, the range is 15 Jan–28 Feb.
                return new PeriodCreationProperties {PeriodType = PeriodTypes.Mikro, From = lastMicroForFoundMeso != null ? lastMicroForFoundMeso.EndDate.AddDays(1).Date : foundMeso.StartDate.Date,To = foundMeso.EndDate.Date}.PlausibilityCheck(date);
            }
            if (foundMacro != null)
            {
                // Inside a macro only, a meso may start on the day after the latest meso end of
                // all periods if that end lies strictly inside the macro; otherwise it starts on
                // the macro start. For example, with a macro of 1 Jan–30 Jun and a latest meso
                // ending 31 Mar, the range is 1 Apr–30 Jun.
                return new PeriodCreationProperties
                           {
                               PeriodType = PeriodTypes.Meso,
                               From =
                                   lastMeso.Date > foundMacro.StartDate.Date && lastMeso.Date < foundMacro.EndDate.Date
                                       ? lastMeso.Date.AddDays(1)
                                       : foundMacro.StartDate.Date,
                               To = foundMacro.EndDate.Date
                           }.PlausibilityCheck(date);
            }
            // Fallback: a macro starting on the day after the latest macro end, or on
            // ApplicationHelperTools.DateTimeMinValue if there is no macro, with no upper limit.
            return new PeriodCreationProperties
                {PeriodType = PeriodTypes.Makro, From = lastMacro.Date > DateTime.MinValue ? lastMacro.Date.AddDays(1) : ApplicationHelperTools.DateTimeMinValue, To = DateTime.MaxValue}.PlausibilityCheck(date);
        }

        private WorkoutPeriodData GetLastMicroOf(WorkoutPeriodData foundMeso, IEnumerable<WorkoutPeriodData> periods)
        {
            // Returns the first micro in the given order that lies wholly within the meso's days.
            // If the array is in the order GetPeriodDataForCustomer produces, with start dates
            // descending within a type, this is the micro that starts latest.
            return periods.FirstOrDefault(p => p.PeriodType == (int)PeriodTypes.Mikro && p.StartDate.Date >= foundMeso.StartDate.Date && p.EndDate.Date <= foundMeso.EndDate.Date);
        }

        /// <summary>
        /// Loads the event data for the chosen customer
        /// </summary>
        public WorkoutEventData[] GetEventDataForCustomer(Customer customer)
        {
            return WorkoutEventData.Load(customer);
        }

        /// <summary>
        /// Shows a summary of a Mesocycle
        /// </summary>
        public void ShowMesoCycleStatistics(WorkoutPeriodData period, WorkoutPeriodData[] periods, WorkoutEventData[] eventData, Customer customer)
        {
            // Null arrays count as empty. Micro periods whose start day lies within the meso's
            // days are kept and sorted by start day.
            var microPeriods = new List<WorkoutPeriodData>((periods ?? new WorkoutPeriodData[0]).Where(p => p.PeriodType == (int)PeriodTypes.Mikro && p.StartDate.Date >= period.StartDate.Date && p.StartDate.Date <= period.EndDate.Date));
            microPeriods.Sort((data, periodData) => data.StartDate.Date.CompareTo(periodData.StartDate.Date));

            // Events dated within the meso's days are kept and sorted by day before the static
            // overload shows them.
            var relevantEventData = new List<WorkoutEventData>((eventData ?? new WorkoutEventData[0]).Where(e => e.Date.Date >= period.StartDate.Date && e.Date.Date <= period.EndDate.Date));
            relevantEventData.Sort((data, workoutEventData) => data.Date.Date.CompareTo(workoutEventData.Date.Date));

            ShowMesoCycleStatistics(period, customer, microPeriods, relevantEventData);
        }

        /// <summary>
        /// Shows the details of the period data for saving as template
        /// </summary>
        internal void ShowSavePeriodTemplate(WorkoutPeriodData selectedPeriod, WorkoutPeriodData[] periods, Customer _customer)
        {
            var periodDataToSave = new List<WorkoutPeriodData>();

            // Collects periods whose start and end both lie within the selected period, including
            // the selected period itself. Micro periods are left out when workout periods serve as
            // the CRM schedule.
            foreach (var workoutPeriodData in periods)
            {
                if (workoutPeriodData.StartDate >= selectedPeriod.StartDate && workoutPeriodData.StartDate <= selectedPeriod.EndDate &&
                    workoutPeriodData.EndDate <= selectedPeriod.EndDate && workoutPeriodData.EndDate >= selectedPeriod.StartDate)
                {
                    if (!EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule || workoutPeriodData.PeriodType != (int)PeriodTypes.Mikro)
                        periodDataToSave.Add(workoutPeriodData);
                }
            }

            // The collected periods are serialized as a WorkoutPeriodData array to XML text, which
            // is stored as the template's XmlData.
            var xSer = new XmlSerializer(typeof(WorkoutPeriodData[]));
            string periodxml;
            using (var stringWriter = new StringWriter())
            {
                xSer.Serialize(stringWriter, periodDataToSave.ToArray());
                periodxml = stringWriter.ToString();
            }

            // The dialog's level is preset from the selected period's type.
            var dialog = new PeriodTemplateStoreProperties {Level = (PeriodTypes)selectedPeriod.PeriodType};
            if (EvmeVioUI.Instance.ShowDialog(dialog, Localization.Application.Workout_SavePeriodTemplateHeadline, 800, 720, true, true) == DialogResult.OK)
            {
                // Without a chosen template, a new one is saved under a fresh id. Otherwise the
                // chosen template's XML, begin date and master period type are overwritten, while
                // its title and Trainingsziel are left unchanged.
                if (dialog.SelectedTemplate == null)
                    new PeriodTemplate
                        {
                            XmlData = periodxml,
                            Title = dialog.TemplateName,
                            MasterPeriodType = dialog.Level,
                            BeginDate = selectedPeriod.StartDate,
                            Trainingsziel = dialog.TrainingszielId,
                            PeriodTemplateID = ApplicationHelperTools.CreateId()
                        }.Save();
                else
                {
                    dialog.SelectedTemplate.XmlData = periodxml;
                    dialog.SelectedTemplate.BeginDate = selectedPeriod.StartDate;
                    dialog.SelectedTemplate.MasterPeriodType = dialog.Level;
                    dialog.SelectedTemplate.Save();
                }
            }
        }

        /// <summary>
        /// Deletes a checkup
        /// </summary>
        internal void DeleteCheckup(Check checkup, Customer customer)
        {
            // After deleting, both the workout view and the customer history are reloaded.
            checkup.DeleteFromDb();
            Control.RefreshData();
            CustomerView.CurrentInstance.ReloadHistory();
        }

        /// <summary>
        /// Shows a mesocycle detail
        /// </summary>
        internal static void ShowMesoCycleStatistics(WorkoutPeriodData period, Customer customer, List<WorkoutPeriodData> listPeriods, List<WorkoutEventData> events)
        {
            // The detail data is handed to MesoDetailsCommandProcessor before the dialog navigates
            // to the local HTTP service on the loopback address at the application's port. The
            // title shows the meso dates in the current culture's short date pattern.
            MesoDetailsCommandProcessor.SetDetailData(customer, period, listPeriods.ToArray(), events.ToArray());
            var printDialog = new PrintPeriodDataDialog { Dock = DockStyle.Fill };
            string surl = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port.ToString() + "/getMesoDetails:";
            printDialog.NavigateTo(surl);
            EvmeVioUI.Instance.ShowDialog(printDialog, string.Format(Localization.Application.Workout_EvaluationMesoCycle, period.StartDate.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern), period.EndDate.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern)), 1024, 720, false, true);
        }

        /// <summary>
        /// Shows the detail data for a macro cycle
        /// </summary>
        public void ShowMacroCycleStatistics(WorkoutPeriodData period, WorkoutPeriodData[] periods, WorkoutEventData[] eventData, Customer customer)
        {
            // Null arrays count as empty. Meso and micro periods whose start day lies within the
            // macro's days are selected separately and each sorted by start day.
            var mesoPeriods = new List<WorkoutPeriodData>((periods ?? new WorkoutPeriodData[0]).Where(p => p.PeriodType == (int)PeriodTypes.Meso && p.StartDate.Date >= period.StartDate.Date && p.StartDate.Date <= period.EndDate.Date));
            mesoPeriods.Sort((data, periodData) => data.StartDate.Date.CompareTo(periodData.StartDate.Date));

            var microPeriods = new List<WorkoutPeriodData>((periods ?? new WorkoutPeriodData[0]).Where(p => p.PeriodType == (int)PeriodTypes.Mikro && p.StartDate.Date >= period.StartDate.Date && p.StartDate.Date <= period.EndDate.Date));
            microPeriods.Sort((data, periodData) => data.StartDate.Date.CompareTo(periodData.StartDate.Date));

            // Events within the macro's days are sorted by day, then passed with both period lists
            // to MakroDetailsCommandProcessor before the dialog navigates to the local service.
            var relevantEventData = new List<WorkoutEventData>((eventData ?? new WorkoutEventData[0]).Where(e => e.Date.Date >= period.StartDate.Date && e.Date.Date <= period.EndDate.Date));
            relevantEventData.Sort((data, workoutEventData) => data.Date.Date.CompareTo(workoutEventData.Date.Date));
            
            MakroDetailsCommandProcessor.SetDetailData(customer, period, mesoPeriods.ToArray(), microPeriods.ToArray(), relevantEventData.ToArray());
            var printDialog = new PrintPeriodDataDialog { Dock = DockStyle.Fill };
            string surl = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port.ToString() + "/getMakroDetails:";
            
            printDialog.NavigateTo(surl);

            EvmeVioUI.Instance.ShowDialog(printDialog, string.Format(Localization.Application.Workout_EvaluationMacroCycle, period.StartDate.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern), period.EndDate.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern)), 1024, 720, false, true);
        }

        /// <summary>
        /// Gets the feedback for the specific customer
        /// </summary>
        public TrainingFeedback[] GetFeedbackDataForCustomer(int session, Customer customer)
        {
            // The caller supplies the session id. The manager's result is copied into an array.
            return WorkoutManager.Instance.TrainingFeedback.GetFeedbackByCustomer(session, customer).ToArray();
        }

        /// <summary>
        /// Shows a dialog with feedback from the customer on this training
        /// </summary>
        public void ShowFeedback(TrainingFeedback feedback, Customer customer)
        {
            var feedbackView = new TrainingFeedbackView
                                   {
                                       Customer = customer, Feedback = feedback, Dock = DockStyle.Fill
                                   };
            // The title is built from fixed text and the short date of the training day rather
            // than from a localized resource.
            EvmeVioUI.Instance.ShowDialog(feedbackView, null, "Training vom " + feedback.TrainedOn.Date.ToShortDateString(), 800, 600, false, true);
        }
    }
}

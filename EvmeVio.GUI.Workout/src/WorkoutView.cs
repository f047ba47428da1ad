/*
 * Shows one customer's training plan as a month calendar of workouts, periods, detail events,
 * checkups and two kinds of feedback, and lets the user create, edit, move and delete those
 * entries. RefreshData loads every data array through the controller and services, then
 * CreateCalendarItems clears the calendar and rebuilds its items from those arrays, keeping only
 * entries that intersect the visible range. SetRefDate changes the shown month and rebuilds from
 * the cached arrays without reloading. Single clicks open a small action-bar popup, double clicks
 * go straight to the controller's editors, and calendar delete and date-change events are
 * forwarded to the controller. The customer, reference date, data arrays and popup state are
 * shared by all handlers, so a popup is always closed before the items it points at are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Workout.ApiTools;
using EvmeVio.GUI.Workout.Templates;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls;

namespace EvmeVio.GUI.Workout
{
    using Workout = EvmeVio.Application.Workout.Workout;
    using Application = EvmeVio.Localization.Application;

    public partial class WorkoutView : UserControl, IWorkoutView
    {
        /// <summary>
        /// Shared by the item-building methods, whose per-item catch blocks log here so that one
        /// bad entry does not stop the others from being shown.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WorkoutView));
        /// <summary>
        /// Created at field initialisation; the constructor hands it this view as its Control
        /// before any controller call is made.
        /// </summary>
        private readonly WorkoutViewController _controller = new WorkoutViewController();
        /// <summary>
        /// Assigned only in the constructor. SetRefDate writes to it, so SetRefDate cannot run
        /// before the renderer exists.
        /// </summary>
        private readonly WorkoutCalendarRenderer _renderer;

        /// <summary>
        /// Null until SetCustomer or CreateNewWorkout(Customer) stores one; it is passed unchanged
        /// to every controller call and data query.
        /// </summary>
        private Customer _customer;
        private bool _dataloaded;
        /// <summary>
        /// Set by ShowPopup and cleared by the popup timer tick (500 ms in the designer settings);
        /// while true, item clicks are ignored.
        /// </summary>
        private bool _isPopupInTimeoutState;
        /// <summary>
        /// The link label that last opened the month picker, so a second click on the same label
        /// hides the picker instead of reopening it.
        /// </summary>
        private LinkLabel _lastDateLinkLabel;
        /// <summary>
        /// The open action-bar popup, or null. CheckClosePopup closes it and resets this to null.
        /// </summary>
        private Popup _popup;
        /// <summary>
        /// Any moment inside the month being shown; StartDate, EndDate and the date label are all
        /// derived from it.
        /// </summary>
        private DateTime _refDate;
        /// <summary>
        /// The item whose popup was opened last. It is reset to null when that popup closes, so
        /// clicking the same item again reopens it.
        /// </summary>
        private CalendarItem _selectedItem;

        public WorkoutView()
        {
            try
            {
                // Creates Calendar, the buttons and the components container; every later step
                // here uses them.
                InitializeComponent();

                // Gives the controller a back-reference to this view through the IWorkoutView
                // interface.
                _controller.Control = this;

                // The renderer must be installed before SetRefDate below, because SetRefDate
                // passes the reference date to it.
                _renderer = new WorkoutCalendarRenderer(Calendar);
                Calendar.Renderer = _renderer;
                // Double-click and hover are wired here; the other calendar events are wired in
                // InitializeComponent.
                Calendar.ItemDoubleClick += CalendarOnItemDoubleClick;

                Calendar.ItemMouseHover += CalendarOnItemMouseHover;


                // Opens on the current month. No data has been loaded yet, so the item rebuild
                // only clears the calendar and skips every null array.
                SetRefDate(DateTime.Now);

                // Registered with the components container, so Dispose(true) releases it along
                // with the popup timer.
                ToolTip = new ToolTip(components);

            }
            catch (Exception e)
            {
                // The logger is taken for the runtime type, and the bare throw rethrows with the
                // original stack trace, so a failed construction still reaches the caller.
                LogManager.GetLogger(GetType()).Error(e.Message, e);
                throw;
            }
        }

        /// <summary>
        /// Shows a tooltip for LanvaRio3 feedback items that carry a feedback value. Other item
        /// types and feedback without a value show nothing.
        /// </summary>
        private void CalendarOnItemMouseHover(object sender, CalendarItemEventArgs e)
        {
            // Hover fires repeatedly while the mouse rests on an item; remembering the last item
            // shows the tooltip once per item, until the mouse moves to another item and back.
            if (_lastItem == e.Item)
            {
                return;
            }

            _lastItem = e.Item;

            if(e.Item.Tag is LanvaRio3TrainingFeedback)
            {
                var feedback = (LanvaRio3TrainingFeedback)e.Item.Tag;

                if (feedback.FeedbackValue != null)
                {
                    // The position is in calendar client coordinates because the tooltip is shown
                    // relative to Calendar; the 20 px shift keeps the text clear of the cursor.
                    int x = Calendar.PointToClient(Cursor.Position).X + 20;
                    int y = Calendar.PointToClient(Cursor.Position).Y;

                    // Feed the ToolTip the text and the point together
                    ToolTip.Show(Tools.GetLocalizedEnumValue((LanvaRio3FeedbackValue)feedback.FeedbackValue.Value) + ": " + feedback.Title, Calendar, x, y, 1500);
                }
            }
        }


        /// <summary>
        /// Null until the first RefreshData. CreateNewWorkout treats null the same as an empty
        /// array.
        /// </summary>
        public Workout[] Workouts { get; private set; }

        /// <summary>
        /// Replaced on every RefreshData; set to an empty array when the canPlanWorkout setting is
        /// false.
        /// </summary>
        public WorkoutPeriodData[] PeriodData { get; private set; }

        /// <summary>
        /// Empty unless both canPlanWorkout and canPlanDetailedWorkout are true.
        /// </summary>
        public WorkoutEventData[] EventData { get; private set; }

        /// <summary>
        /// Empty when the API is disabled, and also when the controller returns null.
        /// </summary>
        public TrainingFeedback[] FeedbackData { get; private set; }
        /// <summary>
        /// Loaded for the StartDate to EndDate range in effect at the last RefreshData; SetRefDate
        /// does not reload it when the month changes.
        /// </summary>
        public List<LanvaRio3TrainingFeedback> LanvaRio3FeedbackData { get; private set; }

        /// <summary>
        /// Null entries are tolerated; CreateCheckDataItems skips them.
        /// </summary>
        public Check[] CheckData { get; private set; }

        private DateTime RefDate
        {
            get
            {
                return _refDate;
            }
            set
            {
                _refDate = value;

            }
        }

        /// <summary>
        /// Start of the calendar view range and lower bound of the feedback query. It is computed
        /// from RefDate through the First and GetFirstDayOfWeek extensions and truncated to
        /// midnight.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return RefDate.Date.First().GetFirstDayOfWeek().Date;
            }
        }
        /// <summary>
        /// End of the view range and upper bound of the feedback query, computed from RefDate
        /// through the Last and DayEnd extensions.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return RefDate.Date.Last().Date.DayEnd();
            }
        }
        
        /// <summary>
        /// Raised only through OnDocumentsChanged.
        /// </summary>
        public event EventHandler DocumentsChanged;

        /// <summary>
        /// Exposes this control to IWorkoutView callers, including the controller.
        /// </summary>
        public Control Control
        {
            get { return this; }
        }


        /// <summary>
        /// Moves the view to the month of date and rebuilds the items from cached data. Because it
        /// never reloads, month navigation is cheap, but it shows only what the last RefreshData
        /// fetched.
        /// </summary>
        public void SetRefDate(DateTime date)
        {
            RefDate = date;

            _renderer.RefDate = RefDate;

            Calendar.SetViewRange(StartDate, EndDate);

            // The format uses the current culture; for example, 1 October 2014 shows as "October
            // 2014" under an English culture.
            _linkLabelDate.Text = RefDate.ToString("MMMM yyyy");

            CreateCalendarItems();
        }

        /// <summary>
        /// The customer is stored first because the creation dialog and the reload that follows
        /// both read _customer.
        /// </summary>
        public bool CreateNewWorkout(Customer customer)
        {
            _customer = customer;

            return CreateNewWorkout();
        }

        /// <summary>
        /// Proposes a start date for the new element and opens the creation dialog. For example, if
        /// today is 5 May, a workout runs 1–10 May and the latest block ends 12 May, the proposal
        /// is 13 May. If the latest block ends 20 June, the proposal 21 June lies more than 31 days
        /// ahead, so today is used instead.
        /// </summary>
        public bool CreateNewWorkout()
        {
            // With no workouts, the proposal is DateTime.Now including its time of day, not
            // midnight.
            if (Workouts == null || Workouts.Length == 0)
            {
                return CreateNewWorkoutElement(DateTime.Now);
            }

            var list = new List<Workout>(Workouts);
            // Sorted by block end, latest first, so list[0] holds the latest block end of all
            // workouts.
            list.Sort((workout, workout1) => workout1.Block.End.CompareTo(workout.Block.End));

            var selectedDate = DateTime.Now;

            var workouts = Workouts;
            var today = DateTime.Now;

            // The date moves only when today lies inside an existing workout's StartDate–EndDate
            // range.
            if (DateIsBlockedByExistingWorkout(workouts, today.Date))
            {
                selectedDate = list[0].Block.End.AddDays(+1).Date;

                // Covers the case where the latest block end is before today even though today is
                // covered by a workout's StartDate–EndDate range.
                if (selectedDate.Date < DateTime.Now.Date)
                {
                    selectedDate = DateTime.Now.Date;
                }

                // if a range of 31 days is planned, we never select a date beyond this range
                if (selectedDate.Date.Subtract(DateTime.Now).TotalDays > 31)
                {
                    selectedDate = DateTime.Now.Date;
                }
            }

            return CreateNewWorkoutElement(selectedDate);
        }

        /// <summary>
        /// Both ends are inclusive. Since date is a midnight value, a workout whose StartDate falls
        /// later on that same day does not count as blocking it. An empty array returns false.
        /// </summary>
        private bool DateIsBlockedByExistingWorkout(Workout[] workouts, DateTime date)
        {
            foreach (Workout workout in workouts)
            {
                if (workout.StartDate <= date && workout.EndDate >= date)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks only in the cached Workouts, so it does nothing if no data has been loaded or the
        /// id is unknown. It passes true as the controller's third argument, whereas the popup and
        /// double-click paths pass false.
        /// </summary>
        public void EditWorkout(string workoutId)
        {
            Workout workout = Workouts?.FirstOrDefault(w => w.Id == workoutId);
            if (workout == null)
            {
                return;
            }

            _controller.EditWorkout(workout, _customer, true);
        }

        public void SetCustomer(Customer customer)
        {
            // Calls from other threads are marshalled to the UI thread with a synchronous Invoke,
            // and the method then runs again there.
            if (InvokeRequired)
            {
                Invoke(new Action<Customer>(SetCustomer), customer);
                return;
            }

            _customer = customer;

            // Reloads every data array for the new customer and rebuilds the calendar.
            RefreshData();
        }


        /// <summary>
        /// Rebuilds items from the cached arrays only; no data is fetched.
        /// </summary>
        public void CreateUi()
        {
            CreateCalendarItems();
        }

        /// <summary>
        /// Opens the matching editor for the double-clicked item, chosen by the type of its Tag.
        /// The popup is closed first so that it does not stay over the editor. Period and checkup
        /// items return early; a workout item opens its editor unless the enableWorkout setting is
        /// false; a TrainingFeedback item opens the feedback view.
        /// </summary>
        private void CalendarOnItemDoubleClick(object sender, CalendarItemEventArgs calendarItemEventArgs)
        {
            CheckClosePopup();

            var period = calendarItemEventArgs.Item.Tag as WorkoutPeriodData;
            if (period != null)
            {
                _controller.EditPeriodData(period, EventData, _customer);
                return;
            }

            var checkup = calendarItemEventArgs.Item.Tag as Check;
            if (checkup != null)
            {
                _controller.EditCheckUp(checkup, _customer);
                return;
            }
        
            var workout = calendarItemEventArgs.Item.Tag as Workout;
            if (workout != null)
            {
                // Cast to bool?, a missing setting (null) still allows editing; only an explicit
                // false blocks it.
                if ((bool?)EvmeVioApplication.Instance["enableWorkout"] != false)
                {
                    _controller.EditWorkout(workout, _customer, false);
                }
            }

            var feedbackData = calendarItemEventArgs.Item.Tag as TrainingFeedback;
            if (feedbackData != null)
            {
                _controller.ShowFeedback(feedbackData, _customer);
            }
        }

        /// <summary>
        /// Closes the popup at once, with no hiding animation and a zero duration, and then forgets
        /// it. It does nothing when no popup is open.
        /// </summary>
        private void CheckClosePopup()
        {
            if (_popup == null)
            {
                return;
            }

            _popup.HidingAnimation = PopupAnimations.None;
            _popup.AnimationDuration = 0;

            _popup.Close();
            _popup = null;
        }

        /// <summary>
        /// Created in the constructor and reused for every hover tooltip.
        /// </summary>
        ToolTip ToolTip;
        /// <summary>
        /// The last item the mouse hovered over, used to show its tooltip only once.
        /// </summary>
        CalendarItem _lastItem;

        /// <summary>
        /// Reloads all data for _customer and rebuilds the calendar. The permission settings are
        /// unboxed with a plain (bool) cast, so canPlanWorkout and, when that is true,
        /// canPlanDetailedWorkout must be present as bool values.
        /// </summary>
        internal void RefreshData()
        {
            // The open popup refers to an item that the rebuild below will remove, so it is closed
            // first.
            CheckClosePopup();

            if ((bool)EvmeVioApplication.Instance["canPlanWorkout"])
            {
                PeriodData = _controller.GetPeriodDataForCustomer(_customer);

                if ((bool)EvmeVioApplication.Instance["canPlanDetailedWorkout"])
                {
                    EventData = _controller.GetEventDataForCustomer(_customer);
                }
                else
                {
                    EventData = new WorkoutEventData[]{};
                }
            }
            else
            {
                EventData = new WorkoutEventData[]{};
                PeriodData = new WorkoutPeriodData[]{};
            }

            // One database session serves both feedback queries and is disposed once they finish.
            using (DatabaseSession session = new DatabaseSession())
            {
                // The query covers only the month currently in view, based on StartDate and
                // EndDate at this moment.
                LanvaRio3FeedbackData = EvmeVio.Application.SyncServices.TrainingFeedback.TrainingFeedbackService.Instance.GetFeedBackDataForCustomer(_customer, StartDate, EndDate, session.SessionId);

                if (EvmeVioApi.Instance.Enabled)
                {
                    FeedbackData = _controller.GetFeedbackDataForCustomer(session.SessionId, _customer) ?? new TrainingFeedback[]{};
                }
                else
                {
                    FeedbackData = new TrainingFeedback[]{};
                }

            }

            ApplicationHelperTools.SvensDebugs("WORKOUTVIEW Get START");
            // Workouts and checks are fetched for the whole customer, not for a date range; the
            // filtering to the view happens when the items are built.
            Workouts = _controller.GetWorkoutsForCustomer(_customer);


            CheckData = _controller.GetChecksForCustomer(_customer);
            ApplicationHelperTools.SvensDebugs("WORKOUTVIEW Get DONE");



            // Runs only after every array has been replaced, so the items reflect one consistent
            // load.
            CreateCalendarItems();
        }

        /// <summary>
        /// Clears all items and adds each category in a fixed order. Every creator returns early on
        /// a null array, so this is also safe to call before the first load.
        /// </summary>
        private void CreateCalendarItems()
        {
            Calendar.Items.Clear();

            CreateCheckDataItems();
            CreateWorkoutItems();
            CreateEventDataItems();
            CreatePeriodDataItems();
            CreateFeedbackDataItems();

            CreateLanvaRio3FeedbackItems();
        }

        /// <summary>
        /// Adds one whole-day item, from midnight to DayEnd, for each LanvaRio3 feedback whose day
        /// intersects the view. The title comes from the localized format filled with the feedback
        /// text, and the Tag is the feedback itself, which the hover and click handlers read back.
        /// </summary>
        private void CreateLanvaRio3FeedbackItems()
        {
            if (LanvaRio3FeedbackData == null)
            {
                return;
            }

            // Only entries on visible days are turned into items; the rest stay in the list.
            foreach (var feedback in LanvaRio3FeedbackData.Where(f =>
                ViewIntersects(f.Timestamp.Date, f.Timestamp.Date.DayEnd())))
            {
                try
                {
                    CalendarItem calendarItem = new CalendarItem(Calendar, feedback.Timestamp.Date,
                        feedback.Timestamp.Date.DayEnd(),
                        string.Format(Application.LanvaRio3_FeedbackItemTitle, feedback.FeedbackText))
                        { Tag = feedback };

                    Calendar.Items.Add(calendarItem);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
        }

        /// <summary>
        /// Adds one whole-day item per TrainingFeedback in view. The item text is empty, so the
        /// item carries only its Tag, which the double-click handler reads.
        /// </summary>
        private void CreateFeedbackDataItems()
        {
            if (FeedbackData == null)
            {
                return;
            }

            foreach (TrainingFeedback feedback in FeedbackData.Where(f => ViewIntersects(f.TrainedOn.Date, f.TrainedOn.Date.DayEnd())))
            {
                try
                {
                    Calendar.Items.Add(new CalendarItem(Calendar, feedback.TrainedOn.Date, feedback.TrainedOn.Date.DayEnd(), string.Empty) { Tag = feedback });
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
            }
        }

        /// <summary>
        /// Adds one item per period that intersects the view, spanning from its start day to the
        /// end of its last day. Meso and Makro periods that have a goal show "Title (Goal)"; for
        /// example, title "Spring" with goal "Strength" gives "Spring (Strength)". Other periods,
        /// or periods with an empty goal, show the title alone.
        /// </summary>
        private void CreatePeriodDataItems()
        {
            if (PeriodData == null)
            {
                return;
            }
           
            foreach (var period in
                PeriodData.Where(period => ViewIntersects(period.StartDate.Date, period.EndDate.Date.DayEnd())))
            {
                try
                {
                    Calendar.Items.Add(new CalendarItem(Calendar, period.StartDate.Date, period.EndDate.Date.DayEnd(),
                        (period.PeriodType == (int) PeriodTypes.Meso ||
                        period.PeriodType == (int) PeriodTypes.Makro) &&
                        !string.IsNullOrEmpty(period.Goal)
                            ? period.Title + " (" + period.Goal + ")"
                            : period.Title) {Tag = period});
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
            }
        }

        /// <summary>
        /// Thin wrapper so that every creator filters by the same calendar range test.
        /// </summary>
        private bool ViewIntersects(DateTime start, DateTime end)
        {
            return Calendar.ViewIntersects(start, end);
        }

        /// <summary>
        /// Adds a one-day item per detail event in view, labelled with the event's Method text.
        /// </summary>
        private void CreateEventDataItems()
        {
            if (EventData == null)
            {
                return;
            }
            foreach (WorkoutEventData eventData in EventData.Where(eventData => ViewIntersects(eventData.Date.Date, eventData.Date.Date.DayEnd())))
            {
                try
                {
                    Calendar.Items.Add(new CalendarItem(Calendar, eventData.Date.Date, eventData.Date.Date.DayEnd(), eventData.Method) { Tag = eventData });
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
            }
        }

        /// <summary>
        /// Adds workout items, expanding recurrence rules. A workout with true recurrence gets one
        /// item per occurrence inside the weeks on screen. Otherwise it gets a single item from its
        /// start day to the rule's end date. Every item's Tag is the original workout, so editing
        /// or deleting any occurrence acts on the whole workout.
        /// </summary>
        private void CreateWorkoutItems()
        {
            if (Workouts == null)
            {
                return;
            }

            foreach (Workout workout in Workouts)
            {
                try
                {
            
                    // The recurrence rule is read from the workout itself.
                    EvmeVio.Application.SyncServices.WorkoutRecurrenceData rules = RecurrenceTools.ReadRecurrenceRule(workout);

                    var endDate = rules.EndDate;

                    // The returned dates are discarded; the call is made only for the value it
                    // leaves in endDate through the ref parameter.
                    rules.RecurrenceDates(workout.StartDate, ref endDate);


                    // The workout is skipped only when both the end-of-day form and the raw form
                    // of endDate miss the view.
                    if (!ViewIntersects(workout.StartDate.Date, endDate.DayEnd()) && !ViewIntersects(workout.StartDate.Date, endDate))
                    {
                        continue;
                    }

                    DateTime calendarViewStart;
                    DateTime calendarViewEnd;

                    // Occurrences are then tested against the exact span of the displayed weeks,
                    // not against the month.
                    GetCalendarViewRange(Calendar, out calendarViewStart, out calendarViewEnd);

                    if (rules.WorkoutHasTrueRecurrence)
                    {
                        foreach (Workout clone in SplitWorkoutByRecurrence(workout, rules))
                        {
                            // The start is inclusive and the end exclusive; because the end is a
                            // DayEnd value, occurrences on the last shown day still qualify.
                            if (clone.StartDate < calendarViewEnd && clone.StartDate >= calendarViewStart)
                            {
                                Calendar.Items.Add(new CalendarItem(Calendar, clone.StartDate.Date,
                                    clone.EndDate.Date.DayEnd(), workout.Block.Name) { Tag = workout });
                            }
                        }
                    }
                    else
                    {
                        Calendar.Items.Add(new CalendarItem(Calendar, workout.StartDate.Date, endDate.Date.DayEnd(), workout.Block.Name) { Tag = workout });
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
            }
        }

        /// <summary>
        /// Returns the earliest week start and the end of the latest week's seventh day. For
        /// example, weeks starting 29 Sep through 27 Oct give 29 Sep to 2 Nov at DayEnd. With no
        /// weeks, the start stays at MaxValue and the end at MinValue, so no occurrence passes the
        /// filter.
        /// </summary>
        private void GetCalendarViewRange(EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar calendar, out DateTime calendarViewStart, out DateTime calendarViewEnd)
        {
            calendarViewStart = DateTime.MaxValue;
            calendarViewEnd = DateTime.MinValue;

            foreach (CalendarWeek week in calendar.Weeks)
            {
                if (week.StartDate < calendarViewStart)
                {
                    calendarViewStart = week.StartDate;
                }

                if (week.StartDate.AddDays(6) > calendarViewEnd)
                {
                    calendarViewEnd = week.StartDate.AddDays(6).DayEnd();
                }
            }
        }

        /// <summary>
        /// Produces one single-day copy of the workout for each date the rule yields, starting from
        /// the workout's StartDate and using its EndDate as the ref end.
        /// </summary>
        private List<Workout> SplitWorkoutByRecurrence(Workout workout, EvmeVio.Application.SyncServices.WorkoutRecurrenceData rules)
        {
            List<Workout> splittedWorkouts = new List<Workout>();

            var end = workout.EndDate;

            foreach (DateTime dateTime in rules.RecurrenceDates(workout.StartDate, ref end))
            {
                splittedWorkouts.Add(WorkoutClone(workout, dateTime));
            }

            return splittedWorkouts;
        }

        /// <summary>
        /// Returns a copy via CreateCopy whose workout and block dates are all set to the single
        /// occurrence date; the block name is taken from the source workout.
        /// </summary>
        private Workout WorkoutClone(Workout workout, DateTime date)
        {
            var w = workout.CreateCopy();

            w.StartDate = date;
            w.EndDate = date;

            w.Block.Name = workout.Block.Name;
            w.Block.Start = date;
            w.Block.End = date;

            return w;
        }

        /// <summary>
        /// Adds a one-day item titled with the check's title for each non-null check in view; it
        /// returns early if the data or the calendar is null.
        /// </summary>
        private void CreateCheckDataItems()
        {
            if (CheckData == null)
            {
                return;
            }

            if (Calendar == null)
            {
                return;
            }

            foreach (Check check in CheckData.Where(check => check != null && Calendar.ViewIntersects(check.CheckDate.Date, check.CheckDate.Date.DayEnd())))
            {
                try
                {
                    Calendar.Items.Add(new CalendarItem(Calendar, check.CheckDate.Date, check.CheckDate.Date.DayEnd(), check.Title) { Tag = check });
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
            }

        }

        /// <summary>
        /// The popup is closed before the month changes, because the rebuild removes the item it
        /// belongs to.
        /// </summary>
        private void _buttonDayNext_Click(object sender, EventArgs e)
        {
            CheckClosePopup();

            SetRefDate(RefDate.AddMonths(1));
        }

        private void _buttonDayPrevious_Click(object sender, EventArgs e)
        {
            CheckClosePopup();

            SetRefDate(RefDate.AddMonths(-1));
        }

       
        /// <summary>
        /// A new calendar item becomes a request to create a training element on that day, unless
        /// the enableWorkout setting is explicitly false. The boolean result is not used here.
        /// </summary>
        private void _calendar_ItemCreated(object sender, CalendarItemCancelEventArgs e)
        {
            if ((bool?)EvmeVioApplication.Instance["enableWorkout"] == false)
            {
                return;
            }

            CreateNewWorkoutElement(e.Item.DayStart.Date);
        }
        /// <summary>
        /// Runs the creation dialog for the given date and saves what it returns, then reloads all
        /// data whether or not the dialog was confirmed. It returns true only when the dialog ends
        /// with OK.
        /// </summary>
        private bool CreateNewWorkoutElement(DateTime date)
        {
            CheckClosePopup();

            // The controller decides which period type and which date range the dialog allows for
            // this date.
            WorkoutViewController.PeriodCreationProperties properties = _controller.CalculateAllowedPeriodType(date);

            var trainingElementControl = new TrainingElementSelection
            {
                Dock= DockStyle.Fill,
                Customer = _customer,
                StartDate = date,
                DateRangeFrom = properties.From,
                DateRangeTo = properties.To,
                AllowedWorkoutPeriodType = properties.PeriodType,
                HideDetailViewButton = false
            };

            bool workoutParameterChanged = false;

            // A modal dialog of 600 by 545; everything below runs only when the user confirms.
            if (EvmeVioUI.Instance.ShowDialog(trainingElementControl, Application.Workout_NewElement, 600, 545, false, false) ==
                DialogResult.OK)
            {
                // If the dialog left the customer unset, the view's customer is restored before
                // the results are read.
                if (trainingElementControl != null && trainingElementControl.Customer == null)
                {
                    trainingElementControl.Customer = _customer;
                }

                WorkoutPeriodData periodData = trainingElementControl.PeriodData;
                if (periodData != null)
                {
                    // An empty period is saved as entered and reminders are refreshed. A Mikro
                    // period then goes straight to detail planning when detailed planning is
                    // allowed.
                    if (trainingElementControl.CreationType == Scheduling.NewWorkoutScheduleControl.WorkoutCreationType.Empty)
                    {
                        using (DatabaseSession session = new DatabaseSession())
                        {
                            periodData.Save(session.SessionId);
                            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session.SessionId, _customer);
                        }

                        if ((bool)EvmeVioApplication.Instance["canPlanDetailedWorkout"] && periodData.PeriodType == (int)PeriodTypes.Mikro)
                        {
                            _controller.ShowDetailPlanningView(periodData, EventData, _customer);
                        }
                    }
                    else
                    {
                        // Otherwise the user picks a template; cancelling that dialog saves no
                        // period at all.
                        var periodTemplate = SelectPeriodTemplate(periodData, _customer);
                        if (periodTemplate != null)
                        {
                            // The template holds an XML array of periods. DTD processing is
                            // prohibited and no resolver is set, so a document containing a DTD
                            // raises an XmlException instead of being read.
                            var deserializer = new XmlSerializer(typeof (WorkoutPeriodData[]));
                            WorkoutPeriodData[] InnerPeriodTemplates =
                                (WorkoutPeriodData[])
                                    deserializer.Deserialize(XmlReader.Create(new StringReader(periodTemplate.XmlData),
                                        new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));

                            using (DatabaseSession session = new DatabaseSession())
                            {
                                foreach (var innerPeriodTemplate in InnerPeriodTemplates)
                                {
                                    // When the CRM schedule configuration is on, Mikro periods
                                    // from the template are not saved; all other periods are
                                    // shifted onto the chosen period and saved.
                                    if (innerPeriodTemplate.PeriodType != (int)PeriodTypes.Mikro || !EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule)
                                    {
                                        var customPeriod = TranslateWorkoutPeriod(innerPeriodTemplate, periodData,
                                            periodTemplate.BeginDate, _customer);

                                        customPeriod.Save(session.SessionId);
                                    }
                                }

                                // Reminders are refreshed once, after every period is saved, in
                                // the same session.
                                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session.SessionId, _customer);
                            }
                        }
                    }
                }

                Workout workoutData = trainingElementControl.WorkoutData;
                if (workoutData != null)
                {
                    // A workout from the dialog is created by the controller, independently of any
                    // period data.
                    _controller.CreateWorkout(workoutData, _customer, trainingElementControl.CreationType, trainingElementControl.WorkoutStyle);
                }

                // Set for any confirmed dialog, even if it produced neither a period nor a
                // workout.
                workoutParameterChanged = true;
            }

            RefreshData();

            return workoutParameterChanged;
        }

        /// <summary>
        /// Moves a template period onto the target period by the whole-day gap between the target
        /// start and the template begin date. For example, template begin 1 Jan and target start 15
        /// Mar give 73 days, so a template period of 1–28 Jan becomes 15 Mar–11 Apr. Days drops any
        /// fractional part.
        /// </summary>
        private WorkoutPeriodData TranslateWorkoutPeriod(WorkoutPeriodData innerPeriodTemplate, WorkoutPeriodData targetPeriod, DateTime templateStartDate, Customer customer)
        {
            TimeSpan templateOffsetTimespan = targetPeriod.StartDate - templateStartDate;

            var newPeriod = innerPeriodTemplate;
            newPeriod.StartDate = innerPeriodTemplate.StartDate.AddDays(templateOffsetTimespan.Days);
            newPeriod.EndDate = innerPeriodTemplate.EndDate.AddDays(templateOffsetTimespan.Days);
            newPeriod.Created = DateTime.Now;
            newPeriod.CustomerId = customer.Internal.InternalId;
            // Only Makro periods take the target's title and goal, and only when those values are
            // not empty.
            if (!string.IsNullOrEmpty(targetPeriod.Title) && innerPeriodTemplate.PeriodType == (int)PeriodTypes.Makro)
            {
                newPeriod.Title = targetPeriod.Title;
            }
            if (!string.IsNullOrEmpty(targetPeriod.Goal) && innerPeriodTemplate.PeriodType == (int)PeriodTypes.Makro)
            {
                newPeriod.Goal = targetPeriod.Goal;
            }
            // Creator and last changer are both set to the current user's id.
            newPeriod.CreatedBy = newPeriod.ChangedBy = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Id;
            newPeriod.Created = DateTime.Now;
            newPeriod.CreateEndReminder = innerPeriodTemplate.CreateEndReminder;
            newPeriod.CreateStartReminder = innerPeriodTemplate.CreateStartReminder;
            // Assigned after the earlier customer.Internal.InternalId value, so the customer id
            // that remains is the target period's.
            newPeriod.CustomerId = targetPeriod.CustomerId;
            
            // The target's DBId and PeriodId are set on every translated period.
            newPeriod.DBId = targetPeriod.DBId;
            newPeriod.EndReminderType = innerPeriodTemplate.EndReminderType;
            newPeriod.LastChange = DateTime.Now;
            
            newPeriod.LastSync = targetPeriod.LastSync;
            newPeriod.LocationId = targetPeriod.LocationId;
            
            newPeriod.Other = targetPeriod.Other;
            newPeriod.PeriodId = targetPeriod.PeriodId;
            newPeriod.PeriodType = innerPeriodTemplate.PeriodType;
            newPeriod.State = innerPeriodTemplate.State;
            newPeriod.UserEndReminderTitle = innerPeriodTemplate.UserEndReminderTitle;
            newPeriod.UserStartReminderTitle = innerPeriodTemplate.UserStartReminderTitle;
            newPeriod.Version = innerPeriodTemplate.Version;
            newPeriod.EndReminder = innerPeriodTemplate.EndReminder;
            newPeriod.StartReminder = innerPeriodTemplate.StartReminder;
            return newPeriod;
        }

        /// <summary>
        /// Shows the template picker for the period's type in a 640 by 480 dialog, passing
        /// CheckSelectedTemplate as its check. It returns null unless the dialog ends with OK.
        /// </summary>
        private PeriodTemplate SelectPeriodTemplate(WorkoutPeriodData period, Customer customer)
        {
            PeriodTemplateSelection templateSelectionControl = new PeriodTemplateSelection
            {
                Period = period,
                PeriodType = (PeriodTypes)period.PeriodType
            };

            if (EvmeVioUI.Instance.ShowDialog(templateSelectionControl, templateSelectionControl.CheckSelectedTemplate, 
                Application.WorkoutControl_SelectTemplate, 640, 480, true) != DialogResult.OK)
            {
                return null;
            }

            return templateSelectionControl.SelectedTemplate;
        }

        /// <summary>
        /// Saves moved or resized workout and period items with the new first and last day, both as
        /// midnight values, while showing a wait cursor. Other item types are not saved.
        /// </summary>
        private void _calendar_ItemDatesChanged(object sender, CalendarItemEventArgs e)
        {
            var workout = e.Item.Tag as Workout;
            if (workout != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                _controller.UpdateWorkoutData(workout, e.Item.DayStart.Date, e.Item.DayEnd.Date);
                Cursor.Current = Cursors.Default;
            }
            else
            {
                var periodData = e.Item.Tag as WorkoutPeriodData;
                if (periodData != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    _controller.RefreshPeriodData(periodData, e.Item.DayStart.Date, e.Item.DayEnd.Date, _customer);
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation before a workout or period item is removed and cancels on any
        /// answer except Yes. Checkup items are always kept; they can only be deleted through their
        /// popup's delete action. Other item types are deleted without a question.
        /// </summary>
        private void _calendar_ItemDeleting(object sender, CalendarItemCancelEventArgs e)
        {
            CheckClosePopup();

            var workout = e.Item.Tag as Workout;
            if (workout != null)
            {
                if (!CheckDeleteWorkout(workout))
                {
                    e.Cancel = true;
                }

                return;
            }

            var period = e.Item.Tag as WorkoutPeriodData;
            if (period != null)
            {
                if (!CheckDeletePeriod(period))
                {
                    e.Cancel = true;
                }

                return;
            }

            var checkup = e.Item.Tag as Check;
            if (checkup != null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// True only for a Yes answer; the question includes the period title.
        /// </summary>
        private bool CheckDeletePeriod(WorkoutPeriodData period)
        {
            return EvmeVioUI.Instance.ShowQuestion(this, string.Format(Application.Workout_DeleteCycleQuestion, period.Title)) ==
                   DialogResult.Yes;
        }

        private bool CheckDeleteWorkout(Workout workout)
        {
            return EvmeVioUI.Instance.ShowQuestion(this, string.Format(Application.Workout_DeleteTrainingPlanQuestion, workout.Block.Name)) ==
                   DialogResult.Yes;
        }

        /// <summary>
        /// Used only by the checkup popup; the question names both the checkup and the customer.
        /// </summary>
        private bool CheckDeleteCheckup(Check checkup, Customer customer)
        {
            return
                EvmeVioUI.Instance.ShowQuestion(this,
                    string.Format(Application.Workout_DeleteCheckupQuestion, checkup.Title, customer.FullName)) ==
                DialogResult.Yes;
        }

        /// <summary>
        /// Runs only for deletions that were not cancelled and persists them for workouts and
        /// periods; other item types are only removed from the view.
        /// </summary>
        private void _calendar_ItemDeleted(object sender, CalendarItemEventArgs e)
        {
            var workout = e.Item.Tag as Workout;
            if (workout != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                _controller.DeleteWorkout(workout);
                Cursor.Current = Cursors.Default;
            }
            else
            {
                var periodData = e.Item.Tag as WorkoutPeriodData;
                if (periodData != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    _controller.DeletePeriodData(periodData);
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Opens the action popup matching the clicked item's Tag type. Clicks within 500 ms of a
        /// popup opening, and repeated clicks on the item that already has a popup, are ignored.
        /// </summary>
        private void _calendar_ItemClick(object sender, CalendarItemEventArgs e)
        {
            // popup in timeout state - do not create another one
            if (_isPopupInTimeoutState)
            {
                return;
            }

            // popup is for same item selected - so do not create another one over and over again
            if (_selectedItem == e.Item)
            {
                return;
            }

            // Recorded before the old popup is closed, so a click on a different item replaces the
            // popup in one step.
            _selectedItem = e.Item;

            CheckClosePopup();

            var workout = e.Item.Tag as Workout;
            if (workout != null)
            {
                OnWorkoutItemClick(e.Item, workout);
            }

            var periodData = e.Item.Tag as WorkoutPeriodData;
            if (periodData != null)
            {
                OnPeriodDataClick(e.Item, periodData);
            }

            var checkup = e.Item.Tag as Check;
            if (checkup != null)
            {
                OnCheckUpClick(e.Item, checkup);
            }

            var feedback = e.Item.Tag as LanvaRio3TrainingFeedback;
            if (feedback != null)
            {
                OnV3FeedbackClick(e.Item, feedback);
            }
        }

        /// <summary>
        /// Opens the feedback page in an external browser. The query string carries the plan,
        /// feedback and user ids, the sync token, the customer name and the two-letter language
        /// code of the current culture, such as "en". It does nothing when the feedback id is
        /// empty.
        /// </summary>
        protected virtual void OnV3FeedbackClick(CalendarItem item, LanvaRio3TrainingFeedback feedback)
        {
            if (feedback == null || string.IsNullOrEmpty(feedback?.FeedbackId))
            {
                return;
            }

            using (DatabaseSession session = new DatabaseSession())
            {
                var customer = Customer.GetCustomerById(session.SessionId, feedback.CustomerId);
            
                ApplicationHelperTools.ExternalBrowserNavigate(EvmeVio.Application.SyncServices.MCSyncServiceConfiguration.WorkoutFeedbackBaseURL + "/workout?trainingplanId=" + feedback.TrainingPlanId + "&workoutId=" + feedback.FeedbackId + "&userId=" + feedback.UserId + "&t=" + ApplicationHelperTools.DecodeConnectionString(EvmeVio.Application.SyncTools.GetSyncToken()) + "&customer=" + feedback.CustomerName + "&language=" + LocalizationProperties.CurrentCulture.TwoLetterISOLanguageName);
            }
        }

        /// <summary>
        /// Builds an icon-only bar with Edit, Print and Delete for a checkup. Each action closes
        /// the popup first, and Delete runs only after the user confirms.
        /// </summary>
        protected virtual void OnCheckUpClick(CalendarItem item, Check checkup)
        {
            EvmeVioActionBar actionBar = new EvmeVioActionBar
            {
                DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.ImageOnly
            };

            actionBar.AddAction(Common.Edit, EvmeVioStyle.Icons.ActionEdit, () =>
            {
                CheckClosePopup();
                _controller.EditCheckUp(checkup, _customer);
            });

            actionBar.AddAction(Common.Print, EvmeVioStyle.Icons.ActionPrint, () =>
            {
                CheckClosePopup();
                _controller.ShowCheckUpDocument(checkup, _customer);
            });

            actionBar.AddAction(Common.Delete, EvmeVioStyle.Icons.ActionDelete, () =>
            {
                CheckClosePopup();
                if (CheckDeleteCheckup(checkup, _customer))
                {
                    _controller.DeleteCheckup(checkup, _customer);
                }
            });

            actionBar.Height = 40;
            // The width is 40 px per child control of the bar; for example, three controls give
            // 120 px.
            actionBar.Width = 40 * actionBar.Controls.Count;

            ShowPopup(item, actionBar);
        }

        /// <summary>
        /// Opens the action bar in a popup just below the clicked part of the item, centred on the
        /// cursor horizontally, and starts the 500 ms click lock.
        /// </summary>
        private void ShowPopup(CalendarItem item, Control actionBar)
        {
            // FocusOnOpen is false, so focus stays where it was when the popup opens.
            _popup = new Popup(actionBar)
            {
                FocusOnOpen = false
            };

            // Clearing the selection on close lets the same item open its popup again on the next
            // click.
            _popup.Closed += (sender, args) =>
            {
                _selectedItem = null;
            };

            // An item spanning several weeks has several rectangles, and the one under the cursor
            // is chosen. If none contains the cursor, the default empty rectangle places the popup
            // at the calendar's top edge.
            var bounds = item.GetAllBounds().FirstOrDefault(rect => rect.Contains(Calendar.PointToClient(Cursor.Position)));
            var screenPoint = Calendar.PointToScreen(new Point(bounds.Left, bounds.Bottom));
            _popup.Show(new Point(Cursor.Position.X - actionBar.Width/2, screenPoint.Y));

            _isPopupInTimeoutState = true;
            _popupTimer.Enabled = true;
        }

        /// <summary>
        /// Builds the period action bar. Edit appears unless the period is Mikro and periods are
        /// used as the CRM schedule. The template action appears for Makro periods when the content
        /// level is above 1. Detail planning and evaluation appear only when detailed planning is
        /// allowed. For example, a Meso period with detailed planning gets Edit, Detail, Evaluation
        /// and Delete, giving a 160 px bar.
        /// </summary>
        protected virtual void OnPeriodDataClick(CalendarItem item, WorkoutPeriodData period)
        {
            EvmeVioActionBar actionBar = new EvmeVioActionBar
            {
                DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.ImageOnly
            };

            if (!EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule ||
                period.PeriodType != (int)PeriodTypes.Mikro)
            {
                actionBar.AddAction(Common.Edit, EvmeVioStyle.Icons.ActionEdit, () =>
                                                                                      {
                                                                                          CheckClosePopup();
                                                                                          _controller.EditPeriodData(period, EventData, _customer);
                                                                                      });
            }

            if (EvmeVioApplication.Instance.UserManager.ContentLevel > 1 && period.PeriodType == (int)PeriodTypes.Makro)
            {
                // The label of the template action depends on whether periods serve as the CRM
                // schedule; the action is the same either way.
                actionBar.AddAction(EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule ? Application.WorkoutAction_CRMTemplate : Application.WorkoutAction_PeriodTemplate, EvmeVioStyle.Icons.ActionTemplate, () =>
                                                                                                                                                                                            {
                                                                                                                                                                                                CheckClosePopup();
                                                                                                                                                                                                _controller.ShowSavePeriodTemplate(period, PeriodData, _customer);
                                                                                                                                                                                            });
            }

            if ((bool)EvmeVioApplication.Instance["canPlanDetailedWorkout"])
            {
                if (period.PeriodType == (int) PeriodTypes.Meso || period.PeriodType == (int)PeriodTypes.Mikro)
                {
                    actionBar.AddAction(Application.WorkoutAction_WorkoutDetail, EvmeVioStyle.Icons.ActionShowCalendar, () =>
                                                                                           {
                                                                                               CheckClosePopup();
                                                                                               _controller.ShowDetailPlanningView(period, EventData, _customer);
                                                                                           });
                }

                // Meso and Makro periods both get an evaluation action, but each opens its own
                // statistics view.
                if (period.PeriodType == (int) PeriodTypes.Meso)
                {
                    actionBar.AddAction(Application.WorkoutAction_Evaluation, EvmeVioStyle.Icons.ActionShowStatistics, () =>
                                                                                       {
                                                                                           CheckClosePopup();
                                                                                           _controller.ShowMesoCycleStatistics(period, PeriodData, EventData, _customer);
                                                                                       });
                }
                if (period.PeriodType == (int)PeriodTypes.Makro)
                {
                    actionBar.AddAction(Application.WorkoutAction_Evaluation, EvmeVioStyle.Icons.ActionShowStatistics, () =>
                                                                                       {
                                                                                           CheckClosePopup();
                                                                                           _controller.ShowMacroCycleStatistics(period, PeriodData, EventData, _customer);
                                                                                       });
                }
            }

            // Delete is always offered and asks for confirmation before the controller removes the
            // period.
            actionBar.AddAction(Common.Delete, EvmeVioStyle.Icons.ActionDelete, () =>
                                                                                  {
                                                                                      CheckClosePopup();
                                                                                      if (CheckDeletePeriod(period))
                                                                                      {
                                                                                          _controller.DeletePeriodData(period);
                                                                                      }
                                                                                  });

            actionBar.Height = 40;
            actionBar.Width = 40 * actionBar.Controls.Count;

            ShowPopup(item, actionBar);
        }

        /// <summary>
        /// Builds the five workout actions. Copy and CreateTemplate show a wait cursor around their
        /// work, and Delete asks for confirmation first.
        /// </summary>
        protected virtual void OnWorkoutItemClick(CalendarItem item, Workout workout)
        {
            EvmeVioActionBar actionBar = new EvmeVioActionBar
            {
                DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.ImageOnly
            };

            actionBar.AddAction(Common.Edit, EvmeVioStyle.Icons.ActionEdit, () =>
                                                                       {
                                                                           CheckClosePopup();
                                                                           _controller.EditWorkout(workout, _customer, false);
                                                                       });

            actionBar.AddAction(Common.Print, EvmeVioStyle.Icons.ActionPrint, () =>
                                                                       {
                                                                           CheckClosePopup();
                                                                           _controller.ShowWorkoutDocument(workout, _customer);
                                                                       });

            actionBar.AddAction(Common.Copy, EvmeVioStyle.Icons.ActionCopy, () =>
                                                                       {
                                                                           Cursor.Current = Cursors.WaitCursor;
                                                                           CheckClosePopup();
                                                                           _controller.CopyWorkout(workout, _customer);
                                                                           Cursor.Current = Cursors.Default;
                                                                       });

            actionBar.AddAction(Common.CreateTemplate, EvmeVioStyle.Icons.ActionTemplate, () =>
                                                                                            {
                                                                                                Cursor.Current = Cursors.WaitCursor;
                                                                                                CheckClosePopup();
                                                                                                // CreateTemplate is called on the controller type,
                                                                                                // not on the _controller instance.
                                                                                                WorkoutViewController.CreateTemplate(workout, _customer);
                                                                                                Cursor.Current = Cursors.Default;
                                                                                            });

            actionBar.AddAction(Common.Delete, EvmeVioStyle.Icons.ActionDelete, () =>
                                                                           {
                                                                               CheckClosePopup();
                                                                               if (CheckDeleteWorkout(workout))
                                                                               {
                                                                                   _controller.DeleteWorkout(workout);
                                                                               }
                                                                           });

            actionBar.Height = 40;
            actionBar.Width = 40 * actionBar.Controls.Count;

            ShowPopup(item, actionBar);
        }

        /// <summary>
        /// Acts as a one-shot timer: it stops itself and lifts the click lock that ShowPopup set.
        /// </summary>
        private void _popupTimer_Tick(object sender, EventArgs e)
        {
            _popupTimer.Enabled = false;
            _isPopupInTimeoutState = false;
        }

        /// <summary>
        /// Toggles the month picker: a second click on the same label while the picker is visible
        /// hides it, and any other click shows it again.
        /// </summary>
        private void _linkLabelDate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!(sender is LinkLabel))
            {
                return;
            }
            if (_monthCalendarSelectDate.Visible && sender == _lastDateLinkLabel)
            {
                _monthCalendarSelectDate.Visible = false;
                return;
            }
            _lastDateLinkLabel = (LinkLabel)sender;
            ShowMonthCalendar(_lastDateLinkLabel);
        }

        private void ShowMonthCalendar(LinkLabel linkLabel)
        {
            if (linkLabel == null) throw new ArgumentNullException(nameof(linkLabel));

            // Centres the picker horizontally on the label's centre; with the designer's label at
            // x 50 and width 265, that centre is at x 182.
            int left = linkLabel.Location.X + linkLabel.Width / 2 - _monthCalendarSelectDate.Width / 2;
            // The vertical position is left unchanged.
            _monthCalendarSelectDate.Location = new Point(left, _monthCalendarSelectDate.Top);
            _monthCalendarSelectDate.Visible = true;

        }

        /// <summary>
        /// Jumps to the picked month and hides the picker. Only the start of the selected range is
        /// used.
        /// </summary>
        private void MonthCalendarSelectDateDateSelected(object sender, DateRangeEventArgs e)
        {
            SetRefDate(e.Start);
            _monthCalendarSelectDate.Visible = false;
        }

        /// <summary>
        /// Raises DocumentsChanged with empty arguments when anyone is subscribed.
        /// </summary>
        public void OnDocumentsChanged()
        {
            if (DocumentsChanged != null)
            {
                DocumentsChanged(this, EventArgs.Empty);
            }
        }

    }
}

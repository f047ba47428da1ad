/*
 * Searches a team calendar for bookable free slots and joinable appointments and shows them
 * grouped by day, for a customer and optional reminder item supplied by the host. The filters come
 * from two week pickers and four lists (category, team member, weekday, daytime). A category
 * change or an end picker change calls LoadItems, which, when exactly one category is in play,
 * starts an asynchronous fetch whose callback AppointmentsPreLoaded stores the appointments and
 * calls FilterItems. FilterItems narrows the stored set on the UI thread and passes it to
 * RenderItems, which snapshots the selections and builds each day's rows on a thread of its own,
 * limited by working hours, work shifts and attendance, then fills the result list through Invoke.
 * Choosing a free slot hands it to ParticipantsService and raises AppointmentSelected, while
 * choosing a real appointment opens an edit dialog that saves it and raises AppointmentChanged.
 */
namespace EvmeVio.GUI.Controls.CalendarControls
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using log4net;
    using EvmeVio.Application;
    using EvmeVio.Application.Calendar;
    using EvmeVio.Application.Calendar.Configuration;
    using EvmeVio.Application.Calendar.Services;
    using EvmeVio.Application.DataObjects;
    using EvmeVio.Application.Dongle.UserManagement;
    using EvmeVio.Application.Globalization;
    using EvmeVio.Application.Reminder;
    using EvmeVio.Application.Tools;
    using EvmeVio.Application.Tools.Email;
    using EvmeVio.GUI.Controls.CalendarControls.ListBox;
    using EvmeVio.GUI.Controls.Common;
    using EvmeVio.GUI.Style;
    using EvmeVio.GUI.Style.Controls;
    using EvmeVio.GUI.Style.Controls.ListBox;
    using EvmeVio.GUI.Style.Controls.Toolbar;
    using EvmeVio.Localization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Most work runs on the UI thread. DoRenderItems runs on a thread of its own and fills the
    /// list through AddItemsToAppointmentList and SetControlActivation, which marshal themselves,
    /// as the selection properties also do when read off the UI thread.
    /// </summary>
    public class AppointmentSearchForm : UserControl
    {
        /// <summary>
        /// Both caches live as long as the control. The attendance cache is cleared only in the
        /// constructor.
        /// </summary>
        private readonly CalendarManager _calendarManager = EvmeVioApplication.Instance.CalendarManager;
        /// <summary>
        /// Queried only on an attendance cache miss, so at most once per team member and day while
        /// the cache can store the answer.
        /// </summary>
        private readonly AttendanceService _attendanceService = new AttendanceService();
        /// <summary>
        /// Localized weekday names keyed by day, filled in the constructor. LoadDays uses the first
        /// two characters of each name as the short label, so every name needs at least two
        /// characters or Substring throws.
        /// </summary>
        private readonly Dictionary<DayOfWeek, string> _weekDays = new Dictionary<DayOfWeek, string>();
        /// <summary>
        /// Set while the selection lists are changed from code, so
        /// EvmeVioListBoxesSelectedIndexChanged returns at once instead of re-entering.
        /// </summary>
        private bool _internalListChange;
        /// <summary>
        /// Every visible team member, filled once by LoadTeamMember. SelectedTeamMembers returns
        /// this whole list when the "any" item or nothing is selected, so the search then covers
        /// all members.
        /// </summary>
        private readonly List<ITeamMember> _loadedTeamMembers = new List<ITeamMember>();
        /// <summary>
        /// All visible categories, block categories included, although the list box shows only the
        /// non-block ones. SelectedCategories returns this list when the "None" item or nothing is
        /// selected.
        /// </summary>
        private List<Category> _loadedCategories = new List<Category>();
        /// <summary>
        /// Holds the last value given to CategoryId, even when no category with that id exists.
        /// </summary>
        private string _categoryId = string.Empty;
        /// <summary>
        /// Only shown in the requested-time label; the search itself does not read it.
        /// </summary>
        private DateTime _requestedDateTime;
        /// <summary>
        /// True until the constructor has filled every list. While true, LoadItems, the filtering
        /// part of FilterItems and the appointment selection handler return early.
        /// </summary>
        private bool _isInitializing = true;
        /// <summary>
        /// Appointments from the most recent completed load, null until AppointmentsPreLoaded runs
        /// for the first time. FilterItems only filters this set and never fetches by itself.
        /// </summary>
        private IEnumerable<Appointment> _itemStorage;
        /// <summary>
        /// Cleared by LoadItems when a load starts and set by AppointmentsPreLoaded when the data
        /// arrives, so FilterItems does not render an older set while a newer load is running.
        /// </summary>
        private bool _appointmentDataLoaded;
        /// <summary>
        /// Materialized result of the last filter pass; FilterItems sets it to null first and fills
        /// it only when it gets as far as rendering.
        /// </summary>
        private IEnumerable<Appointment> _lastResult;
        /// <summary>
        /// Attendance cache: team member id, then the Ticks of a date at midnight, then the
        /// schedule type id returned by the attendance service.
        /// </summary>
        private Dictionary<string, Dictionary<long, string>> TeamMemberAttendanceCaches;
        /// <summary>
        /// Hit and miss counters for the attendance cache; they are only incremented.
        /// </summary>
        private int _cacheHit;
        private int _cacheMiss;
        /// <summary>
        /// Work shifts of all team members for the one cached date range; null until the first
        /// work-shift lookup.
        /// </summary>
        private IEnumerable<WorkShift> _workshiftStorage;
        /// <summary>
        /// Ticks of the date part of the cached range's from and to dates, compared by
        /// WorkShiftCacheValid.
        /// </summary>
        private long _workShiftCacheFromDateTicks;
        private long _workShiftCacheToDateTicks;

        /// <summary>
        /// The initialization flag stays true until every list is filled, so the selection events
        /// raised while filling do not start any loads.
        /// </summary>
        public AppointmentSearchForm()
        {
            // Must run first: every line below touches controls that it creates.
            this.InitializeComponent();
            // Prepares the search service before any FilterItems call reaches RefineSearch.
            AppointmentSearchService.Instance.InitSearch();
            this._topPanel.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Percent100);
            // Setting the start raises its DateChanged, which moves the end picker; the end
            // handler then reaches LoadItems, which returns because _isInitializing is still true.
            this._weekPickerStart.SelectedDate = DateTime.Now;
            // Assigned after the start so that this 15-day range replaces the end date the start
            // handler has just set.
            this._weekPickerEnd.SelectedDate = DateTime.Now.AddDays(15);
            // Seven localized names; LoadDays builds one weekday item from each.
            this._weekDays.Add(DayOfWeek.Monday, Common.Weekdays_Monday);
            this._weekDays.Add(DayOfWeek.Tuesday, Common.Weekdays_Tuesday);
            this._weekDays.Add(DayOfWeek.Wednesday, Common.Weekdays_Wednesday);
            this._weekDays.Add(DayOfWeek.Thursday, Common.Weekdays_Thursday);
            this._weekDays.Add(DayOfWeek.Friday, Common.Weekdays_Friday);
            this._weekDays.Add(DayOfWeek.Saturday, Common.Weekdays_Saturday);
            this._weekDays.Add(DayOfWeek.Sunday, Common.Weekdays_Sunday);
            // The wait indicators and the empty-list label stay hidden until a load or a render
            // needs them.
            this._waitAnimationItemsLoading.Visible = false;
            this._labelWaitForLoading.Visible = false;
            this._labelWaitForLoading.Text = Localization.Application.AppointmentSearchForm_WaitUntilAppointmentsLoadedMessage;
            this._labelEmptyList.Visible = false;
            // Creates the attendance cache dictionary, which the presence checks during rendering
            // require to exist.
            this.ClearTeamMemberAttendanceCache();
            // Must precede any render: DoRenderItems looks up WorkingHours by weekday, and a
            // weekday missing from the configuration makes that lookup throw KeyNotFoundException.
            this.LoadWorkingHours();
            // Each Load method selects its first item, so after these calls every filter list
            // starts on its "None" or "any" entry, or on the first daytime.
            this.LoadCategories();
            this.LoadTeamMember();
            this.LoadDays();
            this.LoadDaytimes();
            // From here on, selection and picker changes start loads and filtering.
            this._isInitializing = false;
        }

        /// <summary>
        /// Replaces the cache with a new empty dictionary; it is called only from the constructor.
        /// </summary>
        private void ClearTeamMemberAttendanceCache()
        {
            this.TeamMemberAttendanceCaches = new Dictionary<string, Dictionary<long, string>>();
        }

        /// <summary>
        /// Indexes the configured working hours by weekday. Dictionary.Add throws ArgumentException
        /// if the configuration lists a day twice, and a day it does not list stays absent.
        /// </summary>
        private void LoadWorkingHours()
        {
            Dictionary<DayOfWeek, WorkingHours> workingHours = new Dictionary<DayOfWeek, WorkingHours>();

            foreach (WorkingHours wh in this._calendarManager.Configuration.WorkingHours)
            {
                workingHours.Add(wh.Day, wh);
            }

            this.WorkingHours = workingHours;
        }

        /// <summary>
        /// Working hours per weekday, built once in the constructor and read by DoRenderItems for
        /// each rendered day.
        /// </summary>
        private Dictionary<DayOfWeek, WorkingHours> WorkingHours { get; set; }

        /// <summary>
        /// Raised on the UI thread after a free slot is chosen and ParticipantsService has been
        /// given the customer, the slot and the reminder item.
        /// </summary>
        public event EventHandler AppointmentSelected;
        /// <summary>
        /// Raised after the edit dialog was confirmed and the appointment saved with its
        /// participant changes.
        /// </summary>
        public event EventHandler AppointmentChanged;

        /// <summary>
        /// Optional customer for the search. It is sent as CustomerId to the search service and
        /// handed to ParticipantsService with a chosen slot, and when it is set, the edit dialog
        /// gets a reminder participant for it.
        /// </summary>
        public Customer Customer { get; set; }

        /// <summary>
        /// Selects the category with this id in the list. If it is not listed, for example a block
        /// category left out by LoadCategories, it is appended from the configuration and selected.
        /// Either way the appointments are loaded when needed and then filtered.
        /// </summary>
        public string CategoryId
        {
            get
            {
                return this._categoryId;
            }

            set
            {
                // Stored before the lookup, so the getter returns the value even when no category
                // matches.
                this._categoryId = value;
                // The "None" item carries no Category, so the as-cast yields null and that item is
                // skipped.
                foreach (ColorListItem item in this._evmeVioListBoxCategories.Items)
                {
                    //find the current visit type...
                    var category = ((SimpleTextListItem)item).DataObject as Category;
                    if (category != null && category.Id == this._categoryId)
                    {
                        //found. set the selection to the selected element
                        var _currentCategory = this._evmeVioListBoxCategories.Items.IndexOf(item);
                        // Selecting the item can raise the list's SelectedIndexChanged, whose
                        // handler may itself load and filter before the calls below.
                        this._evmeVioListBoxCategories.SelectedIndex = _currentCategory;

                        // A load already running also counts as not loaded, because LoadItems
                        // clears the flag when it starts, so a second load is started in that
                        // case.
                        if (!this._appointmentDataLoaded)
                        {
                            this.LoadItems("CategorySetter");
                        }

                        // FilterItems returns early while the data is still loading;
                        // AppointmentsPreLoaded calls it again when the load finishes.
                        this.FilterItems();

                        return;
                    }
                }

                // The id was not among the listed items. The loop does not stop at a match, so
                // every configured category with this id is appended and selected; with no match
                // nothing in the list changes.
                foreach (var category in AppointmentTypeConfiguration.StaticInstance.Categories)
                {
                    if (category.Id == value)
                    {
                        var item = new ColorListItem(category.Color, category.Title, category);
                        this._evmeVioListBoxCategories.Items.Add(item);
                        this._evmeVioListBoxCategories.SelectedItem = item;

                        if (!this._appointmentDataLoaded)
                        {
                            this.LoadItems("CategorySetter");
                        }

                        this.FilterItems();
                    }
                }
            }
        }

        /// <summary>
        /// Optional reminder item; it goes to ParticipantsService with a chosen free slot and into
        /// the reminder participant of the edit dialog.
        /// </summary>
        public JournaledReminderItemDBObject ReminderItem { get; set; }

        /// <summary>
        /// Display only: the setter shows the time with the culture's short time pattern ("t") and
        /// makes both labels visible, and nothing in this class hides them again.
        /// </summary>
        public DateTime RequestedDateTime
        {
            get
            {
                return this._requestedDateTime;
            }

            set
            {
                this._requestedDateTime = value;
                this._labelRequestedTime.Text = this._requestedDateTime.ToString("t");
                this._labelRequestedTimeLabel.Visible = true;
                this._labelRequestedTime.Visible = true;
            }
        }

        /// <summary>
        /// The four delegates give Invoke a typed target; each wraps a Get method that reads the
        /// matching property again on the UI thread.
        /// </summary>
        private delegate IEnumerable<Category> GetSelectedCategoriesDelegate();

        private delegate IEnumerable<DayOfWeek> GetSelectedDaysOfWeekDelegate();

        private delegate Daytime GetSelectedDaytimeDelegate();

        private delegate IEnumerable<ITeamMember> GetSelectedTeamMembersDelegate();

        /// <summary>
        /// Returns all loaded categories when nothing or the first item is selected. When called
        /// off the UI thread, the call is marshalled through Invoke.
        /// </summary>
        private IEnumerable<Category> SelectedCategories
        {
            get
            {
                if (this.InvokeRequired)
                {
                    return (IEnumerable<Category>)this.Invoke(new GetSelectedCategoriesDelegate(this.GetSelectedCategories));
                }

                // The "None" item's DataObject is null, so selecting it gives null here.
                Category selectedCategory = ((ColorListItem)this._evmeVioListBoxCategories.SelectedItem)?.DataObject as Category;

                if (selectedCategory == null)
                {
                    return this._loadedCategories;
                }

                // Copied into an array so the returned sequence does not depend on the live
                // selection collection when it is enumerated later.
                var sel = new ColorListItem[this._evmeVioListBoxCategories.SelectedItems.Count];
                this._evmeVioListBoxCategories.SelectedItems.CopyTo(sel, 0);

                return sel.Select(i => i.DataObject).Cast<Category>();
            }
        }

        private IEnumerable<Category> GetSelectedCategories()
        {
            return this.SelectedCategories;
        }

        private IEnumerable<ITeamMember> GetSelectedTeamMembers()
        {
            return this.SelectedTeamMembers;
        }

        /// <summary>
        /// Returns the selected team members, or every loaded member when the "any" item or nothing
        /// is selected; marshals through Invoke when read off the UI thread.
        /// </summary>
        private IEnumerable<ITeamMember> SelectedTeamMembers
        {
            get
            {
                if (this.InvokeRequired)
                {
                    return (IEnumerable<ITeamMember>)this.Invoke(new GetSelectedTeamMembersDelegate(this.GetSelectedTeamMembers));
                }

                ITeamMember selectedTeamMember = ((TextListItem)this._evmeVioListBoxTeamMember.SelectedItem)?.DataObject as ITeamMember;

                if (selectedTeamMember == null)
                {
                    return this._loadedTeamMembers;
                }

                // Snapshot of the selection, for the same reason as in SelectedCategories.
                var sel = new TextListItem[this._evmeVioListBoxTeamMember.SelectedItems.Count];
                this._evmeVioListBoxTeamMember.SelectedItems.CopyTo(sel, 0);

                return sel.Select(i => i.DataObject).Cast<ITeamMember>();
            }
        }

        private IEnumerable<DayOfWeek> GetSelectedDaysOfWeek()
        {
            return this.SelectedDaysOfWeek;
        }

        /// <summary>
        /// Returns the selected weekdays as a new list and marshals through Invoke when read off
        /// the UI thread. The weekday list allows several days to be selected at once.
        /// </summary>
        public IEnumerable<DayOfWeek> SelectedDaysOfWeek
        {
            get
            {
                if (this.InvokeRequired)
                {
                    return (IEnumerable<DayOfWeek>)this.Invoke(new GetSelectedDaysOfWeekDelegate(this.GetSelectedDaysOfWeek));
                }

                // An empty list means no weekday filter.
                DayOfWeek? selectedDayOfWeek = ((WeekdayListItem)this._evmeVioListBoxWeekday.SelectedItem)?.DataObject as DayOfWeek?;

                if (selectedDayOfWeek == null)
                {
                    return new List<DayOfWeek>();
                }

                var sel = new WeekdayListItem[this._evmeVioListBoxWeekday.SelectedItems.Count];
                this._evmeVioListBoxWeekday.SelectedItems.CopyTo(sel, 0);

                // Each call builds a fresh list, so callers may keep or change it without touching
                // the selection.
                return new List<DayOfWeek>(sel.Select(i => (DayOfWeek)i.DataObject));
            }
        }

        /// <summary>
        /// Selects the first weekday item whose day equals the argument. The "any" item holds no
        /// day and never matches.
        /// </summary>
        public void SetSelectedDayOfWeek(DayOfWeek dayOfWeek)
        {
            foreach (var item in this._evmeVioListBoxWeekday.Items)
            {
                var weekdayListItem = item as WeekdayListItem;
                if (dayOfWeek == ((DayOfWeek?)weekdayListItem?.DataObject))
                {
                    this._evmeVioListBoxWeekday.SelectedItem = weekdayListItem;
                    break;
                }
            }
        }

        private Daytime GetSelectedDaytime()
        {
            return this.SelectedDaytime;
        }

        /// <summary>
        /// The getter returns null when nothing is selected, for example when the configuration has
        /// no daytimes. The setter ignores null and leaves the selection unchanged when no item
        /// holds the given daytime.
        /// </summary>
        public Daytime SelectedDaytime
        {
            get
            {
                if (this.InvokeRequired)
                {
                    return (Daytime)this.Invoke(new GetSelectedDaytimeDelegate(this.GetSelectedDaytime));
                }

                return (Daytime)((ImageTextListItem)this._evmeVioListBoxTimeOfDay.SelectedItem)?.DataObject;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                foreach (var item in this._evmeVioListBoxTimeOfDay.Items)
                {
                    if (item is ImageTextListItem)
                    {
                        var listItem = item as ImageTextListItem;
                        if (listItem.DataObject == value)
                        {
                            this._evmeVioListBoxTimeOfDay.SelectedItem = listItem;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dates in the past are clamped to today at midnight.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // Compared with the current time, so a start on today's date is already earlier
                // and comes back as today at midnight, which is the same day.
                if (this._weekPickerStart.SelectedDate < DateTime.Now)
                {
                    return DateTime.Now.Date;
                }

                return this._weekPickerStart.SelectedDate;
            }

            set
            { 
                this._weekPickerStart.SelectedDate = value;
            }
        }

        /// <summary>
        /// Clamped like StartDate. Only the search parameters use it; loading and rendering use the
        /// end picker's SelectedDateEnd instead.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                if (this._weekPickerEnd.SelectedDate < DateTime.Now)
                {
                    return DateTime.Now.Date;
                }

                return this._weekPickerEnd.SelectedDate;
            }

            set
            {
                this._weekPickerEnd.SelectedDate = value;
            }
        }

        /// <summary>
        /// The appointment of the selected result row, or null for a date header or when nothing is
        /// selected.
        /// </summary>
        private Appointment SelectedAppointment
        {
            get
            {
                return (this._evmeVioListBoxAppointments.SelectedItem as AppointmentListItem)?.Appointment;
            }
        }

        /// <summary>
        /// Has an empty body; calling it does nothing.
        /// </summary>
        public void Close()
        {

        }

        /// <summary>
        /// Load handler: it greys the from and to labels, keeps both pickers from going before now
        /// and filters at once when a specific category was already chosen, for example through
        /// CategoryId before the control was shown.
        /// </summary>
        private void AppointmentsOverviewFormLoad(object sender, EventArgs e)
        {
            this._isInitializing = false;
            this._labelFrom.ForeColor = EvmeVioStyle.Gray_20;
            this._labelTo.ForeColor = EvmeVioStyle.Gray_20;
            this._weekPickerStart.MinimumAllowedDate = DateTime.Now;
            this._weekPickerEnd.MinimumAllowedDate = DateTime.Now;

            if (this._evmeVioListBoxCategories.SelectedIndex > 0)
            {
                this.FilterItems();
            }
        }

        /// <summary>
        /// Fills the category list from the visible categories behind a leading "None" item. Block
        /// categories stay in _loadedCategories but get no list item; CategoryId can still append
        /// one.
        /// </summary>
        private void LoadCategories()
        {
            this._loadedCategories =
                AppointmentTypeConfiguration.StaticInstance.GetVisibleCategories(true).ToList(); ;

            this._evmeVioListBoxCategories.Items.Clear();
            var allItem = new ColorListItem(Color.Black, Common.None, null);
            this._evmeVioListBoxCategories.Items.Add(allItem);
            foreach (Category category in this._loadedCategories)
            {
                if (!category.IsBlockCategory)
                {
                    var item = new ColorListItem(category.Color, category.Title, category);
                    this._evmeVioListBoxCategories.Items.Add(item);
                }
            }

            // Any selection handler raised here finds _isInitializing set, so LoadItems returns at
            // once.
            this._evmeVioListBoxCategories.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the team member list with a leading "any" item followed by one item per visible
        /// member. It appends to _loadedTeamMembers without clearing it and is called only from the
        /// constructor.
        /// </summary>
        private void LoadTeamMember()
        {
            this._loadedTeamMembers.AddRange(this._calendarManager.VisibleTeamMembers);

            this._evmeVioListBoxTeamMember.Items.Clear();
            var anyItem = new TextListItem(Common.Any, null);
            this._evmeVioListBoxTeamMember.Items.Add(anyItem);
            foreach (var member in this._loadedTeamMembers)
            {
                var item = new TextListItem(member.DisplayName, member);
                this._evmeVioListBoxTeamMember.Items.Add(item);
            }

            this._evmeVioListBoxTeamMember.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the weekday list with a leading "any" item that holds no day, followed by one item
        /// per entry of _weekDays with its two-character short label.
        /// </summary>
        private void LoadDays()
        {
            this._evmeVioListBoxWeekday.Items.Clear();
            var anyItem = new WeekdayListItem(string.Empty, Common.Any, null);
            this._evmeVioListBoxWeekday.Items.Add(anyItem);
            foreach (var day in this._weekDays)
            {
                var item = new WeekdayListItem(day.Value.Substring(0, 2), day.Value, day.Key);
                this._evmeVioListBoxWeekday.Items.Add(item);
            }

            this._evmeVioListBoxWeekday.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the time-of-day list from the configured daytimes without any extra leading item;
        /// FilterItems treats a daytime with the id "all" as no restriction. Daytimes without an
        /// image title get a blank 64 by 64 bitmap as icon.
        /// </summary>
        private void LoadDaytimes()
        {
            this._evmeVioListBoxTimeOfDay.Items.Clear();

            foreach (var daytime in this._calendarManager.Configuration.DefaultConfig.Daytimes)
            {
                var item = new ImageTextListItem(null, daytime.Title, daytime)
                {
                    NoImageIcon = !string.IsNullOrEmpty(daytime.ImageTitle) ? GUITools.GetImage("internal::" + daytime.ImageTitle, false) : new Bitmap(64, 64)
                };
                this._evmeVioListBoxTimeOfDay.Items.Add(item);
            }

            // With no configured daytimes nothing is selected and SelectedDaytime stays null.
            if (this._evmeVioListBoxTimeOfDay.Items.Count > 0)
            {
                this._evmeVioListBoxTimeOfDay.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The flag stops the selection changes made by HandleAllListItemSelection from re-entering
        /// this handler. Filtering runs once afterwards.
        /// </summary>
        private void EvmeVioListBoxesSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._internalListChange)
            {
                return;
            }

            this._internalListChange = true;

            // For the category list with one selected item this calls LoadItems; FilterItems below
            // then returns early until the data arrives.
            this.HandleAllListItemSelection(sender as EvmeVioListBox);

            this._internalListChange = false;
            this.FilterItems();
        }

        /// <summary>
        /// Daytime changes only refilter, and only while a specific category is selected; they
        /// never start a new load, because the fetch is made for dates alone.
        /// </summary>
        private void EvmeVioListBoxTimeOfDaySelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._evmeVioListBoxCategories.SelectedIndex <= 0)
            {
                return;
            }

            this.FilterItems();
        }

        /// <summary>
        /// Moving the start pushes the end to the day after the start's last day. That assignment
        /// always raises the end's DateChanged, whose handler reloads.
        /// </summary>
        private void WeekPickerStartValueChanged(object sender, EventArgs e)
        {
            this._weekPickerEnd.SelectedDate = this._weekPickerStart.SelectedDateEnd.AddDays(1);
        }

        /// <summary>
        /// An end before the start is moved a week after the start. That assignment raises this
        /// handler again, which then loads.
        /// </summary>
        private void WeekPickerEndValueChanged(object sender, EventArgs e)
        {
            if (this._weekPickerEnd.SelectedDate < this._weekPickerStart.SelectedDate)
            {
                // Example: a start on a Monday and an end picked on the Friday before give an end
                // one week after that Monday.
                this._weekPickerEnd.SelectedDate = this._weekPickerStart.SelectedDate.AddDays(7);
            }
            else
            { 
                this.LoadItems("WeekPickerEnd");
            }
        }

        /// <summary>
        /// Sends the current filters to the search service first, then, on the UI thread, rebuilds
        /// the list from the loaded appointments. It does nothing while the control is initializing
        /// or before any appointment data has arrived. The service call runs again when the method
        /// is re-entered through Invoke.
        /// </summary>
        private void FilterItems()
        {
            IEnumerable<Appointment> appointments;
            try
            {
                // Only the first selected category and team member are sent. With the "None" or
                // "any" item selected, the properties return all loaded entries, so the first
                // loaded category or member is sent.
                AppointmentSearchParameters parameters = new AppointmentSearchParameters
                {
                    CategoryId = this.SelectedCategories.FirstOrDefault()?.Id,
                    CRMLocationId = EvmeVioApplication.Instance.CRM?.CurrentLocation?.Id,
                    CustomerId = this.Customer?.Internal.InternalId,
                    EndDate = this.EndDate,
                    StartDate = this.StartDate,
                    TeamMemberId = this.SelectedTeamMembers.FirstOrDefault()?.TeamMemberId,
                };

                // A daytime with the id "all" means no time-of-day restriction.
                if (this.SelectedDaytime == null || this.SelectedDaytime?.Id == "all")
                {
                    parameters.DayTime = null;
                }
                else
                {
                    parameters.DayTime = this.SelectedDaytime;
                }

                // Weekdays are sent only when at least one specific day is selected; otherwise the
                // parameter keeps its default.
                if (this.SelectedDaysOfWeek != null && this.SelectedDaysOfWeek.Count() > 0)
                {
                    parameters.Weekdays = new List<DayOfWeek>();
                    parameters.Weekdays.AddRange(this.SelectedDaysOfWeek);
                }

                // Any exception while building or sending the parameters is logged, and the local
                // filtering below still runs.
                AppointmentSearchService.Instance.RefineSearch(parameters);
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetLogger(typeof(AppointmentSearchForm));
                logger.Error(ex.ToString());
            }

            // Cleared before any early return so that a stale result is never kept after a filter
            // change.
            this._lastResult = null;
            // When called from a worker thread, the whole method runs again on the UI thread,
            // service call included, and this call ends.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(this.FilterItems));
                return;
            }
            if (this._isInitializing)
            {
                return;
            }
            if (this._itemStorage == null)
            {
                return;
            }
            if (!this._appointmentDataLoaded)
            {
                return;
            }

            // Old rows are cleared right away; the new rows arrive from the background render.
            this._evmeVioListBoxAppointments.Items.Clear();
            this._labelEmptyList.Visible = false;
            // The filter controls stay disabled until the background render has finished and
            // enables them again.
            this.SetControlActivation(false);
            // Team member, weekday and daytime filters are applied to the stored appointments. An
            // empty weekday selection means every day.
            appointments = this._itemStorage.Where(it => this.SelectedTeamMembers.Any(tm => tm.TeamMemberId == it.TeamMemberId));
            if (this.SelectedDaysOfWeek.Count() > 0)
            {
                appointments = appointments.Where(it => this.SelectedDaysOfWeek.Any(dow => dow == it.Begin.DayOfWeek));
            }

            // A daytime with the id "all" keeps appointments at any time of day.
            if (this.SelectedDaytime.Id != "all")
            {
                // Keeps appointments whose time span overlaps the daytime window; one that only
                // touches the window, such as one ending exactly when it opens, is dropped.
                appointments = appointments.Where(
                    it => Intersects(
                        it.Begin.TimeOfDay,
                        it.End.TimeOfDay,
                        this.SelectedDaytime.From,
                        this.SelectedDaytime.To));
            }

            this._lastResult = appointments.ToList();

            // Returns before the rows exist; RenderItems finishes on its own thread.
            this.RenderItems(this._lastResult);
        }

        /// <summary>
        /// Keeps an appointment unless it is occupied and its category has a fixed number of
        /// participants.
        /// </summary>
        private IEnumerable<Appointment> FilterMaxParticipants(IEnumerable<Appointment> result)
        {
            return result.Where(it => !it.IsOccupied || !it.CategoryObject.IsFixedParticipants).ToList();
        }

        /// <summary>
        /// Returns true only when SelectedCategories yields exactly one category: a single specific
        /// selection, or the "None" item while exactly one category is loaded.
        /// </summary>
        private bool CheckIfSearchShouldStart(
            IEnumerable<Category> selectedCategories,
            IEnumerable<DayOfWeek> selectedDaysOfWeek,
            Daytime SelectedDaytime,
            IEnumerable<ITeamMember> selectedTeamMembers,
            Appointment selectedAppointment)
        {
            return this.SelectedCategories.Count() == 1;
        }

        /// <summary>
        /// When the first selected category takes no participants, the input is returned as it is;
        /// otherwise only appointments of that category remain, as a lazy sequence.
        /// </summary>
        private IEnumerable<Appointment> FilterCategory(IEnumerable<Appointment> result, IEnumerable<Category> selectedCategories)
        {
            var selectedCategory = this.SelectedCategories.FirstOrDefault();
            if (!selectedCategory.HasParticipants)
            {
                return result;
            }

            result = result.Where(it => it.CategoryId == selectedCategory.Id);
            return result;
        }

        /// <summary>
        /// True when ResourceService reports the resource as not occupied between begin and end for
        /// the given appointment and iteration template ids.
        /// </summary>
        private bool IsResourceAvailable(string resourceId, DateTime begin, DateTime end, string appointmentId, string iterationTemplateId)
        {
            return !ResourceService.IsResourceOccupied(resourceId, begin, end, appointmentId, iterationTemplateId);
        }

        /// <summary>
        /// Marks the data as not loaded and starts an asynchronous load, but only when exactly one
        /// category is selected. Otherwise the list is cleared and the empty label is shown.
        /// </summary>
        private void LoadItems(string callFrom)
        {
            if (this._isInitializing)
            {
                return;
            }

            // Shown before the check; the else branch hides it again when no search starts.
            this._waitAnimationItemsLoading.Visible = true;

            // Cleared before the fetch starts, so FilterItems calls made while it runs do not
            // render the older _itemStorage.
            this._appointmentDataLoaded = false;
            if (this.CheckIfSearchShouldStart(
                    this.SelectedCategories,
                    this.SelectedDaysOfWeek,
                    this.SelectedDaytime,
                    this.SelectedTeamMembers,
                    this.SelectedAppointment))
            {
                this._labelWaitForLoading.Visible = true;
                // The end of the load uses the end picker's last day, not EndDate, so the whole
                // last week is fetched.
                AppointmentService.BeginGetAppointmentsForSearch(this.StartDate, this._weekPickerEnd.SelectedDateEnd, this.AppointmentsPreLoaded);
            }
            else
            {
                // With no single category there is nothing to load: the list is emptied and the
                // empty-list label takes its place.
                this._waitAnimationItemsLoading.Visible = false;
                this._labelEmptyList.Visible = true;
                this._evmeVioListBoxAppointments.Items.Clear();
            }
        }

        /// <summary>
        /// The callback may arrive on a worker thread, so it marshals to the UI thread before
        /// storing the data and filtering.
        /// </summary>
        public void AppointmentsPreLoaded(IEnumerable<Appointment> appointments)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    (MethodInvoker)delegate()
                    {
                        this.AppointmentsPreLoaded(appointments);
                    }
                    );
                return;
            }

            // The previous set is replaced as a whole, not merged with the new one.
            this._itemStorage = appointments;
            this._appointmentDataLoaded = true;
            this._labelWaitForLoading.Visible = false;
            // Now that the flag is set, FilterItems gets past its early returns and renders.
            this.FilterItems();
        }

        /// <summary>
        /// Enables or disables both pickers and the four filter lists together, marshalling to the
        /// UI thread first when needed. The appointment list itself is not touched here.
        /// </summary>
        private void SetControlActivation(bool enabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    (MethodInvoker)delegate()
                    {
                        this.SetControlActivation(enabled);
                    }
                    );
                return;
            }

            this._weekPickerStart.Enabled = enabled;
            this._weekPickerEnd.Enabled = enabled;
            this._evmeVioListBoxCategories.Enabled = enabled;
            this._evmeVioListBoxTeamMember.Enabled = enabled;
            this._evmeVioListBoxWeekday.Enabled = enabled;
            this._evmeVioListBoxTimeOfDay.Enabled = enabled;
        }

        /// <summary>
        /// Reads every selection on the UI thread, then renders on a new thread so that the slot
        /// calculation does not block the UI. The lists are copied before being handed to the
        /// thread.
        /// </summary>
        private void RenderItems(IEnumerable<Appointment> appointments)
        { 
            // The shortest default duration among the selected categories is the smallest free gap
            // that will be offered.
            var minimumDuration = this.SelectedCategories.OrderBy(t => t.DefaultDuration).First().DefaultDuration;
            // Span from StartDate to the end picker's last day; DoRenderItems renders its whole
            // days plus one.
            var selectedTimespan = this._weekPickerEnd.SelectedDateEnd - this.StartDate;
            var selectedDaysOfWeek = this.SelectedDaysOfWeek;
            var selectedDaytime = this.SelectedDaytime;
            var selectedTeamMember = this.SelectedTeamMembers;
            var selectedCategories = this.SelectedCategories;

            // A thread created this way is a foreground thread, so a render still running keeps
            // the process alive until it finishes.
            var selectedTimespanThread = new Thread(() =>

            this.DoRenderItems(
                    selectedTimespan,
                    selectedDaysOfWeek?.ToList(),
                    selectedTeamMember?.ToList(),
                    appointments?.ToList(),
                    selectedCategories?.ToList(),
                    minimumDuration,
                    selectedDaytime));

            selectedTimespanThread.Start();
        }

        /// <summary>
        /// Renders one block per day from StartDate up to the end picker's last day, skipping days
        /// that are not selected. A date header is added only when the day has items, and each
        /// day's items are ordered by start. This runs off the UI thread, and the list is filled
        /// through Invoke.
        /// </summary>
        private void DoRenderItems(
            TimeSpan selectedTimespan,
            List<DayOfWeek> selectedDaysOfWeek,
            List<ITeamMember> selectedTeamMember,
            List<Appointment> appointments,
            List<Category> selectedCategories,
            TimeSpan minimumDuration,
            Daytime selectedDaytime)
        {
            var appointmentItems = new List<EvmeVioListItem>();

            // The bound is inclusive, so a span of 14 days and some hours renders 15 days.
            for (int d = 0; d <= selectedTimespan.Days; d++)
            {
                // Each day is StartDate plus d whole days, so it keeps StartDate's time of day.
                var currentDate = this.StartDate.AddDays(d);

                // An empty weekday list means every day is rendered.
                if (!selectedDaysOfWeek.Any() || selectedDaysOfWeek.Contains(currentDate.DayOfWeek))
                {
                    // Built before the items so it can be placed in front of them if the day has
                    // any.
                    var headerItem = new HeadlineListItem(currentDate.ToShortDateString());

                    // The working hours of this weekday must be configured, otherwise the
                    // dictionary lookup throws.
                    var searchResultListItems = CreateAppointmentListItemsForDay(
                       currentDate,
                       selectedTeamMember,
                       appointments,
                       selectedCategories,
                       this.WorkingHours[currentDate.DayOfWeek],
                       minimumDuration,
                       selectedDaytime).ToList();

                    if (searchResultListItems.Any())
                    {
                        // add headerItem only if one ore more appointmentItems on this day available
                        appointmentItems.Add(headerItem);

                        // sort appointments by date
                        appointmentItems.AddRange(
                            searchResultListItems.OrderBy(a => a.Appointment.ActualBegin).Cast<EvmeVioListItem>());
                    }
                }
            }

            // Hands the complete list to the UI thread in one Invoke rather than one call per
            // item.
            this.AddItemsToAppointmentList(appointmentItems);
            // Re-enables the filters that FilterItems disabled; this also runs when no rows were
            // found.
            this.SetControlActivation(true);
        }

        /// <summary>
        /// Runs on the UI thread, marshalling itself when called from the render thread. It hides
        /// the wait animation and either shows the empty-list label or appends the rows to the list
        /// that FilterItems cleared.
        /// </summary>
        private void AddItemsToAppointmentList(IEnumerable<EvmeVioListItem> appointmentItems)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    (MethodInvoker)delegate()
                    {
                        this.AddItemsToAppointmentList(appointmentItems);
                    }
                    );
                return;
            }

            this._waitAnimationItemsLoading.Visible = false;
            if (appointmentItems == null || appointmentItems.Count() == 0)
            {
                this._labelEmptyList.Visible = true;
                this._evmeVioListBoxAppointments.Items.Clear();
                return;
            }

            // Uses the sequence as it is when it already is a list, so it is not enumerated again.
            var items = appointmentItems as IList<EvmeVioListItem> ?? appointmentItems.ToList();
            if (items.Count == 0)
            {
                this._labelEmptyList.Visible = true;
                return;
            }

            this._labelEmptyList.Visible = false;
            foreach (EvmeVioListItem item in items)
            {
                this._evmeVioListBoxAppointments.Items.Add(item);
            }
        }

        /// <summary>
        /// Works out one day's search window and collects the rows of every given team member for
        /// it. The window starts as the selected daytime's From and To and is clamped to the
        /// weekday's working hours and, on today, to the current time. Example: a 07:00 to 12:00
        /// daytime and 08:00 to 18:00 working hours give 08:00 to 12:00, and on today at 10:15 that
        /// becomes 10:15 to 12:00. Each member then goes through the work-shift path or the plain
        /// path, depending on UseWorkShifts.
        /// </summary>
        private IEnumerable<AppointmentListItem> CreateAppointmentListItemsForDay(
            DateTime currentDate,
            IEnumerable<ITeamMember> teamMembers,
            IEnumerable<Appointment> appointments,
            IEnumerable<Category> categories,
            WorkingHours workingHours,
            TimeSpan minimumDuration,
            Daytime selectedDaytime)
        {
            var searchResultListItems = new List<AppointmentListItem>();

            // Starts from the selected daytime; the checks below only narrow this window and never
            // widen it.
            var currentOpening = selectedDaytime.From;
            var currentClosing = selectedDaytime.To;

            // Clamps the searched daytime to the working hours of this weekday. Only the
            // time-of-day part of Opening and Closing is used, so the date part of those values
            // does not matter.
            if (selectedDaytime.From < (workingHours.Opening - workingHours.Opening.Date))
            { 
                currentOpening = (workingHours.Opening - workingHours.Opening.Date);
            }

            // On today the window may not start in the past. currentDate is moved to the present
            // time as well, which becomes the begin of a generated shift in Free editing mode.
            if (currentDate == DateTime.Now.Date)
            {
                if (currentOpening < (DateTime.Now - DateTime.Now.Date))
                {
                    currentOpening = DateTime.Now - DateTime.Now.Date;
                    currentDate = currentDate.Date.Add(currentOpening);
                }
            }

            // Closing clamp, the counterpart of the opening clamp above.
            if (selectedDaytime.To > (workingHours.Closing - workingHours.Closing.Date))
            {
                currentClosing = (workingHours.Closing - workingHours.Closing.Date);
            }

            // A window that is empty after clamping, for example a morning daytime on a day whose
            // working hours start in the afternoon, yields no items for this day.
            if (currentOpening > currentClosing)
            {
                return searchResultListItems;
            }

            foreach (var teamMember in teamMembers)
            {
                // The switch is read from the application's calendar manager for each member.
                if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts)
                {
                    this.CreateAppointmentListItemsForDayAndTeamMemberWithWorkshift(currentDate, appointments, categories, minimumDuration, teamMember, currentOpening, currentClosing, searchResultListItems);
                }
                else
                {
                    // Without work shifts only appointments that end after the opening
                    // count for this member and day. They are sorted by start so the free gaps can
                    // be worked out in order.
                    var currentAppointments = appointments.Where(a => a.ActualBegin.Date == currentDate.Date && a.ActualEnd - a.ActualBegin.Date > currentOpening && a.TeamMemberId == teamMember.TeamMemberId);
                    currentAppointments = currentAppointments.OrderBy(ap => ap.ActualBegin);
                    // The plain path passes no work shift, so the next step builds one from the
                    // window.
                    this.CreateAppointmentListItemsForDayAndTeamMember(currentAppointments, currentDate, teamMember, currentOpening, currentClosing, null, categories, searchResultListItems, minimumDuration);
                }
            }

            return searchResultListItems;
        }

        /// <summary>
        /// Work-shift path: only shifts whose category allows the first selected category, or
        /// allows any appointment when its list is empty, are used, plus WorkShiftCategory.Empty.
        /// Each shift that overlaps the window is cut down to the overlap, and only appointments
        /// that end inside the cut shift are passed on, also those that begin before it.
        /// </summary>
        private void CreateAppointmentListItemsForDayAndTeamMemberWithWorkshift(DateTime currentDate, IEnumerable<Appointment> appointments, IEnumerable<Category> categories, TimeSpan minimumDuration, ITeamMember teamMember, TimeSpan startTime, TimeSpan closingTime, List<AppointmentListItem> searchResultListItems)
        {
            // Only the first category decides which work-shift categories are allowed.
            var category = categories.First();
            var allowedWorkShiftCategories = EvmeVioApplication.Instance.CalendarManager.WorkShiftCategoryConfiguration.Categories.Where(c => c.AllowedAppointments.Contains(category.Id) || (c.CanAddAppointments && c.AllowedAppointments.Count == 0)).ToList();
            // Adding WorkShiftCategory.Empty lets shifts of the empty category through the filter
            // as well.
            allowedWorkShiftCategories.Add(WorkShiftCategory.Empty);

            // The range asked for is always a single day, currentDate to currentDate plus one day.
            // The cache therefore holds exactly one day and is reloaded whenever the next day is
            // rendered.
            var workShifts = this.GetWorkShiftsFromCache(teamMember.TeamMemberId, currentDate, currentDate.AddDays(1), allowedWorkShiftCategories).ToList();

            foreach (var workShift in workShifts)
            {
                // Shifts that only touch the window, such as one ending when it opens, are
                // skipped.
                if (Intersects(startTime, closingTime, workShift.Begin.TimeOfDay, workShift.End.TimeOfDay))
                {
                    // Overlap of shift and window. Example: a window of 08:00 to 12:00 and a shift
                    // from 10:00 to 14:00 give 10:00 to 12:00.
                    var begin = workShift.Begin.TimeOfDay > startTime ? workShift.Begin.TimeOfDay : startTime;
                    var end = workShift.End.TimeOfDay < closingTime ? workShift.End.TimeOfDay : closingTime;

                    // Appointments of this member on the shift's day whose end falls after the cut
                    // begin and no later than the cut end.
                    var currentAppointments = appointments?
                        .Where(a => a.TeamMemberId == teamMember.TeamMemberId)
                        .ToList()?
                        .Where(a => a.ActualBegin.Date == workShift.Begin.Date)
                        .ToList()?
                        .Where(a => a.ActualEnd.TimeOfDay > begin)
                        .ToList()?
                        .Where(a => a.ActualEnd.TimeOfDay <= end)
                        .ToList();

                    // Each cut shift is passed on with its own bounds and the shift itself, so the
                    // free slots made from it carry that shift.
                    this.CreateAppointmentListItemsForDayAndTeamMember(currentAppointments, currentDate, teamMember, begin, end, workShift, categories, searchResultListItems, minimumDuration);
                }
            }
        }

        /// <summary>
        /// Reloads work shifts for all members only when the requested date range differs from the
        /// cached one, then filters by member and allowed category in memory. The range is compared
        /// by date only, so changing just the time of day still counts as a hit.
        /// </summary>
        private IEnumerable<WorkShift> GetWorkShiftsFromCache(string teamMemberId, DateTime fromDate, DateTime toDate, List<WorkShiftCategory> workShiftCategories)
        {
            if (!this.WorkShiftCacheValid(fromDate, toDate))
            {
                // Loads the shifts of all members at once, so the other members of the same day
                // are then served from the cache.
                this._workshiftStorage = WorkshiftService.GetWorkShifts(fromDate, toDate);
                this._workShiftCacheFromDateTicks = fromDate.Date.Ticks;
                this._workShiftCacheToDateTicks = toDate.Date.Ticks;
            }

            // Filtered lazily, by allowed category id and by a user id equal to the team member
            // id.
            return this._workshiftStorage.Where(ws => workShiftCategories.Any(wsc => wsc.Id == ws.CategoryId) && ws.UserId == teamMemberId);
        }

        /// <summary>
        /// The cache is valid only while storage exists and both the from and to date match the
        /// loaded range exactly.
        /// </summary>
        private bool WorkShiftCacheValid(DateTime fromDate, DateTime toDate)
        {
            if (this._workshiftStorage != null)
            {
                if (this._workShiftCacheFromDateTicks == fromDate.Date.Ticks
                    && this._workShiftCacheToDateTicks == toDate.Date.Ticks)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Overlap test for two time-of-day ranges: it is true when one range contains the other or
        /// when either end of the second range falls inside the first. Ranges that only touch do
        /// not count, so 08:00 to 10:00 and 10:00 to 12:00 do not intersect, while 08:00 to 10:00
        /// and 09:30 to 11:00 do.
        /// </summary>
        private static bool Intersects(TimeSpan firstStart, TimeSpan firstEnd, TimeSpan secondStart, TimeSpan secondEnd)
        {
            if (firstStart <= secondStart && firstEnd >= secondEnd)
            {
                return true;
            }

            if (secondStart <= firstStart && secondEnd >= firstEnd)
            {
                return true;
            }

            // Partial overlap: the second range starts inside the first or ends inside it. End
            // points are treated as open, so ranges sharing only a boundary fall through to false.
            if (secondStart >= firstStart && secondStart < firstEnd ||
                secondEnd > firstStart && secondEnd <= firstEnd)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Members who are not present on the day get nothing. Free slots and matching appointments
        /// are listed only in Free editing mode. Without a work shift, a shift covering the clamped
        /// window is made up so the free-slot split has bounds to work in.
        /// </summary>
        private void CreateAppointmentListItemsForDayAndTeamMember(
            IEnumerable<Appointment> currentAppointments,
            DateTime currentDate,
            ITeamMember teamMember,
            TimeSpan startTime,
            TimeSpan closingTime,
            WorkShift workShift,
            IEnumerable<Category> categories,
            List<AppointmentListItem> searchResultListItems,
            TimeSpan minimumDuration)
        {
            // Presence is looked up through the attendance cache, so each member and day reaches
            // the attendance service once while the cache can store the value.
            if (!this.IsTeamMemberPresent(teamMember, currentDate))
            {
                return;
            }

            // Outside Basic editing mode this method adds nothing.
            if (EvmeVioApplication.Instance.CalendarManager.Configuration.EditingMode == EditingMode.Basic)
            {
                if (workShift == null)
                {
                    // The made-up shift has no category and is attached to the free slots of this
                    // member and day.
                    workShift = new WorkShift
                    {
                        Begin = currentDate.Date.Add(startTime),
                        End = currentDate.Date.Add(closingTime)
                    };
                }

                // Free gaps are added first and the matching appointments after them;
                // DoRenderItems later sorts the whole day by ActualBegin.
                searchResultListItems.AddRange(this.CreateAppointmentListItems(this.GetFreeTimeItemsAndAppointmentsForWorkshift(workShift, currentAppointments, minimumDuration), currentDate, teamMember, workShift));

                searchResultListItems.AddRange(this.CreateAppointmentListItemsForMatchingAppointments(currentAppointments, categories, workShift, teamMember));
            }
        }

        /// <summary>
        /// Lazily yields one row per appointment whose category id equals the id of any given
        /// category, drawn with a bottom line and tied to the member and shift.
        /// </summary>
        private IEnumerable<AppointmentListItem> CreateAppointmentListItemsForMatchingAppointments(IEnumerable<Appointment> currentAppointments, IEnumerable<Category> categories, WorkShift workShift, ITeamMember teamMember)
        {
            foreach (var appointment in currentAppointments.Where(ap => categories.Any(c => c.Id == ap.CategoryId)))
            {
                yield return new AppointmentListItem
                {
                    Appointment = appointment,
                    TeamMember = teamMember,
                    DrawBottomLine = true,
                    WorkShift = workShift
                };
            }
        }

        /// <summary>
        /// Lazily turns each free block, held as times of day, into an unsaved Appointment on
        /// currentDate for the member, titled with the generic free-area text. No category is set
        /// on it; the appointment selection handler sends rows whose CategoryObject equals
        /// Category.Empty to the booking flow.
        /// </summary>
        private IEnumerable<AppointmentListItem> CreateAppointmentListItems(IEnumerable<FreeTimeBlock> freeTimeBlocks, DateTime currentDate, ITeamMember teamMember, WorkShift workShift)
        {
            foreach (var item in freeTimeBlocks)
            {
                var appointment = new Appointment
                    {
                        Title = Localization.Application.Appointment_StateFreeArea,
                        Begin = currentDate.Date.Add(item.Begin),
                        End = currentDate.Date.Add(item.End),
                        TeamMemberId = teamMember.TeamMemberId,
                        IsFinished = false,
                        LockedByUser = string.Empty
                    };

                yield return new AppointmentListItem
                {
                    Appointment = appointment,
                    TeamMember = teamMember,
                    DrawBottomLine = true,
                    WorkShift = workShift
                };
            }
        }

        /// <summary>
        /// Starts with one free block spanning the whole shift and splits every block by each
        /// appointment in turn, so the blocks left over are the gaps between appointments. Blocks
        /// shorter than minimumDuration are dropped. Example: a 08:00 to 12:00 shift with an
        /// appointment from 09:00 to 10:00 and a 30 minute minimum leaves 08:00 to 09:00 and 10:00
        /// to 12:00.
        /// </summary>
        private IEnumerable<FreeTimeBlock> GetFreeTimeItemsAndAppointmentsForWorkshift(WorkShift workShift, IEnumerable<Appointment> currentAppointments, TimeSpan minimumDuration)
        {
            // Starts from a single block covering the whole shift.
            var freeTimeBlocks = new List<FreeTimeBlock> { new FreeTimeBlock(workShift) };

            foreach (var appointment in currentAppointments)
            {
                var newFreeTimeBlocks = new List<FreeTimeBlock>();
                foreach (var fTB in freeTimeBlocks)
                {
                    newFreeTimeBlocks.AddRange(fTB.SplitByAppointment(appointment));
                }

                freeTimeBlocks = newFreeTimeBlocks;
            }

            // Lazy, so the minimum length is checked only when the caller enumerates the blocks. A
            // block exactly as long as minimumDuration is kept.
            return freeTimeBlocks.Where(fTB => (fTB.End - fTB.Begin) >= minimumDuration);
        }

        /// <summary>
        /// Walks one appointment of a day: in Free editing mode it first offers the gap between
        /// previousDate and this appointment's start as a free slot. It then lists the appointment
        /// itself when it belongs to a selected category, is not a block, takes participants and
        /// still has room by both booked count and participant list. It returns the appointment's
        /// end as the next previousDate. Example: previousDate 09:00 and an appointment from 10:00
        /// to 10:30 with a 30 minute minimum add a free slot from 09:00 to 10:00 and return 10:30.
        /// </summary>
        private static DateTime CreateItems(
            ITeamMember teamMember,
            IEnumerable<Category> categories,
            Appointment appointment,
            List<AppointmentListItem> searchResultListItems,
            DateTime previousDate,
            TimeSpan minimumDuration,
            WorkShift workShift)
        {
            if (EvmeVioApplication.Instance.CalendarManager.Configuration.EditingMode == EditingMode.Basic)
            {
                CreateAndAddFreeTimeItem(searchResultListItems, previousDate, appointment.ActualBegin, minimumDuration, teamMember, workShift);
            }

            // All five conditions must hold; a full appointment, a block appointment or one of
            // another category gives no row, but its end still moves previousDate forward.
            if (categories.Contains(appointment.CategoryObject)
                && !appointment.IsBlockAppointment
                && appointment.CategoryObject.HasParticipants
                && appointment.GetNumberOfBookedParticipants() < appointment.MaximumParticipants
                && appointment.Participants.Count < appointment.MaximumParticipants)
            {
                var item =
                    new AppointmentListItem
                        {
                            Appointment = appointment,
                            TeamMember = teamMember,
                            WorkShift = workShift
                        };
                searchResultListItems.Add(item);
            }

            previousDate = appointment.ActualEnd;

            return previousDate;
        }

        /// <summary>
        /// An empty schedule type from attendance falls back to the first configured day schedule
        /// type. Only the present type lets the member be offered slots.
        /// </summary>
        private bool IsTeamMemberPresent(ITeamMember teamMember, DateTime currentDate)
        {
            var scheduleTypeFromDataBase = this.GetScheduleTypeFromAttendanceCache(teamMember.TeamMemberId, currentDate.Date);
            // Example: an empty attendance answer selects DayScheduleTypes[0], so on such days a
            // member is offered slots only if that first type is the present type.
            var presence = string.IsNullOrEmpty(scheduleTypeFromDataBase) ?
                this._calendarManager.Configuration.DefaultConfig.DayScheduleTypes[0]
                : this._calendarManager.Configuration.DefaultConfig.DayScheduleTypes.FirstOrDefault(dst => dst.Id == scheduleTypeFromDataBase);

            return presence.Id == DayScheduleType.PresentId;
        }

        /// <summary>
        /// Attendance lookups are cached per team member and per day, keyed by the Ticks of the
        /// date. The hit and miss counters only count lookups.
        /// </summary>
        private string GetScheduleTypeFromAttendanceCache(string teamMemberId, DateTime currentDate)
        {
            if (this.TeamMemberAttendanceCaches.ContainsKey(teamMemberId))
            {
                if (this.TeamMemberAttendanceCaches[teamMemberId].ContainsKey(currentDate.Date.Ticks))
                {
                    this._cacheHit++;
                    return this.TeamMemberAttendanceCaches[teamMemberId][currentDate.Date.Ticks];
                }
            }

            this._cacheMiss++;
            // On a miss the value is fetched and stored, so the next lookup for the same member
            // and day is a hit.
            return this.GetScheduleTypeAndStoreIntoAttendanceCache(teamMemberId, currentDate.Date);
        }

        /// <summary>
        /// The empty catch blocks keep a duplicate key from failing the lookup. The value just
        /// fetched is returned whether or not it could be stored.
        /// </summary>
        private string GetScheduleTypeAndStoreIntoAttendanceCache(string teamMemberId, DateTime currentDate)
        {
            // Fetched from the attendance service on every call of this method; only the Id of the
            // answer is kept.
            var scheduleTypeFromAttendanace = this._attendanceService.GetAnwesenheit(teamMemberId, currentDate, -1).Id;
            if (this.TeamMemberAttendanceCaches.ContainsKey(teamMemberId))
            {
                try
                {
                    this.TeamMemberAttendanceCaches[teamMemberId].Add(currentDate.Date.Ticks, scheduleTypeFromAttendanace);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // Creates the member's inner dictionary and stores the first day in it.
                    this.TeamMemberAttendanceCaches.Add(teamMemberId, new Dictionary<long, string>());
                    this.TeamMemberAttendanceCaches[teamMemberId].Add(currentDate.Date.Ticks, scheduleTypeFromAttendanace);
                }
                catch { }
            }

            return scheduleTypeFromAttendanace;
        }

        /// <summary>
        /// Adds a free slot only when the gap from firstDate to secondDate is at least
        /// minimumDuration. The slot takes the work shift category title, or the generic free-area
        /// title when there is no shift.
        /// </summary>
        private static void CreateAndAddFreeTimeItem(
            ICollection<AppointmentListItem> searchResultList,
            DateTime firstDate,
            DateTime secondDate,
            TimeSpan minimumDuration,
            ITeamMember teamMember,
            WorkShift workShift)
        {
            var currentDuration = secondDate - firstDate;
            // Example: a gap from 09:00 to 09:20 with a 30 minute minimum adds nothing, while
            // 09:00 to 09:30 adds a slot, since an equal length counts.
            if (minimumDuration <= currentDuration)
            {
                // An unsaved placeholder appointment spanning the gap exactly.
                var appointment = new Appointment
                                  {
                                      Title = workShift == null? Localization.Application.Appointment_StateFreeArea : workShift.Category.Title,
                                      Begin = firstDate,
                                      End = secondDate,
                                      TeamMemberId = teamMember.TeamMemberId,
                                      IsFinished = false,
                                      LockedByUser = string.Empty
                                  };
                var item = new AppointmentListItem
                               {
                                   Appointment = appointment,
                                   TeamMember = teamMember,
                                   DrawBottomLine = true,
                                   WorkShift = workShift
                               };
                searchResultList.Add(item);
            }
        }

        /// <summary>
        /// Lists every date from start to end, both included, whose weekday is in daysOfWeek.
        /// </summary>
        private static List<DateTime> GetDatesForWeekDay(DateTime start, DateTime end, IEnumerable<DayOfWeek> daysOfWeek)
        {
            var result = new List<DateTime>();
            // Whole days are added, so every date keeps start's time of day. Example: a start on a
            // Monday, an end on the following Monday and only Monday asked for give two dates; an
            // end before start gives an empty list.
            for (DateTime date = start; date <= end; date = date.AddDays(1))
            {
                if (daysOfWeek.Contains(date.DayOfWeek))
                {
                    result.Add(date);
                }
            }

            return result;
        }

        private void EvmeVioListBoxAppointmentsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isInitializing || !(this._evmeVioListBoxAppointments.SelectedItem is AppointmentListItem))
            {
                return;
            }

            // Free slots carry the empty category. They get the selected category and are handed
            // to the booking flow through ParticipantsService. Real appointments open the edit
            // dialog instead.
            if (this.SelectedAppointment.CategoryObject.Equals(Category.Empty)) //generic appointment
            {
                if (this._evmeVioListBoxCategories.SelectedItem != null)
                {
                    // With the "None" item selected, SelectedCategories returns all loaded
                    // categories, so the slot gets the first loaded category.
                    this.SelectedAppointment.CategoryId = this.SelectedCategories.First().Id;
                }
                // These static properties are set before the event is raised, so handlers of
                // AppointmentSelected can read them.
                ParticipantsService.CockpitSelectedCustomer = this.Customer;
                ParticipantsService.CockpitTempAppointment = this.SelectedAppointment;
                ParticipantsService.CockpitSelectedReminderItem = this.ReminderItem;

                this.AppointmentSelected?.Invoke(this, new EventArgs());
            }
            else
            {
                this.ShowEditDateDialog(this.SelectedAppointment);
            }
        }

        /// <summary>
        /// Iteration templates are edited through a clone placed at the appointment's actual begin.
        /// </summary>
        private void ShowEditDateDialog(Appointment appointment)
        {
                if (appointment.IsIterationTemplate)
                {
                    var clonedAppointment = AppointmentEditor.CreateClonedAppointment(appointment, appointment.ActualBegin);
                    this.ShowSimpleEditAppointmentDialog(clonedAppointment);
                }
                else
                {
                    this.ShowSimpleEditAppointmentDialog(appointment);
                }
        }

        /// <summary>
        /// Opens the modal edit dialog for one appointment. On OK without a date error and without
        /// a declined overlap warning, it applies the dialog to the appointment, saves it with the
        /// participant changes, updates reminder items, sends mail notifications and raises
        /// AppointmentChanged; cancelling, a date error or a declined overlap skip the save.
        /// </summary>
        private void ShowSimpleEditAppointmentDialog(Appointment appointment)
        {
            var title = GlobalizationManager.Instance.GetString("controls",DictionaryType.UI, "HomeControl.Calendar.editAppointment");

            //load participants before creating EditAppointmentForm
            //Otherwise participants are loading in according to *old* start date
            AppointmentService.LoadParticipants(appointment);

            // Finished appointments open finalized, and the team member field is shown only when
            // the appointment has a team member.
            var editDialog = new EditAppointmentWindow(this._calendarManager, appointment)
            {
                IsFinalized = appointment.IsFinished,
                ShowTeamMember = !string.IsNullOrEmpty(appointment.TeamMemberId)
            };

            if (this.Customer != null)
            {
                var reminderParticipant = this.CreateReminderParticipant();

                // When the participant cannot be initialized, the dialog is not shown.
                if (!editDialog.InitializeParticipant(reminderParticipant))
                {
                    return;
                }
            }

            // The begin is captured before the dialog can change it, so the mail notifications can
            // report the old start.
            var oldParticipationStart = appointment.ActualBegin;
            // Modal, 800 by 650.
            if (EvmeVioUI.Instance.ShowDialog(editDialog, title, 800, 650, true, true) == DialogResult.OK)
            {
                if (editDialog.HasDateError)
                {
                    EvmeVioUI.Instance.ShowError(Localization.Application.Appointment_ErrorSavingAppointment, Localization.Application.Appointment_IllegalDate, null, true);
                    return;
                }

                // The user may still go ahead when the new time overlaps another appointment.
                // Answering no discards the changes.
                if (editDialog.HasOverlap
                    && EvmeVioUI.Instance.ShowQuestion(Localization.Application.Appointment_ConflictedQuestion) == DialogResult.No)
                {
                    return;
                }

                // Applied before the save, the reminder handling and the notifications, which all
                // take the appointment object.
                editDialog.UpdateAppointment();

                AppointmentService.SaveAppointmentWithParticipantLists(
                    appointment,
                    editDialog.AddedParticipants,
                    editDialog.RemovedParticipants,
                    true,
                    EvmeVioApplication.Instance.UserManager.GetCurrentUser().Id);

                // Reminder items and mail notifications concern only the participants added in the
                // dialog.
                AppointmentEditor.HandleReminderItems(this._calendarManager, editDialog.AddedParticipants, appointment);
                AppointmentEditor.SendMailNotifications(this._calendarManager, EmailTemplate.AppointmentType, editDialog.AddedParticipants, appointment.CategoryObject, appointment, oldParticipationStart, AllowedCalendarMethod.Publish);
                this.AppointmentChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Pairs the customer with SelectedAppointment; the reminder item is attached only when one
        /// was set.
        /// </summary>
        private AppointmentCustomerRelation CreateReminderParticipant()
        {
            var reminderParticipant = new AppointmentCustomerRelation(this.Customer, this.SelectedAppointment);

            if (this.ReminderItem != null)
            {
                reminderParticipant.ReminderItem = this.ReminderItem;
            }

            return reminderParticipant;
        }

        /// <summary>
        /// Keeps the first "any" item and specific items mutually exclusive. Clicking the first
        /// item clears the other selections, clicking a specific item deselects the first one, and
        /// an empty selection falls back to the first item. A single category selection reloads the
        /// data instead.
        /// </summary>
        private void HandleAllListItemSelection(EvmeVioListBox listBox)
        {
            if (listBox == null)
            {
                return;
            }

            // Category list: one selected item makes it call LoadItems, and the "any" handling
            // below is skipped.
            if (listBox == this._evmeVioListBoxCategories && this._evmeVioListBoxCategories.SelectedItems.Count == 1)
            {
                this.LoadItems("HandleAllListItem_" + listBox.Name);
                return;
            }

            // The index the list reports as CurrentOverItemIndex decides which item was clicked;
            // -1 leaves the selection as it is.
            int currentItemIndex = listBox.CurrentOverItemIndex;

            if (currentItemIndex == -1) return;

            if (currentItemIndex == 0)
            {
                // Example: with Monday and Tuesday selected, clicking the first item clears them
                // and leaves only the first item; the same happens when the selection has become
                // empty.
                if (listBox.SelectedItems.Contains(listBox.Items[currentItemIndex]) || listBox.SelectedItems.Count == 0)
                {
                    // The flag is set around these changes as well; the caller sets it too.
                    this._internalListChange = true;
                    listBox.SelectedItems.Clear();
                    listBox.SelectedIndex = 0;
                    this._internalListChange = false;
                }
            }
            else
            {
                if (listBox.SelectedItems.Contains(listBox.Items[currentItemIndex]) && listBox.SelectedItems.Contains(listBox.Items[0]))
                {
                    // Example: with the first item selected, adding Monday removes the first item
                    // and keeps Monday.
                    listBox.SelectedItems.Remove(listBox.Items[0]);
                }
            }

            if (listBox.SelectedIndex == -1)
            {
                // Falls back to the first item when nothing is selected, so the list is never left
                // without a selection.
                listBox.SelectedIndex = 0;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._evmeVioListBoxCategories = new EvmeVioListBox();
            this._evmeVioListBoxWeekday = new EvmeVioListBox();
            this._evmeVioListBoxTimeOfDay = new EvmeVioListBox();
            this._evmeVioListBoxTeamMember = new EvmeVioListBox();
            this._evmeVioListBoxAppointments = new EvmeVioListBox();
            this._labelEmptyList = new System.Windows.Forms.Label();
            this._evmeVioToolPanel = new EvmeVioToolBar();
            this._labelRequestedTime = new System.Windows.Forms.Label();
            this._labelRequestedTimeLabel = new System.Windows.Forms.Label();
            this._topPanel = new System.Windows.Forms.Panel();
            this._labelTo = new System.Windows.Forms.Label();
            this._labelFrom = new System.Windows.Forms.Label();
            this._weekPickerStart = new WeekPickerExtended();
            this._weekPickerEnd = new WeekPickerExtended();
            this.verticalControlSpace1 = new VerticalControlSpace();
            this.verticalControlSpace2 = new VerticalControlSpace();
            this.verticalControlSpace3 = new VerticalControlSpace();
            this.verticalControlSpace4 = new VerticalControlSpace();
            this._labelWaitForLoading = new System.Windows.Forms.Label();
            this._waitAnimationItemsLoading = new WaitAnimation();
            this._evmeVioToolPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _evmeVioListBoxCategories
            // 
            this._evmeVioListBoxCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._evmeVioListBoxCategories.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._evmeVioListBoxCategories.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._evmeVioListBoxCategories.FocusOnMouseOver = false;
            this._evmeVioListBoxCategories.FormattingEnabled = true;
            this._evmeVioListBoxCategories.IntegralHeight = false;
            this._evmeVioListBoxCategories.ItemHeight = 32;
            this._evmeVioListBoxCategories.Location = new System.Drawing.Point(0, 100);
            this._evmeVioListBoxCategories.Name = "_evmeVioListBoxCategories";
            this._evmeVioListBoxCategories.ShowHiddenItems = false;
            this._evmeVioListBoxCategories.Size = new System.Drawing.Size(190, 500);
            this._evmeVioListBoxCategories.TabIndex = 20;
            this._evmeVioListBoxCategories.SelectedIndexChanged += new System.EventHandler(this.EvmeVioListBoxesSelectedIndexChanged);
            // 
            // _evmeVioListBoxWeekday
            // 
            this._evmeVioListBoxWeekday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._evmeVioListBoxWeekday.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._evmeVioListBoxWeekday.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._evmeVioListBoxWeekday.FocusOnMouseOver = false;
            this._evmeVioListBoxWeekday.FormattingEnabled = true;
            this._evmeVioListBoxWeekday.IntegralHeight = false;
            this._evmeVioListBoxWeekday.ItemHeight = 32;
            this._evmeVioListBoxWeekday.Location = new System.Drawing.Point(400, 100);
            this._evmeVioListBoxWeekday.Name = "_evmeVioListBoxWeekday";
            this._evmeVioListBoxWeekday.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._evmeVioListBoxWeekday.ShowHiddenItems = false;
            this._evmeVioListBoxWeekday.Size = new System.Drawing.Size(190, 500);
            this._evmeVioListBoxWeekday.TabIndex = 22;
            this._evmeVioListBoxWeekday.SelectedIndexChanged += new System.EventHandler(this.EvmeVioListBoxesSelectedIndexChanged);
            // 
            // _evmeVioListBoxTimeOfDay
            // 
            this._evmeVioListBoxTimeOfDay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._evmeVioListBoxTimeOfDay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._evmeVioListBoxTimeOfDay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._evmeVioListBoxTimeOfDay.FocusOnMouseOver = false;
            this._evmeVioListBoxTimeOfDay.FormattingEnabled = true;
            this._evmeVioListBoxTimeOfDay.IntegralHeight = false;
            this._evmeVioListBoxTimeOfDay.ItemHeight = 32;
            this._evmeVioListBoxTimeOfDay.Location = new System.Drawing.Point(600, 100);
            this._evmeVioListBoxTimeOfDay.Name = "_evmeVioListBoxTimeOfDay";
            this._evmeVioListBoxTimeOfDay.ShowHiddenItems = false;
            this._evmeVioListBoxTimeOfDay.Size = new System.Drawing.Size(190, 500);
            this._evmeVioListBoxTimeOfDay.TabIndex = 23;
            this._evmeVioListBoxTimeOfDay.SelectedIndexChanged += new System.EventHandler(this.EvmeVioListBoxTimeOfDaySelectedIndexChanged);
            // 
            // _evmeVioListBoxTeamMember
            // 
            this._evmeVioListBoxTeamMember.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._evmeVioListBoxTeamMember.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._evmeVioListBoxTeamMember.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._evmeVioListBoxTeamMember.FocusOnMouseOver = false;
            this._evmeVioListBoxTeamMember.FormattingEnabled = true;
            this._evmeVioListBoxTeamMember.IntegralHeight = false;
            this._evmeVioListBoxTeamMember.ItemHeight = 32;
            this._evmeVioListBoxTeamMember.Location = new System.Drawing.Point(200, 100);
            this._evmeVioListBoxTeamMember.Name = "_evmeVioListBoxTeamMember";
            this._evmeVioListBoxTeamMember.ShowHiddenItems = false;
            this._evmeVioListBoxTeamMember.Size = new System.Drawing.Size(190, 500);
            this._evmeVioListBoxTeamMember.TabIndex = 21;
            this._evmeVioListBoxTeamMember.SelectedIndexChanged += new System.EventHandler(this.EvmeVioListBoxesSelectedIndexChanged);
            // 
            // _evmeVioListBoxAppointments
            // 
            this._evmeVioListBoxAppointments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioListBoxAppointments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._evmeVioListBoxAppointments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._evmeVioListBoxAppointments.FocusOnMouseOver = false;
            this._evmeVioListBoxAppointments.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._evmeVioListBoxAppointments.FormattingEnabled = true;
            this._evmeVioListBoxAppointments.IntegralHeight = false;
            this._evmeVioListBoxAppointments.ItemHeight = 255;
            this._evmeVioListBoxAppointments.Location = new System.Drawing.Point(800, 100);
            this._evmeVioListBoxAppointments.Name = "_evmeVioListBoxAppointments";
            this._evmeVioListBoxAppointments.ShowHiddenItems = false;
            this._evmeVioListBoxAppointments.Size = new System.Drawing.Size(224, 500);
            this._evmeVioListBoxAppointments.TabIndex = 24;
            this._evmeVioListBoxAppointments.SelectedIndexChanged += new System.EventHandler(this.EvmeVioListBoxAppointmentsSelectedIndexChanged);
            // 
            // _labelEmptyList
            // 
            this._labelEmptyList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelEmptyList.BackColor = System.Drawing.Color.White;
            this._labelEmptyList.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelEmptyList.Location = new System.Drawing.Point(810, 100);
            this._labelEmptyList.Name = "_labelEmptyList";
            this._labelEmptyList.Size = new System.Drawing.Size(200, 40);
            this._labelEmptyList.TabIndex = 36;
            this._labelEmptyList.Text = "Keine Termine gefunden";
            this._labelEmptyList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.Controls.Add(this._labelRequestedTime);
            this._evmeVioToolPanel.Controls.Add(this._labelRequestedTimeLabel);
            this._evmeVioToolPanel.Controls.Add(this._topPanel);
            this._evmeVioToolPanel.Controls.Add(this._labelTo);
            this._evmeVioToolPanel.Controls.Add(this._labelFrom);
            this._evmeVioToolPanel.Controls.Add(this._weekPickerStart);
            this._evmeVioToolPanel.Controls.Add(this._weekPickerEnd);
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = true;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1026, 100);
            this._evmeVioToolPanel.TabIndex = 37;
            // 
            // _labelRequestedTime
            // 
            this._labelRequestedTime.BackColor = System.Drawing.Color.Transparent;
            this._labelRequestedTime.Font = new System.Drawing.Font("Tahoma", 18F);
            this._labelRequestedTime.Location = new System.Drawing.Point(890, 20);
            this._labelRequestedTime.Name = "_labelRequestedTime";
            this._labelRequestedTime.Size = new System.Drawing.Size(100, 33);
            this._labelRequestedTime.TabIndex = 50;
            this._labelRequestedTime.Text = "[00:00]";
            this._labelRequestedTime.Visible = false;
            // 
            // _labelRequestedTimeLabel
            // 
            this._labelRequestedTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this._labelRequestedTimeLabel.Font = new System.Drawing.Font("Tahoma", 18F);
            this._labelRequestedTimeLabel.Location = new System.Drawing.Point(650, 20);
            this._labelRequestedTimeLabel.Name = "_labelRequestedTimeLabel";
            this._labelRequestedTimeLabel.Size = new System.Drawing.Size(240, 33);
            this._labelRequestedTimeLabel.TabIndex = 49;
            this._labelRequestedTimeLabel.Text = "Gewünschte Uhrzeit:";
            this._labelRequestedTimeLabel.Visible = false;
            // 
            // _topPanel
            // 
            this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topPanel.Location = new System.Drawing.Point(0, 0);
            this._topPanel.Name = "_topPanel";
            this._topPanel.Size = new System.Drawing.Size(1026, 10);
            this._topPanel.TabIndex = 48;
            // 
            // _labelTo
            // 
            this._labelTo.AutoSize = true;
            this._labelTo.BackColor = System.Drawing.Color.Transparent;
            this._labelTo.Font = new System.Drawing.Font("Tahoma", 18F);
            this._labelTo.Location = new System.Drawing.Point(260, 30);
            this._labelTo.Name = "_labelTo";
            this._labelTo.Size = new System.Drawing.Size(42, 29);
            this._labelTo.TabIndex = 44;
            this._labelTo.Text = "bis";
            // 
            // _labelFrom
            // 
            this._labelFrom.AutoSize = true;
            this._labelFrom.BackColor = System.Drawing.Color.Transparent;
            this._labelFrom.Font = new System.Drawing.Font("Tahoma", 18F);
            this._labelFrom.Location = new System.Drawing.Point(50, 30);
            this._labelFrom.Name = "_labelFrom";
            this._labelFrom.Size = new System.Drawing.Size(51, 29);
            this._labelFrom.TabIndex = 43;
            this._labelFrom.Text = "von";
            // 
            // _weekPickerStart
            // 
            this._weekPickerStart.DayFont = new System.Drawing.Font("Tahoma", 35F, System.Drawing.FontStyle.Bold);
            this._weekPickerStart.IsExtended = false;
            this._weekPickerStart.Label = "von:";
            this._weekPickerStart.Location = new System.Drawing.Point(110, 20);
            this._weekPickerStart.MinimumAllowedDate = new System.DateTime(((long)(0)));
            this._weekPickerStart.MonthFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this._weekPickerStart.Name = "_weekPickerStart";
            this._weekPickerStart.SelectedDate = new System.DateTime(2013, 9, 23, 0, 0, 0, 0);
            this._weekPickerStart.ShowEndDate = false;
            this._weekPickerStart.Size = new System.Drawing.Size(120, 70);
            this._weekPickerStart.TabIndex = 42;
            this._weekPickerStart.TopFont = new System.Drawing.Font("Tahoma", 7F);
            this._weekPickerStart.YearFont = new System.Drawing.Font("Tahoma", 10F);
            this._weekPickerStart.DateChanged += new System.EventHandler(this.WeekPickerStartValueChanged);
            // 
            // _weekPickerEnd
            // 
            this._weekPickerEnd.DayFont = new System.Drawing.Font("Tahoma", 35F, System.Drawing.FontStyle.Bold);
            this._weekPickerEnd.IsExtended = false;
            this._weekPickerEnd.Label = "von:";
            this._weekPickerEnd.Location = new System.Drawing.Point(310, 20);
            this._weekPickerEnd.MinimumAllowedDate = new System.DateTime(((long)(0)));
            this._weekPickerEnd.MonthFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this._weekPickerEnd.Name = "_weekPickerEnd";
            this._weekPickerEnd.SelectedDate = new System.DateTime(2013, 9, 23, 0, 0, 0, 0);
            this._weekPickerEnd.ShowEndDate = true;
            this._weekPickerEnd.Size = new System.Drawing.Size(120, 70);
            this._weekPickerEnd.TabIndex = 0;
            this._weekPickerEnd.TopFont = new System.Drawing.Font("Tahoma", 7F);
            this._weekPickerEnd.YearFont = new System.Drawing.Font("Tahoma", 10F);
            this._weekPickerEnd.DateChanged += new System.EventHandler(this.WeekPickerEndValueChanged);
            // 
            // verticalControlSpace1
            // 
            this.verticalControlSpace1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace1.Location = new System.Drawing.Point(190, 100);
            this.verticalControlSpace1.Name = "verticalControlSpace1";
            this.verticalControlSpace1.Size = new System.Drawing.Size(10, 500);
            this.verticalControlSpace1.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.EveryLine;
            this.verticalControlSpace1.TabIndex = 38;
            this.verticalControlSpace1.Text = "verticalControlSpace1";
            // 
            // verticalControlSpace2
            // 
            this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace2.Location = new System.Drawing.Point(390, 100);
            this.verticalControlSpace2.Name = "verticalControlSpace2";
            this.verticalControlSpace2.Size = new System.Drawing.Size(10, 500);
            this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.EveryLine;
            this.verticalControlSpace2.TabIndex = 39;
            this.verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // verticalControlSpace3
            // 
            this.verticalControlSpace3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace3.Location = new System.Drawing.Point(590, 100);
            this.verticalControlSpace3.Name = "verticalControlSpace3";
            this.verticalControlSpace3.Size = new System.Drawing.Size(10, 500);
            this.verticalControlSpace3.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.EveryLine;
            this.verticalControlSpace3.TabIndex = 40;
            this.verticalControlSpace3.Text = "verticalControlSpace3";
            // 
            // verticalControlSpace4
            // 
            this.verticalControlSpace4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace4.Location = new System.Drawing.Point(790, 100);
            this.verticalControlSpace4.Name = "verticalControlSpace4";
            this.verticalControlSpace4.Size = new System.Drawing.Size(10, 500);
            this.verticalControlSpace4.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.EveryLine;
            this.verticalControlSpace4.TabIndex = 41;
            this.verticalControlSpace4.Text = "verticalControlSpace4";
            // 
            // _labelWaitForLoading
            // 
            this._labelWaitForLoading.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelWaitForLoading.Location = new System.Drawing.Point(3, 100);
            this._labelWaitForLoading.Name = "_labelWaitForLoading";
            this._labelWaitForLoading.Size = new System.Drawing.Size(1023, 500);
            this._labelWaitForLoading.TabIndex = 42;
            this._labelWaitForLoading.Text = "Termindaten werden geladen...";
            this._labelWaitForLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _waitAnimationItemsLoading
            // 
            this._waitAnimationItemsLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._waitAnimationItemsLoading.Bordered = false;
            this._waitAnimationItemsLoading.IsSmallAnimation = false;
            this._waitAnimationItemsLoading.Location = new System.Drawing.Point(800, 130);
            this._waitAnimationItemsLoading.Name = "_waitAnimationItemsLoading";
            this._waitAnimationItemsLoading.Size = new System.Drawing.Size(224, 448);
            this._waitAnimationItemsLoading.TabIndex = 35;
            this._waitAnimationItemsLoading.Text = "Bitte warten...";
            this._waitAnimationItemsLoading.Visible = false;
            // 
            // AppointmentSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._labelWaitForLoading);
            this.Controls.Add(this.verticalControlSpace4);
            this.Controls.Add(this.verticalControlSpace3);
            this.Controls.Add(this.verticalControlSpace2);
            this.Controls.Add(this.verticalControlSpace1);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._labelEmptyList);
            this.Controls.Add(this._waitAnimationItemsLoading);
            this.Controls.Add(this._evmeVioListBoxAppointments);
            this.Controls.Add(this._evmeVioListBoxTimeOfDay);
            this.Controls.Add(this._evmeVioListBoxWeekday);
            this.Controls.Add(this._evmeVioListBoxTeamMember);
            this.Controls.Add(this._evmeVioListBoxCategories);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AppointmentSearchForm";
            this.Size = new System.Drawing.Size(1024, 600);
            this.Load += new System.EventHandler(this.AppointmentsOverviewFormLoad);
            this._evmeVioToolPanel.ResumeLayout(false);
            this._evmeVioToolPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Category filter; index 0 is the "None" item, and one selected item there makes the
        /// selection handler call LoadItems.
        /// </summary>
        private EvmeVioListBox _evmeVioListBoxCategories;
        /// <summary>
        /// Weekday filter, the only list the designer sets to MultiExtended; index 0 is the "any"
        /// item.
        /// </summary>
        private EvmeVioListBox _evmeVioListBoxWeekday;
        /// <summary>
        /// Time-of-day filter with its own handler, which only refilters.
        /// </summary>
        private EvmeVioListBox _evmeVioListBoxTimeOfDay;
        /// <summary>
        /// Team member filter; index 0 is the "any" item.
        /// </summary>
        private EvmeVioListBox _evmeVioListBoxTeamMember;
        /// <summary>
        /// Result list of date headers, free slots and joinable appointments, filled by
        /// AddItemsToAppointmentList.
        /// </summary>
        private EvmeVioListBox _evmeVioListBoxAppointments;
        /// <summary>
        /// Shown by LoadItems and hidden when the rows arrive or no search starts.
        /// </summary>
        private WaitAnimation _waitAnimationItemsLoading;
        /// <summary>
        /// Shown when a search finds no rows or cannot start.
        /// </summary>
        private System.Windows.Forms.Label _labelEmptyList;
        private EvmeVioToolBar _evmeVioToolPanel;
        private VerticalControlSpace verticalControlSpace1;
        private VerticalControlSpace verticalControlSpace2;
        private VerticalControlSpace verticalControlSpace3;
        private VerticalControlSpace verticalControlSpace4;
        /// <summary>
        /// End of the range; its SelectedDateEnd, not SelectedDate, bounds loading and rendering,
        /// and its DateChanged starts loads.
        /// </summary>
        private WeekPickerExtended _weekPickerEnd;
        /// <summary>
        /// Start of the range; its DateChanged moves the end picker.
        /// </summary>
        private WeekPickerExtended _weekPickerStart;
        private System.Windows.Forms.Label _labelTo;
        private System.Windows.Forms.Label _labelFrom;
        private System.Windows.Forms.Panel _topPanel;
        private System.Windows.Forms.Label _labelRequestedTime;
        private System.Windows.Forms.Label _labelRequestedTimeLabel;
        /// <summary>
        /// Covers the filter area while a fetch runs; LoadItems shows it and AppointmentsPreLoaded
        /// hides it.
        /// </summary>
        private System.Windows.Forms.Label _labelWaitForLoading;
    }
}

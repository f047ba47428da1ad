/*
 * Provides a user control for finding bookable time slots and existing appointments in a week
 * range, filtered by category, location, team member, weekday and daytime, and for booking several
 * picks at once. Each filter handler updates the shared CurrentSearchParameters and calls
 * RefineSearch. RefineSearch asks AppointmentSearchService for results, groups them per date and
 * team member in SplitByDate, and lists the dates; picking a date fills the appointment list,
 * where free blocks are cut into sliding slots. Clicking a slot moves it into the selection list,
 * clicking it there moves it back, and the booking button saves every selection, handles reminders
 * and raises SearchFinished and AppointmentChanged. ResetSearch must run before any handler,
 * because every handler writes CurrentSearchParameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.Localization;
using Itenso.TimePeriod;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Controls.CalendarControls.ListBox;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public partial class NewAppointmentSearchForm : UserControl
    {
        /// <summary>
        /// Taken from the application singleton once, when the control is constructed;
        /// LoadTeamMember, LoadDaytimes and FilterTeamMembersByLocation read team members and
        /// daytime configuration through it.
        /// </summary>
        private readonly CalendarManager _calendarManager = EvmeVioApplication.Instance.CalendarManager;
        private readonly AttendanceService _attendanceService = new AttendanceService();
        /// <summary>
        /// Filled in the constructor from Monday to Sunday, and read by LoadWeekDays to build the
        /// weekday list, so it must be filled before LoadWeekDays runs.
        /// </summary>
        private readonly Dictionary<DayOfWeek, string> _weekDays = new Dictionary<DayOfWeek, string>();
        /// <summary>
        /// Holds the team members that passed the location filter on the last LoadTeamMember call;
        /// it is cleared and refilled on every location change.
        /// </summary>
        private readonly List<ITeamMember> _loadedTeamMembers = new List<ITeamMember>();
        private List<Category> _loadedCategories = new List<Category>();
        /// <summary>
        /// Backing field of CategoryId. It is separate from CurrentSearchParameters.CategoryId,
        /// which is only written by the category list handler.
        /// </summary>
        private string _categoryId = string.Empty;
        /// <summary>
        /// Stays true until the constructor has run all Load calls; FilterItems returns at once
        /// while it is set.
        /// </summary>
        private bool _isInitializing = true;
        private bool _internalListChange;
        /// <summary>
        /// Date whose results are shown in the appointment list. It persists across searches so
        /// CreateDateItems can select the same date again after new results arrive;
        /// DateTime.MinValue matches no result date.
        /// </summary>
        private DateTime DisplayDate = DateTime.MinValue;
        private DateTime _requestedDateTime;
        private IEnumerable<Appointment> _itemStorage;
        bool _appointmentDataLoaded = false;
        IEnumerable<Appointment> _lastResult = null;
        /// <summary>
        /// Collects every item the user moved from the result list into the selection list;
        /// ResetSearch replaces it with an empty list.
        /// </summary>
        private List<object> SelectedItems;

        private Customer _customer;

        /// <summary>
        /// Construction order matters: InitializeComponent creates the controls, ResetSearch
        /// creates CurrentSearchParameters, and only then do the Load methods change list
        /// selections, which fire handlers that write into those parameters.
        /// </summary>
        public NewAppointmentSearchForm()
        {
            InitializeComponent();
            // The search service is prepared before any handler can reach
            // AppointmentSearchService.Instance.RefineSearch.
            AppointmentSearchService.Instance.InitSearch();

            _topPanel.BackColor = EvmeVioStyle.GetProductColor(GUI.Style.ColorGraduations.Maximum);
            // Must run before the date pickers and lists are set below, because their change
            // handlers write into CurrentSearchParameters, which ResetSearch creates.
            ResetSearch();

            // The start picker opens at the date last memorized by the calendar, and the end
            // picker fifteen days from now; the pickers' DateChanged handlers copy these values
            // into StartDateM and EndDateM.
            _weekPickerStart.SelectedDate = MemorizeCalendarDateService.Instance.LastSelectedCalendarDate;
            _weekPickerEnd.SelectedDate = DateTime.Now.AddDays(15);

            _weekDays.Add(DayOfWeek.Monday, Localization.Common.Weekdays_Monday);
            _weekDays.Add(DayOfWeek.Tuesday, Localization.Common.Weekdays_Tuesday);
            _weekDays.Add(DayOfWeek.Wednesday, Localization.Common.Weekdays_Wednesday);
            _weekDays.Add(DayOfWeek.Thursday, Localization.Common.Weekdays_Thursday);
            _weekDays.Add(DayOfWeek.Friday, Localization.Common.Weekdays_Friday);
            _weekDays.Add(DayOfWeek.Saturday, Localization.Common.Weekdays_Saturday);
            _weekDays.Add(DayOfWeek.Sunday, Localization.Common.Weekdays_Sunday);

            _waitAnimationItemsLoading.Visible = false;

            _labelWaitForLoading.Visible = false;
            _labelWaitForLoading.Text = Localization.Application.AppointmentSearchForm_WaitUntilAppointmentsLoadedMessage;
            labelHintStrictMode.Text = Localization.Application.AppointmentSearchForm_StrictModeHint;
            _labelRequestedTimeLabel.Text = Localization.Application.AppointmentSearchForm_LabelRequestedTime;
            buttonBookSelectedDates.BackColor = EvmeVioStyle.Green;
            buttonBookSelectedDates.ForeColor = Color.White;
            buttonBookSelectedDates.Text = Localization.Application.NewAppointmentSearchForm_BookingButton;

            // Categories are loaded first, so the empty category entry is selected while the other
            // lists fill; with no category, RefineSearch returns at once, so none of the selection
            // changes below starts a search. LoadLocations runs after LoadTeamMember because
            // selecting a location reloads the team member list.
            try
            {
                LoadCategories();
                LoadTeamMember();
                LoadWeekDays();
                LoadDaytimes();
                LoadLocations();
                LoadConfigDetails();
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged and Close is called; _isInitializing is
                // cleared afterwards in both cases.
                log4net.LogManager.GetLogger(this.GetType()).Error(ex);
                Close();
            }
            _isInitializing = false;
        }

        private EditingMode _editingMode;

        /// <summary>
        /// Loads the config details.
        /// </summary>
        private void LoadConfigDetails()
        {
            // The editing mode is read again here, and ResetSearch reads it as well; in Strict
            // mode the hint label is shown, in every other mode it is hidden.
            _editingMode = EvmeVioApplication.Instance.CalendarManager.Configuration.EditingMode;
            if (_editingMode == EditingMode.Strict)
            {
                labelHintStrictMode.Visible = true;
            }
            else
            {
                labelHintStrictMode.Visible = false;
            }
        }

        /// <summary>
        /// Entry 0 of the combo box is always the no-selection item, and one item follows for each
        /// available CRM location, so index i is location c[i-1]. With no locations at all, the box
        /// is disabled and stays on entry 0.
        /// </summary>
        private void LoadLocations()
        {
            _comboBoxLocation.Items.Clear();
            EvmeVio.Application.CustomerRelationManagement.CRMLocation[] c = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();

            _comboBoxLocation.Items.Add(new EvmeVio.Localization.Tools.ComboBoxItem(Localization.Common.NoSelection));

            if (c == null || c.Length == 0)
            {
                _comboBoxLocation.Enabled = false;
                _comboBoxLocation.SelectedIndex = 0;
                return;
            }

            EvmeVio.Application.CustomerRelationManagement.CRMLocation currentLocation = EvmeVioApplication.Instance.CRM.CurrentLocation;
            // Without a current CRM location, entry 0 is selected before the location items are
            // added.
            if (currentLocation == null && _comboBoxLocation.Items.Count > 0)
            {
                _comboBoxLocation.SelectedIndex = 0;
            }

            // LastLocation is static, so the value stored here is shared by every instance of this
            // control and outlives it.
            LastLocation = currentLocation;

            // The location whose Id equals LastLocation.Id becomes the selection; because
            // SelectedIndex is set to the last index at the moment that item is added, the match
            // is selected when it is added. Each selection change fires
            // ComboBoxLocation_SelectedIndexChanged.
            foreach (EvmeVio.Application.CustomerRelationManagement.CRMLocation loc in c)
            {
                _comboBoxLocation.Items.Add(new EvmeVio.Localization.Tools.ComboBoxItem(loc.DisplayName, loc));

                if (LastLocation != null && LastLocation.Id == loc.Id)
                {
                    _comboBoxLocation.SelectedIndex = _comboBoxLocation.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// SearchFinished is raised after booking with the first booked appointment (null when
        /// nothing was booked); AppointmentChanged is raised right after it.
        /// </summary>
        public event EventHandler<AppointmentEventArgs> SearchFinished;
        public event EventHandler AppointmentChanged;

        /// <summary>
        /// The setter first selects the customer's CRM location in the combo box, which can reload
        /// team members and start a new search, and then stores the customer's internal id in the
        /// search parameters.
        /// </summary>
        public Customer Customer { get => _customer;
            set
            {
                SetLocation(value.CRMInformation.CRMLocationId);

                CurrentSearchParameters.CustomerId = value?.Internal.InternalId;
                _customer = value;
            } }

        /// <summary>
        /// The category to search for
        /// </summary>
        public string CategoryId
        {
            // Returns the value last assigned, even if no list entry matched it.
            get
            {
                return _categoryId;
            }

            set
            {
                // The loop picks the first list entry whose Category has this Id and returns;
                // entries without a Category, such as the empty entry, are skipped. With no match,
                // the list selection is left as it was.
                _categoryId = value;

                // select category in list
                foreach (ColorListItem colorItem in _evmeVioListBoxCategories.Items)
                {
                    var category = colorItem.DataObject as Category;

                    if (category == null)
                    {
                        continue;
                    }

                    if (category.Id == _categoryId)
                    {
                        int index = _evmeVioListBoxCategories.Items.IndexOf(colorItem);

                        _evmeVioListBoxCategories.SelectedIndex = index;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the journaled reminder item from the reminder item.
        /// </summary>
        /// <value>
        /// The journaled reminder item.
        /// </value>
        public Application.Reminder.JournaledReminderItemDBObject ReminderItem { get; set; }

        /// <summary>
        /// The requested date and time
        /// </summary>
        public DateTime RequestedDateTime
        {
            get
            {
                return _requestedDateTime;
            }

            set
            {
                _requestedDateTime = value;
                // The label shows the value in the localized short date and time patterns,
                // separated by a space; both requested time labels start hidden and become visible
                // on the first assignment.
                _labelRequestedTime.Text = _requestedDateTime.ToString(LocalizationProperties.LocalizedShortDatePattern + " " + LocalizationProperties.LocalizedShortTimePattern);
                _labelRequestedTimeLabel.Visible = true;
                _labelRequestedTime.Visible = true;
            }
        }

        /// <summary>
        /// Off the UI thread, the getter calls itself again on the UI thread through Invoke and
        /// GetSelectedCategories. It returns null when the primary selection is the empty entry,
        /// whose DataObject is null, which callers treat as no category.
        /// </summary>
        private IEnumerable<Category> SelectedCategories
        {
            get
            {
                if (InvokeRequired)
                {
                    return (IEnumerable<Category>)Invoke(new GetSelectedCategoriesDelegate(GetSelectedCategories));
                }


                if (((ColorListItem)_evmeVioListBoxCategories.SelectedItem)?.DataObject == null)
                {
                    return null;
                }

                // SelectedItems is copied into a typed array so each item's DataObject can be
                // projected and cast to Category.
                var selectedItems = new ColorListItem[_evmeVioListBoxCategories.SelectedItems.Count];
                _evmeVioListBoxCategories.SelectedItems.CopyTo(selectedItems, 0);

                return selectedItems.Select(i => i.DataObject).Cast<Category>();
            }
        }

        /// <summary>
        /// Gets the selected categories.
        /// </summary>
        /// <returns>not null</returns>
        private IEnumerable<Category> GetSelectedCategories()
        {
            return SelectedCategories;
        }

        /// <summary>
        /// Gets the selected team members.
        /// </summary>
        /// <returns>not null</returns>
        private IEnumerable<ITeamMember> GetSelectedTeamMembers()
        {
            return SelectedTeamMembers;
        }

        /// <summary>
        /// Retrieves a list of team members, depending on their selection
        /// </summary>
        private IEnumerable<ITeamMember> SelectedTeamMembers
        {
            // Same pattern as SelectedCategories: marshalled to the UI thread through Invoke, null
            // when the "any" entry (DataObject null) is the primary selection, otherwise the Data
            // objects of all selected entries cast to ITeamMember.
            get
            {
                if (InvokeRequired)
                {
                    return (IEnumerable<ITeamMember>)Invoke(new GetSelectedTeamMembersDelegate(GetSelectedTeamMembers));
                }

                TextListItem textListItem = _evmeVioListBoxTeamMember.SelectedItem as TextListItem;
                if (textListItem?.DataObject == null)
                {
                    return null;
                }

                var selectedItems = new TextListItem[_evmeVioListBoxTeamMember.SelectedItems.Count];
                _evmeVioListBoxTeamMember.SelectedItems.CopyTo(selectedItems, 0);

                return selectedItems.Select(i => i.DataObject).Cast<ITeamMember>();
            }
        }

        /// <summary>
        /// Gets the selected Day of week.
        /// </summary>
        /// <returns>not null</returns>
        private IEnumerable<DayOfWeek> GetSelectedDaysOfWeek()
        {
            return SelectedDaysOfWeek;
        }

        /// <summary>
        /// Retrieves the day of the week if the selection was narrowed
        /// </summary>
        public IEnumerable<DayOfWeek> SelectedDaysOfWeek
        {
            // Marshalled to the UI thread like the other selection getters. Null means the "any"
            // entry is the primary selection; otherwise every selected weekday entry is returned,
            // since the weekday list allows extended multi-selection.
            get
            {
                if (InvokeRequired)
                {
                    return (IEnumerable<DayOfWeek>)Invoke(new GetSelectedDaysOfWeekDelegate(GetSelectedDaysOfWeek));
                }

                WeekdayListItem weekdayItem = _evmeVioListBoxWeekday.SelectedItem as WeekdayListItem;
                if (weekdayItem?.DataObject == null)
                {
                    return null;
                }

                var selectedItems = new WeekdayListItem[_evmeVioListBoxWeekday.SelectedItems.Count];
                _evmeVioListBoxWeekday.SelectedItems.CopyTo(selectedItems, 0);

                return selectedItems.Select(i => i.DataObject).Cast<DayOfWeek>();
            }
        }

        /// <summary>
        /// Sets the selected day of week.
        /// </summary>
        /// <param name="dayOfWeek">The day of week.</param>
        public void SetSelectedDayOfWeek(DayOfWeek dayOfWeek)
        {
            // Selects the first weekday entry whose DataObject equals the given day; the "any"
            // entry, whose DataObject is null, never matches. An unmatched day leaves the
            // selection unchanged.
            foreach (object item in _evmeVioListBoxWeekday.Items)
            {
                WeekdayListItem weekdayItem = item as WeekdayListItem;
                if (dayOfWeek == (DayOfWeek?)weekdayItem?.DataObject)
                {
                    _evmeVioListBoxWeekday.SelectedItem = weekdayItem;
                    return;
                }
            }
        }

        /// <summary>
        /// Gets the selected daytime.
        /// </summary>
        /// <returns>not null</returns>
        private Daytime GetSelectedDaytime()
        {
            return SelectedDaytime;
        }

        /// <summary>
        /// Sets the daytime
        /// </summary>
        public Daytime SelectedDaytime
        {
            // Returns the Daytime attached to the selected entry, or null when nothing is selected
            // or the entry holds no Daytime; off the UI thread the read is marshalled through
            // Invoke.
            get
            {
                if (InvokeRequired)
                {
                    return (Daytime)Invoke(new GetSelectedDaytimeDelegate(GetSelectedDaytime));
                }

                var selectedItem = _evmeVioListBoxTimeOfDay.SelectedItem as ImageTextListItem;
                return selectedItem?.DataObject as Daytime;
            }

            set
            {
                // A null assignment is ignored instead of clearing the selection.
                if (value == null)
                {
                    return;
                }

                foreach (object item in _evmeVioListBoxTimeOfDay.Items)
                {
                    if (item is ImageTextListItem)
                    {
                        ImageTextListItem daytimeItem = item as ImageTextListItem;

                        // DataObject is typed as object, so this is a reference comparison: only
                        // the same Daytime instance that LoadDaytimes placed in the list matches,
                        // not an equal copy.
                        if (daytimeItem.DataObject == value)
                        {
                            _evmeVioListBoxTimeOfDay.SelectedItem = daytimeItem;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the start date of the search period.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // A stored date in the past is replaced by today's date at 00:00. For example, if
                // StartDateM is yesterday, the result is DateTime.Now.Date; a future date is
                // returned unchanged.
                return StartDateM >= DateTime.Now ? StartDateM : DateTime.Now.Date;
            }

            set
            {
                // _noEvent is raised while the picker is set, so WeekPickerStartValueChanged
                // ignores the change; the unclamped value goes into both
                // CurrentSearchParameters.StartDate and StartDateM, and no search is started.
                _noEvent = true;
                _weekPickerStart.SelectedDate = value;
                CurrentSearchParameters.StartDate = value;
                StartDateM = value;
                _noEvent = false;
                StartDateM = value;
            }
        }

        /// <summary>
        /// Retrieves the end date for the search period
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                // Clamped like StartDate: an end earlier than now becomes today's date at 00:00.
                return EndDateM >= DateTime.Now ? EndDateM : DateTime.Now.Date;
            }

            set
            {
                // The picker update is muted through _noEvent; the unclamped value is written to
                // CurrentSearchParameters.EndDate and EndDateM, and unlike
                // WeekPickerEndValueChanged, no seven days are added.
                _noEvent = true;
                _weekPickerEnd.SelectedDate = value;
                CurrentSearchParameters.EndDate = value;
                EndDateM = value;
                _noEvent = false;
                EndDateM = value;
            }
        }

        /// <summary>
        /// Gets or sets the last location.
        /// </summary>
        /// <value>The last location.</value>
        public static CRMLocation LastLocation { get; private set; }

        /// <summary>
        /// Retrieves the parameters of the last search
        /// </summary>
        public AppointmentSearchParameters CurrentSearchParameters { get; private set; }

        /// <summary>
        /// This method allows you to fix the control to a single category
        /// </summary>
        public string LockCategoryId
        {
            // Empty ids, unknown ids and inactive categories are ignored. Otherwise the category
            // is selected through CategoryId, and the category list is then replaced by a single
            // entry for that category, so the empty entry and all other categories are no longer
            // offered.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                Category category = EvmeVioApplication.Instance.CalendarManager.GetCategory(value);
                if (category == null || !category.IsActive)
                {
                    return;
                }

                CategoryId = value;

                _evmeVioListBoxCategories.Items.Clear();
                var categoryItem = new ColorListItem(category.Color, category.Title, category);
                _evmeVioListBoxCategories.Items.Add(categoryItem);
                _evmeVioListBoxCategories.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Close the current View
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Loads the categories.
        /// </summary>
        private void LoadCategories()
        {
            // Only active categories from the visible set are kept, and of those only categories
            // with IsFixedParticipants get a list entry. Entry 0 is always CategoryEmptyItem with
            // a null Data object, and it is selected at the end, which leaves the result lists
            // disabled until a real category is picked.
            _loadedCategories = AppointmentTypeConfiguration.StaticInstance.GetVisibleCategories(true).Where(c => c.IsActive).ToList();
            _evmeVioListBoxCategories.Items.Clear();
            CategoryEmptyItem = new ColorListItem(Color.Black, Localization.Common.None, null);
            _evmeVioListBoxCategories.Items.Add(CategoryEmptyItem);

            foreach (Category category in _loadedCategories)
            {
                if (category.IsFixedParticipants)
                {
                    var categoryItem = new ColorListItem(category.Color, category.Title, category);
                    _evmeVioListBoxCategories.Items.Add(categoryItem);
                }
            }

            _evmeVioListBoxCategories.SelectedIndex = 0;
        }

        /// <summary>
        /// Referenced by EvmeVioListBoxCategoriesSelectedIndexChanged to recognize the empty entry
        /// by reference, not by text.
        /// </summary>
        ColorListItem CategoryEmptyItem;

        /// <summary>
        /// Load the team member to a collection and filer them with current location
        /// </summary>
        private void LoadTeamMember()
        {
            // The list is rebuilt from scratch: a "any" entry with null Data first, then one entry
            // per team member that passed the location filter, labelled with the shortened first
            // name. Selecting entry 0 resets the team member filter to any.
            _loadedTeamMembers.Clear();
            _loadedTeamMembers.AddRange(FilterTeamMembersByLocation());
            _evmeVioListBoxTeamMember.Items.Clear();

            var anyMember = new TextListItem(Localization.Common.Any, null);
            _evmeVioListBoxTeamMember.Items.Add(anyMember);

            foreach (ITeamMember teamMember in _loadedTeamMembers)
            {
                var memberItem = new TextListItem(ApplicationHelperTools.GetShortenedFirstName(teamMember.DisplayName), teamMember);
                _evmeVioListBoxTeamMember.Items.Add(memberItem);
            }

            _evmeVioListBoxTeamMember.SelectedIndex = 0;
        }

        /// <summary>
        /// Filters the team members by location.
        /// </summary>
        private IEnumerable<ITeamMember> FilterTeamMembersByLocation()
        {
            // && binds tighter than ||, so a member is kept when both the search location and the
            // member's location are empty, or when the two ids are equal. Example: with no search
            // location, a member without a location is kept and one with location "A" is dropped;
            // with search location "A", only members with "A" are kept.
            return _calendarManager.VisibleTeamMembers
                .Where(t => string.IsNullOrEmpty(CurrentSearchParameters.CRMLocationId) && string.IsNullOrEmpty(t.CRMLocationId) || t.CRMLocationId == CurrentSearchParameters.CRMLocationId);
        }

        /// <summary>
        /// Load the week days to choose
        /// </summary>
        private void LoadWeekDays()
        {
            // Each weekday entry shows the first two characters of the localized day name, so a
            // name such as Monday is shown as Mo; a name shorter than two characters would make
            // Substring throw. The leading "any" entry carries null as its Data object.
            _evmeVioListBoxWeekday.Items.Clear();
            var anyWeekday = new WeekdayListItem(string.Empty, Localization.Common.Any, null);
            _evmeVioListBoxWeekday.Items.Add(anyWeekday);

            foreach (KeyValuePair<DayOfWeek, string> day in _weekDays)
            {
                var weekdayItem = new WeekdayListItem(day.Value.Substring(0, 2), String.Empty, day.Key);
                _evmeVioListBoxWeekday.Items.Add(weekdayItem);
            }

            _evmeVioListBoxWeekday.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the daytimes.
        /// </summary>
        private void LoadDaytimes()
        {
            // One entry per configured daytime; a daytime without an image title gets a blank 64
            // by 64 bitmap instead of an icon. With no daytimes the list stays empty and
            // SelectedDaytime returns null.
            _evmeVioListBoxTimeOfDay.Items.Clear();

            foreach (Daytime dayTime in _calendarManager.Configuration.DefaultConfig.Daytimes)
            {
                var dayTimeItem = new ImageTextListItem(null, dayTime.Title, dayTime)
                {
                    NoImageIcon = !string.IsNullOrEmpty(dayTime.ImageTitle) ? GUITools.GetImage("internal::" + dayTime.ImageTitle, false) : new Bitmap(64, 64),
                };

                _evmeVioListBoxTimeOfDay.Items.Add(dayTimeItem);
            }

            if (_evmeVioListBoxTimeOfDay.Items.Count > 0)
            {
                _evmeVioListBoxTimeOfDay.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Filtert die ResultItems 
        /// </summary>
        private void FilterItems()
        {
            // Runs on the UI thread, re-posting itself through Invoke when called from another
            // thread, and does nothing while the constructor is still loading lists.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(FilterItems));
                return;
            }

            if (_isInitializing)
            {
                return;
            }

            try
            {
                
                // Builds a fresh parameter set from the current control state instead of
                // CurrentSearchParameters; the location comes from the CRM's current location
                // rather than from the combo box, and only the first selected category and team
                // member are used.
                AppointmentSearchParameters param = new AppointmentSearchParameters()
                {
                    CategoryId = SelectedCategories?.FirstOrDefault()?.Id,
                    CRMLocationId = EvmeVioApplication.Instance.CRM?.CurrentLocation?.Id,
                    CustomerId = Customer?.Internal.InternalId,
                    EndDate = EndDate,
                    StartDate = StartDate,
                    TeamMemberId = SelectedTeamMembers?.FirstOrDefault()?.TeamMemberId,
                };

                // A daytime with the id "all", like no daytime at all, means no restriction to a
                // time of day.
                if (SelectedDaytime == null || SelectedDaytime?.Id == "all")
                {
                    param.DayTime = null;
                }
                else
                {
                    param.DayTime = SelectedDaytime;
                }

                // Weekdays are only set when at least one concrete day is selected; otherwise the
                // property keeps its default.
                if (SelectedDaysOfWeek != null && SelectedDaysOfWeek.Count() > 0)
                {
                    param.Weekdays = new List<DayOfWeek>();
                    param.Weekdays.AddRange(SelectedDaysOfWeek);
                }

                AppointmentSearchService.Instance.RefineSearch(param);
            }
            catch (Exception ex)
            {
                // Errors in this refinement are only logged, not shown to the user.
                log4net.LogManager.GetLogger(typeof(NewAppointmentSearchForm)).Error(ex.ToString());
            }
        }

        /// <summary>
        /// Filters the category.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="selectedCategories">The selected categories.</param>
        /// <returns></returns>
        private IEnumerable<Appointment> FilterCategory(IEnumerable<Appointment> result,
            IEnumerable<Category> selectedCategories)
        {
            // Uses the first currently selected category; when that category has no participants,
            // the result is passed through unchanged, otherwise only appointments of that category
            // are kept.
            Category selectedCategory = SelectedCategories.FirstOrDefault();

            if (!selectedCategory.HasParticipants)
            {
                return result;
            }

            result = result.Where(it => it.CategoryId == selectedCategory.Id);
            return  result;
        }

        /// <summary>
        /// Checks, if the given resource id is available in the given time range
        /// </summary>
        /// <returns>true, if resource is available</returns>
        private bool IsResourceAvailable(string resourceId, DateTime begin, DateTime end,
            string appointmentId, string iterationTemplateId)
        {
            // Inverts ResourceService.IsResourceOccupied for the given range, so true means the
            // resource has no conflicting booking in it.
            return !ResourceService.IsResourceOccupied(resourceId, begin, end, appointmentId, iterationTemplateId);
        }

       

        /// <summary>
        /// Enables or disables controls
        /// </summary>
        /// <param name="enabled">Enabled</param>
        private void SetControlActivation(bool enabled)
        {
            // Marshals itself to the UI thread when needed, then toggles the two date pickers and
            // the four filter lists; the result and selection lists are not touched here.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate { SetControlActivation(enabled); }));
                return;
            }

            _weekPickerStart.Enabled = enabled;
            _weekPickerEnd.Enabled = enabled;
            _evmeVioListBoxCategories.Enabled = enabled;
            _evmeVioListBoxTeamMember.Enabled = enabled;
            _evmeVioListBoxWeekday.Enabled = enabled;
            _evmeVioListBoxTimeOfDay.Enabled = enabled;
        }

        private AppointmentCustomerRelation CreateReminderParticipant(Appointment selectedAppointment)
        {
            // Pairs the current Customer with the appointment and attaches ReminderItem when one
            // is set, so saving the participant can link the appointment to that reminder.
            AppointmentCustomerRelation participant = new AppointmentCustomerRelation(Customer,
                                                                                         selectedAppointment);
            if (ReminderItem != null)
            {
                participant.ReminderItem = ReminderItem;
            }

            return participant;
        }
        #region Controll-Events

        private void SetLocation(string cRMLocationId)
        {
            // An empty id falls back to the no-selection entry. Otherwise only items whose exact
            // type is ComboBoxItem and that carry a CRMLocation are compared by Id; an id with no
            // matching location also falls back to entry 0.
            if (string.IsNullOrEmpty(cRMLocationId))
            {
                _comboBoxLocation.SelectedIndex = 0;
                return;
            }

            foreach (object item in _comboBoxLocation.Items)
            {
                if (item.GetType() == typeof(EvmeVio.Localization.Tools.ComboBoxItem))
                {
                    if (((EvmeVio.Localization.Tools.ComboBoxItem)item).DataObject != null)
                    {
                        if (((CRMLocation)((EvmeVio.Localization.Tools.ComboBoxItem)item).DataObject).Id == cRMLocationId)
                        {
                            _comboBoxLocation.SelectedItem = item;
                            return;
                        }
                    }
                }
            }
            _comboBoxLocation.SelectedIndex = 0;
        }

        private void ComboBoxLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's Data object is cast to CRMLocation; with no selected item the
            // location becomes null. The result is stored in the static LastLocation and as the
            // search location id.
            CRMLocation crmLoc = (_comboBoxLocation.SelectedItem != null ? (CRMLocation)((EvmeVio.Localization.Tools.ComboBoxItem)_comboBoxLocation.SelectedItem).DataObject : null);
            LastLocation = crmLoc;
            CurrentSearchParameters.CRMLocationId = (crmLoc == null ? null : crmLoc.Id);
            // Team members are reloaded for the new location, which resets the member list to
            // "any"; the team member handler is then called directly so TeamMemberId matches the
            // rebuilt list before the search runs.
            LoadTeamMember();
            EvmeVioListBoxTeamMember_SelectedIndexChanged(sender, e);
            RefineSearch();
        }

        /// <summary>
        /// Medos the check list box time of day selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void EvmeVioListBoxTimeOfDaySelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing daytime or one with the id "all" clears the restriction; any other daytime
            // is stored in the parameters and later used by LimitToDayTime to clip free blocks.
            if (SelectedDaytime == null || SelectedDaytime?.Id == "all")
            {
                CurrentSearchParameters.DayTime = null;
            }
            else
            {
                CurrentSearchParameters.DayTime = SelectedDaytime;
            }
            RefineSearch();
        }

        /// <summary>
        /// _noEvent mutes the picker handlers while StartDate or EndDate are set from code.
        /// StartDateM and EndDateM hold the raw picker values; the StartDate and EndDate getters
        /// clamp them to today when they are in the past.
        /// </summary>
        bool _noEvent;
        DateTime StartDateM;
        DateTime EndDateM;

        /// <summary>
        /// Handles the ValueChanged event of the weekPickerStart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void WeekPickerStartValueChanged(object sender, EventArgs e)
        {
            if (_noEvent)
            {
                return;
            }

            // The raw picker date is stored, but the search receives the clamped StartDate, so a
            // start in the past searches from today.
            StartDateM = _weekPickerStart.SelectedDate;
            CurrentSearchParameters.StartDate = StartDate;
            RefineSearch();
        }

        /// <summary>
        /// Handles the ValueChanged event of the weekPickerEnd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void WeekPickerEndValueChanged(object sender, EventArgs e)
        {
            if (_noEvent)
            {
                return;
            }

            //The end date must always be evaluated up to 0:00:00 o'clock next day
            EndDateM = _weekPickerEnd.SelectedDate.AddDays(7);
            CurrentSearchParameters.EndDate = EndDate;
            RefineSearch();
        }

        /// <summary>
        /// Handles the OnSelectedIndexChanged event of the evmeVioListBoxTeamMember control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void EvmeVioListBoxTeamMember_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected team member's id is used; the "any" entry gives null, which
            // leaves the search unrestricted by team member.
            CurrentSearchParameters.TeamMemberId = SelectedTeamMembers?.FirstOrDefault()?.TeamMemberId;
            RefineSearch();
        }

        /// <summary>
        /// Handles the OnSelectedIndexChanged event of the evmeVioListBoxWeekday control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void EvmeVioListBoxWeekday_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the primary SelectedItem is used, so even with several weekdays highlighted,
            // the search gets a list with one day; the "any" entry (null Data) sets Weekdays to
            // null.
            object selectedItem = _evmeVioListBoxWeekday.SelectedItem;

            if (selectedItem != null && ((WeekdayListItem)selectedItem).DataObject != null)
            {
                DayOfWeek selectedWd = (DayOfWeek)((WeekdayListItem)selectedItem).DataObject;
                CurrentSearchParameters.Weekdays = new List<DayOfWeek>()
                {
                  selectedWd
                };
            }
            else
            {
                CurrentSearchParameters.Weekdays = null;
            }
            RefineSearch();
        }

        /// <summary>
        /// Handles the OnSelectedIndexChanged event of the evmeVioListBoxCategories control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void EvmeVioListBoxCategoriesSelectedIndexChanged(object sender, EventArgs e)
        {
            // The empty entry yields a null CategoryId, so RefineSearch returns without searching,
            // and the result, date, filter and selection lists are disabled; any real category
            // enables them again.
            CurrentSearchParameters.CategoryId = SelectedCategories?.FirstOrDefault()?.Id;

            if (_evmeVioListBoxCategories.SelectedItem == CategoryEmptyItem)
            {
                _evmeVioListBoxAppointments.Enabled = _evmeVioListBoxDates.Enabled = _evmeVioListBoxTeamMember.Enabled =
                      _evmeVioListBoxTimeOfDay.Enabled = _evmeVioListBoxWeekday.Enabled = _evmeVioListBox_SelectedAppointments.Enabled = false;
            }
            else
            {
                _evmeVioListBoxAppointments.Enabled = _evmeVioListBoxDates.Enabled = _evmeVioListBoxTeamMember.Enabled =
             _evmeVioListBoxTimeOfDay.Enabled = _evmeVioListBoxWeekday.Enabled = _evmeVioListBox_SelectedAppointments.Enabled = true;
            }

            // For a real category, the standard duration from the search service becomes the slot
            // length that SplitFreetimeBlock uses through GetDuration.
            if (!string.IsNullOrEmpty(CurrentSearchParameters.CategoryId))
            {
                CurrentSearchParameters.AppointmentDuration = AppointmentSearchService.Instance.GetStandardDuration(CurrentSearchParameters.CategoryId);
            }

           

            RefineSearch();
        }

        #endregion

        #region Filtering and Searching

        /// <summary>
        /// Resets, for example, all internal states and parameters.
        /// </summary>
        private void ResetSearch()
        {
            // Besides creating a new CurrentSearchParameters, this clears the selection list and
            // SelectedItems and sets DateSortedSearchResults to null. StrictMode follows the
            // configured editing mode, which makes the search keep to existing bookable
            // appointments.
            _waitAnimationItemsLoading.Visible = true;
            _evmeVioListBoxAppointments.Enabled = _evmeVioListBoxDates.Enabled = _evmeVioListBoxTeamMember.Enabled =
                _evmeVioListBoxTimeOfDay.Enabled = _evmeVioListBoxWeekday.Enabled = _evmeVioListBox_SelectedAppointments.Enabled = false;
            _labelEmptyListOrSelectedDate.Text = Localization.Application.NewAppointmentSearchForm_NoAppointmentsFound;

            CurrentSearchParameters = new AppointmentSearchParameters();

            _editingMode = EvmeVioApplication.Instance.CalendarManager.Configuration.EditingMode;
            CurrentSearchParameters.StrictMode = _editingMode == EditingMode.Strict;

            DateSortedSearchResults = null;
            SelectedItems = new List<object>();
            _evmeVioListBox_SelectedAppointments.Items.Clear();
            RefrehNumberOfSelectedAppointments();
            _waitAnimationItemsLoading.Visible = false;
        }

        /// <summary>
        /// Refines the search.
        /// </summary>
        private void RefineSearch()
        {
            // Without a category no search runs. Otherwise the wait animation is shown, the
            // service result is grouped by date and the date list is rebuilt. On error, the
            // animation and wait cursor are reset and the exception is logged, leaving the
            // previous lists in place.
            LogParameters();
            var resetCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (string.IsNullOrEmpty(CurrentSearchParameters.CategoryId)) return;

            try
            {
                // hide and show wait animation
                _waitAnimationItemsLoading.Visible = true;
                UseWaitCursor = true;

                var results = AppointmentSearchService.Instance.RefineSearch(CurrentSearchParameters);

              
                DateSortedSearchResults = SplitByDate(results);
                FillResultDates(DateSortedSearchResults);
                _waitAnimationItemsLoading.Visible = false;
                UseWaitCursor = false;

                Cursor.Current = resetCursor;
            }
            catch (Exception ex)
            {
                _waitAnimationItemsLoading.Visible = false;

                Cursor.Current = resetCursor;
                UseWaitCursor = false;
                log4net.LogManager.GetLogger(typeof(NewAppointmentSearchForm)).Error(ex.ToString());
            }
        }

        private void LogParameters()
        {
        }

        /// <summary>
        /// This stores the search results by date and (search) result items
        /// </summary>
        private Dictionary<DateTime, List<AppointmentSearchResult>> DateSortedSearchResults;

        /// <summary>
        /// Groups results per calendar date and, within a date, into one new
        /// AppointmentSearchResult per team member. Zero-length booking times are skipped, and a
        /// period is filed only under its start date. Example: member M with times Mon 09–10, Mon
        /// 14–15 and Tue 08–09 plus an appointment on Tuesday gives Mon to [M: two times] and Tue
        /// to [M: one time, one appointment].
        /// </summary>
        private Dictionary<DateTime, List<AppointmentSearchResult>> SplitByDate(List<AppointmentSearchResult> searchResults)
        {
            var dict = new Dictionary<DateTime, List<AppointmentSearchResult>>();

            foreach (AppointmentSearchResult searchresult in searchResults)
            {
                //get dates of searchresult times
                foreach (ITimePeriod time in searchresult.BookingTimes)
                {
                    if (time.Duration.Ticks == 0)
                    {
                        continue;
                    }

                    if (!dict.ContainsKey(time.Start.Date))
                    {
                        dict.Add(time.Start.Date, new List<AppointmentSearchResult>()
                        {
                            new AppointmentSearchResult(searchresult.TeamMemberId, new List<Appointment>(), new TimePeriodCollection())
                        });
                    }

                    // A date can already exist for another team member, so each member gets its
                    // own result entry inside the date, created the first time one of its times
                    // lands on that date.
                    if (!dict[time.Start.Date].Any(r => r.TeamMemberId == searchresult.TeamMemberId))
                    {
                        dict[time.Start.Date].Add(new AppointmentSearchResult(searchresult.TeamMemberId, new List<Appointment>(), new TimePeriodCollection()));
                    }
                    dict[time.Start.Date].First(r => r.TeamMemberId == searchresult.TeamMemberId).BookingTimes.Add(time);
                }

                //get the dates of the appointments
                foreach (Appointment app in searchresult.Appointments)
                {
                    // Appointments are keyed by the date of ActualBegin and added to the same
                    // per-member entry as that member's free times on that date; the appointment
                    // objects themselves are shared with the service result, but the lists holding
                    // them are new.
                    if (!dict.ContainsKey(app.ActualBegin.Date))
                    {
                        dict.Add(app.ActualBegin.Date, new List<AppointmentSearchResult>()
                        {
                            new AppointmentSearchResult(searchresult.TeamMemberId, new List<Appointment>(), new TimePeriodCollection())
                        });
                    }

                    if (!dict[app.ActualBegin.Date].Any(r => r.TeamMemberId == searchresult.TeamMemberId))
                    {
                        dict[app.ActualBegin.Date].Add(new AppointmentSearchResult(searchresult.TeamMemberId, new List<Appointment>(), new TimePeriodCollection()));
                    }
                    dict[app.ActualBegin.Date].First(r => r.TeamMemberId == searchresult.TeamMemberId).Appointments.Add(app);
                }
            }
            return dict;
        }

        private void FillResultDates(Dictionary<DateTime, List<AppointmentSearchResult>> dateSortedSearchResults)
        {
            _evmeVioListBoxAppointments.Items.Clear();
            CreateDateItems(dateSortedSearchResults);
        }

        /// <summary>
        /// One date entry per dictionary key. If a key equals DisplayDate, that entry is selected
        /// again, which fires the date list handler and refills the appointment list. Otherwise the
        /// label asks for a date choice, or reports no results when the dictionary is empty.
        /// </summary>
        private void CreateDateItems(Dictionary<DateTime, List<AppointmentSearchResult>> dateSortedSearchResults)
        {
            _evmeVioListBoxDates.Items.Clear();
            foreach (DateTime date in dateSortedSearchResults.Keys)
            {
                _evmeVioListBoxDates.Items.Add(new AppointmentSearchDateItem()
                {
                    Day = date.Date
                });

                if (DisplayDate.Date == date.Date)
                {
                    _evmeVioListBoxDates.SelectedIndex = _evmeVioListBoxDates.Items.Count - 1;
                }
            }

            if (_evmeVioListBoxDates.SelectedIndex == -1 && _evmeVioListBoxDates.Items.Count > 0)
            {
                _labelEmptyListOrSelectedDate.Text = Localization.Application.NewAppointmentSearchForm_SelectDate;
            }

            if (_evmeVioListBoxDates.SelectedIndex == -1 && _evmeVioListBoxDates.Items.Count == 0)
            {
                _labelEmptyListOrSelectedDate.Text = Localization.Application.NewAppointmentSearchForm_NoAppointmentsFound;
            }
            this.DateSortedSearchResults = dateSortedSearchResults;
        }

        private static AppointmentSearchListItem AppointmentItem(Appointment appointment, AppointmentSearchResult containingSearchResult)
        {
            // The back pointer is the per-date result built by SplitByDate; the selection handlers
            // remove the appointment from it and add it back, which controls whether
            // FillResultForDate lists it again.
            return new AppointmentSearchListItem
            {
                Appointment = appointment,
                DrawBottomLine = true,
                SearchResultBackPointer = containingSearchResult,
                IsAppointment = true
            };
        }

        private AppointmentSearchListItem FreetimeBlockItem(string teamMemberId, ITimePeriod freeTimeBlock, string categoryId, string resourceId)
        {
            // Builds an unsaved Appointment that only stands for a free slot, titled as a free
            // area and placed at the search location; IsAppointment false tells the booking code
            // to fill in category, resource, title and location before saving.
            Appointment apt = new Appointment
            {
                Title = Localization.Application.Appointment_StateFreeArea,
                Begin = freeTimeBlock.Start,
                End = freeTimeBlock.End,
                TeamMemberId = teamMemberId,
                IsFinished = false,
                LockedByUser = string.Empty,
                CategoryId = categoryId,
                ResourceId = resourceId,
                CRMLocationId = CurrentSearchParameters.CRMLocationId
            };

            return new AppointmentSearchListItem
            {
                Appointment = apt,
                CategoryId = categoryId,
                ResourceId = resourceId,
                DrawBottomLine = true,
                IsAppointment = false
            };
        }

        /// <summary>
        /// Loads the list box.
        /// </summary>
        private void EvmeVioListBoxDates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, the label asks for a date; otherwise the chosen day becomes
            // DisplayDate and its date is shown in the label before the list is filled.
            _evmeVioListBoxAppointments.Items.Clear();

            if (_evmeVioListBoxDates.SelectedItem == null)
            {
                _labelEmptyListOrSelectedDate.Text = Localization.Application.NewAppointmentSearchForm_SelectDate;
                //show select date label
                return;
            }

            //get selected date from the datelistbox
            DisplayDate = ((AppointmentSearchDateItem)_evmeVioListBoxDates.SelectedItem).Day;
            _labelEmptyListOrSelectedDate.Text = DisplayDate.ToString(LocalizationProperties.LocalizedShortDatePattern);

            // A date without an entry in the grouped results leaves the list empty and shows
            // either the no-results or the select-a-date text, depending on whether any dates are
            // listed.
            if (!DateSortedSearchResults.ContainsKey(DisplayDate.Date))
            {
                if (_evmeVioListBoxDates.Items.Count == 0)
                {
                    _labelEmptyListOrSelectedDate.Text = Localization.Application.NewAppointmentSearchForm_NoAppointmentsFound;
                }
                else
                {
                    _labelEmptyListOrSelectedDate.Text = Localization.Application.NewAppointmentSearchForm_SelectDate;
                }

                //show select date label
                return;
            }

            FillResultForDate(DisplayDate.Date);
        }

        private void FillResultForDate(DateTime date)
        {
            // The category comes from the search parameters; its Id and AllowedResourceIds are
            // used for every free-slot item. For each team member on the date, free slots are
            // listed first, then that member's existing appointments.
            Category category = EvmeVioApplication.Instance.CalendarManager.GetCategory(CurrentSearchParameters.CategoryId);

            _evmeVioListBoxAppointments.Items.Clear();

            if (!DateSortedSearchResults.ContainsKey(date))
            {
                return;
            }

            foreach (AppointmentSearchResult searchresult in DateSortedSearchResults[date])
            {
                foreach (ITimePeriod freeBlock in searchresult.BookingTimes)
                {
                    AppointmentSearchListItem[] freeBlockSearchItems = ProcessFreetimeBlocks(searchresult.TeamMemberId, freeBlock, category.Id, category.AllowedResourceIds).ToArray();
                    _evmeVioListBoxAppointments.Items.AddRange(freeBlockSearchItems);
                }

                foreach (Appointment appointment in searchresult.Appointments)
                {
                    _evmeVioListBoxAppointments.Items.Add(AppointmentItem(appointment, searchresult));
                }
            }
        }

        private List<AppointmentSearchListItem> ProcessFreetimeBlocks(string teamMemberId,
            ITimePeriod freeTimeBlock, string categoryId, List<string> allowedResources)
        {
            // Free blocks are first clipped to the selected daytime; a block that falls outside it
            // comes back with zero length and gives no items.
            freeTimeBlock = LimitToDayTime(freeTimeBlock, CurrentSearchParameters.DayTime);

            if (freeTimeBlock.Duration.TotalMinutes == 0)
            {
                //sometimes, limit to day time may return empty blocks.
                return new List<AppointmentSearchListItem>();
            }

            return SplitFreetimeBlock(teamMemberId, freeTimeBlock, categoryId, allowedResources);
        }

        private List<AppointmentSearchListItem> SplitFreetimeBlock(string teamMemberId, ITimePeriod freeTimeBlock,
            string categoryId, List<string> allowedResources)
        {
            List<AppointmentSearchListItem> items = new List<AppointmentSearchListItem>();

            // Blocks shorter than 30 minutes are offered as one slot covering the whole block,
            // with the first free resource for that exact range.
            if (freeTimeBlock.Duration.TotalMinutes < 30)
            {
                return new List<AppointmentSearchListItem>
                {
                    FreetimeBlockItem(teamMemberId, freeTimeBlock, categoryId,
                        AppointmentSearchService.Instance.GetFirstFreeResourceFromCache(
                            categoryId, allowedResources, freeTimeBlock.Start, freeTimeBlock.End))
                };
            }

            // A window of GetDuration() length slides through the block in 15-minute steps while
            // its end stays within the block. Example: block 09:00–10:30 with 45 minutes gives
            // 09:00–09:45, 09:15–10:00, 09:30–10:15 and 09:45–10:30; a 60-minute length in a
            // 09:00–09:40 block gives no slots.
            DateTime t = freeTimeBlock.Start;
            DateTime anchor = t.Add(GetDuration());

            while (anchor <= freeTimeBlock.End)
            {
                items.Add(FreetimeBlockItem(teamMemberId, new TimeBlock(t, anchor), categoryId,
                    AppointmentSearchService.Instance.GetFirstFreeResourceFromCache(categoryId, allowedResources, t, anchor)));

                t = t.AddMinutes(15);
                anchor = anchor.AddMinutes(15);
            }

            return items;
        }

        private TimeSpan GetDuration()
        {
            // A positive duration in the search parameters wins; otherwise the category's default
            // duration is used, which requires CategoryId to name an existing category.
            if (CurrentSearchParameters.AppointmentDuration.Ticks > 0)
            {
                return CurrentSearchParameters.AppointmentDuration;
            }

            return EvmeVioApplication.Instance.CalendarManager.GetCategory(CurrentSearchParameters.CategoryId).DefaultDuration;
        }

        private ITimePeriod LimitToDayTime(ITimePeriod freeTimeBlock, Daytime dayTime)
        {
            // Only times of day are compared. A block entirely before From or after To becomes a
            // zero-length block at its start; otherwise each end is clamped. Example: block
            // 07:00–13:00 with daytime 08:00–12:00 gives 08:00–12:00; block 13:00–15:00 gives an
            // empty block.
            if (dayTime == null)
            {
                return freeTimeBlock;
            }

            DateTime start = freeTimeBlock.Start;
            DateTime end = freeTimeBlock.End;

            if (freeTimeBlock.Start.TimeOfDay > dayTime.To || freeTimeBlock.End.TimeOfDay < dayTime.From)
            {
                return new TimeBlock(start, start);
            }

            if (freeTimeBlock.Start.TimeOfDay < dayTime.From)
            {
                start = freeTimeBlock.Start.Date.Add(dayTime.From);
            }

            if (freeTimeBlock.End.TimeOfDay > dayTime.To)
            {
                end = freeTimeBlock.End.Date.Add(dayTime.To);
            }

            return new TimeBlock(start, end);
        }
       
        #endregion

        private void _evmeVioListBoxAppointments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moves the clicked result into the selection list: it shows its date from then on, is
            // recorded in SelectedItems and is taken out of the result list. The null check lets
            // the handler ignore a change that leaves nothing selected.
            if (_evmeVioListBoxAppointments.SelectedItem != null)
            {
                object item = _evmeVioListBoxAppointments.SelectedItem;
                if (item != null)
                {
                    var asi = (AppointmentSearchListItem)item;


                    asi.ShowDate = true;
                    SelectedItems.Add(item);

                    // An existing appointment is also removed from its per-date result by
                    // AppointmentId, so refilling the date does not list it twice; First throws if
                    // the id is no longer there.
                    if (asi.IsAppointment)
                    {
                        asi.SearchResultBackPointer.Appointments.Remove(asi.SearchResultBackPointer.Appointments.First(a => a.AppointmentId == asi.Appointment.AppointmentId));
                    }

                    _evmeVioListBox_SelectedAppointments.Items.Add(item);
                    _evmeVioListBoxAppointments.Items.Remove(item);

                    RefrehNumberOfSelectedAppointments();
                }
            }
        }

        private void _evmeVioListBox_SelectedAppointments_ItemCheckStateChanged(object sender, EvmeVioListItem item)
        {
        }

        private void EvmeVioListBox_SelectedAppointments_Click(object sender, EventArgs e)
        {
            // Moves the clicked selection back: an existing appointment is returned to its
            // per-date result, the item leaves the selection list, the counter is refreshed and
            // the shown date's results are rebuilt.
            if (_evmeVioListBox_SelectedAppointments.SelectedItem != null)
            {
                object item = _evmeVioListBox_SelectedAppointments.SelectedItem;
                if (item != null)
                {
                    var asi = (AppointmentSearchListItem)item;

                    if (asi.IsAppointment)
                    {
                        asi.SearchResultBackPointer.Appointments.Add(asi.Appointment);
                    }

                    _evmeVioListBox_SelectedAppointments.Items.Remove(item);
                    RefrehNumberOfSelectedAppointments();
                    //reload for results
                    FillResultForDate(DisplayDate.Date);
                }
            }
        }

        private void RefrehNumberOfSelectedAppointments()
        {
            // The count is formatted into the localized text; the label turns red on white text
            // when any two selected items overlap, and back to black on white otherwise.
            labelNoOfSelected.Text = String.Format(Localization.Application.NewAppointmentSearchForm_NumberOfSelectedAppointments, _evmeVioListBox_SelectedAppointments.Items.Count);
            if (CheckAppointmentoverlapInSelection())
            {
                labelNoOfSelected.BackColor = Color.Red;
                labelNoOfSelected.ForeColor = Color.White;
            }
            else
            {
                labelNoOfSelected.BackColor = Color.White;
                labelNoOfSelected.ForeColor = Color.Black;
            }
        }

        private bool CheckAppointmentoverlapInSelection()
        {
            List<Appointment> selectedApple = new List<Appointment>();
            // Only items whose exact type is AppointmentSearchListItem are checked. Every pair of
            // distinct appointment objects is compared with AppointmentSearchService.Intersects on
            // ActualBegin and ActualEnd, so the check grows with the square of the selection size.
            foreach (object nut in _evmeVioListBox_SelectedAppointments.Items)
            {
                if (nut.GetType() == typeof(AppointmentSearchListItem))
                {
                    selectedApple.Add(((AppointmentSearchListItem)nut).Appointment);
                }
            }

            if (selectedApple.Any(apple => selectedApple.Any(apple2 => apple2 != apple && AppointmentSearchService.Intersects(apple.ActualBegin, apple.ActualEnd, apple2.ActualBegin, apple2.ActualEnd))))
            {
                return true;
            }
            return false;
        }

        private void buttonBookSelectedDates_Click(object sender, EventArgs e)
        {
            // Every item in the selection list is saved through CreateAppointmentFromSelection;
            // items of another type and picks whose dialog was cancelled return null and are
            // skipped. The saved appointments then go to the summary mailing and reminder handling
            // before both events are raised.
            buttonBookSelectedDates.BackColor = EvmeVioStyle.Gray_50;

            List<Appointment> bookedAppointments = new List<Appointment>();

            foreach (object item in _evmeVioListBox_SelectedAppointments.Items)
            {
                Appointment tempApp = CreateAppointmentFromSelection(item);
                if (tempApp != null)
                {
                    bookedAppointments.Add(tempApp);
                }
            }

            MultiAppointmentBookingMethods.Instance.CreateSummaryReminderMailing(bookedAppointments, _customer);
            UpdateReminderItems(bookedAppointments);

            System.Threading.Thread.Sleep(500);

            SearchFinished?.Invoke(this, new AppointmentEventArgs(bookedAppointments.FirstOrDefault()));
            AppointmentChanged?.Invoke(this, new System.EventArgs());
        }


        /// <summary>
        /// Updates the appointments of the reminder items.
        /// </summary>
        /// <param name="bookedAppointments">The booked appointments.</param>
        private void UpdateReminderItems(List<Appointment> bookedAppointments)
        {
            // With a reminder item, only the soonest booked appointment is bound to it; without
            // one, the default reminder handling runs for every booked appointment.
            if (ReminderItem != null)
            {
                BindReminderItemToSoonestAppointment(bookedAppointments);
                return;
            }

            CheckAllReminderItems(bookedAppointments);
        }

        /// <summary>
        /// Checks all reminder items for resolution.
        /// </summary>
        /// <param name="bookedAppointments">The booked appointments.</param>
        private void CheckAllReminderItems(List<Appointment> bookedAppointments)
        {
            // Passes false to HandleDefaultReminder for each appointment, in contrast to the true
            // passed for the single appointment bound to a reminder item.
            foreach (Appointment appointment in bookedAppointments)
            {
                AppointmentEditor.HandleDefaultReminder(Customer, appointment, false);
            }
        }

        /// <summary>
        /// Binds the reminder item to soonest appointment.
        /// </summary>
        /// <param name="bookedAppointments">The booked appointments.</param>
        private void BindReminderItemToSoonestAppointment(List<Appointment> bookedAppointments)
        {
            // Finds the earliest appointment starting today or later. Example: bookings tomorrow,
            // yesterday and next week give tomorrow; yesterday's is earlier but before today, so
            // it is skipped. If all bookings lie in the past, nothing is bound.
            Appointment soonestAppointment = null;
            foreach (Appointment appointment in bookedAppointments)
            {
                if (soonestAppointment == null || soonestAppointment.ActualBegin > appointment.ActualBegin)
                {
                    if(appointment.ActualBegin >= System.DateTime.Now.Date)
                        soonestAppointment = appointment;
                }
            }

            //only if customer and reminder item are an exact match!!
            if (ReminderItem.CustomerId == Customer.Internal.InternalId && soonestAppointment != null)
            {
                AppointmentEditor.HandleDefaultReminder(Customer, soonestAppointment, true);
            }
        }

        private Appointment CreateAppointmentFromSelection(object selection)
        {
            // Only exact AppointmentSearchListItem instances are turned into appointments;
            // anything else gives null.
            if (selection.GetType() != typeof(AppointmentSearchListItem))
            {
                return null;
            }

            AppointmentSearchListItem searchResultItem = (AppointmentSearchListItem)selection;
            Appointment item = searchResultItem.Appointment;

            // Free-slot items are completed before saving: location from the team member, category
            // and resource stored on the item, and the title taken from the category.
            if (searchResultItem.IsAppointment == false)
            {
                var search = EvmeVioApplication.Instance.UserManager.GetTeamMember(item.TeamMemberId, false);
                item.CRMLocationId = search.CRMLocationId;
                item.CategoryId = searchResultItem.CategoryId;
                item.ResourceId = searchResultItem.ResourceId;
                item.TeamMemberId = searchResultItem.Appointment.TeamMemberId;
                item.Title = EvmeVioApplication.Instance.CalendarManager.GetCategory(searchResultItem.CategoryId).Title;
            }

            // A datalayer session is opened for the save and closed in the finally block on every
            // path, including the cancelled dialog and a rethrown exception.
            int sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
            try
            {
                // Without a customer, an edit dialog lets the user set up the appointment; on OK
                // it is saved with the dialog's participants, and the first added participant
                // becomes _customer. Later items in the same booking run then take the else branch
                // and skip the dialog.
                if (Customer == null)
                {
                    string windowTitle = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.editAppointment");
                    var control = new NewEditAppointmentWindow(EvmeVioApplication.Instance.CalendarManager, item, new List<WorkShift>(), true, true, false);
                    if (EvmeVioUI.Instance.ShowDialog(control, windowTitle, 840, 760, true, true) == DialogResult.OK)
                    {
                        control.UpdateAppointment();

                        item.UpdateParticipantsAndSaveAppointment(control.AddedParticipants, control.RemovedParticipants, sessionId, false);

                        if (control.AddedParticipants != null && control.AddedParticipants.Count > 0)
                        {
                            _customer = control.AddedParticipants[0].Customer;
                        }
                    }
                    else
                    {
                        // A cancelled dialog skips this pick. The session opened above is
                        // closed in the finally block.
                        return null;
                    }
                }
                else
                {
                    // Suche die Kunde aus der Bezugs-Erinnerung, die angelegt werden soll
                    AppointmentCustomerRelation participant = CreateReminderParticipant(item);
                    // With a customer known, the appointment is saved with one participant built
                    // from the customer and the optional reminder item, and no removed
                    // participants.
                    item.UpdateParticipantsAndSaveAppointment(new List<AppointmentCustomerRelation>() { participant }, new List<AppointmentCustomerRelation>(),
                                                              sessionId, false);
                }
                return item;
            }
            catch
            {
                throw;
            }
            finally
            {
                EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
            }
        }

        /// <summary>
        /// Shows the edit appointment window and save appointment.
        /// </summary>
        /// <param name="appointment">The appointment.</param>
        private void ShowEditAppointmentWindowAndSaveAppointment(ref Appointment appointment)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container when disposing, then lets the base class
            // dispose the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region private delegates
#pragma warning disable SA1204 // Static elements must appear before instance elements

        /// <summary>
        /// Delegate types that let the selection getters call themselves on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate IEnumerable<Category> GetSelectedCategoriesDelegate();

        private delegate IEnumerable<ITeamMember> GetSelectedTeamMembersDelegate();

        private delegate IEnumerable<DayOfWeek> GetSelectedDaysOfWeekDelegate();

        private delegate Daytime GetSelectedDaytimeDelegate();

#pragma warning restore SA1204 // Static elements must appear before instance elements
        #endregion
    }
}

/*
 * A WinForms user control that edits one calendar appointment: title, category, day and times,
 * repetition, resource, team member, notes, finished flag and participant list. The constructor
 * assigns Appointment, and its setter fills every combo box and the customer list; enablement
 * rules are then applied and HasChanges is cleared. After that, each change in a wired control
 * runs PerformGUIInteraction. It builds a temporary appointment from the controls, copies it into
 * Appointment, checks collisions and refills the other combo boxes, with IsInitializing guarding
 * against re-entry. Participant edits are tracked as added and removed deltas against a snapshot,
 * and UpdateAppointment or GuiToAppointment write the control values back. Marking attendance and
 * finishing the appointment save to the database at once.
 */
using System.Linq;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.GUI.Controls.Customer.Addons;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using Common = EvmeVio.Localization.Common;

    public class NewEditAppointmentWindow : UserControl, ICustomerIdentificationHandler
    {
        /// <summary>
        /// Participants as loaded from the appointment. AddedParticipants and RemovedParticipants
        /// are deltas against this snapshot, and VisibleParticipants combines all three lists into
        /// what the editor currently shows.
        /// </summary>
        protected List<AppointmentCustomerRelation> OriginalParticipants { get; } = new List<AppointmentCustomerRelation>();
        /// <summary>
        /// Relations for customers added during this edit. AddCustomers puts them here and removes
        /// any pending removal for the same customer; CustomersRemoved takes them out again.
        /// </summary>
        public List<AppointmentCustomerRelation> AddedParticipants { get; } = new List<AppointmentCustomerRelation>();
        /// <summary>
        /// Relations for customers removed during this edit. AddCustomers deletes the entry again
        /// when an original participant is re-added, so re-adding undoes a removal instead of
        /// counting as a new add.
        /// </summary>
        public List<AppointmentCustomerRelation> RemovedParticipants { get; } = new List<AppointmentCustomerRelation>();
        /// <summary>
        /// Set in Initialize: true for a user whose state is "AD" or for a current team member
        /// allowed to organise the team.
        /// </summary>
        public bool IsUserAdmin { get; private set; }
        /// <summary>
        /// Becomes false when the resource requested by the appointment or its category cannot be
        /// selected, for example because it was filtered out as occupied; HandleResource then
        /// raises the resource-blocked warning.
        /// </summary>
        public bool RequestedResourceAvailable { get; private set; } = true;
        /// <summary>
        /// Supplies the team members present on the appointment's day for the team member combo
        /// box.
        /// </summary>
        private readonly AttendanceService _attendanceService = new AttendanceService();

        /// <summary>
        /// Length of the appointment in ticks, remembered so that moving the begin time moves the
        /// end by the same amount. The value -1 means no duration is known yet, and
        /// AdjustStartAndEnd then leaves the end time alone.
        /// </summary>
        private long _currentDurationInTicks = -1L;

        /// <summary>
        /// Net participant change (added minus removed) already added to NumberOfParticipants by
        /// UpdateAppointment. Example: after 3 adds and 1 removal the first call adds 2 and stores
        /// 2; after one more add the next call adds 4-1-2 = 1 and stores 3.
        /// </summary>
        private int _appliedParticipantChange;

        /// <summary>
        /// Backing field; assign through the Appointment property so the display is rebuilt and the
        /// category permission is recomputed.
        /// </summary>
        private Appointment _appointment;

        /// <summary>
        /// True only when the appointment has no category, the empty category or the category for
        /// entries unknown from sync. When false, UpdateAllowedCategories lists just the current
        /// category, so it cannot be changed.
        /// </summary>
        private bool _allowedToChangeCategory;

        /// <summary>
        /// Id of a resource that dropped out of the resource list because it became occupied.
        /// UpdateAvailableResources selects it again once it reappears while nothing but the none
        /// entry is selected.
        /// </summary>
        private string _desiredResourceId;

        private bool _isEditable;

        /// <summary>
        /// Set after finishing the appointment has created invoice items; checking the finished box
        /// again afterwards only shows the already-billed warning.
        /// </summary>
        public bool AlreadyBilled;

        /// <summary>
        /// Backing field of IsFinalized.
        /// </summary>
        private bool _isLocked;

        /// <summary>
        /// Iteration type recorded before each interaction. It is restored in the combo box when
        /// the custom iteration popup is cancelled or closed without OK or Cancel.
        /// </summary>
        private IterationType _previousIterationType;

        /// <summary>
        /// Set by the OK and Cancel handlers of the custom iteration popup, so the Closed handler
        /// can tell a deliberate close from any other close.
        /// </summary>
        private bool _regularPopupClose;
        private ToolTip _toolTip = new ToolTip();

        private System.ComponentModel.IContainer components;
        private Label _labelNoParticipants;
        private EvmeVioToolBar _evmeVioToolPanel;
        private Label _labelTitle;
        private Label _labelIteration;
        private ComboBox _comboBoxIteration;
        private OskTextBox _textBoxNotes;
        private Label _labelNotes;
        private OskTextBox _textBoxTitle;
        private Label _labelDate;
        private Label _labelWarning;
        private Label _labelTo;
        private Label _labelFrom;
        private DateTimePicker _dateTimePickerEnd;
        private DateTimePicker _dateTimePickerBegin;
        private DateTimePicker _dateTimePickerDay;
        private Label _labelCategory;
        private OskTextBox _textBoxParticipated;
        private Label _labelParticipated;
        private CheckBox _checkBoxFinished;
        private ComboBox _comboBoxCategory;
        private Panel _panelElements;
        private CustomerListView _customerListSelection;
        private Label _labelResource;
        private ComboBox _comboBoxResource;
        private Label _labelTeamMember;
        private ComboBox _comboBoxTeamMember;
        private PictureBox _pictureBoxWarning;
        private Panel _panelWarning;
        private VerticalControlSpace verticalControlSpace2;
        private EvmeVioToolbarButton _internalAppointmentResultsButton;
        private OskTextBox _textBoxPublicNotes;
        private Label labelPublicNotes;

        /// <summary>
        /// Builds the controls and localized labels only. CalendarManager and Appointment stay
        /// unset, so properties that depend on them report defaults such as no workshifts and no
        /// resources.
        /// </summary>
        public NewEditAppointmentWindow()
        {
            IsInitializing = true;
            InitializeComponent();
            Initialize();
            IsInitializing = false;
        }


        /// <summary>
        /// The order matters. Settings read while the Appointment setter fills the controls (finish
        /// permission, team member and resource flags, initial team member) are stored first.
        /// IsInitializing stays true so that control events raised during filling are ignored. A
        /// final PerformGUIInteraction with this as sender then runs one complete collision and
        /// refill pass.
        /// </summary>
        public NewEditAppointmentWindow(CalendarManager calendarManager, Appointment appointment,
            List<WorkShift> workshiftsOfTheDay, bool showTeamMember, bool showResources,
            bool allowFinishAppointment)
        {
            _allowFinishAppointment = allowFinishAppointment;
            WorkshiftsOfTheDay = workshiftsOfTheDay;
            ShowTeamMember = showTeamMember;
            ShowResources = showResources;
            // The initial team member id is only recorded when team members are shown at all.
            if (ShowTeamMember)
            {
                if (!string.IsNullOrEmpty(appointment?.TeamMemberId))
                {
                    InitialTeamMemberId = appointment.TeamMemberId;
                }
            }

            IsInitializing = true;
            InitializeComponent();
            Initialize();

            // CalendarManager must be set before Appointment is assigned, because UseResources,
            // UseWorkShifts and AllowedResources all read it while the display is built.
            CalendarManager = calendarManager;
            // The customer list calls this after adding a customer, so a customer added on the
            // appointment's own day is marked present at once.
            _customerListSelection.CustomerAddedDelegate = SetAttendanceForAddedCustomer;
            IsParticipantMoveAllowed = true;
            _labelResource.Visible = _comboBoxResource.Visible = _comboBoxResource.Enabled = UseResources;
            // Fetched before Appointment is assigned so FillComboBoxTeamMember can append this
            // member with a "* " prefix even when they are absent or off shift that day.
            InitialTeamMember = EvmeVioApplication.Instance.UserManager.GetTeamMember(appointment?.TeamMemberId, false);
            // The setter runs DisplayAppointment, which fills dates, participants, resources, team
            // members and categories from the appointment.
            Appointment = appointment;
            if (Appointment == null)
            {
                Appointment = new Appointment();
            }

            // A category id without a loaded category object is resolved here. An appointment with
            // zero length is stretched to the category's default duration; for example a begin and
            // end of 10:00 with a 45 minute default gives an end of 10:45.
            if (Appointment.CategoryId != null && Appointment.CategoryObject == null)
            {
                Appointment.CategoryObject = CalendarManager.GetCategory(Appointment.CategoryId);
                if (Appointment.End == Appointment.Begin)
                {
                    Appointment.End = Appointment.End.Add(Appointment.CategoryObject.DefaultDuration);
                }
            }

            // A category with a default resource supplies it when the appointment has none of its
            // own.
            if (!string.IsNullOrEmpty(Appointment.CategoryObject.ResourceId) && string.IsNullOrEmpty(Appointment.ResourceId))
            {
                Appointment.ResourceId = Appointment.CategoryObject.ResourceId;
            }

            if (Appointment != null)
            {
                OriginalParticipants.AddRange(Appointment.Participants);
            }

            // Locks for online-booked appointments and online courses come first, then the
            // enablement passes. The participants-only mode runs last so that its disabling
            // overrides anything enabled before it.
            CustomerListSelection.Appointment = appointment;
            LockGUIElementsForOnlineBookedAppointments(appointment.IsOnlineBooked);
            LockCustomerParticipationButtonsForOnlineCourse(appointment.IsOnlineCourse);
            UpdateParticipants();
            UpdateIterations();
            UpdateEditOptions();
            InitializeResources();
            CheckInternalResultsButton();
            CheckAndSetParticipantsOnlyMode();
            // With AutoCheck off, clicks do not toggle the finished box; the tooltip explains
            // which case applies, and the text is greyed out when finishing is not allowed.
            _checkBoxFinished.AutoCheck = allowFinishAppointment;
            _toolTip.SetToolTip(_checkBoxFinished, allowFinishAppointment ? Localization.Application.NewEditAppointmentWindow_FinishAppointmentWhenEnabled : Localization.Application.NewEditAppointmentWindow_FinishAppointmentWhenDisabled);
            if (!allowFinishAppointment)
            {
                _checkBoxFinished.ForeColor = GUITools.GetColor(EvmeVioColors.Gray);
            }

            // Filling the controls above raised no tracked changes because IsInitializing was
            // true; resetting here makes HasChanges reflect user edits only.
            HasChanges = false;
            IsInitializing = false;
            // With this as sender, AdjustStartAndEnd copies the built times back into the pickers
            // and recomputes the duration, and every Handle step refills its control.
            PerformGUIInteraction(this, new EventArgs());
        }

        /// <summary>
        /// Online courses get the participation buttons in the customer list locked.
        /// </summary>
        private void LockCustomerParticipationButtonsForOnlineCourse(bool isOnlineCourse)
        {
            _customerListSelection.LockCustomerParticipationButtons = isOnlineCourse;
        }

        /// <summary>
        /// For appointments where only participants may be edited, title, category, day, times,
        /// iteration, resource and team member are disabled. Notes, public notes and the finished
        /// box keep their state.
        /// </summary>
        private void CheckAndSetParticipantsOnlyMode()
        {
            if (Appointment.EditOnlyParticipants)
            {
                _textBoxTitle.Enabled = 
                    _comboBoxCategory.Enabled =
                    _dateTimePickerDay.Enabled =
                    _dateTimePickerBegin.Enabled =
                    _dateTimePickerEnd.Enabled =
                    _comboBoxIteration.Enabled =
                    _comboBoxResource.Enabled = _comboBoxTeamMember.Enabled = false;
            }
        }

        /// <summary>
        /// An online-booked appointment disables the whole left-hand panel of fields and passes the
        /// lock to the customer list.
        /// </summary>
        private void LockGUIElementsForOnlineBookedAppointments(bool isOnlineBooked)
        {
            CustomerListSelection.LockGUIElementsForOnlineBookedAppointments(isOnlineBooked);
            _panelElements.Enabled = !isOnlineBooked;
        }

        /// <summary>
        /// While true, PerformGUIInteraction returns immediately. It is set during construction and
        /// for the length of each interaction, so values changed by code do not start another
        /// interaction.
        /// </summary>
        protected bool IsInitializing { get; set; }

        /// <summary>
        /// Participant passed in through InitializeParticipant; InitializeAndLoadParticipants adds
        /// its customer to the list when the appointment is displayed.
        /// </summary>
        protected AppointmentCustomerRelation ReminderParticipant { get; set; }
        /// <summary>
        /// Shared placeholder entries for "no resource" and "no team member". The FromGUI helpers
        /// compare against them by reference to detect that nothing real is selected.
        /// </summary>
        private readonly static SimpleTextListItem ResourceNone = new SimpleTextListItem(Common.None);
        private readonly static SimpleTextListItem TeamMemberNone = new SimpleTextListItem(Common.Nobody);

        private CalendarManager CalendarManager { get; }

        public bool IsParticipantMoveAllowed { get; set; }

        public List<WorkShift> WorkshiftsOfTheDay { get; }
        /// <summary>
        /// False without a calendar manager, which switches off every workshift-based check and
        /// filter in this control.
        /// </summary>
        public bool UseWorkShifts
        {
            get
            {
                if (CalendarManager == null)
                {
                    return false;
                }

                return CalendarManager.Configuration.UseWorkShifts;
            }
        }

        public bool UseResources
        {
            get
            {
                if (CalendarManager == null)
                {
                    return false;
                }

                return CalendarManager.Configuration.UseResources;
            }
        }

        /// <summary>
        /// Both counts re-run the WorkshiftsTouchedByAppointment query on each read, so they follow
        /// the appointment's current times.
        /// </summary>
        public bool IsSingleWorkshiftSelected => UseWorkShifts && WorkshiftsTouchedByAppointment.Count() == 1;

        public bool IsSpanningOverMultipleWorkshifts => UseWorkShifts && WorkshiftsTouchedByAppointment.Count() > 1;

        public bool HasWorkshift => UseWorkShifts && WorkshiftsOfTheDay != null && WorkshiftsOfTheDay.Any();

        public bool HasChanges { get; protected set; }

        /// <summary>
        /// Looked up by control name among the direct children only; yields null when no such child
        /// exists, which DisplayDatesAndTitle checks.
        /// </summary>
        protected CustomerListView CustomerListSelection => (CustomerListView)Controls.Find("_customerListSelection", false).FirstOrDefault();

        public bool ShowResources { get; set; }

        public bool ShowTeamMember { get; set; }

        public bool HasOverlap { get; private set; }

        public bool HasDateError { get; private set; }

        /// <summary>
        /// The setter reads value.CategoryId, so a null value throws. Every assignment recomputes
        /// whether the category may be changed and rebuilds the whole display through
        /// DisplayAppointment.
        /// </summary>
        public Appointment Appointment
        {
            get { return _appointment; }
            set
            {
                _appointment = value;
                _allowedToChangeCategory = string.IsNullOrEmpty(value.CategoryId) ||
                                           value.CategoryId == Category.Empty.Id ||
                                           value.CategoryId == Category.UnkownFromSyncId;
                DisplayAppointment(value);
            }
        }

        public ITeamMember InitialTeamMember { get; private set; }

        /// <summary>
        /// Every assignment re-runs UpdateGui, so the control's enablement follows the new value at
        /// once.
        /// </summary>
        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                _isEditable = value;
                UpdateGui();
            }
        }

        /// <summary>
        /// Wraps _isLocked. When true, UpdateGui disables the title, the date and time pickers, the
        /// notes and the participant list.
        /// </summary>
        public bool IsFinalized
        {
            get { return _isLocked; }
            set
            {
                _isLocked = value;
                UpdateGui();
            }
        }

        /// <summary>
        /// Read from the global calendar state rather than from the appointment being edited.
        /// </summary>
        public bool IsResourceAppointment
        {
            get
            {
                return CalendarState.Instance.Mode == CalendarMode.Resource;
            }
        }

        /// <summary>
        /// Re-queried from the calendar manager and the current category on each access, so it
        /// follows category changes made during editing.
        /// </summary>
        protected IEnumerable<Resource> AllowedResources => ResourceService.GetAllowedResourcesForCategory(CalendarManager, Appointment.CategoryObject);

        /// <summary>
        /// Original participants minus the removed ones, followed by the added ones; each access
        /// builds a fresh list.
        /// </summary>
        private IEnumerable<AppointmentCustomerRelation> VisibleParticipants
        {
            get
            {
                var participants = new List<AppointmentCustomerRelation>();
                participants.AddRange(OriginalParticipants.Where(p => !RemovedParticipants.Contains(p)));
                participants.AddRange(AddedParticipants);

                return participants;
            }
        }

        /// <summary>
        /// Result of GetAllowedCategories stored by the last UpdateAllowedCategories call.
        /// </summary>
        public Category[] AllowedCategories { get; private set; }

        /// <summary>
        /// Workshifts of the day that WorkshiftService reports as touched by the appointment; empty
        /// when workshifts are off. The query is deferred, so each enumeration reflects the
        /// appointment's times at that moment.
        /// </summary>
        public IEnumerable<WorkShift> WorkshiftsTouchedByAppointment
        {
            get
            {
                if (!UseWorkShifts)
                {
                    return new List<WorkShift>();
                }

                return WorkshiftsOfTheDay.Where(ws => WorkshiftService.WorkshiftTouchedByAppointment(ws, Appointment));
            }
        }

        private readonly bool _allowFinishAppointment;

        public string InitialTeamMemberId { get; }


        /// <summary>
        /// Handles a customer identified while this editor is open. For fixed-participant
        /// categories with room left, the customer is added if not yet listed and marked present
        /// when the appointment is today. For open-participation categories held today, only the
        /// manually entered participant count is raised by one.
        /// </summary>
        public void CustomerIdentificated(CustomerIdentificationEventArgs args, Customer customer)
        {
            if (customer == null)
            {
                return;
            }

            var customersInList = _customerListSelection.Customers.ToList();
            // Room means there is no maximum (zero or less) or fewer customers are listed than the
            // maximum. Example: a maximum of 10 with 10 listed skips adding, and since the
            // category is fixed the second branch does nothing either.
            if (Appointment.CategoryObject.IsFixedParticipants && Appointment.CategoryObject.HasParticipants && (Appointment.MaximumParticipants <= 0 || customersInList.Count <
                Appointment.MaximumParticipants))
            {
                if (!customersInList.Any(c => c.Internal.InternalId == customer.Internal.InternalId))
                {
                    _customerListSelection.AddCustomer(customer);
                }

                // Presence goes through the same delegate as the present button, which saves the
                // appointment immediately.
                if (Appointment.Begin.Date == DateTime.Now.Date)
                {
                    var cli = (ParticipantListItem)_customerListSelection.GetItemForCustomer(customer);
                    cli?.ParticipantSetPresentDelegate.Invoke(cli);
                }

                return;
            }

            if (Appointment.Begin.Date == DateTime.Now.Date && !Appointment.CategoryObject.IsFixedParticipants && Appointment.CategoryObject.HasParticipants)
            {
                var participantCount = 0;
                // An empty count is treated as "0", so the first identification yields "1". A text
                // that does not parse also counts as 0 and becomes "1".
                if (string.IsNullOrEmpty(Appointment.ManuallyEnteredNumberOfParticipants))
                {
                    Appointment.ManuallyEnteredNumberOfParticipants = "0";
                }

                int.TryParse(Appointment.ManuallyEnteredNumberOfParticipants, out participantCount);
                Appointment.ManuallyEnteredNumberOfParticipants = (++participantCount).ToString();
            }
        }

        /// <summary>
        /// Callback from the customer list after it adds a customer. For an appointment today, the
        /// new participant is marked present through the same path as the present button; the casts
        /// rely on items created by CreateCustomerListSelectionItem.
        /// </summary>
        private void SetAttendanceForAddedCustomer(Customer customer, CustomerListItem customerListItem)
        {
            if (Appointment.Begin.Date == DateTime.Now.Date)
            {
                ((ParticipantListItem)customerListItem).ParticipantSetPresentDelegate((ParticipantListItem)customerListItem);
            }
        }

        /// <summary>
        /// Raised when a participant's move button is pressed; the arguments carry that
        /// participant's relation.
        /// </summary>
        public event EventHandler<MoveParticipantEventArgs> MoveParticipant;

        /// <summary>
        /// Returns an empty string when nothing is selected, the selected item holds no team
        /// member, or the "Nobody" entry is chosen; otherwise the selected member's id.
        /// </summary>
        private string TeamMemberIdFromGUI()
        {
            if (_comboBoxTeamMember.SelectedItem == null || !(((SimpleTextListItem)_comboBoxTeamMember.SelectedItem).DataObject is ITeamMember))
            {
                return string.Empty;
            }
            if (_comboBoxTeamMember.SelectedItem == TeamMemberNone)
            {
                return string.Empty;
            }

            return ((ITeamMember)((SimpleTextListItem)_comboBoxTeamMember.SelectedItem)?.DataObject)?.TeamMemberId;
        }

        /// <summary>
        /// Same rule for resources: an empty string when no real resource is selected, otherwise
        /// the resource id.
        /// </summary>
        private string ResourceIdFromGUI()
        {
            if (_comboBoxResource.SelectedItem == null || !(((SimpleTextListItem)_comboBoxResource.SelectedItem).DataObject is Resource))
            {
                return string.Empty;
            }
            if (_comboBoxResource.SelectedItem == ResourceNone)
            {
                return string.Empty;
            }

            return ((Resource)((SimpleTextListItem)_comboBoxResource.SelectedItem)?.DataObject)?.Id;
        }

        /// <summary>
        /// Returns the resource object instead of its id, with null in the cases where
        /// ResourceIdFromGUI returns an empty string.
        /// </summary>
        private Resource ResourceFromGUI()
        {
            if (_comboBoxResource.SelectedItem == null || !(((SimpleTextListItem)_comboBoxResource.SelectedItem).DataObject is Resource))
            {
                return null;
            }
            if (_comboBoxResource.SelectedItem == ResourceNone)
            {
                return null;
            }

            return (Resource)((SimpleTextListItem)_comboBoxResource.SelectedItem)?.DataObject;
        }

        /// <summary>
        /// When the category combo box is hidden, as for categories with a fixed title, the
        /// appointment's own category is used. Otherwise the selected category is returned, or null
        /// when no category item is selected.
        /// </summary>
        private Category CategoryFromGUI()
        {
            if (!_comboBoxCategory.Visible)
            {
                return Appointment.CategoryObject;
            }

            if (_comboBoxCategory.SelectedItem == null || !(((SimpleTextListItem)_comboBoxCategory.SelectedItem).DataObject is Category))
            {
                return null;
            }

            return (Category)((SimpleTextListItem)_comboBoxCategory.SelectedItem)?.DataObject;
        }

        /// <summary>
        /// Falls back to IterationType.None when nothing, or an item without an iteration type, is
        /// selected.
        /// </summary>
        private IterationType IterationTypeFromGUI()
        {
            if (_comboBoxIteration.SelectedItem != null)
            {
                if (((ListDisplayItem<IterationType>)_comboBoxIteration.SelectedItem)?.Item is IterationType type)
                {
                    return type;
                }
            }

            return IterationType.None;
        }

        /// <summary>
        /// Once loaded, a form showing team members that has none to offer for an appointment with
        /// the empty category shows a warning and closes the hosting form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            IsInitializing = false;
            if (ShowTeamMember && _comboBoxTeamMember.Items.Count == 0 && Appointment.CategoryId == Category.Empty.Id)
            {
                EvmeVioUI.Instance.ShowConfirm(Localization.Application.Calendar_NoTeamMemberPresentWarning);
                ParentForm?.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The steps run in this order: the iteration list, dates and title (which also registers
        /// the customer item factory), participants, resources, team members, and categories last.
        /// Choosing a fallback category refreshes the title, the end time and the resource combo
        /// box filled just before it.
        /// </summary>
        private void DisplayAppointment(Appointment value)
        {
            InitializeGuiElements();
            DisplayDatesAndTitle();
            InitializeAndLoadParticipants();
            InitializeResources();
            InitializeTeamMembers();
            UpdateAllowedCategories(value.CategoryObject);
        }

        /// <summary>
        /// The label and combo box are shown only with ShowTeamMember, and only then is the
        /// appointment's member preselected.
        /// </summary>
        private void InitializeTeamMembers()
        {
            FillComboBoxTeamMember();
            _labelTeamMember.Visible = ShowTeamMember;
            _comboBoxTeamMember.Visible = ShowTeamMember;
            if (ShowTeamMember)
            {
                SetSelectedTeamMember(Appointment.TeamMemberId);
            }
        }

        /// <summary>
        /// Fills the customer list from the appointment's participants. They are reloaded from the
        /// database when the loaded list is missing or its count differs from NumberOfParticipants.
        /// Categories without participants swap the list for the explanation label and reset both
        /// list and count.
        /// </summary>
        private void InitializeAndLoadParticipants()
        {
            if (Appointment.Participants == null || Appointment.Participants.Count != Appointment.NumberOfParticipants)
            {
                using (DatabaseSession session = new DatabaseSession())
                {
                    Appointment.LoadParticipants(session.SessionId, false, true);
                }
            }

            if (Appointment.Participants.Count > 0)
            {
                _customerListSelection.Visible = true;
                _labelNoParticipants.Visible = false;

                OriginalParticipants.AddRange(Appointment.Participants);

                // A relation without a loaded customer is resolved by its customer id so that
                // every participant can be shown.
                _customerListSelection.Customers = Appointment.Participants.Select(p => p.Customer != null ? p.Customer : Customer.GetCustomerById(p.CustomerId)).ToArray();
            }
            else
            {
                if (!Appointment.CategoryObject.HasParticipants)
                {
                    _customerListSelection.Visible = false;
                    _labelNoParticipants.Visible = true;
                    Appointment.Participants.Clear();
                    Appointment.NumberOfParticipants = 0;
                }
            }
            CheckInternalResultsButton();

            // A participant passed in by InitializeParticipant is shown in the list as well.
            if (ReminderParticipant != null)
            {
                _customerListSelection.AddCustomers(ReminderParticipant.Customer);
            }
            // Participants known only by name from sync are appended to the notes after a
            // separator line. UpdateAppointment strips exactly this block again before writing the
            // notes back.
            if (!string.IsNullOrEmpty(Appointment.UnknownParticipantsString))
            {
                _textBoxNotes.Text = _textBoxNotes.Text + Environment.NewLine + Environment.NewLine +
                                     "---------" +
                                     Environment.NewLine + Environment.NewLine +
                                     Localization.Application.Calendar_InitUnknownParticipantsString + Appointment.UnknownParticipantsString;
            }
        }

        private void InitializeGuiElements()
        {
            FillComboBoxIterationType();
        }

        /// <summary>
        /// Returns a new Appointment built from the controls and leaves Appointment itself
        /// unchanged; values the controls do not show, such as the appointment id, are not carried
        /// over.
        /// </summary>
        public Appointment GuiToAppointment()
        {
            var app = new Appointment();
            app.Title = _textBoxTitle.Text;
            // A category id unknown to the configuration falls back to Category.Unknown.
            app.CategoryId = CategoryFromGUI().Id;
            app.CategoryObject = AppointmentTypeConfiguration.StaticInstance.GetCategory(app.CategoryId) ?? Category.Unknown;
            // The date comes from the day picker and the time of day from the time pickers; for
            // example any day with a begin picker at 09:30 gives that day at 09:30.
            app.ActualBegin = _dateTimePickerDay.Value.Date + _dateTimePickerBegin.Value.TimeOfDay;
            app.ActualEnd = _dateTimePickerDay.Value.Date + _dateTimePickerEnd.Value.TimeOfDay;
            app.Note = _textBoxNotes.Text;
            app.PublicNotes = _textBoxPublicNotes.Text;
            if (!string.IsNullOrEmpty(app.UnknownParticipantsString))
            {
                app.Note = app.Note.Replace(Environment.NewLine + Environment.NewLine +
                                     "---------" +
                                     Environment.NewLine + Environment.NewLine + app.UnknownParticipantsString, "");
            }

            app.IterationType = IterationTypeFromGUI();
            app.IsFinished = _checkBoxFinished.Checked;
            // The appointment becomes an iteration template only when it is not itself an
            // occurrence (no template id) and a repetition type is chosen.
            app.IsIterationTemplate = string.IsNullOrEmpty(app.IterationTemplateId) &&
                                      app.IterationType != IterationType.None;
            app.ResourceId = ResourceFromGUI()?.Id;
            app.TeamMemberId = TeamMemberIdFromGUI();
            // The participant count is adjusted by the net delta of this edit, or cleared for
            // categories without participants.
            if (!app.CategoryObject.HasParticipants)
            {
                app.ClearParticipants();
                app.NumberOfParticipants = 0;
            }
            else
            {
                app.NumberOfParticipants += AddedParticipants.Count - RemovedParticipants.Count;
            }


            return app;
        }

        /// <summary>
        /// Returns early without an application instance, so only the designer setup applies.
        /// Otherwise it computes admin rights, sizes the customer list and sets the label texts.
        /// The later Localization assignments replace the texts set just before from
        /// GlobalizationManager.
        /// </summary>
        private void Initialize()
        {
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            var currentUser = EvmeVioApplication.Instance.UserManager.GetCurrentUser();
            IsUserAdmin = (currentUser.State == "AD") || EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).UserRights.CanOrganizeTeam;
            // The customer list is stretched to the bottom of the control, and the no-participants
            // label takes exactly the same area so the two can be swapped.
            _customerListSelection.Height = Height - _customerListSelection.Location.Y;
            _labelCategory.Text = string.Format(Localization.Application.Calendar_EditAppointmentCategory, Appointment?.CategoryObject?.Title);


            _labelNoParticipants.Location = _customerListSelection.Location;
            _labelNoParticipants.Height = _customerListSelection.Height;
            _labelNoParticipants.Visible = false;
            _labelTitle.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.title");
            _labelCategory.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.category");
            _labelDate.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.date");
            _labelFrom.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.from");
            _labelTo.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.to");
            _labelNoParticipants.Text = Localization.Application.Calendar_AppointmentDoesntAcceptParticipants;
            _labelTitle.Text = Common.Title;
            _labelIteration.Text = Localization.Application.Calendar_AppointmentRepeatHeadline;
            _labelNotes.Text = Common.Notes;
            labelPublicNotes.Text = Common.PublicNotes;
            _labelDate.Text = Common.Date;
            _labelTo.Text = Common.To;
            _labelFrom.Text = Common.From;
            _labelCategory.Text = Common.Category;
            _labelParticipated.Text = Common.Participants;
            _checkBoxFinished.Text = Localization.Application.Calendar_AppointmentFinished;
            _customerListSelection.EditButtonText = Localization.Application.Calendar_EditAppointmentEditMembersButton;
            _labelTeamMember.Text = Localization.Application.CalendarView_TeamMember;
            _internalAppointmentResultsButton.Text = Localization.Application.AppointmentResults_AddResultsButtonText;
        }

        /// <summary>
        /// Rebuilds the five iteration entries inside a layout suspension that is resumed on both
        /// exits. Appointments that are not templates select None; templates select their stored
        /// type. Changing SelectedItem raises SelectedIndexChanged, which PerformGUIInteraction
        /// ignores while IsInitializing is set.
        /// </summary>
        private void FillComboBoxIterationType()
        {
            SuspendLayout();
            _comboBoxIteration.Items.Clear();
            var iterationNone = new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumNone, IterationType.None);
            _comboBoxIteration.Items.Add(iterationNone);
            _comboBoxIteration.SelectedItem = iterationNone;
            _comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumDaily, IterationType.Daily));
            _comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumWeekly, IterationType.Weekly));
            _comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumMonthly, IterationType.Monthly));
            _comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Common.UserDefined, IterationType.Custom));
            if (!Appointment.IsIterationTemplate)
            {
                _comboBoxIteration.SelectedItem = iterationNone;
                ResumeLayout();
                return;
            }

            SetIterationType(Appointment.IterationType);
            ResumeLayout();
        }

        /// <summary>
        /// Selects the first entry with the given type; the selection stays as it was when no entry
        /// matches.
        /// </summary>
        private void SetIterationType(IterationType iterationType)
        {
            foreach (var item in _comboBoxIteration.Items)
            {
                if (((ListDisplayItem<IterationType>)item).Item == iterationType)
                {
                    _comboBoxIteration.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Factory the customer list uses for each row. Each row gets move, absent and present
        /// callbacks. The move button is shown unless strict editing mode is configured outside
        /// planning mode.
        /// </summary>
        private CustomerListItem CreateCustomerListSelectionItem(Customer customer)
        {
           var clsItem = new ParticipantListItem(customer)
            {
                ParticipantMoveClickedDelegate = MoveParticipantSelected,
                ParticipantSetAbsentDelegate = ParticipantSetAbsentSelected,
                ParticipantSetPresentDelegate = ParticipantSetPresentSelected,
                ShowMoveButton = EvmeVioApplication.Instance.CalendarManager.Configuration.EditingMode != EditingMode.Strict || CalendarState.Instance.IsInPlanningMode
           };

            SetCustomMouseOverIconForItem(clsItem);
            return clsItem;

        }

        protected void InvokeMoveParticipant(AppointmentCustomerRelation participant)
        {
            MoveParticipant?.Invoke(this, new MoveParticipantEventArgs(participant));
        }

        private void MoveParticipantSelected(ParticipantListItem item)
        {
            var participant = GetParticipantFromListItem(item);
            InvokeMoveParticipant(participant);
        }

        /// <summary>
        /// Looks up the relation for the row's customer in the original participants first, then in
        /// the added ones. If neither has it, a new relation to this appointment is created that is
        /// not held in either list.
        /// </summary>
        private AppointmentCustomerRelation GetParticipantFromListItem(ParticipantListItem item)
        {
            return OriginalParticipants.FirstOrDefault(p => p.CustomerId == item.Customer.Internal.InternalId) ?? AddedParticipants.FirstOrDefault(p => p.CustomerId == item.Customer.Internal.InternalId) ?? new AppointmentCustomerRelation(item.Customer, Appointment);
        }

        /// <summary>
        /// Marks a participant absent: updates the reminder, saves the appointment with its
        /// participants at once, refreshes the row's icon and flags a change.
        /// </summary>
        private void ParticipantSetAbsentSelected(ParticipantListItem item)
        {
            var participant = GetParticipantFromListItem(item);
            ParticipantsService.ReminderParticipantNotAttended(participant, Appointment);
            participant.HasAttended = false;
            AppointmentService.SaveAppointmentWithParticipants(Appointment, false, CalendarManager.CurrentUser.Id);
            SetCustomMouseOverIconForItem(item);
            HasChanges = true;
        }

        /// <summary>
        /// Marks a participant present. When the category is tied to a CRM addon type, a unit must
        /// be booked first; if booking fails, nothing is changed or saved.
        /// </summary>
        private void ParticipantSetPresentSelected(ParticipantListItem item)
        {
            var participant = GetParticipantFromListItem(item);
            if (!string.IsNullOrEmpty(Appointment.CategoryObject.RelatedCRMAddonType))
            {
                if (!CRMAddonHelper.BookUnit(participant.Customer, Appointment.CategoryObject.RelatedCRMAddonType, Appointment.ActualBegin))
                {
                    return;
                }
            }
            ParticipantsService.ReminderParticipantFinished(participant, Appointment);
            participant.HasAttended = true;
            AppointmentService.SaveAppointmentWithParticipants(Appointment, false, CalendarManager.CurrentUser.Id);
            SetCustomMouseOverIconForItem(item);
            HasChanges = true;

        }

        /// <summary>
        /// The row's icon and tint follow HasAttended: present gives the "yes" icon and a faint
        /// green tint (alpha 32), absent gives the "no" icon and a faint red tint, and unknown
        /// clears the icon and keeps the background. A customer not among the visible participants
        /// gets no icon.
        /// </summary>
        private void SetCustomMouseOverIconForItem(ParticipantListItem item)
        {
            var participant = VisibleParticipants.FirstOrDefault(p => p.CustomerId == item.Customer.Internal.InternalId);
            Bitmap customMouseOverIcon = null;
            if (participant != null)
            {
                customMouseOverIcon = (participant.HasAttended == true ? Style.Properties.Resources.icon_clientpresenceyes : (participant.HasAttended == false ? Style.Properties.Resources.icon_clientpresenceno : null));
                item.HasAttended = participant.HasAttended;
                item.BackgroundColor = participant.HasAttended == true ? Color.FromArgb(32, EvmeVioStyle.Green) : (participant.HasAttended == false ? Color.FromArgb(32, EvmeVioStyle.Red) : item.BackgroundColor);
            }

            item.CustomMouseOverIcon = customMouseOverIcon;
            item.NoImageIcon = customMouseOverIcon;
            item.NoImageIconOver = customMouseOverIcon;

        }

        /// <summary>
        /// Copies title, times, notes, finished flag and iteration choice from Appointment into the
        /// controls, and registers the customer item factory. It stops early when the list, the
        /// application instance or the appointment is missing.
        /// </summary>
        protected void DisplayDatesAndTitle()
        {
            if (CustomerListSelection == null)
            {
                return;
            }
            CustomerListSelection.CreateCustomerDelegate = CreateCustomerListSelectionItem;

            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            if (Appointment == null)
            {
                return;
            }

            // A multi-line title is split into title and notes before the title box is filled.
            HandleMultilineTitle();
            // Resets the 30 pixel offset that ShowWarning applies; the warning text is cleared as
            // well.
            _panelElements.Location = new Point(0, 0);
            _customerListSelection.Location = new Point(_customerListSelection.Location.X, 0);

            _labelWarning.Text = string.Empty;
            _textBoxTitle.Enabled = Appointment.CategoryObject.IsTitleEditable;
            _textBoxTitle.Text = Appointment.CategoryObject.IsTitleEditable ? Appointment.ConcreteTitle : Appointment.CategoryObject.Title;
            _textBoxParticipated.Visible = false;
            _labelParticipated.Visible = false;
            // Begin and End are aligned with the actual times, so later reads of Begin in this
            // editor use the actual values.
            Appointment.Begin = Appointment.ActualBegin;
            Appointment.End = Appointment.ActualEnd;
            _dateTimePickerDay.Value = Appointment.ActualBegin;
            _dateTimePickerBegin.Value = Appointment.ActualBegin;
            _dateTimePickerEnd.Value = Appointment.ActualEnd;
            // Seeds the duration used when the begin time moves; for example 10:00 to 11:30 gives
            // 90 minutes, that is 54,000,000,000 ticks.
            _currentDurationInTicks = Appointment.ActualEnd.Ticks - Appointment.ActualBegin.Ticks;
            _comboBoxCategory.Text = string.IsNullOrEmpty(Appointment.ConcreteTitle) ? Appointment.Title : Appointment.ConcreteTitle ;
            _checkBoxFinished.Checked = Appointment.IsFinished;
            _textBoxNotes.Text = Appointment.Note;
            _textBoxPublicNotes.Text = Appointment.PublicNotes;
            _textBoxParticipated.Text = Appointment.ManuallyEnteredNumberOfParticipants;
            // Repetition can only be chosen in planning mode; UpdateGui and UpdateIterations
            // narrow this further later.
            _comboBoxIteration.Enabled = CalendarState.Instance.IsInPlanningMode;
            _comboBoxIteration.Visible = _comboBoxIteration.Enabled;
            _labelIteration.Visible = _comboBoxIteration.Enabled;
            _comboBoxIteration.SelectedItem = _comboBoxIteration.Items.Cast<ListDisplayItem<IterationType>>().FirstOrDefault(ldi => ldi.Item == Appointment.IterationType);
            // Categories with a fixed title hide the category selector, except the category for
            // entries unknown from sync. CategoryFromGUI then falls back to the appointment's
            // category.
            if (!Appointment.CategoryObject.IsTitleEditable && (Appointment.CategoryId != Category.UnkownFromSyncId))
            {
                _labelCategory.Visible = false;
                _comboBoxCategory.Visible = false;
            }
        }
        /// <summary>
        /// The resource combo box is shown only when resources are enabled, ShowResources is set
        /// and the category allows any resource. An existing resource id is preselected. For an
        /// appointment never edited (LastEditedOn ticks of 0), the category's default resource is
        /// preselected instead; failure sets RequestedResourceAvailable to false.
        /// </summary>
        private void InitializeResources()
        {
            bool showResources = EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources && ShowResources;
            _labelResource.Visible = _comboBoxResource.Visible = _comboBoxResource.Enabled = showResources && AllowedResources.Any();
            var resources = AllowedResources;
            if (resources.Any())
            {
                var list = resources.ToList();
                FillComboBoxResource(list);
                if (!string.IsNullOrEmpty(Appointment.ResourceId))
                {
                    RequestedResourceAvailable = SetSelectedResource(Appointment.ResourceId);
                }
                else if (Appointment.CategoryObject != null && !string.IsNullOrEmpty(Appointment.CategoryObject.ResourceId) && (Appointment.LastEditedOn.Ticks == 0))
                {
                    RequestedResourceAvailable = SetSelectedResource(Appointment.CategoryObject.ResourceId);
                }
            }
        }

        /// <summary>
        /// Lists allowed resources by title, skipping blocking resources that are occupied in the
        /// picker time range, ignoring this appointment and its template. Resources at another
        /// location are skipped unless already assigned or either location is unset. The none entry
        /// is inserted first and selected.
        /// </summary>
        private void FillComboBoxResource(List<Resource> resources)
        {
            var locationId = Appointment.CRMLocationId;
            _comboBoxResource.Items.Clear();
            foreach (var resType in resources.OrderBy(r => r.Title))
            {
                if (resType.NonblockingResource || !ResourceService.IsResourceOccupied(resType.Id,
                    _dateTimePickerBegin.Value, _dateTimePickerEnd.Value, Appointment.AppointmentId,
                    Appointment.IterationTemplateId))
                    if (resType.Id == Appointment.ResourceId || string.IsNullOrEmpty(resType.LocationId) ||
                        string.IsNullOrEmpty(locationId) || locationId == resType.LocationId)
                        _comboBoxResource.Items.Add(new SimpleTextListItem(resType.Title, resType));
            }

            _comboBoxResource.Items.Insert(0, ResourceNone);
            _comboBoxResource.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns true without doing anything when resources are off. Otherwise it selects the
        /// entry with that id and returns true; if the id is not listed, for example because the
        /// resource was filtered out as occupied, the selection is cleared and false is returned.
        /// </summary>
        private bool SetSelectedResource(string resourceID)
        {
            if (!UseResources)
            {
                return true;
            }
            if (string.IsNullOrEmpty(resourceID) && _comboBoxResource.Items.Count > 0)
            {
                _comboBoxResource.SelectedIndex = 0;
            }

            foreach (var item in _comboBoxResource.Items)
            {
                if (item as SimpleTextListItem != null)
                {
                    if ((((SimpleTextListItem)item)?.DataObject as Resource)?.Id == resourceID)
                    {
                        _comboBoxResource.SelectedItem = item;
                        return true;
                    }
                }
            }

            _comboBoxResource.SelectedItem = null;
            return false;
        }

        /// <summary>
        /// Fills the combo box first if it is empty. An empty id, or an id not in the list, leaves
        /// the current selection untouched.
        /// </summary>
        private void SetSelectedTeamMember(string teamMemberId)
        {
            if (_comboBoxTeamMember.Items.Count < 1)
            {
                FillComboBoxTeamMember();
            }

            if (string.IsNullOrEmpty(teamMemberId))
            {
                return;
            }

            foreach (SimpleTextListItem item in _comboBoxTeamMember.Items)
            {
                if ((item as SimpleTextListItem) != null)
                {
                    if (SimpleTextListItem.GetObject<ITeamMember>(item)?.TeamMemberId == teamMemberId)
                    {
                        _comboBoxTeamMember.SelectedItem = item;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Refills the team member list while keeping the current choice by id. If that member no
        /// longer qualifies, the previous item is added back and reselected, so a refill never
        /// drops the user's choice.
        /// </summary>
        private void UpdateTeamMembers()
        {
            var selectedId = SimpleTextListItem.GetObject<ITeamMember>(_comboBoxTeamMember.SelectedItem)?.TeamMemberId;
            var selectedItem = (SimpleTextListItem)_comboBoxTeamMember.SelectedItem;
            FillComboBoxTeamMember();
            foreach (var item in _comboBoxTeamMember.Items)
            {
                if (SimpleTextListItem.GetObject<ITeamMember>(item)?.TeamMemberId == selectedId)
                {
                    _comboBoxTeamMember.SelectedItem = item;
                    return;
                }
            }

            if (selectedItem != null)
            {
                _comboBoxTeamMember.Items.Add(selectedItem);
            }

            _comboBoxTeamMember.SelectedItem = selectedItem;
        }

        /// <summary>
        /// In resource mode the "Nobody" entry comes first. Members present on the appointment's
        /// day follow, sorted by name. With workshifts, an entry is added for each of the member's
        /// workshifts that contains the appointment, allows appointments and allows this category
        /// (or all categories, or the appointment has none). Without workshifts, every present
        /// member is listed.
        /// </summary>
        private void FillComboBoxTeamMember()
        {
            _comboBoxTeamMember.Items.Clear();

            if (CalendarState.Instance.Mode == CalendarMode.Resource)
            {
                _comboBoxTeamMember.Items.Add(TeamMemberNone);
            }

            var presentTeamMembers = _attendanceService.GetPresentTeamMembers(Appointment.ActualBegin.Date).OrderBy(tm => tm.DisplayName);

            var workshifts = WorkshiftService.GetWorkShifts(Appointment.ActualBegin.Date);
            foreach (var teamMember in presentTeamMembers)
            {
                if (HasWorkshift)
                {
                    foreach (var ws in workshifts)
                    {
                        if (ws.UserId == teamMember.TeamMemberId && Appointment.IsBetween(ws.Begin, ws.End) && ws.Category.CanAddAppointments)
                        {
                            if (ws.Category.AllowedAppointmentCategories.Contains(Appointment.CategoryObject)
                                || ws.Category.AllowedAppointmentCategories.Count == 0 || string.IsNullOrEmpty(Appointment.CategoryId))
                            {
                                _comboBoxTeamMember.Items.Add(new SimpleTextListItem(teamMember.DisplayName,
                                    teamMember));
                            }
                        }
                    }
                }
                else
                {
                    _comboBoxTeamMember.Items.Add(new SimpleTextListItem(teamMember.DisplayName, teamMember));
                }
            }
            CheckIfComboboxTeammemberContainsInitialTeammember();
        }

        /// <summary>
        /// Ensures the appointment's original team member stays selectable, marked with a "* "
        /// prefix, even when they are absent or outside a fitting workshift.
        /// </summary>
        private void CheckIfComboboxTeammemberContainsInitialTeammember()
        {
            if (InitialTeamMember == null)
            {
                return;
            }

            foreach (var item in _comboBoxTeamMember.Items)
            {
                var member = SimpleTextListItem.GetObject<ITeamMember>(item)?.TeamMemberId;
                if (member != null && member == InitialTeamMember.TeamMemberId)
                {
                    return;
                }
            }

            _comboBoxTeamMember.Items.Add(new SimpleTextListItem(@"* " + InitialTeamMember.DisplayName, InitialTeamMember));
        }

        /// <summary>
        /// Text from the first line break on moves into Note and is trimmed, and public notes are
        /// trimmed as well. Example: "Yoga", a line break, then "bring mat" gives title "Yoga" and
        /// note "bring mat".
        /// </summary>
        private void HandleMultilineTitle()
        {
            // A new appointment has no title yet.
            if (Appointment.Title?.Contains(Environment.NewLine) == true)
            {
                var index = Appointment.Title.IndexOf(Environment.NewLine, StringComparison.Ordinal);
                var title = Appointment.Title.Substring(0, index);
                var note = Appointment.Title.Substring(index);
                var publicNote = Appointment.PublicNotes;
                Appointment.Title = title;
                Appointment.Note = note.Trim();
                Appointment.PublicNotes = publicNote?.Trim();
            }
        }

        /// <summary>
        /// Applies IsEditable and IsFinalized to the fields. The day picker is locked for repeating
        /// appointments. Iteration is only offered for editable, unfinalized appointments in
        /// planning mode that are not occurrences of a template. The participant list is shown only
        /// for fixed-participant categories. The count box appears for finished appointments of
        /// open-participation categories.
        /// </summary>
        protected void UpdateGui()
        {
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }


            _textBoxTitle.Enabled = IsEditable && Appointment.CategoryObject.IsTitleEditable && !IsFinalized;
            _dateTimePickerDay.Enabled = IsEditable && !IsFinalized && Appointment.IterationType == IterationType.None;
            _dateTimePickerBegin.Enabled = IsEditable && !IsFinalized;
            _dateTimePickerEnd.Enabled = IsEditable && !IsFinalized;
            _textBoxNotes.Enabled = !IsFinalized;
            _comboBoxIteration.Enabled = IsEditable && !IsFinalized && CalendarState.Instance.IsInPlanningMode && string.IsNullOrEmpty(Appointment.IterationTemplateId);
            _comboBoxIteration.Visible = _comboBoxIteration.Enabled;
            _labelIteration.Visible = _comboBoxIteration.Enabled;
            if (!IsFinalized && Appointment.CategoryObject != null && Appointment.CategoryObject.HasParticipants)
            {
                _customerListSelection.Enabled = true;
            }
            else
            {
                _customerListSelection.Enabled = false;
            }

            if (Appointment.CategoryObject != null && Appointment.CategoryObject.HasParticipants && Appointment.CategoryObject.IsFixedParticipants)
            {
                _customerListSelection.Enabled = true;
                _customerListSelection.Visible = true;
                _labelNoParticipants.Visible = false;
            }
            else
            {
                _customerListSelection.Enabled = false;
                _customerListSelection.Visible = false;
                _labelNoParticipants.Visible = true;
            }
            CheckInternalResultsButton();

            if (_checkBoxFinished.Checked && Appointment.CategoryObject != null && Appointment.CategoryObject.HasParticipants && !Appointment.CategoryObject.IsFixedParticipants)
            {
                _textBoxParticipated.Visible = true;
                _labelParticipated.Visible = true;
            }
            else
            {
                _textBoxParticipated.Visible = false;
                _labelParticipated.Visible = false;
            }
        }

        /// <summary>
        /// Shows the warning bar and moves the field panel and customer list down by its 30 pixel
        /// height so the bar covers neither; RemoveWarning moves them back.
        /// </summary>
        private void ShowWarning(string text)
        {
            _labelWarning.Text = text;
            _panelWarning.Visible = true;
            _panelElements.Location = new Point(0, 30);
            _customerListSelection.Location = new Point(_customerListSelection.Location.X, 30);
        }

        private void RemoveWarning()
        {
            _panelWarning.Visible = false;
            _panelElements.Location = new Point(0, 0);
            _customerListSelection.Location = new Point(_customerListSelection.Location.X, 0);
        }


        /// <summary>
        /// Handles customers added in the list. A customer who was an original participant only
        /// loses a pending removal. A new customer is rejected and taken out of the list when the
        /// appointment is full, when a profile-locked category sees a different CRM category than
        /// the first participant, or when the addon check fails. Customers who pass are recorded as
        /// added.
        /// </summary>
        protected void AddCustomers(IEnumerable<Customer> customers)
        {
            foreach (var customer in customers)
            {
                if (!OriginalParticipants.Any(p => p.CustomerId == customer.Internal.InternalId))
                {
                    // Example: with a maximum of 8 and 9 customers in the list, the customer is
                    // removed again and the booked-out message is shown.
                    if (Appointment.MaximumParticipants > 0 && CustomerListSelection.Customers.Length > Appointment.MaximumParticipants)
                    {
                        CustomerListSelection.RemoveCustomers(customer);
                        EvmeVioUI.Instance.ShowConfirm(string.Format(Localization.Application.Calendar_AppointmentBookedOut));
                        continue;
                    }
                    if(Appointment.CategoryObject.HasProfileLock)
                    {
                        if ((OriginalParticipants.Count > 0 || AddedParticipants.Count > 0))
                        {
                            // The first original participant, or else the first added one, fixes
                            // the CRM customer category that every later participant must share.
                            var firstParticipant = OriginalParticipants.FirstOrDefault() ??
                                                   AddedParticipants.FirstOrDefault();
                            if (firstParticipant != null && firstParticipant.Customer != null &&
                                customer.CRMInformation.CRMCategoryId != firstParticipant.Customer.CRMInformation.CRMCategoryId)
                            {
                                CustomerListSelection.RemoveCustomers(customer);
                                EvmeVioUI.Instance.ShowConfirm(string.Format(Localization.Application.Calendar_WrongCustomerProfile,
                                    EvmeVioApplication.Instance.CRM.GetCustomerCategory(
                                        firstParticipant.Customer.CRMInformation.CRMCategoryId).DisplayName));
                                continue;
                            }

                        }
                    }

                    if (!string.IsNullOrEmpty(Appointment.CategoryObject.RelatedCRMAddonType))
                    {
                        // Only customers with no open unit of the category's addon type go through
                        // TestAddonUnitAvailable; a negative answer removes them from the list.
                        if (CRMAddon.GetOpenUnitCount(customer, Appointment.CategoryObject.RelatedCRMAddonType) == 0)
                        {
                            if (!CRMAddonHelper.TestAddonUnitAvailable(customer, Appointment.CategoryObject.RelatedCRMAddonType,
                            this))
                            {
                                CustomerListSelection.RemoveCustomers(customer);
                                continue;
                            }
                        }
                    }
                    // An existing added relation for this customer is reused if there is one;
                    // otherwise a new relation to this appointment is created.
                    var participant = AddedParticipants.FirstOrDefault(p => p.CustomerId == customer.Internal.InternalId) ?? new AppointmentCustomerRelation(customer, Appointment);
                    AddedParticipants.Add(participant);
                    RemoveParticipantFromListIfExists(RemovedParticipants, customer);
                }
                else
                {
                    // Re-adding an original participant simply cancels its removal; no new
                    // relation is created.
                    RemovedParticipants.RemoveAll(p => p.CustomerId == customer.Internal.InternalId);
                }
            }
        }

        /// <summary>
        /// Each removed customer is recorded with its original relation or a new one. A relation
        /// linked to a reminder notifies the reminder service, and any pending add for the same
        /// customer is dropped.
        /// </summary>
        protected void CustomersRemoved(IEnumerable<Customer> customers)
        {
            foreach (var customer in customers)
            {
                var participant = OriginalParticipants.FirstOrDefault(p => p.CustomerId == customer.Internal.InternalId) ?? new AppointmentCustomerRelation(customer, Appointment);
                RemovedParticipants.Add(participant);
                if (!string.IsNullOrEmpty(participant.ReminderItemId))
                {
                    ParticipantsService.ReminderParticipantRemovedFromAppointment(participant, Appointment);
                }

                RemoveParticipantFromListIfExists(AddedParticipants, customer);
            }
        }

        /// <summary>
        /// Removes the first relation for the customer from the given list and tells the reminder
        /// service; nothing happens when the customer is not in the list.
        /// </summary>
        private void RemoveParticipantFromListIfExists(List<AppointmentCustomerRelation> list, Customer customer)
        {
            var originalItem = list.FirstOrDefault(rp => rp.CustomerId == customer.Internal.InternalId);
            if (originalItem != null)
            {
                list.Remove(originalItem);
                ParticipantsService.ReminderParticipantRemovedFromAppointment(originalItem, Appointment);
            }
        }

        /// <summary>
        /// Drops the edited appointment from a list of candidates so that it does not collide with
        /// itself; a null sender leaves the list unchanged.
        /// </summary>
        private static void RemoveOriginalItemFromList(Appointment senderAppointment, List<Appointment> appointments)
        {
            if (senderAppointment == null)
            {
                return;
            }

            var itemToRemove = appointments.FirstOrDefault(a => a.AppointmentId == senderAppointment.AppointmentId);
            if (itemToRemove != null)
            {
                appointments.Remove(itemToRemove);
            }
        }

        /// <summary>
        /// Drops the iteration template the edited appointment belongs to, so an occurrence does
        /// not collide with its own series.
        /// </summary>
        private static void RemoveDependentIterationTemplateFromList(Appointment senderAppointment,
                                                                     List<Appointment> appointments)
        {
            if (senderAppointment == null)
            {
                return;
            }

            var itemToRemove = appointments.FirstOrDefault(a => a.AppointmentId == senderAppointment.IterationTemplateId);
            if (itemToRemove != null)
            {
                appointments.Remove(itemToRemove);
            }
        }

        private void CustomerListSelectionCustomersAdded(object sender, Customer[] customers)
        {
            AddCustomers(customers);
        }

        private void CustomerListSelectionCustomerRemoved(object sender, Customer[] customers)
        {
            CustomersRemoved(customers);
        }

        /// <summary>
        /// Load handler that applies the enablement rules once the control has loaded.
        /// </summary>
        private void EditAppointmentWindowLoad(object sender, EventArgs e)
        {
            UpdateGui();
        }

        /// <summary>
        /// Builds the categories offered for the appointment. It starts from the visible categories
        /// allowed for the appointment's resource, sorted by title. Resource mode and appointments
        /// without a team member return that list directly. Otherwise workshift rules decide: a
        /// single restricting workshift intersects with the start list, while other cases derive a
        /// list from the touched workshifts. The resource's own restriction and the
        /// always-available categories are applied at the end.
        /// </summary>
        private IEnumerable<Category> GetAllowedCategories()
        {
            var categories = ResourceService.FilterAllowedCategoriesForResource(new List<Category>(AppointmentTypeConfiguration.StaticInstance.GetVisibleCategories(true)), Appointment.Resource).ToList();

            categories.Sort(Category.CategoryTitleComparer);
            if (IsResourceAppointment || string.IsNullOrEmpty(Appointment.TeamMemberId))
            {
                return categories;
            }

            var primaryWorkshift = AppointmentService.GetPrimaryWorkshift(WorkshiftsOfTheDay, Appointment);
            // A single touched workshift that allows appointments and restricts categories narrows
            // the start list to its allowed categories.
            if (IsSingleWorkshiftSelected && primaryWorkshift != null && primaryWorkshift.Category.CanAddAppointments && primaryWorkshift.Category.AllowedAppointmentCategories.Count > 0)
            {
                categories = categories.Intersect(primaryWorkshift.Category.AllowedAppointmentCategories).ToList();
                categories.Sort(Category.CategoryTitleComparer);
                return categories;
            }

            if (ShowTeamMember && Appointment.CategoryObject != null && Appointment.CategoryObject.AllowedResources.Count > 0 && Appointment.Resource != null)
            {
                var allowedCategoriesByResource =
                        AppointmentTypeConfiguration.StaticInstance.Categories.Where(
                                c =>
                                        c.AllowedResources.Count == 0 || c.AllowedResources.Contains(Appointment.Resource) ||
                                        c.AlwaysAvailable);
                categories = categories.Intersect(allowedCategoriesByResource).ToList();
            }

            var categoriesForWorkshifts = new List<Category>();

            // When the appointment spans several workshifts and every workshift of the day
            // restricts categories, only categories allowed in all touched workshifts remain.
            // Example: one shift allows Massage and Yoga, the other only Yoga, so just Yoga
            // remains.
            if (IsSpanningOverMultipleWorkshifts && WorkshiftsOfTheDay.All(ws => ws.Category.AllowedAppointmentCategories.Count > 0))
            {
                var allowedCategoriesLists = WorkshiftsTouchedByAppointment.Select(ws => ws.Category.AllowedAppointmentCategories).ToList();
                var involvedCategories = new List<Category>();
                foreach (var list in allowedCategoriesLists)
                {
                    foreach (var involvedCategory in list)
                    {
                        // Duplicates across workshifts are dropped by reference before each
                        // category is tested against every touched workshift.
                        if (!involvedCategories.Any(ac => ac == involvedCategory))
                        {
                            involvedCategories.Add(involvedCategory);
                        }
                    }
                }

                foreach (var category in involvedCategories)
                {
                    if (WorkshiftsTouchedByAppointment.All(ws => ws.Category.AllowedAppointmentCategories.Contains(category)))
                    {
                        categoriesForWorkshifts.Add(category);
                    }
                }
            }
            else
            {
                // Otherwise the first touched workshift supplies its allowed list. With workshifts
                // on and none touched the list is empty; with workshifts off every configured
                // category is allowed.
                var workshift = WorkshiftsTouchedByAppointment.FirstOrDefault();
                if (workshift != null)
                {
                    categoriesForWorkshifts = workshift.Category.AllowedAppointmentCategories.ToList();
                }
                else
                {
                    if (UseWorkShifts)
                    {
                        categoriesForWorkshifts = new List<Category>();
                    }
                    else
                    {
                        categoriesForWorkshifts = AppointmentTypeConfiguration.StaticInstance.Categories.ToList();
                    }
                }
            }

            // A resource with its own category restriction narrows the list further.
            if (Appointment.Resource != null && Appointment.Resource.AllowedAppointmentCategories.Count > 0)
            {
                categoriesForWorkshifts = categoriesForWorkshifts.Intersect(Appointment.Resource.AllowedAppointmentCategories).ToList();
            }
            // Always-available categories are added by id when missing, so they survive every
            // workshift and resource filter above.
            foreach (var alwaysAllowedCategory in AppointmentTypeConfiguration.StaticInstance.Categories
                .Where(c => c.AlwaysAvailable))
            {
                if (categoriesForWorkshifts.Count(c => c.Id == alwaysAllowedCategory.Id) == 0)
                {
                    categoriesForWorkshifts.Add(alwaysAllowedCategory);
                }
            }

            categoriesForWorkshifts.Sort(Category.CategoryTitleComparer);
            return categoriesForWorkshifts;
        }

        /// <summary>
        /// Refills the category combo box. A selected item takes precedence over desiredCategory,
        /// which is only used when nothing is selected. When the category may not be changed, only
        /// the desired category is listed. If nothing ends up selected, the first entry becomes the
        /// appointment's category and title, end time and resources follow it.
        /// </summary>
        private void UpdateAllowedCategories(Category desiredCategory = null)
        {
            if (_comboBoxCategory.SelectedItem != null || desiredCategory == null)
            {
                desiredCategory = (Category)((SimpleTextListItem)_comboBoxCategory.SelectedItem)?.DataObject;
            }

            _comboBoxCategory.Items.Clear();
            // The category for entries unknown from sync is not among the configured categories,
            // so it is listed explicitly to stay selectable.
            if (desiredCategory != null && desiredCategory.Id == Category.UnkownFromSyncId)
            {
                _comboBoxCategory.Items.Add(new SimpleTextListItem(desiredCategory.Title, desiredCategory));
            }
            AllowedCategories = GetAllowedCategories().ToArray();

            if (_allowedToChangeCategory)
            {
                foreach (var c in AllowedCategories)
                {
                    var item = new SimpleTextListItem(c.Title, c);
                    // Inactive categories appear only when they are the appointment's current one.
                    // Categories for online booking appear only for appointments booked online.
                    if (c.IsActive || c.Id == Appointment.CategoryId)
                    {
                        if (!c.IsOnlineBooked || Appointment.IsOnlineBooked)
                        {
                            _comboBoxCategory.Items.Add(item);
                        }
                        if (desiredCategory != null && desiredCategory.Id == c.Id)
                        {
                            _comboBoxCategory.SelectedItem = item;
                        }
                    }
                }
            }
            else
            {
                // Reached when the category may not be changed; desiredCategory is expected to be
                // set here, since its title is read directly.
                var item = new SimpleTextListItem(desiredCategory.Title, desiredCategory);
                _comboBoxCategory.Items.Add(item);
                _comboBoxCategory.SelectedItem = item;
            }

            // This fallback is the only place here that changes the appointment's category.
            if (_comboBoxCategory.SelectedItem == null && _comboBoxCategory.Items.Count > 0)
            {
                _comboBoxCategory.SelectedIndex = 0;
                if (((SimpleTextListItem)_comboBoxCategory.SelectedItem).DataObject is Category)
                {
                    Appointment.CategoryObject = (Category)((SimpleTextListItem)_comboBoxCategory.SelectedItem).DataObject;
                    Appointment.CategoryId = Appointment.CategoryObject.Id;

                }

                UpdateTitleDurationAndAvailableResources(Appointment);
            }
            UpdateParticipants();
            _customerListSelection.Appointment = Appointment;
        }

        /// <summary>
        /// Applies a newly chosen category. The title box takes the category's title and
        /// editability, and the end is set to begin plus the default duration in both the temporary
        /// appointment and the end picker. For example, a 14:00 begin with a 60 minute default
        /// gives 15:00. The resource list is then refreshed and the category's default resource
        /// preselected when resources are on.
        /// </summary>
        private void UpdateTitleDurationAndAvailableResources(Appointment tempAppointment)
        {
            var selectedCategory = CategoryFromGUI();
            if (tempAppointment.CategoryObject != null)
            {
                _textBoxTitle.Enabled = tempAppointment.CategoryObject.IsTitleEditable;
            }
            if (selectedCategory != null)
            {
                _textBoxTitle.Text = selectedCategory.Title;
                _textBoxTitle.Enabled = selectedCategory.IsTitleEditable;
                tempAppointment.End = tempAppointment.Begin.Add(selectedCategory.DefaultDuration);
                _dateTimePickerEnd.Value = _dateTimePickerBegin.Value.Add(selectedCategory.DefaultDuration);
                UpdateAvailableResources();
                if (!string.IsNullOrEmpty(selectedCategory.ResourceId) && UseResources)
                {
                    RequestedResourceAvailable = SetSelectedResource(selectedCategory.ResourceId);
                }
                else
                {
                    RequestedResourceAvailable = true;
                }
            }
        }

        /// <summary>
        /// Refills the resource combo box for the current picker times, keeping the previous choice
        /// when it is still free. A choice that dropped out is remembered in _desiredResourceId,
        /// and None is selected. If the remembered resource is listed again later, it is
        /// reselected.
        /// </summary>
        private void UpdateAvailableResources()
        {
            if (AllowedResources == null)
            {
                return;
            }

            // Captured before the items are cleared, since clearing also clears the selection.
            var desiredResourceItem = ((SimpleTextListItem)_comboBoxResource.SelectedItem)?.DataObject;

            _comboBoxResource.Items.Clear();
            _comboBoxResource.Items.Insert(0, ResourceNone);
            foreach (var resource in AllowedResources.OrderBy(r => r.Title))
            {
                if (resource.NonblockingResource || !ResourceService.IsResourceOccupied(resource.Id, 
                    _dateTimePickerBegin.Value, _dateTimePickerEnd.Value, Appointment.AppointmentId, Appointment.IterationTemplateId))
                {
                    var item = new SimpleTextListItem(resource.Title, resource);
                    _comboBoxResource.Items.Add(item);
                    if (desiredResourceItem != null && resource.Id == ((Resource)desiredResourceItem).Id)
                    {
                        _comboBoxResource.SelectedItem = item;
                    }
                }
            }

            if (_comboBoxResource.SelectedItem == null && desiredResourceItem != null)
            {
                _desiredResourceId = ((Resource) desiredResourceItem)?.Id;
            }

            if (_comboBoxResource.SelectedItem == null && _comboBoxResource.Items.Count > 0)
            {
                _comboBoxResource.SelectedItem =  ResourceNone;
            }

            // With None selected and other entries present, the entry matching the remembered id
            // is selected if it is in the list.
            if (_comboBoxResource.SelectedItem == ResourceNone && _comboBoxResource.Items.Count > 1)
            {
                foreach (var item in _comboBoxResource.Items)
                {
                    if ((((SimpleTextListItem)item)?.DataObject as Resource)?.Id == _desiredResourceId)
                    {
                        _comboBoxResource.SelectedItem = item;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the team member's appointments in the range, ignoring the edited appointment
        /// and its iteration template, so that editing an appointment does not report an overlap
        /// with itself.
        /// </summary>
        protected bool ExistsAppointmentAtDatetime(string userId, DateTime startDate, DateTime endDate, Appointment senderAppointment = null)
        {
            var appointmentsAtDatetime = AppointmentService.GetAppointmentsAtDatetime(userId, startDate, endDate).ToList();
            RemoveOriginalItemFromList(senderAppointment, appointmentsAtDatetime);
            RemoveDependentIterationTemplateFromList(senderAppointment, appointmentsAtDatetime);

            return appointmentsAtDatetime.Count > 0;
        }

        /// <summary>
        /// Refills the resource combo box through FillComboBoxResource, keeping the current
        /// resource by id when it is still allowed and otherwise selecting the first entry (None).
        /// When the category allows no resources, the label and combo box are hidden and disabled.
        /// </summary>
        private void SetResources()
        {
            var selectedResource = ResourceFromGUI();
            _comboBoxResource.Items.Clear();

            var availableResources = AllowedResources.ToList();
            if (availableResources.Any())
            {
                FillComboBoxResource(availableResources);
                _labelResource.Visible =
                    _comboBoxResource.Enabled = _comboBoxResource.Visible = true;
                if (selectedResource != null && availableResources.Exists(r => r.Id == selectedResource.Id))
                {
                    foreach (SimpleTextListItem item in _comboBoxResource.Items)
                    {
                        if (item != null && item.DataObject != null && ((Resource)item.DataObject).Id == selectedResource.Id)
                        {
                            _comboBoxResource.SelectedItem = item;
                            break;
                        }
                    }
                }
                else if (_comboBoxResource.Items.Count > 0)
                {
                    _comboBoxResource.SelectedIndex = 0;
                }
            }
            else
            {
                _labelResource.Visible = false;
                _comboBoxResource.Enabled = false;
                _comboBoxResource.Visible = false;
            }
        }

        /// <summary>
        /// Saves a custom repetition template for the edited appointment through the shared
        /// template cache.
        /// </summary>
        protected void SaveCustomIterationTemplate(CustomIterationTemplate template, int sessionId)
        {
            IterationTemplateCacheService.Instance.SaveCustomIterationTemplate(template, Appointment, sessionId);
        }

        /// <summary>
        /// Writes the control values into Appointment in place: title, category, times, notes
        /// without the unknown-participant block, iteration, finished flag, resource, team member,
        /// location and the participant count delta. Unlike GuiToAppointment, the edited object
        /// itself changes.
        /// </summary>
        public void UpdateAppointment()
        {
            Appointment.Title = _textBoxTitle.Text;
            Appointment.CategoryId = CategoryFromGUI().Id;
            // Combines the day picker's date with the time pickers' time of day, as everywhere
            // else in this control.
            Appointment.ActualBegin = _dateTimePickerDay.Value.Date + _dateTimePickerBegin.Value.TimeOfDay;
            Appointment.ActualEnd = _dateTimePickerDay.Value.Date + _dateTimePickerEnd.Value.TimeOfDay;
            Appointment.Note = _textBoxNotes.Text;
            Appointment.PublicNotes = _textBoxPublicNotes.Text;

            if (!string.IsNullOrEmpty(Appointment.UnknownParticipantsString))
            {
                Appointment.Note = Appointment.Note.Replace(Environment.NewLine + Environment.NewLine +
                                     "---------" +
                                     Environment.NewLine + Environment.NewLine + Localization.Application.Calendar_InitUnknownParticipantsString + Appointment.UnknownParticipantsString, "");
            }

            Appointment.IterationType = IterationTypeFromGUI();
            Appointment.IsFinished = _checkBoxFinished.Checked;
            Appointment.IsIterationTemplate = string.IsNullOrEmpty(Appointment.IterationTemplateId) && Appointment.IterationType != IterationType.None;
            Appointment.ResourceId = ResourceIdFromGUI() != null ? ResourceIdFromGUI() : string.Empty;
            Appointment.TeamMemberId = TeamMemberIdFromGUI();
            // The location is taken from the team member when one is set, otherwise from the
            // resource's location; with neither set, it keeps its previous value.
            if (!string.IsNullOrEmpty(Appointment?.TeamMemberId))
            {
                Appointment.CRMLocationId = EvmeVioApplication.Instance.UserManager.GetTeamMember(Appointment.TeamMemberId, false)?.CRMLocationId;
            }
            else if (!string.IsNullOrEmpty(Appointment?.ResourceId))
            {
                Appointment.CRMLocationId = Appointment?.Resource?.LocationId;
            }

            // Categories without participants clear the list and the count and reset the applied
            // delta, so a later call starts counting from zero again.
            if (!CategoryFromGUI().HasParticipants)
            {
                Appointment.ClearParticipants();
                Appointment.NumberOfParticipants = 0;
                _appliedParticipantChange = 0;
            }
            else
            {
                // The net count change from this edit. Repeated calls add only the part not
                // applied before.
                Appointment.NumberOfParticipants += AddedParticipants.Count - RemovedParticipants.Count - _appliedParticipantChange;
                _appliedParticipantChange = AddedParticipants.Count - RemovedParticipants.Count;
            }
        }

        /// <summary>
        /// Adds a participant arriving from a reminder. It returns false for a null participant, an
        /// occupied appointment or a customer already listed. Open-participation categories only
        /// raise the participant count. Otherwise the customer is added to the list and kept as
        /// ReminderParticipant.
        /// </summary>
        public bool InitializeParticipant(AppointmentCustomerRelation reminderParticipant)
        {
            if (reminderParticipant == null)
            {
                return false;
            }

            if (Appointment.IsOccupied)
            {
                EvmeVioUI.Instance.ShowConfirm(Localization.Application.Calendar_AppointmentBookedOut);
                return false;
            }

            if (Appointment.CategoryObject.HasParticipants && !Appointment.CategoryObject.IsFixedParticipants)
            {
                Appointment.NumberOfParticipants++;
                return true;
            }

            if (Appointment.Participants.Any(p => p.CustomerId == reminderParticipant.CustomerId))
            {
                EvmeVioUI.Instance.ShowConfirm(Localization.Application.Calendar_AppointmentAlreadyContainsMember);
                return false;
            }

            _customerListSelection.AddCustomer(reminderParticipant.Customer);
            ReminderParticipant = reminderParticipant;

            return true;
        }

        /// <summary>
        /// Subset of UpdateGui for the day and time pickers and the notes, used after a collision
        /// check finds no problem.
        /// </summary>
        private void UpdateEditOptions()
        {
            _dateTimePickerDay.Enabled = IsEditable && !IsFinalized && Appointment.IterationType == IterationType.None;
            _dateTimePickerBegin.Enabled = IsEditable && !IsFinalized;
            _dateTimePickerEnd.Enabled = IsEditable && !IsFinalized;
            _textBoxNotes.Enabled = !IsFinalized;
        }

        /// <summary>
        /// Same rule as in UpdateGui, with the added requirement that the current team member may
        /// organise the team.
        /// </summary>
        private void UpdateIterations()
        {
            _comboBoxIteration.Enabled = IsEditable && !IsFinalized && CalendarState.Instance.IsInPlanningMode
                                         && EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).UserRights.CanOrganizeTeam && string.IsNullOrEmpty(Appointment.IterationTemplateId);
            _comboBoxIteration.Visible = _comboBoxIteration.Enabled;
            _labelIteration.Visible = _comboBoxIteration.Enabled;
        }

        /// <summary>
        /// Same participant rules as UpdateGui, except that the list enablement here follows
        /// Appointment.IsFinished instead of IsFinalized.
        /// </summary>
        private void UpdateParticipants()
        {
            if (!Appointment.IsFinished && Appointment.CategoryObject != null && Appointment.CategoryObject.HasParticipants)
            {
                _customerListSelection.Enabled = true;
            }
            else
            {
                _customerListSelection.Enabled = false;
            }

            CheckInternalResultsButton();
            if (Appointment.CategoryObject != null && Appointment.CategoryObject.HasParticipants && Appointment.CategoryObject.IsFixedParticipants)
            {
                _customerListSelection.Enabled = true;
                _customerListSelection.Visible = true;
                _labelNoParticipants.Visible = false;
            }
            else
            {
                _customerListSelection.Enabled = false;
                _customerListSelection.Visible = false;
                _labelNoParticipants.Visible = true;
            }
            CheckInternalResultsButton();
            if (_checkBoxFinished.Checked && Appointment.CategoryObject != null && Appointment.CategoryObject.HasParticipants && !Appointment.CategoryObject.IsFixedParticipants)
            {
                _textBoxParticipated.Visible = true;
                _labelParticipated.Visible = true;
            }
            else
            {
                _textBoxParticipated.Visible = false;
                _labelParticipated.Visible = false;
            }
        }

        /// <summary>
        /// Central handler for every wired control. Each call marks a change and sets
        /// IsInitializing, so that control values changed below do not start another interaction.
        /// The finished box, notes and title skip the refresh pass. Other senders get a temporary
        /// appointment from the controls, adjusted times, a collision check, a category refresh, a
        /// second collision check and then resource, team member, iteration, participant and date
        /// refreshes. Each Handle step leaves alone the control that raised the event.
        /// </summary>
        private void PerformGUIInteraction(object sender, EventArgs e)
        {
            if (IsInitializing)
            {
                return;
            }

            HasChanges = true;
            IsInitializing = true;
            if (sender != _checkBoxFinished && sender != _textBoxNotes && sender != _textBoxTitle)
            {
                _previousIterationType = Appointment.IterationType;

                var tempAppointment = AppointmentStateFromGUI();
                AdjustStartAndEnd(sender, tempAppointment);

                var collisionMarkers = CheckAndMarkAppointmentCollisions(tempAppointment);
                HandleCategoryChangeOrUpdateAvailableCategories(sender, tempAppointment);
                
                // Checked again because the category step can change the category, the end time
                // and the selected resource.
                collisionMarkers = CheckAndMarkAppointmentCollisions(tempAppointment);
                HandleResource(sender, collisionMarkers);
                HandleTeamMember(sender);
                HandleIteration(sender, tempAppointment);

                HandleParticipants(sender);
                HandleAppointmentDate(sender, tempAppointment);
            }

            // Checking the finished box, when allowed and not yet billed, saves participant
            // changes and creates invoice items in one database session. Errors are shown to the
            // user, and AlreadyBilled is set only after success.
            if (sender == _checkBoxFinished && _checkBoxFinished.Checked)
            {
                if (!_allowFinishAppointment)
                {
                    return;
                }

                if (AlreadyBilled)
                {
                    EvmeVioUI.Instance.ShowWarning(Localization.Application.Appointment_AlreadyBilledMessage, Localization.Application.Appointment_AlreadyBilledDetails, false);
                }
                else
                {
                    using (var session = new DatabaseSession())
                    {
                        try
                        {
                            // Prevent changes to the category after 'finished'
                            _comboBoxCategory.Enabled = false;
                            // The added and removed deltas are applied to the stored participants
                            // before the invoice items are created from the appointment.
                            Appointment.UpdateParticipantsAndSaveAppointment(AddedParticipants, RemovedParticipants, session.SessionId, false);
                            var invoiceService = new InvoiceService();
                            invoiceService.CreateInvoiceItemsFromAppointment(session.SessionId, Appointment);
                            AlreadyBilled = true;
                        }
                        catch (Exception ex)
                        {
                            EvmeVioUI.Instance.ShowError(Localization.Application.Appointment_ErrorCreatingInvoiceItems, ex.Message, ex, true);
                        }
                    }
                }
            }
            IsInitializing = false;
        }

        /// <summary>
        /// The day picker follows the temporary begin date unless the day picker itself raised the
        /// change.
        /// </summary>
        private void HandleAppointmentDate(object sender, Appointment tempAppointment)
        {
            if (sender != _dateTimePickerDay)
            {
                _dateTimePickerDay.Value = tempAppointment.Begin;
            }
        }

        /// <summary>
        /// Participant controls are refreshed unless the manual count box raised the change.
        /// </summary>
        private void HandleParticipants(object sender)
        {
            if (sender != _textBoxParticipated)
            {
                UpdateParticipants();
            }
        }

        /// <summary>
        /// The team member list is rebuilt unless the team member combo box raised the change.
        /// </summary>
        private void HandleTeamMember(object sender)
        {
            if (sender != _comboBoxTeamMember)
            {
                UpdateTeamMembers();
            }
        }

        /// <summary>
        /// For other senders, the iteration list is rebuilt and its enablement refreshed. A change
        /// in the iteration combo box itself writes through UpdateAppointment. The custom type
        /// first opens a builder popup, loaded with the appointment's existing template if it has
        /// one.
        /// </summary>
        private void HandleIteration(object sender, Appointment tempAppointment)
        {
            if (sender != _comboBoxIteration)
            {
                FillComboBoxIterationType();
                UpdateIterations();
            }
            else
            {
                var iterationType = IterationTypeFromGUI();
                tempAppointment.IsIterationTemplate = iterationType != IterationType.None;

                if (iterationType == IterationType.Custom)
                {
                    var customIterationBuilder = new CustomIterationBuilder();
                    if (!string.IsNullOrEmpty(Appointment.CustomIterationTemplateId))
                    {
                        var iterationService = new IterationService();
                        using (var session = new DatabaseSession())
                        {
                            customIterationBuilder.IterationTemplate = IterationTemplateCacheService.Instance.GetCustomIterationTemplate(Appointment.CustomIterationTemplateId, Appointment, session.SessionId);
                        }
                    }
                    var popup = new Popup(customIterationBuilder)
                    {
                        AutoClose = false
                    };
                    // Closing the popup in any way other than OK or Cancel restores the previous
                    // iteration type through this handler.
                    popup.Closed += CheckCustomIterationPopupCloseCondition;

                    // Cancel restores the previous type only when the appointment has no custom
                    // template yet, so an existing custom setting stays selected.
                    customIterationBuilder.CanceledClicked += (s, args) => {
                            if (string.IsNullOrEmpty(Appointment.CustomIterationTemplateId))
                            {
                                _comboBoxIteration.SelectedItem = _comboBoxIteration.Items.Cast<ListDisplayItem<IterationType>>().
                                    FirstOrDefault(ldi => ldi.Item == _previousIterationType);
                            }

                            _regularPopupClose = true;
                            popup.Close();
                        }
                    ;

                    // OK saves the template in its own session, writes all control values back and
                    // closes the popup.
                    customIterationBuilder.OkayClicked += (s, args) => {
                            using (var session = new DatabaseSession())
                            {
                                SaveCustomIterationTemplate(
                                        customIterationBuilder.IterationTemplate, session.SessionId);
                            }
                            UpdateAppointment();
                            _regularPopupClose = true;
                            popup.Close();
                        }
                    ;
                    popup.Show(_comboBoxIteration);
                }
                else
                {
                    UpdateAppointment();
                }
            }
        }

        /// <summary>
        /// Skips deliberate closes by OK or Cancel; any other close selects the iteration type from
        /// before the change.
        /// </summary>
        private void CheckCustomIterationPopupCloseCondition(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (_regularPopupClose)
            {
                return;
            }

            SetIterationType(_previousIterationType);
            _regularPopupClose = false;
        }

        /// <summary>
        /// The resource list is rebuilt unless the resource combo box raised the change. A
        /// requested resource that could not be selected is added to the collision markers and the
        /// warning is redrawn.
        /// </summary>
        private void HandleResource(object sender, CollisionMarkers collisionMarkers)
        {
            if (sender != _comboBoxResource)
            {
                SetResources();
            }

            if (!RequestedResourceAvailable)
            {
                collisionMarkers.ResourceBlocked = true;
                SetCollisionMarkers(collisionMarkers);
            }
        }

        /// <summary>
        /// A category change applies the new category's title, duration and resources; any other
        /// change refreshes the list of allowed categories.
        /// </summary>
        private void HandleCategoryChangeOrUpdateAvailableCategories(object sender, Appointment tempAppointment)
        {
            if (sender != _comboBoxCategory)
            {
                UpdateAllowedCategories();
            }
            else
            {
                UpdateTitleDurationAndAvailableResources(tempAppointment);
            }
        }

        /// <summary>
        /// The temporary state is copied into Appointment before checking, so every interaction
        /// writes the control values into the appointment even when the check fails. Success clears
        /// the warning and re-applies the field enablement; failure shows the warning.
        /// </summary>
        private CollisionMarkers CheckAndMarkAppointmentCollisions(Appointment tempAppointment)
        {
            var collisionMarkers = new CollisionMarkers();
            SetAppointmentFromTempAppointment(tempAppointment);
            if (AppointmentPossible(tempAppointment, out collisionMarkers))
            {
                ClearCollisionMarkers();
                UpdateEditOptions();
            }
            else
            {
                SetCollisionMarkers(collisionMarkers);
            }

            return collisionMarkers;
        }

        /// <summary>
        /// Keeps the time pickers and the remembered duration in step. When the begin moves, the
        /// end moves with it: 10:00 to 11:00 with the begin set to 10:30 gives an end of 11:30.
        /// When the end moves, the duration is recomputed. Any other sender resets both pickers to
        /// the temporary times.
        /// </summary>
        private void AdjustStartAndEnd(object sender, Appointment tempAppointment)
        {
            if (sender == this)
            {
                _dateTimePickerBegin.Value = tempAppointment.Begin;
                _dateTimePickerEnd.Value = tempAppointment.End;
                _currentDurationInTicks = tempAppointment.End.Ticks - tempAppointment.Begin.Ticks;
            }
            else if (sender == _dateTimePickerBegin)
            {
                // At -1 no duration is known yet, so the end is left where it is.
                if (_currentDurationInTicks > -1)
                {
                    _dateTimePickerEnd.Value = _dateTimePickerBegin.Value.AddTicks(_currentDurationInTicks);
                    tempAppointment.End = tempAppointment.Begin.AddTicks(_currentDurationInTicks);
                }

                _currentDurationInTicks = tempAppointment.End.Ticks - tempAppointment.Begin.Ticks;
            }
            else if (sender == _dateTimePickerEnd)
            {
                _currentDurationInTicks = tempAppointment.End.Ticks - tempAppointment.Begin.Ticks;
            }
            else
            {
                _dateTimePickerBegin.Value = tempAppointment.Begin;
                _dateTimePickerEnd.Value = tempAppointment.End;
                _currentDurationInTicks = tempAppointment.End.Ticks - tempAppointment.Begin.Ticks;
            }
        }

        /// <summary>
        /// Joins the message for every set marker into one warning line; the first three messages
        /// end with a " - " separator. End-before-begin colors both time pickers, and a blocked
        /// resource colors the resource combo box. The bar is shown whatever the markers are.
        /// </summary>
        private void SetCollisionMarkers(CollisionMarkers collisionMarkers)
        {
            var label = "";
            if (collisionMarkers.EndBeforeBegin)
            {
                label += GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.endBeforeStartWarning") + @" - ";
                _dateTimePickerBegin.CalendarForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                _dateTimePickerEnd.CalendarForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
            }
            if (collisionMarkers.ResourceBlocked)
            {
                label += Localization.Application.NewAppointment_ResourceAlreadyInUseMessage + @" - ";
                _comboBoxResource.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
            }
            if (collisionMarkers.AppointmentOverlap)
            {
                label += Localization.Application.Calendar_AppointmentCollision + @" - ";
            }
            if (collisionMarkers.AppointmentExtendsOutOfOpeningHours)
            {
                label += Localization.Application.NewAppointment_AppointmentExtendsOutOfOpeningHours;
            }
            if (collisionMarkers.AppointmentExtendsOutOfWorkshift)
            {
                label += Localization.Application.NewAppointment_AppointmentExtendsOutOfWorkshift;

            }
            if (collisionMarkers.AppointmentOverlapForCustomer)
            {
                label += Localization.Application.NewAppointment_AppointmentOverlapForCustomer;

            }
            if (collisionMarkers.AppointmentRequiresResource)
            {
                label += Localization.Application.NewAppointment_AppointmentRequiresResource;

            }
            if (collisionMarkers.AppointmentTypeDeniedInWorkshift)
            {
                label += Localization.Application.NewAppointment_AppointmentTypeDeniedInWorkshift;

            }
            if (collisionMarkers.NoTeamMemberANDNoResource)
            {
                label += Localization.Application.NewAppointment_NoTeamMemberANDNoResource;

            }
            if (collisionMarkers.TrainerAwayOnAssignedDate)
            {
                label += Localization.Application.NewAppointment_TrainerAwayOnAssignedDate;

            }

            ShowWarning(label);
        }

        private void ClearCollisionMarkers()
        {
            _labelWarning.Text = string.Empty;
            RemoveWarning();
            _comboBoxResource.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            _dateTimePickerBegin.CalendarForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            _dateTimePickerEnd.CalendarForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
        }

        /// <summary>
        /// Computes the collision markers. An appointment with neither a team member nor a resource
        /// is marked as such. With either set, resource occupancy (when resources are on) and
        /// overlaps with the team member's appointments or iterations are checked. End before begin
        /// is checked in every case. With workshifts, each workshift containing the appointment can
        /// deny it, and the last such workshift decides. The remaining markers are not set here.
        /// </summary>
        private bool AppointmentPossible(Appointment tempAppointment, out CollisionMarkers collisionMarkers)
        {
            collisionMarkers = new CollisionMarkers();

            collisionMarkers.NoTeamMemberANDNoResource = string.IsNullOrEmpty(tempAppointment.TeamMemberId) &&
                                                         string.IsNullOrEmpty(tempAppointment.ResourceId);
            if (!collisionMarkers.NoTeamMemberANDNoResource)
            {
                collisionMarkers.ResourceBlocked = UseResources &&
                                                   ResourceService.IsResourceOccupied(tempAppointment.ResourceId, tempAppointment.Begin,
                                                       tempAppointment.End, tempAppointment.AppointmentId, tempAppointment.IterationTemplateId);
                // HasOverlap and HasDateError mirror their markers so callers can read the result
                // after the check.
                HasOverlap = collisionMarkers.AppointmentOverlap = ExistsAppointmentAtDatetime(tempAppointment.TeamMemberId, tempAppointment.Begin, tempAppointment.End, tempAppointment) || AppointmentRepository.ExistsIterationAtDateTime(tempAppointment.TeamMemberId, tempAppointment.Begin, tempAppointment.End, tempAppointment.IterationTemplateId);
            }

            HasDateError = collisionMarkers.EndBeforeBegin = tempAppointment.End < tempAppointment.Begin;

            var workshifts = WorkshiftService.GetWorkShifts(tempAppointment.TeamMemberId, tempAppointment.Begin.Date);
            if (UseWorkShifts)
            {
                foreach (var ws in workshifts)
                {
                    if (tempAppointment.IsBetween(ws.Begin, ws.End))
                    {
                        // Denied when the workshift does not allow appointments, or when it
                        // restricts categories and this category is not among them.
                        collisionMarkers.AppointmentTypeDeniedInWorkshift = !ws.Category.CanAddAppointments || (!ws.Category.AllowedAppointmentCategories.Contains(tempAppointment.CategoryObject) && (ws.Category.AllowedAppointmentCategories.Count != 0));
                    }   
                }
            }

            return !collisionMarkers.NoTeamMemberANDNoResource &&
                   !collisionMarkers.EndBeforeBegin &&
                   !collisionMarkers.AppointmentOverlap &&
                   !collisionMarkers.AppointmentOverlapForCustomer &&
                   !collisionMarkers.ResourceBlocked &&
                    !collisionMarkers.AppointmentTypeDeniedInWorkshift &&
                    !collisionMarkers.AppointmentExtendsOutOfWorkshift &&
                    !collisionMarkers.AppointmentExtendsOutOfOpeningHours &&
                    !collisionMarkers.TrainerAwayOnAssignedDate &&
                    !collisionMarkers.AppointmentRequiresResource;
        }

        /// <summary>
        /// True when no resource, or the none entry, is selected. Outside resource mode the result
        /// is false. Otherwise the resource's allowed category ids decide, and when it has none,
        /// the category's allowed resources (an empty list allows every resource).
        /// </summary>
        private bool IsAllowedCategoryForCurrentResource(Category category)
        {
            if (_comboBoxResource.SelectedItem == null || _comboBoxResource.SelectedItem == ResourceNone)
            {
                return true;
            }
            if (!IsResourceAppointment)
            {
                return false;
            }
            if (Appointment.Resource.AllowedAppointmentCategoryIds.Count > 0)
            {
                return Appointment.Resource.AllowedAppointmentCategoryIds.Contains(category.Id);
            }
            return category.AllowedResourceIds.Contains(Appointment.ResourceId) || category.AllowedResourceIds.Count == 0;
        }

        /// <summary>
        /// Copies category, assignment, state, iteration and note fields from the temporary
        /// appointment into Appointment. The actual times take the temporary Begin and End.
        /// </summary>
        private void SetAppointmentFromTempAppointment(Appointment tempAppointment)
        {
            Appointment.TeamMemberId = tempAppointment.TeamMemberId;
            Appointment.ResourceId = tempAppointment.ResourceId;
            Appointment.CategoryId = tempAppointment.CategoryId;
            Appointment.CategoryObject = AppointmentTypeConfiguration.StaticInstance.GetCategory(tempAppointment.CategoryId) ?? Category.Unknown;
            Appointment.IsCanceled = tempAppointment.IsCanceled;
            Appointment.IsDeleted = tempAppointment.IsDeleted;
            Appointment.IsFinished = tempAppointment.IsFinished;
            Appointment.IsIterationTemplate = tempAppointment.IsIterationTemplate;
            Appointment.IterationEnd = tempAppointment.IterationEnd;
            Appointment.IsResyncRequired = tempAppointment.IsResyncRequired;
            Appointment.IterationExceptionDates = Appointment.IterationExceptionDates;
            Appointment.IterationTemplateId = tempAppointment.IterationTemplateId;
            Appointment.IterationType = tempAppointment.IterationType;
            Appointment.Note = tempAppointment.Note;
            Appointment.PublicNotes = tempAppointment.PublicNotes;
            Appointment.OrignalIterationDate = tempAppointment.OrignalIterationDate;
            Appointment.Title = tempAppointment.Title;
            Appointment.UnknownParticipantsString = tempAppointment.UnknownParticipantsString;
            Appointment.ActualBegin = tempAppointment.Begin;
            Appointment.ActualEnd = tempAppointment.End;
        }

        /// <summary>
        /// Snapshot of the current controls merged with the values from Appointment that the
        /// controls do not show. Id, team member, resource, category, times, notes, finished flag
        /// and iteration type come from the controls; the rest comes from Appointment or defaults
        /// when it is null.
        /// </summary>
        private Appointment AppointmentStateFromGUI()
        {
            var tempAppointment = new Appointment()
            {
                AppointmentId = Appointment != null
                                    ? Appointment.AppointmentId
                                    : ApplicationHelperTools.CreateId(),
                TeamMemberId = TeamMemberIdFromGUI(),
                ResourceId = ResourceIdFromGUI(),
                CategoryId = CategoryFromGUI() != null ? CategoryFromGUI().Id : ""
            };
            tempAppointment.Begin = _dateTimePickerDay.Value.Date + _dateTimePickerBegin.Value.TimeOfDay;
            tempAppointment.End = _dateTimePickerDay.Value.Date + _dateTimePickerEnd.Value.TimeOfDay;
            tempAppointment.CheckedOutForEdit = Appointment != null ? Appointment.CheckedOutForEdit : DateTime.Now;
            tempAppointment.CustomIterationTemplateId = Appointment != null ? Appointment.CustomIterationTemplateId : "";
            tempAppointment.CategoryObject = CategoryFromGUI() != null ? CategoryFromGUI() : Category.Unknown;
            tempAppointment.CreatedBy = Appointment != null ? Appointment.CreatedBy : EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).TeamMemberId;
            tempAppointment.CRMLocationId = Appointment != null
                ? Appointment.CRMLocationId
                : EvmeVioApplication.Instance.CRM.CurrentLocation.Id;
            tempAppointment.ExternalId = Appointment != null ? Appointment.ExternalId : "";
            tempAppointment.ExternalProperties = Appointment != null ? Appointment.ExternalProperties : "";
            tempAppointment.IsCanceled = Appointment != null ? Appointment.IsCanceled : false;
            tempAppointment.IsDeleted = Appointment != null ? Appointment.IsDeleted : false;
            tempAppointment.IsExternalRestoreRequired = Appointment.IsExternalRestoreRequired;
            tempAppointment.IsFinished = _checkBoxFinished.Checked;
            tempAppointment.IsIterationTemplate = Appointment != null ? Appointment.IsIterationTemplate : false;
            tempAppointment.IterationEnd =
                Appointment != null ? Appointment.IterationEnd : ApplicationHelperTools.DateTimeMinValue;
            tempAppointment.IsResyncRequired = Appointment != null ? Appointment.IsResyncRequired : false;
            tempAppointment.IterationExceptionDates = Appointment != null ? Appointment.IterationExceptionDates :
                new List<DateTime>();
            tempAppointment.IterationTemplateId = Appointment != null ? Appointment.IterationTemplateId : "";
            tempAppointment.IterationType = IterationTypeFromGUI();
            tempAppointment.LastGoogleUpdate = Appointment != null ? Appointment.LastGoogleUpdate : ApplicationHelperTools.DateTimeMinValue;
            tempAppointment.LockedByUser = Appointment != null ? Appointment.LockedByUser : "";
            tempAppointment.Note = _textBoxNotes.Text;
            tempAppointment.PublicNotes = _textBoxPublicNotes.Text;

            tempAppointment.OrignalIterationDate = Appointment != null
                ? Appointment.OrignalIterationDate
                : ApplicationHelperTools.DateTimeMinValue;
            tempAppointment.NumberOfParticipants = Appointment != null ? Appointment.NumberOfParticipants : 0;
            tempAppointment.ManuallyEnteredNumberOfParticipants =
                Appointment != null ? Appointment.ManuallyEnteredNumberOfParticipants : "";
            tempAppointment.SyncErrorCount = Appointment != null ? Appointment.SyncErrorCount : 0;
            tempAppointment.SyncToken = Appointment != null ? Appointment.SyncToken : "";
            tempAppointment.Title = Appointment != null ? Appointment.Title : "";
            tempAppointment.UnknownParticipantsString =
                Appointment != null ? Appointment.UnknownParticipantsString : "";
            tempAppointment.ActualBegin = _dateTimePickerDay.Value.Date + _dateTimePickerBegin.Value.TimeOfDay;
            tempAppointment.ActualEnd = _dateTimePickerDay.Value.Date + _dateTimePickerEnd.Value.TimeOfDay;
            tempAppointment.Alarms = Appointment != null ? Appointment.Alarms : new List<DDay.iCal.IAlarm>();
            Appointment app = tempAppointment;
            // ConcreteTitle takes the typed title only when it differs from the appointment's
            // title and the selected category allows editing the title; otherwise it keeps the
            // appointment's title.
            if (_textBoxTitle.Text != app.Title && CategoryFromGUI()?.IsTitleEditable == true)
            {
                app.ConcreteTitle = _textBoxTitle.Text;
            }
            else
            {
                app.ConcreteTitle = Appointment.Title;
            }
            return app;
        }

        /// <summary>
        /// The results button appears only when the category has results and the participant list
        /// is not both visible and enabled; the list receives the results addon in every case.
        /// </summary>
        private void CheckInternalResultsButton()
        {
            bool hasResultsCategories = AppointmentResultService.AppointmentCategoryHasResults(Appointment);
            if (!hasResultsCategories)
            {
                HideInternalAppointmentResultsButton();
            }
            _customerListSelection.InitAppointmentResultsAddon(Appointment);
            if (_customerListSelection.Visible && _customerListSelection.Enabled)
            {
                HideInternalAppointmentResultsButton();
            }
            else if (hasResultsCategories)
            {
                ShowInternalAppointmentResultsButton();
            }
        }

        /// <summary>
        /// Placed at the top, 58 pixels in from the right edge, then added to the controls and
        /// brought to the front; the hide method removes it from the controls again.
        /// </summary>
        private void ShowInternalAppointmentResultsButton()
        {
            _internalAppointmentResultsButton.Location = new Point(Width - _internalAppointmentResultsButton.Width - 58, 0);
            Controls.Add(_internalAppointmentResultsButton);
            _internalAppointmentResultsButton.Visible = true;
            _internalAppointmentResultsButton.BringToFront();
        }

        private void HideInternalAppointmentResultsButton()
        {
            _internalAppointmentResultsButton.Visible = false;
            Controls.Remove(_internalAppointmentResultsButton);
        }

        /// <summary>
        /// Opens the results dialog modally at 346 by 360 pixels and stores each returned result
        /// only when the dialog ends with OK.
        /// </summary>
        private void InternalAppointmentResultsButton_Click(object sender, EventArgs e)
        {
            var dialog = new AppointmentResultDialog(Appointment);
            dialog.Size = new Size(346, 360);
            dialog.ShowDialog();
            if (dialog.DialogResult == DialogResult.OK)
            {
                foreach (var result in dialog.GetResults())
                {
                    AppointmentResultService.InsertOrUpdateDb(result);

                }
            }
        }

        /// <summary>
        /// Designer layout: a 280 pixel wide field panel on the left, the customer list from x 280,
        /// and a 30 pixel warning bar docked on top. The texts set here are replaced by Initialize.
        /// The change events of the title, notes, public notes, pickers, finished box and three
        /// combo boxes all go to PerformGUIInteraction.
        /// </summary>
        private void InitializeComponent()
        {
            _labelNoParticipants = new Label();
            _evmeVioToolPanel = new EvmeVioToolBar();
            _pictureBoxWarning = new PictureBox();
            _labelWarning = new Label();
            _labelTitle = new Label();
            _labelIteration = new Label();
            _comboBoxIteration = new ComboBox();
            _textBoxNotes = new OskTextBox();
            _labelNotes = new Label();
            _textBoxTitle = new OskTextBox();
            _labelDate = new Label();
            _labelTo = new Label();
            _labelFrom = new Label();
            _internalAppointmentResultsButton = new EvmeVioToolbarButton();
            _dateTimePickerEnd = new DateTimePicker();
            _dateTimePickerBegin = new DateTimePicker();
            _dateTimePickerDay = new DateTimePicker();
            _labelCategory = new Label();
            _textBoxParticipated = new OskTextBox();
            _labelParticipated = new Label();
            _checkBoxFinished = new CheckBox();
            _comboBoxCategory = new ComboBox();
            _panelElements = new Panel();
            _textBoxPublicNotes = new OskTextBox();
            labelPublicNotes = new Label();
            verticalControlSpace2 = new VerticalControlSpace();
            _labelTeamMember = new Label();
            _comboBoxTeamMember = new ComboBox();
            _labelResource = new Label();
            _comboBoxResource = new ComboBox();
            _customerListSelection = new CustomerListView();
            _panelWarning = new Panel();
            ((System.ComponentModel.ISupportInitialize)_pictureBoxWarning).BeginInit();
            _panelElements.SuspendLayout();
            _panelWarning.SuspendLayout();
            SuspendLayout();
            // 
            // _labelNoParticipants
            // 
            _labelNoParticipants.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _labelNoParticipants.BackColor = Color.Transparent;
            _labelNoParticipants.Font = new Font("Tahoma", 12F);
            _labelNoParticipants.ForeColor = Color.FromArgb(119, 119, 119);
            _labelNoParticipants.Location = new Point(280, 310);
            _labelNoParticipants.Name = "_labelNoParticipants";
            _labelNoParticipants.Size = new Size(460, 300);
            _labelNoParticipants.TabIndex = 29;
            _labelNoParticipants.Text = "Diesem Termintyp können keine Teilnehmer zugeordnet werden";
            _labelNoParticipants.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _evmeVioToolPanel
            // 
            _evmeVioToolPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _evmeVioToolPanel.AutoScaleDimensions = new SizeF(96F, 96F);
            _evmeVioToolPanel.DrawBackground = true;
            _evmeVioToolPanel.DrawBottomLine = false;
            _evmeVioToolPanel.Location = new Point(0, 0);
            _evmeVioToolPanel.Name = "_evmeVioToolPanel";
            _evmeVioToolPanel.Size = new Size(280, 60);
            _evmeVioToolPanel.TabIndex = 38;
            // 
            // _pictureBoxWarning
            // 
            _pictureBoxWarning.Image = Properties.Resources.bullet_error;
            _pictureBoxWarning.Location = new Point(10, 5);
            _pictureBoxWarning.Name = "_pictureBoxWarning";
            _pictureBoxWarning.Size = new Size(20, 20);
            _pictureBoxWarning.SizeMode = PictureBoxSizeMode.CenterImage;
            _pictureBoxWarning.TabIndex = 107;
            _pictureBoxWarning.TabStop = false;
            // 
            // _labelWarning
            // 
            _labelWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _labelWarning.ForeColor = Color.DarkRed;
            _labelWarning.Location = new Point(30, 5);
            _labelWarning.Name = "_labelWarning";
            _labelWarning.Size = new Size(690, 20);
            _labelWarning.TabIndex = 82;
            _labelWarning.Text = "Enddatum befindet sich vor dem Startdatum";
            _labelWarning.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _labelTitle
            // 
            _labelTitle.BackColor = Color.Transparent;
            _labelTitle.Location = new Point(10, 10);
            _labelTitle.Name = "_labelTitle";
            _labelTitle.Size = new Size(100, 20);
            _labelTitle.TabIndex = 57;
            _labelTitle.Text = "Titel";
            _labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _labelIteration
            // 
            _labelIteration.Location = new Point(10, 280);
            _labelIteration.Name = "_labelIteration";
            _labelIteration.Size = new Size(100, 20);
            _labelIteration.TabIndex = 87;
            _labelIteration.Text = "Wiederholung";
            _labelIteration.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _comboBoxIteration
            // 
            _comboBoxIteration.DisplayMember = "DisplayText";
            _comboBoxIteration.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBoxIteration.FormattingEnabled = true;
            _comboBoxIteration.Location = new Point(10, 300);
            _comboBoxIteration.Name = "_comboBoxIteration";
            _comboBoxIteration.Size = new Size(250, 21);
            _comboBoxIteration.TabIndex = 6;
            _comboBoxIteration.ValueMember = "Item";
            _comboBoxIteration.SelectedIndexChanged += PerformGUIInteraction;
            // 
            // _textBoxNotes
            // 
            _textBoxNotes.BorderStyle = BorderStyle.FixedSingle;
            _textBoxNotes.Location = new Point(10, 450);
            _textBoxNotes.Multiline = true;
            _textBoxNotes.Name = "_textBoxNotes";
            _textBoxNotes.ScrollBars = ScrollBars.Vertical;
            _textBoxNotes.Size = new Size(250, 49);
            _textBoxNotes.TabIndex = 7;
            _textBoxNotes.TextChanged += PerformGUIInteraction;
            // 
            // _labelNotes
            // 
            _labelNotes.Location = new Point(10, 430);
            _labelNotes.Name = "_labelNotes";
            _labelNotes.Size = new Size(100, 20);
            _labelNotes.TabIndex = 84;
            _labelNotes.Text = "Notizen";
            _labelNotes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _textBoxTitle
            // 
            _textBoxTitle.BorderStyle = BorderStyle.FixedSingle;
            _textBoxTitle.Enabled = false;
            _textBoxTitle.Location = new Point(10, 30);
            _textBoxTitle.Name = "_textBoxTitle";
            _textBoxTitle.Size = new Size(250, 21);
            _textBoxTitle.TabIndex = 1;
            _textBoxTitle.TextChanged += PerformGUIInteraction;
            // 
            // _labelDate
            // 
            _labelDate.Location = new Point(10, 100);
            _labelDate.Name = "_labelDate";
            _labelDate.Size = new Size(100, 20);
            _labelDate.TabIndex = 76;
            _labelDate.Text = "Datum";
            _labelDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _labelTo
            // 
            _labelTo.Location = new Point(10, 200);
            _labelTo.Name = "_labelTo";
            _labelTo.Size = new Size(100, 20);
            _labelTo.TabIndex = 77;
            _labelTo.Text = "bis";
            _labelTo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _labelFrom
            // 
            _labelFrom.Location = new Point(10, 150);
            _labelFrom.Name = "_labelFrom";
            _labelFrom.Size = new Size(100, 20);
            _labelFrom.TabIndex = 81;
            _labelFrom.Text = "von";
            _labelFrom.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _internalAppointmentResultsButton
            // 
            _internalAppointmentResultsButton.AutoScaleDimensions = new SizeF(96F, 96F);
            _internalAppointmentResultsButton.ButtonStyle = EvmeVioButtonStyle.Default;
            _internalAppointmentResultsButton.CenterText = false;
            _internalAppointmentResultsButton.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _internalAppointmentResultsButton.GlobalShortCut = Keys.None;
            _internalAppointmentResultsButton.Image = Properties.Resources.options_18x18;
            _internalAppointmentResultsButton.ImageId = "icon_cancel";
            _internalAppointmentResultsButton.IsSelected = false;
            _internalAppointmentResultsButton.Location = new Point(588, 30);
            _internalAppointmentResultsButton.Name = "_internalAppointmentResultsButton";
            _internalAppointmentResultsButton.ProcessGlobalKeyEvents = true;
            _internalAppointmentResultsButton.Size = new Size(110, 40);
            _internalAppointmentResultsButton.SuppressHotkeyDisplay = false;
            _internalAppointmentResultsButton.TabIndex = 53;
            _internalAppointmentResultsButton.Text = "Erfolge";
            _internalAppointmentResultsButton.UseVisualStyleBackColor = true;
            _internalAppointmentResultsButton.Click += InternalAppointmentResultsButton_Click;
            // 
            // _dateTimePickerEnd
            // 
            _dateTimePickerEnd.Enabled = false;
            _dateTimePickerEnd.Format = DateTimePickerFormat.Time;
            _dateTimePickerEnd.Location = new Point(10, 220);
            _dateTimePickerEnd.Name = "_dateTimePickerEnd";
            _dateTimePickerEnd.ShowUpDown = true;
            _dateTimePickerEnd.Size = new Size(250, 21);
            _dateTimePickerEnd.TabIndex = 3;
            _dateTimePickerEnd.ValueChanged += PerformGUIInteraction;
            // 
            // _dateTimePickerBegin
            // 
            _dateTimePickerBegin.Enabled = false;
            _dateTimePickerBegin.Format = DateTimePickerFormat.Time;
            _dateTimePickerBegin.Location = new Point(10, 170);
            _dateTimePickerBegin.Name = "_dateTimePickerBegin";
            _dateTimePickerBegin.ShowUpDown = true;
            _dateTimePickerBegin.Size = new Size(250, 21);
            _dateTimePickerBegin.TabIndex = 3;
            _dateTimePickerBegin.ValueChanged += PerformGUIInteraction;
            // 
            // _dateTimePickerDay
            // 
            _dateTimePickerDay.Enabled = false;
            _dateTimePickerDay.Format = DateTimePickerFormat.Short;
            _dateTimePickerDay.Location = new Point(10, 120);
            _dateTimePickerDay.Name = "_dateTimePickerDay";
            _dateTimePickerDay.Size = new Size(250, 21);
            _dateTimePickerDay.TabIndex = 2;
            _dateTimePickerDay.ValueChanged += PerformGUIInteraction;
            // 
            // _labelCategory
            // 
            _labelCategory.BackColor = Color.Transparent;
            _labelCategory.Location = new Point(10, 56);
            _labelCategory.Name = "_labelCategory";
            _labelCategory.Size = new Size(190, 20);
            _labelCategory.TabIndex = 88;
            _labelCategory.Text = "Kategorie";
            _labelCategory.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _textBoxParticipated
            // 
            _textBoxParticipated.Location = new Point(200, 250);
            _textBoxParticipated.Name = "_textBoxParticipated";
            _textBoxParticipated.Size = new Size(60, 21);
            _textBoxParticipated.TabIndex = 5;
            // 
            // _labelParticipated
            // 
            _labelParticipated.Location = new Point(130, 250);
            _labelParticipated.Name = "_labelParticipated";
            _labelParticipated.Size = new Size(70, 20);
            _labelParticipated.TabIndex = 97;
            _labelParticipated.Text = "Teilnehmer";
            _labelParticipated.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _checkBoxFinished
            // 
            _checkBoxFinished.CheckAlign = ContentAlignment.MiddleRight;
            _checkBoxFinished.Location = new Point(10, 250);
            _checkBoxFinished.Name = "_checkBoxFinished";
            _checkBoxFinished.Size = new Size(110, 20);
            _checkBoxFinished.TabIndex = 4;
            _checkBoxFinished.Text = "Abgeschlossen";
            _checkBoxFinished.UseVisualStyleBackColor = true;
            _checkBoxFinished.CheckedChanged += PerformGUIInteraction;
            // 
            // _comboBoxCategory
            // 
            _comboBoxCategory.DisplayMember = "Title";
            _comboBoxCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBoxCategory.FormattingEnabled = true;
            _comboBoxCategory.Location = new Point(10, 76);
            _comboBoxCategory.Name = "_comboBoxCategory";
            _comboBoxCategory.Size = new Size(250, 21);
            _comboBoxCategory.TabIndex = 105;
            _comboBoxCategory.ValueMember = "Id";
            _comboBoxCategory.SelectedIndexChanged += PerformGUIInteraction;
            // 
            // _panelElements
            // 
            _panelElements.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            _panelElements.Controls.Add(_textBoxPublicNotes);
            _panelElements.Controls.Add(labelPublicNotes);
            _panelElements.Controls.Add(verticalControlSpace2);
            _panelElements.Controls.Add(_textBoxTitle);
            _panelElements.Controls.Add(_labelCategory);
            _panelElements.Controls.Add(_labelTeamMember);
            _panelElements.Controls.Add(_labelTitle);
            _panelElements.Controls.Add(_comboBoxTeamMember);
            _panelElements.Controls.Add(_evmeVioToolPanel);
            _panelElements.Controls.Add(_comboBoxCategory);
            _panelElements.Controls.Add(_labelResource);
            _panelElements.Controls.Add(_comboBoxResource);
            _panelElements.Controls.Add(_labelDate);
            _panelElements.Controls.Add(_dateTimePickerDay);
            _panelElements.Controls.Add(_textBoxParticipated);
            _panelElements.Controls.Add(_dateTimePickerBegin);
            _panelElements.Controls.Add(_labelParticipated);
            _panelElements.Controls.Add(_dateTimePickerEnd);
            _panelElements.Controls.Add(_checkBoxFinished);
            _panelElements.Controls.Add(_labelFrom);
            _panelElements.Controls.Add(_labelTo);
            _panelElements.Controls.Add(_labelIteration);
            _panelElements.Controls.Add(_comboBoxIteration);
            _panelElements.Controls.Add(_textBoxNotes);
            _panelElements.Controls.Add(_labelNotes);
            _panelElements.Location = new Point(0, 30);
            _panelElements.Name = "_panelElements";
            _panelElements.Size = new Size(280, 583);
            _panelElements.TabIndex = 100;
            // 
            // _textBoxPublicNotes
            // 
            _textBoxPublicNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            _textBoxPublicNotes.BorderStyle = BorderStyle.FixedSingle;
            _textBoxPublicNotes.Location = new Point(10, 522);
            _textBoxPublicNotes.Multiline = true;
            _textBoxPublicNotes.Name = "_textBoxPublicNotes";
            _textBoxPublicNotes.ScrollBars = ScrollBars.Vertical;
            _textBoxPublicNotes.Size = new Size(250, 53);
            _textBoxPublicNotes.TabIndex = 107;
            _textBoxPublicNotes.TextChanged += PerformGUIInteraction;
            // 
            // labelPublicNotes
            // 
            labelPublicNotes.Location = new Point(10, 502);
            labelPublicNotes.Name = "labelPublicNotes";
            labelPublicNotes.Size = new Size(100, 20);
            labelPublicNotes.TabIndex = 108;
            labelPublicNotes.Text = "öffentliche Notizen";
            labelPublicNotes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // verticalControlSpace2
            // 
            verticalControlSpace2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            verticalControlSpace2.Location = new Point(270, 0);
            verticalControlSpace2.Name = "verticalControlSpace2";
            verticalControlSpace2.Size = new Size(10, 584);
            verticalControlSpace2.SpacerMode = SpacerMode.Separator;
            verticalControlSpace2.TabIndex = 106;
            verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _labelTeamMember
            // 
            _labelTeamMember.Location = new Point(10, 380);
            _labelTeamMember.Name = "_labelTeamMember";
            _labelTeamMember.Size = new Size(100, 20);
            _labelTeamMember.TabIndex = 105;
            _labelTeamMember.Text = "TeamMember";
            _labelTeamMember.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _comboBoxTeamMember
            // 
            _comboBoxTeamMember.DisplayMember = "DisplayName";
            _comboBoxTeamMember.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBoxTeamMember.FormattingEnabled = true;
            _comboBoxTeamMember.Location = new Point(10, 400);
            _comboBoxTeamMember.Name = "_comboBoxTeamMember";
            _comboBoxTeamMember.Size = new Size(250, 21);
            _comboBoxTeamMember.TabIndex = 104;
            _comboBoxTeamMember.SelectedIndexChanged += PerformGUIInteraction;
            // 
            // _labelResource
            // 
            _labelResource.Location = new Point(10, 330);
            _labelResource.Name = "_labelResource";
            _labelResource.Size = new Size(100, 20);
            _labelResource.TabIndex = 99;
            _labelResource.Text = "Ressource";
            _labelResource.TextAlign = ContentAlignment.MiddleLeft;
            _labelResource.Visible = false;
            // 
            // _comboBoxResource
            // 
            _comboBoxResource.DisplayMember = "Title";
            _comboBoxResource.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBoxResource.FormattingEnabled = true;
            _comboBoxResource.Location = new Point(10, 350);
            _comboBoxResource.Name = "_comboBoxResource";
            _comboBoxResource.Size = new Size(250, 21);
            _comboBoxResource.TabIndex = 98;
            _comboBoxResource.Visible = false;
            _comboBoxResource.SelectedIndexChanged += PerformGUIInteraction;
            // 
            // _customerListSelection
            // 
            _customerListSelection.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _customerListSelection.Appointment = null;
            _customerListSelection.CreateCustomerDelegate = null;
            _customerListSelection.CurrentLocation = null;
            _customerListSelection.Customers = new Customer[0];
            _customerListSelection.EditButtonText = "Mitglieder bearbeiten";
            _customerListSelection.EditMode = false;
            _customerListSelection.FinishAfterAddCustomers = true;
            _customerListSelection.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _customerListSelection.Location = new Point(280, 30);
            _customerListSelection.Name = "_customerListSelection";
            _customerListSelection.SearchResultItemWidth = 100;
            _customerListSelection.Size = new Size(460, 583);
            _customerListSelection.TabIndex = 101;
            _customerListSelection.CustomersAdded += CustomerListSelectionCustomersAdded;
            _customerListSelection.CustomersDeleted += CustomerListSelectionCustomerRemoved;
            // 
            // _panelWarning
            // 
            _panelWarning.BackColor = SystemColors.Info;
            _panelWarning.Controls.Add(_pictureBoxWarning);
            _panelWarning.Controls.Add(_labelWarning);
            _panelWarning.Dock = DockStyle.Top;
            _panelWarning.Location = new Point(0, 0);
            _panelWarning.Name = "_panelWarning";
            _panelWarning.Size = new Size(740, 30);
            _panelWarning.TabIndex = 108;
            _panelWarning.Visible = false;
            // 
            // NewEditAppointmentWindow
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_customerListSelection);
            Controls.Add(_panelWarning);
            Controls.Add(_panelElements);
            Controls.Add(_labelNoParticipants);
            Font = new Font("Tahoma", 8.25F);
            Name = "NewEditAppointmentWindow";
            Size = new Size(740, 613);
            Load += EditAppointmentWindowLoad;
            ((System.ComponentModel.ISupportInitialize)_pictureBoxWarning).EndInit();
            _panelElements.ResumeLayout(false);
            _panelElements.PerformLayout();
            _panelWarning.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

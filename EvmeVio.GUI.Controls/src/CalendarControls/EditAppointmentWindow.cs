/*
 * Edits one calendar appointment in a form built on EditAppointmentControl. The form copies the
 * appointment's title, times, notes, iteration, resource, team member and participants into the
 * controls, and UpdateAppointment writes them back. IsInitializing is set before
 * InitializeComponent and cleared in OnLoad. Change handlers return early while it is set, so
 * values assigned by code do not count as user edits. After a user edit, the handlers keep Begin
 * and End in step with the pickers, check date order, team-member overlap and resource occupancy,
 * and rebuild the resource and team-member lists for the new time. Each failed check adds its text
 * to a warning bar, and showing that bar shifts the editing panels down by 30 pixels.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Properties;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;

using EvmeVioUI = EvmeVio.GUI.Controls.EvmeVioUI;

#endregion

namespace EvmeVio.GUI.Controls.CalendarControls
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public partial class EditAppointmentWindow : EditAppointmentControl
    {
        /// <summary>
        /// Used only in FillComboBoxTeamMember to list the team members present on the
        /// appointment's day.
        /// </summary>
        private readonly AttendanceService _attendanceService = new AttendanceService();
        /// <summary>
        /// Warnings are found in the warning label by their text, so the same string must be passed
        /// to ShowWarning and RemoveWarning.
        /// </summary>
        private string _appointmentOverlapWarning;
        private string _endBeforeStartWarning;
        /// <summary>
        /// Resource the user had chosen before a time change made it occupied.
        /// UpdateAvailableResources selects it again once a later refresh lists it as free.
        /// </summary>
        private string _desiredResourceId;
        /// <summary>
        /// Set each time the finished box changes, from whether invoice items already exist for the
        /// appointment.
        /// </summary>
        public bool AlreadyBilled = false;
        /// <summary>
        /// Set to true by the popup's OK and cancel handlers just before they close it, so the
        /// Closed handler leaves the iteration selection as it is. The Closed handler sets it back
        /// to false.
        /// </summary>
        private bool _regularOpoupClose = false;

        /// <summary>
        /// Static, so all windows share one instance for the billing check. Invoice items are
        /// created with a new InvoiceService.
        /// </summary>
        private static InvoiceService _invoiceService = new InvoiceService();

        public EditAppointmentWindow()
        {
            // Set before InitializeComponent so the ValueChanged and SelectedIndexChanged handlers
            // wired there return early.
            IsInitializing = true;
            InitializeComponent();
            Initialize();
        }

        public EditAppointmentWindow(CalendarManager calendarManager, Appointment appointment)
            : base(calendarManager, appointment)
        {
            IsInitializing = true;
            InitializeComponent();

            // Without an application instance there is no CalendarManager or localization, so the
            // designer texts are left as they are.
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }
            Initialize();
        }

        public string Title
        {
            get { return _textBoxTitle.Text; }
        }

        public string Notes
        {
            get { return _textBoxNotes.Text; }
        }

        /// <summary>
        /// Full start date and time. The day picker supplies the date part and the From picker the
        /// time of day.
        /// </summary>
        public DateTime Begin { get; private set; }

        public DateTime End { get; private set; }

        /// <summary>
        /// Expects an iteration item to be selected; a null selection fails when .Item is read.
        /// </summary>
        public IterationType SelectedIterationType
        {
            get { return ((ListDisplayItem<IterationType>)_comboBoxIteration.SelectedItem).Item; }
        }

        public bool IsCurrentUserAdmin { get; set; }

        /// <summary>
        /// Read through the application singleton on each access. SetTeamMember uses it to find a
        /// team member who is not in the present list.
        /// </summary>
        private static CalendarManager CalendarManager
        {
            get { return EvmeVioApplication.Instance.CalendarManager; }
        }

        public bool ShowResources { get; set; }

        public bool ShowTeamMember { get; set; }

        /// <summary>
        /// Both sentinel items are recognised by reference comparison in the selection handlers.
        /// They have to stay single static instances.
        /// </summary>
        private static readonly SimpleTextListItem ResourceNone = new SimpleTextListItem(Localization.Common.None);
        private static readonly SimpleTextListItem TeamMemberNone = new SimpleTextListItem(Localization.Common.Nobody);

        public bool HasOverlap { get; private set; }

        /// <summary>
        /// True whenever End lies before Begin. CheckDates recomputes it.
        /// </summary>
        public bool HasDateError { get; private set; }

        public Resource SelectedResource
        {
            get
            {
                // Returns null when no item is selected.
                return (Resource)((SimpleTextListItem)_comboBoxResource.SelectedItem)?.DataObject;
            }
        }

        /// <summary>
        /// Three cases. With an empty list, the stored id of the appointment is returned. If the
        /// selected item holds no ITeamMember, as TeamMemberNone does, the result is empty.
        /// Otherwise the selected team member's id is returned while ShowTeamMember is true, and
        /// the stored id when it is false. If the list has items, one must be selected.
        /// </summary>
        public string SelectedTeamMemberId
        {
            get
            {
                if (_comboBoxTeamMember.Items.Count < 1 && Appointment != null)
                {
                    return Appointment.TeamMemberId;
                }

                if (!(((SimpleTextListItem)_comboBoxTeamMember.SelectedItem).DataObject is ITeamMember))
                {
                    return string.Empty;
                }

                return ShowTeamMember
                           ? ((ITeamMember)((SimpleTextListItem)_comboBoxTeamMember.SelectedItem).DataObject)
                                 .TeamMemberId
                           : Appointment.TeamMemberId;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, and EditAppointmentWindowLoad runs UpdateGui while
            // IsInitializing is still true. Only after that are the change handlers allowed to
            // act.
            base.OnLoad(e);
            IsInitializing = false;

            // A required team member list with no one in it cannot make a valid appointment, so
            // the user is told and the parent form is closed.
            if (ShowTeamMember && _comboBoxTeamMember.Items.Count == 0)
            {
                EvmeVioUI.Instance.ShowConfirm(Localization.Application.Calendar_NoTeamMemberPresentWarning);
                this.ParentForm?.Close();
            }
        }

        /// <summary>
        /// Copies the form state into the appointment. The iteration popup's OK handler calls it
        /// too, so it must not depend on the dialog being confirmed.
        /// </summary>
        public override void UpdateAppointment()
        {
            Appointment.Title = _textBoxTitle.Text;
            Appointment.CategoryId = SelectedCategory.Id;
            Appointment.ActualBegin = Begin;
            Appointment.ActualEnd = End;

            // The single notes box holds private and public notes together. Element 0 of the split
            // goes to Note and element 1 to PublicNotes.
            var splittedNotes = ApplicationHelperTools.SplitAppointmentNotes(_textBoxNotes.Text);
            Appointment.Note = splittedNotes[0];
            Appointment.PublicNotes = splittedNotes[1];

            if (!string.IsNullOrEmpty(Appointment.UnknownParticipantsString))
            {
                // Removes the unknown-participants block that InitializeGui appended to the notes
                // box, using the same separator string. Otherwise it would be saved into Note.
                Appointment.Note = Appointment.Note.Replace(Environment.NewLine + Environment.NewLine + "---------" + Environment.NewLine + Environment.NewLine + Appointment.UnknownParticipantsString, "");
            }

            Appointment.IterationType = SelectedIterationType;
            Appointment.IsFinished = _checkBoxFinished.Checked;
            // Marks a template only when the appointment was not itself generated from one and it
            // repeats.
            Appointment.IsIterationTemplate = string.IsNullOrEmpty(Appointment.IterationTemplateId) && Appointment.IterationType != IterationType.None;
            Appointment.ResourceId = SelectedResource != null ? SelectedResource.Id : string.Empty;
            Appointment.TeamMemberId = SelectedTeamMemberId;

            if (!SelectedCategory.HasParticipants)
            {
                Appointment.ClearParticipants();
                Appointment.NumberOfParticipants = 0;
            }
            else
            {
                // Adjusts the stored count by the net change. For example, 5 participants with 2
                // added and 1 removed gives 5 + 2 − 1 = 6.
                Appointment.NumberOfParticipants += AddedParticipants.Count - RemovedParticipants.Count;
            }
        }

        /// <summary>
        /// Runs once per construction, after InitializeComponent. It fits controls to the current
        /// height, localizes texts and fills the iteration choices.
        /// </summary>
        private void Initialize()
        {
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            // The customer list runs from its top edge to the bottom of the window. The
            // no-participants label is then laid over exactly the same area.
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
            // The end-before-start text comes from GlobalizationManager. The label texts are
            // finally set from Localization below, because those assignments run later.
            _endBeforeStartWarning = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.endBeforeStartWarning");

            _appointmentOverlapWarning = Localization.Application.Calendar_AppointmentCollision;
            _labelNoParticipants.Text = Localization.Application.Calendar_AppointmentDoesntAcceptParticipants;

            _labelTitle.Text = Localization.Common.Title;
            _labelIteration.Text = Localization.Application.Calendar_AppointmentRepeatHeadline;
            _labelNotes.Text = Localization.Common.Notes;
            _labelDate.Text = Localization.Common.Date;
            _labelTo.Text = Localization.Common.To;
            _labelFrom.Text = Localization.Common.From;
            _labelCategory.Text = Localization.Common.Category;
            _labelParticipated.Text = Localization.Common.Participants;
            _checkBoxFinished.Text = Localization.Application.Calendar_AppointmentFinished;
            _customerListSelection.EditButtonText = Localization.Application.Calendar_EditAppointmentEditMembersButton;
            _labelTeamMember.Text = Localization.Application.CalendarView_TeamMember;

            FillComboBoxIterationType();
        }

        /// <summary>
        /// Fills five entries in a fixed order. The designer binds DisplayMember to DisplayText and
        /// ValueMember to Item, and entries are later looked up by matching Item.
        /// </summary>
        private void FillComboBoxIterationType()
        {
            _comboBoxIteration.Items.Clear();
            _comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumNone, IterationType.None));
            _comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumDaily, IterationType.Daily));
            _comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumWeekly, IterationType.Weekly));
            _comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumMonthly, IterationType.Monthly));
            _comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Common.UserDefined, IterationType.Custom));
        }

        /// <summary>
        /// Loads the appointment into the controls. It returns early without an application
        /// instance or an appointment.
        /// </summary>
        protected override void InitializeGui()
        {
            base.InitializeGui();

            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            if (Appointment == null)
            {
                return;
            }

            // Runs first so that an old multi-line title is split into title and notes before they
            // are copied into the text boxes.
            HandleMultilineTitle();

            // The panels start at the top because no warning is shown yet.
            _panelElements.Location = new Point(0, 0);
            _customerListSelection.Location = new Point(_customerListSelection.Location.X, 0);
            _labelWarning.Text = string.Empty;
            _textBoxTitle.Text = Appointment.ConcreteTitle;
            _textBoxTitle.Enabled = Appointment.CategoryObject.IsTitleEditable;
            _textBoxParticipated.Visible = false;
            _labelParticipated.Visible = false;
            // Begin and End must be set before the pickers, because DateTimePickerDayValueChanged
            // rebuilds them from the picker's date and their current times even while
            // initializing. For example, a 09:30 start stays 09:30 on the picked day.
            Begin = Appointment.ActualBegin;
            End = Appointment.ActualEnd;
            _dateTimePickerDay.Value = Appointment.ActualBegin;
            _dateTimePickerFrom.Value = Appointment.ActualBegin;
            _dateTimePickerTo.Value = Appointment.ActualEnd;
            _textBoxCategory.Text = SelectedCategory.Title;
            _checkBoxFinished.Checked = Appointment.IsFinished;
            _textBoxNotes.Text = Appointment.JoinedNotes;
            _textBoxParticipated.Text = Appointment.ManuallyEnteredNumberOfParticipants;

            //disable IterationType ComboBox if we are not in Planning mode
            _comboBoxIteration.Enabled = CalendarState.Instance.IsInPlanningMode;
            // UpdateGui runs again on Load and sets Enabled and Visible of the iteration box by
            // its own stricter rules.
            _comboBoxIteration.Visible = _comboBoxIteration.Enabled;
            _labelIteration.Visible = _comboBoxIteration.Enabled;
            // Selecting by the stored IterationType does not open the custom popup, because the
            // handler returns while IsInitializing is set.
            _comboBoxIteration.SelectedItem = _comboBoxIteration.Items.Cast<ListDisplayItem<IterationType>>().FirstOrDefault(ldi => ldi.Item == Appointment.IterationType);

            if (!SelectedCategory.IsTitleEditable)
            {
                _labelCategory.Visible = false;
                _textBoxCategory.Visible = false;
            }

            // Load participants from the database
            using (var session = new DatabaseSession())
            {
                // Participants are loaded in a short-lived session. OriginalParticipants below
                // records the starting set for later comparison.
                Appointment.LoadParticipants(session.SessionId, false, true);
            }

            if (Appointment.Participants.Count > 0)
            {
                _customerListSelection.Visible = true;
                _labelNoParticipants.Visible = false;
                this.OriginalParticipants.AddRange(Appointment.Participants);
                _customerListSelection.Customers = Appointment.Participants.Select(p => p.Customer).ToArray();
            }
            else if (!SelectedCategory.HasParticipants)
            {
                _customerListSelection.Visible = false;
                _labelNoParticipants.Visible = true;
                Appointment.Participants.Clear();
                Appointment.NumberOfParticipants = 0;
            }

            if (ReminderParticipant != null)
            {
                _customerListSelection.AddCustomers(new[] { ReminderParticipant.Customer });
            }

            // if (calendar, where we want to add) is using resources and the user selected a calendar that supports it -> show box to select resource
            bool useResources = EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources &&
                                ShowResources;

            // One value drives the label's visibility and the combo box's visibility and enabled
            // state. InitializeResources may still change them when no resource is allowed.
            _labelResource.Visible = _comboBoxResource.Visible = _comboBoxResource.Enabled = useResources;
            InitializeResources();
            _labelTeamMember.Visible = ShowTeamMember;
            _comboBoxTeamMember.Visible = ShowTeamMember;

            if (ShowTeamMember)
            {
                SetTeamMember();
            }

            if (!string.IsNullOrEmpty(Appointment.UnknownParticipantsString))
            {
                // The unknown-participants text is appended after a separator line of dashes.
                // UpdateAppointment removes exactly this block again.
                _textBoxNotes.Text += Environment.NewLine + Environment.NewLine + "---------" + Environment.NewLine + Environment.NewLine + Appointment.UnknownParticipantsString;
            }
        }

        /// <summary>
        /// Fills the resource list and selects the stored resource. When no resource is allowed,
        /// the label is hidden while the box stays visible but disabled.
        /// </summary>
        private void InitializeResources()
        {
            var allowedResoures = AllowedResources;
            if (allowedResoures.Any())
            {
                this.FillComboBoxResource(allowedResoures.ToList());
                if (!string.IsNullOrEmpty(Appointment.ResourceId))
                {
                    this.SetSelectedResource(Appointment.ResourceId);
                }
            }
            else
            {
                _labelResource.Visible = false;
                _comboBoxResource.Visible = true;
                _comboBoxResource.Enabled = false;
            }
        }

        /// <summary>
        /// Lists resources by title and leaves out those occupied between the picker times. The
        /// check excludes this appointment and its iteration template. Nonblocking resources are
        /// always listed. ResourceNone is inserted at index 0 and selected, so the default is no
        /// resource.
        /// </summary>
        private void FillComboBoxResource(List<Resource> resources)
        {
            _comboBoxResource.Items.Clear();

            foreach (var resource in resources.OrderBy(r => r.Title))
            {
                // if resource would be already in use by another appointment during our scheduled time, do not show it
                // exception: non blocking resources are always shown
                if (resource.NonblockingResource ||
                    !ResourceService.IsResourceOccupied(resource.Id, _dateTimePickerFrom.Value, _dateTimePickerTo.Value,
                        Appointment.AppointmentId, Appointment.IterationTemplateId))
                {
                    _comboBoxResource.Items.Add(new SimpleTextListItem(resource.Title, resource));
                }
            }

            _comboBoxResource.Items.Insert(0, ResourceNone);
            _comboBoxResource.SelectedIndex = 0;
        }

        /// <summary>
        /// Selects the first item whose resource Id equals the argument and stops there. If no item
        /// matches, the selection is cleared to null.
        /// </summary>
        private void SetSelectedResource(string resourceID)
        {
            if (string.IsNullOrEmpty(resourceID) && _comboBoxResource.Items.Count > 0)
            {
                _comboBoxResource.SelectedIndex = 0;
            }
            foreach (var item in _comboBoxResource.Items)
            {
                if ((SimpleTextListItem)item == null)
                {
                    continue;
                }
                if (((Resource)((SimpleTextListItem)item)?.DataObject)?.Id == resourceID)
                {
                    _comboBoxResource.SelectedItem = item;
                    return;
                }
            }

            _comboBoxResource.SelectedItem = null;
        }

        /// <summary>
        /// Rebuilds the team member list for the current Begin and End and then selects the stored
        /// team member, falling back to the first entry.
        /// </summary>
        private void SetTeamMember()
        {
            this.FillComboBoxTeamMember();
            // If no one qualifies but the appointment already has a team member, that person is
            // added from CalendarManager so the existing assignment stays selectable.
            if (_comboBoxTeamMember.Items.Count == 0 && !string.IsNullOrEmpty(Appointment.TeamMemberId))
            {
                var teamMember = CalendarManager.TeamMembers.FirstOrDefault(tm => tm.TeamMemberId == Appointment.TeamMemberId);
                if (teamMember != null)
                {
                    _comboBoxTeamMember.Items.Add(new SimpleTextListItem(teamMember.DisplayName, teamMember));
                }
            }

            if (_comboBoxTeamMember.Items.Count > 0)
            {
                if (!string.IsNullOrEmpty(Appointment.TeamMemberId))
                {
                    this.SetSelectedTeamMember(Appointment.TeamMemberId);
                }
                if (_comboBoxTeamMember.SelectedItem == null)
                {
                    _comboBoxTeamMember.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Skips items without an ITeamMember, such as TeamMemberNone. If no id matches, the
        /// current selection is left unchanged.
        /// </summary>
        private void SetSelectedTeamMember(string teamMemberId)
        {
            if (string.IsNullOrEmpty(teamMemberId))
            {
                return;
            }
            foreach (SimpleTextListItem item in _comboBoxTeamMember.Items)
            {
                if (item == null)
                {
                    continue;
                }
                if (item.DataObject as ITeamMember == null)
                {
                    continue;
                }
                if (((ITeamMember)item.DataObject).TeamMemberId == teamMemberId)
                {
                    _comboBoxTeamMember.SelectedItem = item;
                    return;
                }
            }
        }

        private void FillComboBoxTeamMember()
        {
            _comboBoxTeamMember.Items.Clear();

            // Only in resource mode can an appointment have no team member, so only then is the
            // "nobody" entry offered first.
            if (CalendarState.Instance.Mode == CalendarMode.Resource)
            {
                _comboBoxTeamMember.Items.Add(TeamMemberNone);
            }

            foreach (var teamMember in _attendanceService.GetPresentTeamMembers(Begin.Date).OrderBy(tm => tm.DisplayName))
            {
                // With resources hidden and work shifts present, only team members whose shift
                // fully covers Begin to End are listed. The shift's category must allow
                // appointments and either list the selected category or list none. For example, a
                // 08:00–12:00 shift covers 09:00–10:00 but not 11:30–12:30.
                if (!ShowResources && HasWorkshift)
                {
                    if (HasWorkshift && WorkShifts.Any(ws => ws.UserId == teamMember.TeamMemberId && ws.Begin <= Begin && ws.End >= End && ws.Category.CanAddAppointments && (ws.Category.AllowedAppointmentCategories.Contains(SelectedCategory) || ws.Category.AllowedAppointmentCategories.Count == 0)))
                    {
                        _comboBoxTeamMember.Items.Add(new SimpleTextListItem(teamMember.DisplayName, teamMember));
                    }
                }
                else
                {
                    _comboBoxTeamMember.Items.Add(new SimpleTextListItem(teamMember.DisplayName, teamMember));
                }
            }
        }

        /// <summary>
        /// Splits a title at its first line break. For example, "Yoga" + NewLine + "Bring mat"
        /// gives the title "Yoga" and the Note "Bring mat", replacing the previous Note.
        /// </summary>
        private void HandleMultilineTitle()
        {
            //for upgrading 4.0_beta1 to 4.0 we want to handle this
            if (Appointment.Title.Contains(Environment.NewLine))
            {
                var endPos = Appointment.Title.IndexOf(Environment.NewLine, StringComparison.Ordinal);
                var newTitle = Appointment.Title.Substring(0, endPos);
                var firstSplitted = Appointment.Title.Substring(endPos);
                // The public notes are kept whole; the title's line break says nothing about them.
                var secondSplitted = Appointment.PublicNotes ?? string.Empty;

                Appointment.Title = newTitle;
                Appointment.Note = firstSplitted.Trim();
                Appointment.PublicNotes = secondSplitted.Trim();
            }
        }

        /// <summary>
        /// Sets enabled and visible states from IsEditable, IsFinalized, the category and the
        /// iteration state. Load and the finished box both call it.
        /// </summary>
        protected override void UpdateGui()
        {
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            _textBoxTitle.Enabled = IsEditable && SelectedCategory.IsTitleEditable && !IsFinalized;
            // Only non-repeating appointments may move to another day. Times stay editable either
            // way.
            _dateTimePickerDay.Enabled = IsEditable && !IsFinalized && Appointment.IterationType == IterationType.None;
            _dateTimePickerFrom.Enabled = IsEditable && !IsFinalized;
            _dateTimePickerTo.Enabled = IsEditable && !IsFinalized;
            _textBoxNotes.Enabled = !IsFinalized;

            // disable iteration combo box, if current user is not in admin role, if this appointment is generated by an iteration template
            // or if the work shifts are not supported.
            _comboBoxIteration.Enabled = IsEditable && !IsFinalized && IsCurrentUserAdmin &&
                    string.IsNullOrEmpty(Appointment.IterationTemplateId) &&
                    EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts;

            _comboBoxIteration.Visible = _comboBoxIteration.Enabled;
            _labelIteration.Visible = _comboBoxIteration.Enabled;

            if (IsFinalized || SelectedCategory == null || !SelectedCategory.HasParticipants)
            {
                _customerListSelection.Enabled = false;
            }
            else
            {
                _customerListSelection.Enabled = true;
            }

            // After this block the customer list is enabled and shown only for categories with
            // fixed participants. Otherwise the no-participants label takes its place.
            if (SelectedCategory != null && SelectedCategory.HasParticipants && SelectedCategory.IsFixedParticipants)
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

            // A manual participant count is offered only for finished appointments whose category
            // has participants that are not fixed.
            if (_checkBoxFinished.Checked && SelectedCategory != null && SelectedCategory.HasParticipants && !SelectedCategory.IsFixedParticipants)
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
        /// Several warnings are joined without a separator, and a text already in the label is not
        /// added twice. The 30 pixel shift matches the warning panel's height.
        /// </summary>
        private void ShowWarning(string text)
        {
            if (!_labelWarning.Text.Contains(text))
                _labelWarning.Text += text;
            _panelWarning.Visible = true;
            _panelElements.Location = new Point(0, 30);
            _customerListSelection.Location = new Point(_customerListSelection.Location.X, 30);
        }

        /// <summary>
        /// Removes every occurrence of the text. The bar is hidden and the panels move back up only
        /// when no warning text is left.
        /// </summary>
        private void RemoveWarning(string text)
        {
            _labelWarning.Text = _labelWarning.Text.Replace(text, "");
            if (_labelWarning.Text.Length == 0)
            {
                _panelWarning.Visible = false;
                _panelElements.Location = new Point(0, 0);
                _customerListSelection.Location = new Point(_customerListSelection.Location.X, 0);
            }
        }

        private void CheckDates()
        {
            HasDateError = End < Begin;
            if (HasDateError)
            {
                this.ShowWarning(_endBeforeStartWarning);
            }
            else
            {
                this.RemoveWarning(_endBeforeStartWarning);
            }
        }

        /// <summary>
        /// Moves Begin and End to the picked date and keeps their hour, minute and second. This
        /// runs even during initialization, before the early return.
        /// </summary>
        private void DateTimePickerDayValueChanged(object sender, EventArgs e)
        {
            var date = _dateTimePickerDay.Value;
            Begin = new DateTime(date.Year, date.Month, date.Day, Begin.Hour, Begin.Minute, Begin.Second);
            End = new DateTime(date.Year, date.Month, date.Day, End.Hour, End.Minute, End.Second);

            if (IsInitializing)
            {
                return;
            }

            if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
            {
                this.UpdateAvailableResources();
            }

            // Who is present and on shift depends on the day, so the team member list is rebuilt.
            this.SetTeamMember();
            HasChanges = true;
        }

        private void DateTimePickerFromValueChanged(object sender, EventArgs e)
        {
            // The duration is taken before Begin changes, so moving the start shifts the end with
            // it. For example, 09:00–10:30 with the start moved to 11:00 gives an end of 12:30.
            var duration = End - Begin;

            if (IsInitializing)
            {
                return;
            }

            Begin = Begin.Date.Add(_dateTimePickerFrom.Value.TimeOfDay);
            // Setting the To picker raises its ValueChanged when the value differs. That handler
            // updates End and runs the same checks.
            _dateTimePickerTo.Value = End.Date.Add(Begin.TimeOfDay + duration);

            CheckDates();

            CheckAppointmentOverlap();

            if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
            {
                this.UpdateAvailableResources();
            }

            HasChanges = true;
        }

        private void DateTimePickerToValueChanged(object sender, EventArgs e)
        {
            if (IsInitializing)
            {
                return;
            }

            End = End.Date.Add(_dateTimePickerTo.Value.TimeOfDay);

            CheckDates();

            CheckAppointmentOverlap();

            if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
            {
                this.UpdateAvailableResources();
            }

            HasChanges = true;
        }

        /// <summary>
        /// Checking the box finalizes the appointment and locks participants and notes. The billing
        /// state is read from the database on every change, even during initialization and when the
        /// box is unchecked.
        /// </summary>
        private void CheckBoxFinishedCheckedChanged(object sender, EventArgs e)
        {
            IsFinalized = _checkBoxFinished.Checked;
            _customerListSelection.EditMode = !IsFinalized;
            _customerListSelection.Enabled = !_checkBoxFinished.Checked;
            _textBoxNotes.Enabled = !IsFinalized;
            HasChanges = true;

            using (DatabaseSession session = new DatabaseSession())
            {
                AlreadyBilled = _invoiceService.InvoiceItemExistsForAppointment(session.SessionId, Appointment);

                // Invoice items are created only when the user checks the box and none exist yet.
                // An already billed appointment only produces a warning.
                if (_checkBoxFinished.Checked && !IsInitializing)
                {
                    if (AlreadyBilled)
                    {
                        EvmeVioUI.Instance.ShowWarning(Localization.Common.ErrorCommon, string.Empty, false);
                    }
                    else
                    {
                        try
                        {
                            new InvoiceService().CreateInvoiceItemsFromAppointment(session.SessionId, Appointment);
                        }
                        catch (Exception ex)
                        {
                            EvmeVioUI.Instance.ShowError(Localization.Common.ErrorCommon, string.Empty, ex, true);
                        }
                    }
                }
            }

            UpdateGui();
        }

        private void CustomerListSelectionCustomersAdded(object sender, Customer[] customers)
        {
            // Forwards the added customers to the base class's AddCustomers.
            this.AddCustomers(customers);
        }

        private void CustomerListSelectionCustomerRemoved(object sender, Customer[] customers)
        {
            // Forwards the removed customers to the base class's CustomersRemoved.
            this.CustomersRemoved(customers);
        }

        /// <summary>
        /// Called from base.OnLoad while IsInitializing is still true.
        /// </summary>
        private void EditAppointmentWindowLoad(object sender, EventArgs e)
        {
            UpdateGui();
        }

        private void ComboBoxResourceSelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsInitializing)
            {
                return;
            }

            var selectedResourceItem = (SimpleTextListItem)_comboBoxResource.SelectedItem;

            // An appointment needs a resource or a team member. If both are none, the warning is
            // shown and the stored resource is selected again.
            if (_comboBoxResource.SelectedItem == ResourceNone || _comboBoxResource.SelectedItem == null)
            {
                if (_comboBoxTeamMember.SelectedItem == null || _comboBoxTeamMember.SelectedItem == TeamMemberNone)
                {
                    ShowWarning(Localization.Application.NewAppointment_AppointmentNeedsResourceOrTeammember);
                    if (!IsInitializing)
                    {
                        // IsInitializing is raised around the reselect so the SelectedIndexChanged
                        // it causes returns at once instead of running this check again.
                        IsInitializing = true;
                        SetSelectedResource(Appointment.Resource.Id);
                        IsInitializing = false;
                    }
                    else
                    {
                        SetSelectedResource(Appointment.Resource.Id);
                    }
                    return;
                }
            }

            RemoveWarning(Localization.Application.NewAppointment_AppointmentNeedsResourceOrTeammember);

            if (_comboBoxResource.SelectedItem != null)
            {
                if (selectedResourceItem != null && selectedResourceItem != ResourceNone)
                {
                    Resource selectedResource = (Resource)selectedResourceItem.DataObject;
                    // ResourceId is updated before the checks, because CheckResourceOverlap reads
                    // Appointment.ResourceId.
                    Appointment.ResourceId = selectedResource?.Id;

                    this.CheckResourceOverlap();

                    CheckAppointmentOverlap();

                    return;
                }
            }
            else
            {
                Appointment.ResourceId = null;
            }
            this.CheckResourceOverlap();

            CheckAppointmentOverlap();
        }

        /// <summary>
        /// This handler has no IsInitializing guard, so it also runs when code changes the team
        /// member selection. It applies the same resource-or-team-member rule as the resource
        /// handler and reverts to the stored team member.
        /// </summary>
        private void ComboBoxTeamMemberSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_comboBoxResource.SelectedItem == ResourceNone || _comboBoxResource.SelectedItem == null)
            {
                if (_comboBoxTeamMember.SelectedItem == null || _comboBoxTeamMember.SelectedItem == TeamMemberNone)
                {
                    ShowWarning(Localization.Application.NewAppointment_AppointmentNeedsResourceOrTeammember);
                    if (!IsInitializing)
                    {
                        IsInitializing = true;
                        SetSelectedTeamMember(Appointment.TeamMemberId);
                        IsInitializing = false;
                    }
                    else
                    {
                        SetSelectedTeamMember(Appointment.TeamMemberId);
                    }
                    return;
                }
            }

            RemoveWarning(Localization.Application.NewAppointment_AppointmentNeedsResourceOrTeammember);

            HasChanges = true;

            CheckAppointmentOverlap();
        }

        /// <summary>
        /// Rebuilds the resource list for the current picker times and keeps the selected resource
        /// if it is still free.
        /// </summary>
        private void UpdateAvailableResources()
        {
            if (AllowedResources == null)
            {
                return;
            }

            var selectedResource = ((SimpleTextListItem)_comboBoxResource.SelectedItem)?.DataObject;

            _comboBoxResource.Items.Clear();
            _comboBoxResource.Items.Insert(0, ResourceNone);

            foreach (var resource in AllowedResources.OrderBy(r => r.Title))
            {
                // if resource would be already in use by another appointment during our scheduled time, do not show it
                // exception: non blocking resources are always shown
                var canView = resource.NonblockingResource ||
                       !ResourceService.IsResourceOccupied(resource.Id, _dateTimePickerFrom.Value, _dateTimePickerTo.Value, Appointment.AppointmentId, Appointment.IterationTemplateId);

                if (canView)
                {
                    var resourceItem = new SimpleTextListItem(resource.Title, resource);
                    _comboBoxResource.Items.Add(resourceItem);
                    if (selectedResource != null && resource.Id == ((Resource)selectedResource).Id)
                    {
                        _comboBoxResource.SelectedItem = resourceItem;
                    }
                }
            }

            // The previous choice is no longer free, so it is remembered and the selection falls
            // back to ResourceNone.
            if (_comboBoxResource.SelectedItem == null && selectedResource != null)
            {
                _desiredResourceId = ((Resource)selectedResource)?.Id;
            }
            if (_comboBoxResource.SelectedItem == null && _comboBoxResource.Items.Count > 0)
            {
                _comboBoxResource.SelectedItem = ResourceNone;
            }

            // Once the remembered resource is free again, for example after the times move back,
            // it is selected again.
            if (_comboBoxResource.SelectedItem == ResourceNone && _comboBoxResource.Items.Count > 1)
            {
                foreach (var selectedItem in _comboBoxResource.Items)
                {
                    if (((Resource)((SimpleTextListItem)selectedItem)?.DataObject)?.Id == _desiredResourceId)
                    {
                        _comboBoxResource.SelectedItem = selectedItem;
                    }
                }
            }
        }

        /// <summary>
        /// Clears any earlier occupancy warning and adds it again only if the selected resource is
        /// occupied between the picker times, apart from this appointment and its template.
        /// </summary>
        private void CheckResourceOverlap()
        {
            RemoveWarning(Localization.Application.NewAppointment_ResourceAlreadyInUseMessage);

            if (_comboBoxResource.SelectedItem != null)
            {
                var resource = (Resource)((SimpleTextListItem)_comboBoxResource.SelectedItem)?.DataObject;

                if (resource != null)
                {
                    if (ResourceService.IsResourceOccupied(Appointment.ResourceId, _dateTimePickerFrom.Value,
                        _dateTimePickerTo.Value, Appointment.AppointmentId, Appointment.IterationTemplateId))
                    {
                        ShowWarning(Localization.Application.NewAppointment_ResourceAlreadyInUseMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Overlap is checked only for a team member. With no id, HasOverlap and the warning keep
        /// their last state.
        /// </summary>
        private void CheckAppointmentOverlap()
        {
            if (string.IsNullOrEmpty(SelectedTeamMemberId))
            {
                return;
            }
            HasOverlap = ExistsAppointmentAtDatetime(SelectedTeamMemberId,
                                                     Begin,
                                                     End,
                                                     Appointment);

            if (HasOverlap)
            {
                ShowWarning(_appointmentOverlapWarning);
            }
            else
            {
                RemoveWarning(_appointmentOverlapWarning);
            }
        }

        /// <summary>
        /// Rebuilds the resource list and keeps the previous selection if that resource is still
        /// allowed and listed. When no resource is allowed, both the label and the box are hidden.
        /// </summary>
        private void SetResources()
        {
            var selectedResource = SelectedResource;

            _comboBoxResource.Items.Clear();
            var selectedCategory = Appointment.CategoryObject;
            var allowedResources = AllowedResources.ToList();
            if (allowedResources.Any())
            {
                this.FillComboBoxResource(allowedResources);

                // A resource that is allowed but now occupied is not in the list, so the selection
                // stays on ResourceNone from FillComboBoxResource.
                if (selectedResource != null && allowedResources.Exists(r => r.Id == selectedResource.Id))
                {
                    foreach (SimpleTextListItem item in _comboBoxResource.Items)
                    {
                        if (item == null || item.DataObject == null)
                        {
                            continue;
                        }
                        if (((Resource)item.DataObject).Id != selectedResource.Id)
                        {
                            continue;
                        }
                        _comboBoxResource.SelectedItem = item;
                        break;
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
                _comboBoxResource.Visible = false;
            }

            this.CheckResourceOverlap();
        }

        private void ComboBoxIterationSelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsInitializing)
            {
                return;
            }

            using (var session = new DatabaseSession())
            {
                // Only the custom type opens a popup to build the repetition. An existing template
                // is loaded from the cache so it can be edited.
                if (this.SelectedIterationType == IterationType.Custom)
                {
                    CustomIterationBuilder iterationBuilder = new CustomIterationBuilder();
                    if (!string.IsNullOrEmpty(Appointment.CustomIterationTemplateId))
                    {
                        var itps = new IterationService();
                        iterationBuilder.IterationTemplate =
                            IterationTemplateCacheService.Instance.GetCustomIterationTemplate(
                                Appointment.CustomIterationTemplateId, this.Appointment, session.SessionId);
                    }

                    var popup = new Popup(iterationBuilder);
                    popup.Closed += this.CheckCustomIterationPopupCloseCondition;

                    // Cancel sets the flag first so the Closed handler does not revert the
                    // selection a second time. ClosePopup does the revert itself.
                    iterationBuilder.CanceledClicked += (s, args) =>
                    {
                        _regularOpoupClose = true;
                        this.ClosePopup(popup);
                    };

                    // The template is saved with its own session, and the
                    // appointment is updated from the form right away.
                    iterationBuilder.OkayClicked += (s, args) =>
                    {
                        using (var okSession = new DatabaseSession())
                        {
                            Appointment.CustomIterationTemplateId =
                                IterationTemplateCacheService.Instance.SaveCustomIterationTemplate(
                                    iterationBuilder.IterationTemplate, this.Appointment, okSession.SessionId);
                        }
                        // The whole form state is written into the appointment at once, not only
                        // the iteration.
                        this.UpdateAppointment();

                        _regularOpoupClose = true;
                        popup.Close();
                    };

                    popup.Show(_comboBoxIteration);
                }
            }
        }

        /// <summary>
        /// The popup can also close without OK or cancel, for example when focus moves away. That
        /// case counts as a cancel.
        /// </summary>
        private void CheckCustomIterationPopupCloseCondition(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // After a regular close the flag is set back to false; any other close cancels the
            // custom repetition.
            if (_regularOpoupClose)
            {
                _regularOpoupClose = false;
                return;
            }
            this.CancelCustomIteration();
        }

        private void ClosePopup(Popup popup)
        {
            // Reverts before closing, because the Closed handler will see the flag already set and
            // only clear it.
            this.CancelCustomIteration();
            popup.Close();
        }

        /// <summary>
        /// Selects the entry matching the appointment's stored iteration type. If none matches, the
        /// selection is cleared.
        /// </summary>
        private void CancelCustomIteration()
        {
            _comboBoxIteration.SelectedItem =
                _comboBoxIteration.Items.Cast<ListDisplayItem<IterationType>>().FirstOrDefault(ldi => ldi.Item == Appointment.IterationType);
        }
    }
}

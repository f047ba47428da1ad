/*
 * Edits one calendar appointment in a WinForms user control: title, category, day and times,
 * repetition, notes, resource, team member and participants. The constructors or
 * ACorrectWayToInitializeTheNewAppointmentWindowCorrectly load the appointment. InitializeGui then
 * fills the category, resource and team member lists in an order that depends on calendar mode,
 * and UpdateGui enables controls according to editability and category. Change handlers keep the
 * lists consistent: a time change re-filters the free resources and present team members and
 * re-checks overlaps, and a resource change re-filters categories. The IsInitializing flag wraps
 * programmatic changes so that handlers ignore them, and UpdateAppointment writes the edited
 * values back into Appointment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls;

/// <summary>
/// Warnings from every check share one label; ShowWarning and RemoveWarning add and remove them by
/// their exact text.
/// </summary>
public class NewAppointmentWindow : EditAppointmentControl
{
	/// <summary>
	/// Both warning texts serve as keys, so the string passed to ShowWarning must be the same one
	/// later passed to RemoveWarning.
	/// </summary>
	private string _appointmentOverlapWarning;

	private string _endBeforeStartWarning;

	protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

	/// <summary>
	/// Set by any key press in the To picker and kept for the control's lifetime; while set,
	/// changing the category no longer moves the end time to the category's default duration.
	/// </summary>
	private bool _isManualChanged;

	private readonly AttendanceService _attendanceService = new AttendanceService();

	/// <summary>
	/// Holds the resource that was selected before a refresh dropped it from the list, so a later
	/// refresh can select it again once it is offered and the selection is still the none item.
	/// </summary>
	private string _desiredResourceId;

	/// <summary>
	/// Shared item at index 0 of the resource list; handlers compare against it by reference.
	/// </summary>
	private static readonly SimpleTextListItem ResourceNone = new SimpleTextListItem(Localization.Common.None);

	/// <summary>
	/// True while UpdateAvailableResources rebuilds the list, so the resource handler ignores the
	/// Clear, Add and selection events this causes.
	/// </summary>
	private bool _updatingResources;

	/// <summary>
	/// Set by the OK and Cancel handlers of the custom repetition popup just before they close it,
	/// so its Closed handler can tell these closes from others.
	/// </summary>
	private bool _handledPopupClose;

	/// <summary>
	/// Captured on the first UpdateAppointment, so repeated calls compute from the same base: 5
	/// original, 2 added and 1 removed give 6 on every call, never 7.
	/// </summary>
	private int? _originalNumberOfParticipants;

	/// <summary>
	/// Offered only in resource mode, where an appointment may have no team member.
	/// </summary>
	private static readonly SimpleTextListItem TeamMemberNone = new SimpleTextListItem(Localization.Common.Nobody);

	private IContainer components;

	private Label _labelNoParticipants;

	private EvmeVioToolBar _evmeVioToolPanel;

	private CustomerListView _customerListSelection;

	private Panel _panelElements;

	private Style.Controls.VerticalControlSpace verticalControlSpace2;

	private Label _labelTitle;

	private Label _labelTeamMember;

	private ComboBox _comboBoxTeamMember;

	private Label _labelResource;

	private ComboBox _comboBoxResource;

	private Label _labelIteration;

	private ComboBox _comboBoxIteration;

	private OskTextBox _textBoxNotes;

	private Label _labelNotes;

	private OskTextBox _textBoxTitle;

	private Label _labelCategory;

	private ComboBox _comboBoxCategory;

	private Label _labelDate;

	private Label _labelTo;

	private Label _labelFrom;

	private DateTimePicker _dateTimePickerTo;

	private DateTimePicker _dateTimePickerFrom;

	private DateTimePicker _dateTimePickerDay;

	private Panel _panelWarning;

	private PictureBox pictureBox1;

	private Label _labelWarning;

	public string Title => _textBoxTitle.Text;

	/// <summary>
	/// Begin and End follow the From and To pickers, whose ValueChanged handlers assign them even
	/// while IsInitializing is set.
	/// </summary>
	public DateTime Begin { get; private set; }

	public DateTime End { get; private set; }

	/// <summary>
	/// Hides the base member; set only by CheckAppointmentOverlap.
	/// </summary>
	public new bool HasOverlap { get; private set; }

	public bool HasDateError { get; private set; }

	/// <summary>
	/// The three mode checks read the shared CalendarState on every call, so they follow a mode
	/// change made elsewhere.
	/// </summary>
	public bool IsResourceAppointment => CalendarState.Instance.Mode == CalendarMode.Resource;

	public bool IsTeamMemberAppointment => CalendarState.Instance.Mode == CalendarMode.Appointment;

	public bool IsWorkshiftAppointment => CalendarState.Instance.Mode == CalendarMode.WorkShift;

	/// <summary>
	/// Requires a selected item; FillComboBoxIterationType makes every item a
	/// ListDisplayItem&lt;IterationType&gt;.
	/// </summary>
	public IterationType SelectedIterationType => ((ListDisplayItem<IterationType>)_comboBoxIteration.SelectedItem).Item;

	/// <summary>
	/// With the combo shown, returns the selected member's id, or an empty string for an item
	/// without an ITeamMember such as TeamMemberNone; with it hidden, returns the appointment's own
	/// id. A selected item is required when the combo is shown.
	/// </summary>
	public string SelectedTeamMemberId
	{
		get
		{
			if (ShowTeamMember && !(((SimpleTextListItem)_comboBoxTeamMember.SelectedItem).DataObject is ITeamMember))
			{
				return string.Empty;
			}
			if (ShowTeamMember)
			{
				return ((ITeamMember)((SimpleTextListItem)_comboBoxTeamMember.SelectedItem).DataObject).TeamMemberId;
			}
			return Appointment.TeamMemberId;
		}
		set
		{
			// Before the combo exists, the value is written straight to the appointment;
			// afterwards only the selection changes.
			if (_comboBoxTeamMember == null || _comboBoxTeamMember.Items == null)
			{
				if (Appointment != null)
				{
					Appointment.TeamMemberId = value;
				}
				return;
			}
			// An id not in the list leaves the selection unchanged; the loop does not stop, so the
			// last match wins.
			foreach (object item in _comboBoxTeamMember.Items)
			{
				ITeamMember teamMember = ((SimpleTextListItem)item).DataObject as ITeamMember;
				if (teamMember != null && teamMember.TeamMemberId == value)
				{
					_comboBoxTeamMember.SelectedItem = item;
				}
			}
		}
	}

	public bool IsCurrentUserAdmin { get; set; }

	public WorkShift WorkShift { get; set; }

	public bool ShowResources { get; set; }

	public bool ShowTeamMember { get; set; }

	private static CalendarManager CalendarManager => EvmeVioApplication.Instance.CalendarManager;

	/// <summary>
	/// Returns null with no selection or for an item that has no data object.
	/// </summary>
	public Resource SelectedResource
	{
		get
		{
			if (_comboBoxResource.SelectedItem == null || (SimpleTextListItem)_comboBoxResource.SelectedItem == null)
			{
				return null;
			}
			if (((SimpleTextListItem)_comboBoxResource.SelectedItem).DataObject == null)
			{
				return null;
			}
			return (Resource)((SimpleTextListItem)_comboBoxResource.SelectedItem).DataObject;
		}
		set
		{
			if (_comboBoxResource == null)
			{
				return;
			}
			// With items present, a value missing from the list leaves the selection as it is. A
			// null value matches no item.
			if (_comboBoxResource.Items != null && _comboBoxResource.Items.Count > 0)
			{
				foreach (SimpleTextListItem item in _comboBoxResource.Items)
				{
					if (item != null && item.DataObject != null && value != null && ((Resource)item.DataObject).Id == value.Id)
					{
						_comboBoxResource.SelectedItem = item;
						break;
					}
				}
			}
			else
			{
				if (_comboBoxResource.Items == null || value == null)
				{
					return;
				}
				// An empty list gets an item for the value, but that item is not selected.
				_comboBoxResource.Items.Add(new SimpleTextListItem(value.Title ?? "", value));
			}
		}
	}

	/// <summary>
	/// Selects the item whose resource has the given id. A null id also matches the first item
	/// without a data object, because both sides of the comparison are null; an id found nowhere
	/// sets the selection to null, replacing the index 0 chosen above.
	/// </summary>
	private void SetSelectedResource(string resourceID)
	{
		if (string.IsNullOrEmpty(resourceID) && _comboBoxResource.Items.Count > 0)
		{
			_comboBoxResource.SelectedIndex = 0;
		}
		foreach (object item in _comboBoxResource.Items)
		{
			if ((SimpleTextListItem)item != null && ((Resource)((SimpleTextListItem)item)?.DataObject)?.Id == resourceID)
			{
				_comboBoxResource.SelectedItem = item;
				return;
			}
		}
		_comboBoxResource.SelectedItem = null;
	}

	public NewAppointmentWindow()
	{
		// Set before InitializeComponent so the handlers wired there ignore the initial values; it
		// stays set until OnLoad, or until InitializeCategoryElements clears it.
		IsInitializing = true;
		ShowResources = true;
		InitializeComponent();
		Initialize();
		FillComboBoxIterationType();
	}

	public NewAppointmentWindow(CalendarManager calendarManager, Appointment appointment)
		: base(calendarManager, appointment)
	{
		IsInitializing = true;
		ShowResources = true;
		InitializeComponent();
		// Without a running application only the designer layout is built and nothing is filled.
		if (EvmeVioApplication.Instance == null)
		{
			return;
		}
		Initialize();
		FillComboBoxIterationType();
		Appointment = appointment;
		SelectedResource = appointment.Resource;
		// Outside resource mode, an appointment whose category has no title gets the first
		// configured category, or else the first user category, plus that category's default
		// resource when it has no resource yet. The lines after this branch need SelectedCategory
		// to be set.
		if (!IsResourceAppointment)
		{
			if (string.IsNullOrEmpty(appointment.CategoryObject.Title))
			{
				if (AppointmentTypeConfiguration.StaticInstance.Categories.Count > 0)
				{
					SelectedCategory = AppointmentTypeConfiguration.StaticInstance.Categories[0];
				}
				else if (AppointmentTypeConfiguration.StaticInstance.UserCategories.Count > 0)
				{
					SelectedCategory = AppointmentTypeConfiguration.StaticInstance.UserCategories[0];
				}
				if (SelectedResource == null && !string.IsNullOrEmpty(SelectedCategory.ResourceId))
				{
					SetSelectedResource(SelectedCategory.ResourceId);
				}
			}
			else
			{
				SelectedCategory = appointment.CategoryObject;
			}
		}
		else
		{
			// In resource mode categories are filled before resources, so the first allowed
			// category is selected.
			InitializeCategoryElements();
			InitializeResourceElements();
		}
		_textBoxTitle.Text = SelectedCategory.Title;
		_textBoxTitle.Enabled = SelectedCategory.IsTitleEditable;
		_dateTimePickerFrom.Value.Add(AppointmentTypeConfiguration.StaticInstance.GetDurationForCategory(SelectedCategory.Id));
	}

	public void ACorrectWayToInitializeTheNewAppointmentWindowCorrectly(Appointment appointment)
	{
		// Appointment is assigned first because every Initialize step below reads it.
		Appointment = appointment;
		Initialize();
		FillComboBoxIterationType();
		InitializeResourceElements();
		InitializeCategoryElements();
		InitializeTeamMemberElements();
		// Applied last because the resource refill above can change the selection.
		if (appointment.Resource != null)
		{
			SelectedResource = appointment.Resource;
		}
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		// From here on, user edits reach the change handlers.
		IsInitializing = false;
		// When only team members are offered and nobody qualifies, the user is told and the
		// hosting form closes.
		if (ShowTeamMember && _comboBoxTeamMember.Items.Count == 0 && !ShowResources)
		{
			EvmeVioUI.Instance.ShowConfirm(Localization.Application.Calendar_NoTeamMemberPresentWarning);
			ParentForm?.Close();
		}
	}

	private void Initialize()
	{
		if (EvmeVioApplication.Instance == null)
		{
			return;
		}
		// The participants list is stretched to the bottom, and the no-participants label is laid
		// over the same rectangle so UpdateGui can swap which one is visible.
		_customerListSelection.Height = Height - _customerListSelection.Location.Y;
		_labelNoParticipants.Location = _customerListSelection.Location;
		_labelNoParticipants.Height = _customerListSelection.Height;
		_labelNoParticipants.Visible = false;
		_labelTitle.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.title");
		_labelCategory.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.category");
		_labelDate.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.date");
		_labelFrom.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.from");
		_labelTo.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.to");
		_labelWarning.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.endBeforeStartWarning");
		// This keeps the GlobalizationManager text, so CheckDates adds and removes that string,
		// not the one assigned to _labelWarning below.
		_endBeforeStartWarning = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.endBeforeStartWarning");
		_appointmentOverlapWarning = Localization.Application.Calendar_AppointmentCollision;
		// These later assignments replace the GlobalizationManager texts set above for the same
		// labels.
		_labelTitle.Text = Localization.Common.Title;
		_labelIteration.Text = Localization.Application.Calendar_AppointmentRepeatHeadline;
		_labelNotes.Text = Localization.Common.Notes;
		_labelDate.Text = Localization.Common.Date;
		_labelWarning.Text = Localization.Common.WarningEnddateBeforeStartdate;
		_labelTo.Text = Localization.Common.To;
		_labelFrom.Text = Localization.Common.From;
		_labelCategory.Text = Localization.Common.Category;
		_customerListSelection.EditButtonText = Localization.Application.Calendar_EditAppointmentEditMembersButton;
		AppointmentTypeConfiguration.StaticInstance = AppointmentTypeConfiguration.StaticInstance;
	}

	private void FillComboBoxIterationType()
	{
		// None stays at index 0; the popup's Cancel handler depends on this when it resets the
		// selection.
		_comboBoxIteration.Items.Clear();
		_comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumNone, IterationType.None));
		_comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumDaily, IterationType.Daily));
		_comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumWeekly, IterationType.Weekly));
		_comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Application.UserConfig_EnumMonthly, IterationType.Monthly));
		_comboBoxIteration.Items.Add(new ListDisplayItem<IterationType>(Localization.Common.UserDefined, IterationType.Custom));
		_comboBoxIteration.SelectedIndex = 0;
	}

	protected override void InitializeGui()
	{
		try
		{
			base.InitializeGui();
			// Nothing is filled without an application or an appointment.
			if (EvmeVioApplication.Instance == null || Appointment == null)
			{
				return;
			}
			InitializeElements();
			// Outside resource mode resources come first, so GetAllowedCategories can narrow the
			// categories by the selected resource.
			if (IsResourceAppointment)
			{
				InitializeCategoryElements();
				InitializeResourceElements();
			}
			else
			{
				InitializeResourceElements();
				InitializeCategoryElements();
			}
			InitializeTeamMemberElements();
			// Rebuilds the category list with the team member and resource restrictions now in
			// place; the category handler ignores this because IsInitializing is still set.
			UpdateAllowedCategories();
		}
		catch (Exception ex)
		{
			Logger.Error(ex);
			EvmeVioUI.Instance.ShowError(Localization.Application.NewAppointment_ErrorCreatingHeadline, Localization.Application.NewAppointment_ExceptionEncounteredMessage + "\r\n\r\n" + ex, ex);
		}
	}

	private void InitializeElements()
	{
		_panelElements.Location = new Point(0, 0);
		_customerListSelection.Location = new Point(_customerListSelection.Location.X, 0);
		// Clears the designer's initial text; RemoveWarning hides the panel only when the label is
		// empty.
		_labelWarning.Text = string.Empty;
		_textBoxTitle.Text = Appointment.ConcreteTitle;
		_textBoxTitle.Enabled = Appointment.CategoryObject.IsTitleEditable;
		// The day is set before From and To: the Day handler writes its own times into them, and
		// the appointment's times then replace these.
		_dateTimePickerDay.Value = Appointment.ActualBegin;
		_dateTimePickerFrom.Value = Appointment.ActualBegin;
		_dateTimePickerTo.Value = Appointment.ActualEnd;
		// Repetition can be chosen only in planning mode.
		_comboBoxIteration.Enabled = CalendarState.Instance.IsInPlanningMode;
		_comboBoxIteration.Visible = _comboBoxIteration.Enabled;
		_labelIteration.Visible = _comboBoxIteration.Enabled;
		if (Appointment.Participants.Count > 0)
		{
			_customerListSelection.Visible = true;
			_labelNoParticipants.Visible = false;
			// OriginalParticipants keeps the starting set so that later additions and removals can
			// be compared with it.
			OriginalParticipants.AddRange(Appointment.Participants);
			_customerListSelection.Customers = Appointment.Participants.Select((AppointmentCustomerRelation p) => p.Customer).ToArray();
		}
		else if (SelectedCategory != null && !SelectedCategory.HasParticipants)
		{
			_customerListSelection.Visible = false;
			_labelNoParticipants.Visible = true;
			Appointment.Participants.Clear();
			Appointment.NumberOfParticipants = 0;
		}
		if (ReminderParticipant != null)
		{
			_customerListSelection.AddCustomers(ReminderParticipant.Customer);
		}
	}

	private void InitializeTeamMemberElements()
	{
		_labelTeamMember.Visible = ShowTeamMember;
		_comboBoxTeamMember.Visible = ShowTeamMember;
		if (ShowTeamMember)
		{
			UpdateAvailableTeamMembers();
		}
	}

	private IEnumerable<Category> GetAllowedCategories()
	{
		// Starts with the visible categories allowed for the appointment's resource. Example:
		// visible {A,B,C}; a work shift covering the whole time allows {A,B}; the selected
		// resource allows {B,C}; the result is {B}. Intersect compares by Category equality.
		IEnumerable<Category> categories = ResourceService.FilterAllowedCategoriesForResource(new List<Category>(AppointmentTypeConfiguration.StaticInstance.GetVisibleCategories(true)), Appointment.Resource);
		bool useWorkShifts = CalendarManager.Configuration.UseWorkShifts;
		bool hasSingleWorkShift = useWorkShifts && WorkShift != null;
		bool hasWorkShifts = useWorkShifts && HasWorkshift;
		if (IsResourceAppointment)
		{
			return categories;
		}
		// A single work shift that restricts categories returns at once, and the later filters are
		// skipped.
		if (hasSingleWorkShift && WorkShift.Category.CanAddAppointments && WorkShift.Category.AllowedAppointments.Count > 0)
		{
			return categories.Intersect(WorkShift.Category.AllowedAppointmentCategories).ToList();
		}
		if (ShowTeamMember && SelectedResource != null && Appointment.CategoryObject.AllowedResources.Count > 0)
		{
			IEnumerable<Category> resourceCategories = AppointmentTypeConfiguration.StaticInstance.Categories.Where((Category c) => c.AllowedResources.Contains(SelectedResource));
			categories = categories.Intersect(resourceCategories).ToList();
		}
		// Work shifts narrow the list only when every one restricts categories; only those
		// covering all of Begin to End that accept appointments contribute.
		if (hasWorkShifts && WorkShifts.All((WorkShift ws) => ws.Category.AllowedAppointmentCategories.Count > 0))
		{
			IEnumerable<Category> workShiftCategories = WorkShifts.Where((WorkShift ws) => ws.Begin <= Begin && ws.End >= End && ws.Category.CanAddAppointments).SelectMany((WorkShift ws) => ws.Category.AllowedAppointmentCategories);
			categories = categories.Intersect(workShiftCategories).ToList();
		}
		if (SelectedResource != null && SelectedResource.AllowedAppointmentCategories.Count > 0)
		{
			categories = categories.Intersect(SelectedResource.AllowedAppointmentCategories).ToList();
		}
		return categories;
	}

	/// <summary>
	/// Called only while IsInitializing is set, so the category handler ignores the Clear and the
	/// reselection.
	/// </summary>
	private void UpdateAllowedCategories()
	{
		Category previousCategory = null;
		if (_comboBoxCategory.SelectedItem != null)
		{
			previousCategory = (Category)((SimpleTextListItem)_comboBoxCategory.SelectedItem)?.DataObject;
		}
		_comboBoxCategory.Items.Clear();
		AllowedCategories = GetAllowedCategories().ToArray();
		foreach (Category category in AllowedCategories)
		{
			SimpleTextListItem simpleTextListItem = new SimpleTextListItem(category.Title, category);
			// An inactive category stays listed only when it is the appointment's current
			// category.
			if (category.IsActive || category.Id == Appointment.CategoryId)
			{
				_comboBoxCategory.Items.Add(simpleTextListItem);
				// The previous choice is matched by Id, because the rebuilt list holds new item
				// objects.
				if (previousCategory != null && previousCategory.Id == category.Id)
				{
					_comboBoxCategory.SelectedItem = simpleTextListItem;
				}
			}
		}
		if (_comboBoxCategory.SelectedItem == null && _comboBoxCategory.Items.Count > 0)
		{
			_comboBoxCategory.SelectedIndex = 0;
		}
	}

	private void InitializeCategoryElements()
	{
		// Adds to the list without clearing it first.
		AllowedCategories = GetAllowedCategories().ToArray();
		bool firstAdded = false;
		foreach (Category category in AllowedCategories)
		{
			SimpleTextListItem simpleTextListItem = new SimpleTextListItem(category.Title, category);
			if (!category.IsActive && category.Id != Appointment.CategoryId)
			{
				continue;
			}
			_comboBoxCategory.Items.Add(simpleTextListItem);
			if (IsResourceAppointment)
			{
				// In resource mode the first listed category is chosen and its title is used.
				if (!firstAdded)
				{
					firstAdded = true;
					_comboBoxCategory.SelectedItem = simpleTextListItem;
					_textBoxTitle.Text = category.Title;
				}
			}
			else if (Appointment != null && Appointment.CategoryObject != null && category.Id == Appointment.CategoryObject.Id)
			{
				_comboBoxCategory.SelectedItem = simpleTextListItem;
				_textBoxTitle.Text = category.Title;
			}
		}
		if (_comboBoxCategory.SelectedIndex < 0 && _comboBoxCategory.Items.Count > 0)
		{
			// IsInitializing is cleared before the fallback selection, so the category handler
			// runs and applies that category's title, duration, resource and team members.
			IsInitializing = false;
			_comboBoxCategory.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// With no resource or the none item, any category is allowed. Outside resource mode, a
	/// selected resource allows none. Otherwise the resource's own allowed list decides; without
	/// one, the category's allowed resources decide, and an empty list allows all.
	/// </summary>
	private bool IsAllowedCategoryForCurrentResource(Category category)
	{
		_ = Appointment.Resource;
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
		if (!category.AllowedResourceIds.Contains(Appointment.ResourceId))
		{
			return category.AllowedResourceIds.Count == 0;
		}
		return true;
	}

	private void InitializeResourceElements()
	{
		// SetResources may hide these again when no resources are allowed.
		bool resourcesVisible = EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources && ShowResources;
		_labelResource.Visible = resourcesVisible;
		_comboBoxResource.Visible = resourcesVisible;
		SetResources();
		if (!string.IsNullOrEmpty(Appointment.ResourceId))
		{
			// Looks for the appointment's resource among the category's allowed resources, or
			// among all user resources when the category allows any. The setter selects it only if
			// the refreshed list offers it.
			List<Resource> allowedResources = ((Appointment.CategoryObject == null || Appointment.CategoryObject.AllowedResources.Count == 0) ? CalendarManager.ResourceConfiguration.UserResources.ToList() : Appointment.CategoryObject.AllowedResources);
			SelectedResource = allowedResources.FirstOrDefault((Resource r) => r.Id == Appointment.ResourceId);
		}
	}

	public override void UpdateAppointment()
	{
		Appointment.Title = _textBoxTitle.Text;
		Appointment.CategoryId = SelectedCategory.Id;
		Appointment.ActualBegin = Begin;
		Appointment.ActualEnd = End;
		// The helper returns the private note at index 0 and the public notes at index 1.
		string[] notes = ApplicationHelperTools.SplitAppointmentNotes(_textBoxNotes.Text);
		Appointment.Note = notes[0];
		Appointment.PublicNotes = notes[1];
		Appointment.IterationType = SelectedIterationType;
		// Marks the appointment as the start of a series only when it is not already part of one
		// and a repetition is chosen.
		Appointment.IsIterationTemplate = string.IsNullOrEmpty(Appointment.IterationTemplateId) && Appointment.IterationType != IterationType.None;
		// No resource is stored as an empty string here, while the resource handler stores null.
		Appointment.ResourceId = ((SelectedResource != null) ? SelectedResource.Id : string.Empty);
		Appointment.TeamMemberId = SelectedTeamMemberId;
		if (!SelectedCategory.HasParticipants)
		{
			Appointment.ClearParticipants();
			Appointment.NumberOfParticipants = 0;
		}
		else
		{
			if (!_originalNumberOfParticipants.HasValue)
			{
				_originalNumberOfParticipants = Appointment.NumberOfParticipants;
			}
			Appointment.NumberOfParticipants = _originalNumberOfParticipants.Value + AddedParticipants.Count - RemovedParticipants.Count;
		}
	}

	private void SetResources()
	{
		// The selection is read before Clear, and it is restored only if the refilled list still
		// offers it.
		Resource selectedResource = (Resource)((SimpleTextListItem)_comboBoxResource?.SelectedItem)?.DataObject;
		_comboBoxResource.Items.Clear();
		_ = (Category)((SimpleTextListItem)_comboBoxCategory?.SelectedItem)?.DataObject;
		// When nothing is allowed, both the label and the combo are hidden.
		if (AllowedResources.ToList().Count > 0)
		{
			FillComboboxResources();
			if (selectedResource != null)
			{
				SelectedResource = selectedResource;
			}
		}
		else
		{
			_labelResource.Visible = false;
			_comboBoxResource.Visible = false;
		}
	}

	private void FillComboboxResources()
	{
		// Shows the resource controls only when the configuration uses resources and ShowResources
		// is set.
		if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources && ShowResources)
		{
			_labelResource.Visible = true;
			_comboBoxResource.Visible = true;
		}
		UpdateAvailableResources();
		CheckResourceOverlap();
		// The category's default resource applies only while the appointment has none; if the
		// refreshed list does not offer it, index 0, the none item, is selected.
		if (!string.IsNullOrEmpty(SelectedCategory?.ResourceId) && Appointment.Resource == null)
		{
			SimpleTextListItem simpleTextListItem = _comboBoxResource.Items.Cast<SimpleTextListItem>().FirstOrDefault((SimpleTextListItem cbItem) => ((Resource)cbItem?.DataObject)?.Id == SelectedCategory.ResourceId);
			if (simpleTextListItem != null)
			{
				_comboBoxResource.SelectedItem = simpleTextListItem;
			}
			else
			{
				_comboBoxResource.SelectedIndex = 0;
			}
		}
		else if (_comboBoxResource.SelectedIndex < 0)
		{
			_comboBoxResource.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// The last result of GetAllowedCategories; both category fillers refresh it.
	/// </summary>
	public Category[] AllowedCategories { get; private set; }

	private void CheckResourceOverlap()
	{
		// Removed first, so the warning appears at most once and disappears once the resource is
		// free.
		RemoveWarning(Localization.Application.NewAppointment_ResourceAlreadyInUseMessage);
		// Checks Appointment.ResourceId over the picker times and excludes the appointment and its
		// series by their ids; nothing is checked unless the combo holds a resource.
		if (_comboBoxResource.SelectedItem != null && (Resource)((SimpleTextListItem)_comboBoxResource.SelectedItem)?.DataObject != null && ResourceService.IsResourceOccupied(Appointment.ResourceId, _dateTimePickerFrom.Value, _dateTimePickerTo.Value, Appointment.AppointmentId, Appointment.IterationTemplateId))
		{
			ShowWarning(Localization.Application.NewAppointment_ResourceAlreadyInUseMessage);
		}
	}

	/// <summary>
	/// Rebuilds the list as none first, then the allowed resources by title, leaving out those
	/// occupied in the From to To span unless they are non-blocking. Example: Room A is occupied,
	/// Room B is free and a non-blocking beamer is occupied; the list is None, Beamer, Room B.
	/// </summary>
	private void UpdateAvailableResources()
	{
		_updatingResources = true;
		object selected = ((SimpleTextListItem)_comboBoxResource.SelectedItem)?.DataObject;
		_comboBoxResource.Items.Clear();
		_comboBoxResource.Items.Insert(0, ResourceNone);
		foreach (Resource item in AllowedResources?.OrderBy((Resource r) => r.Title))
		{
			if (item.NonblockingResource || !ResourceService.IsResourceOccupied(item.Id, _dateTimePickerFrom.Value, _dateTimePickerTo.Value, Appointment.AppointmentId, Appointment.IterationTemplateId))
			{
				SimpleTextListItem simpleTextListItem = new SimpleTextListItem(item.Title, item);
				_comboBoxResource.Items.Add(simpleTextListItem);
				if (selected != null && item.Id == ((Resource)selected).Id)
				{
					_comboBoxResource.SelectedItem = simpleTextListItem;
				}
			}
		}
		// A selection that was dropped is remembered, so it can come back after a later time
		// change.
		if (_comboBoxResource.SelectedItem == null && selected != null)
		{
			_desiredResourceId = ((Resource)selected)?.Id;
		}
		if (_comboBoxResource.SelectedItem == null && _comboBoxResource.Items.Count > 0)
		{
			_comboBoxResource.SelectedItem = ResourceNone;
		}
		if (_comboBoxResource.SelectedItem == ResourceNone && _comboBoxResource.Items.Count > 1 && _desiredResourceId != null)
		{
			foreach (object item in _comboBoxResource.Items)
			{
				if (((Resource)((SimpleTextListItem)item)?.DataObject)?.Id == _desiredResourceId)
				{
					_comboBoxResource.SelectedItem = item;
					break;
				}
			}
		}
		_updatingResources = false;
	}

	private void UpdateAvailableTeamMembers()
	{
		// The caller's flag is restored at the end, so the team member handler ignores the Clear
		// and the reselection here whether or not this runs inside initialization.
		bool isInitializing = IsInitializing;
		IsInitializing = true;
		string previousTeamMemberId = ((_comboBoxTeamMember.Items.Count <= 0 || _comboBoxTeamMember.SelectedItem == null) ? null : SelectedTeamMemberId);
		_comboBoxTeamMember.Items.Clear();
		if (IsResourceAppointment)
		{
			_comboBoxTeamMember.Items.Add(TeamMemberNone);
		}
		// Starts from those present on the appointment's day. With work shifts a member needs an
		// own shift covering all of Begin to End that accepts appointments of the selected
		// category, or any category when the shift sets no restriction. Without work shifts,
		// attendance on Begin's day must be present.
		foreach (ITeamMember teamMember in _attendanceService.GetPresentTeamMembers(Appointment.ActualBegin.Date).OrderBy((ITeamMember tm) => tm.DisplayName))
		{
			if (CalendarManager.Configuration.UseWorkShifts)
			{
				if (HasWorkshift && WorkShifts.Any((WorkShift ws) => ws.UserId == teamMember.TeamMemberId && ws.Begin <= Begin && ws.End >= End && ws.Category.CanAddAppointments && (ws.Category.AllowedAppointmentCategories.Contains(SelectedCategory) || ws.Category.AllowedAppointmentCategories.Count == 0)))
				{
					_comboBoxTeamMember.Items.Add(new SimpleTextListItem(teamMember.DisplayName, teamMember));
				}
			}
			else if (_attendanceService.GetAnwesenheit(teamMember.TeamMemberId, Begin.Date, -1).Id == DayScheduleType.PresentId)
			{
				_comboBoxTeamMember.Items.Add(new SimpleTextListItem(teamMember.DisplayName, teamMember));
			}
		}
		// If nobody qualifies, the assigned member is still listed so the assignment is not lost.
		if (_comboBoxTeamMember.Items.Count == 0 && !string.IsNullOrEmpty(Appointment.TeamMemberId))
		{
			ITeamMember assignedTeamMember = CalendarManager.TeamMembers.FirstOrDefault((ITeamMember tm) => tm.TeamMemberId == Appointment.TeamMemberId);
			if (assignedTeamMember != null)
			{
				_comboBoxTeamMember.Items.Add(new SimpleTextListItem(assignedTeamMember.DisplayName, assignedTeamMember));
			}
		}
		// A choice made in this session takes precedence over the appointment's stored member.
		if (previousTeamMemberId != null)
		{
			SelectedTeamMemberId = previousTeamMemberId;
		}
		else if (!string.IsNullOrEmpty(Appointment.TeamMemberId))
		{
			SelectedTeamMemberId = Appointment.TeamMemberId;
		}
		if (_comboBoxTeamMember.SelectedIndex < 0 && _comboBoxTeamMember.Items.Count > 0)
		{
			_comboBoxTeamMember.SelectedIndex = 0;
		}
		IsInitializing = isInitializing;
	}

	protected override void UpdateGui()
	{
		if (EvmeVioApplication.Instance == null)
		{
			return;
		}
		if (SelectedCategory != null)
		{
			_textBoxTitle.Enabled = IsEditable && SelectedCategory.IsTitleEditable && !IsFinalized;
		}
		_comboBoxCategory.Enabled = IsEditable && !IsFinalized;
		// The day is locked for repeating appointments.
		_dateTimePickerDay.Enabled = IsEditable && !IsFinalized && Appointment.IterationType == IterationType.None;
		_dateTimePickerFrom.Enabled = IsEditable && !IsFinalized;
		_dateTimePickerTo.Enabled = IsEditable && !IsFinalized;
		_textBoxNotes.Enabled = !IsFinalized;
		// Repetition can be edited only by admins or by members who can organize the team, in
		// planning mode, and not on an occurrence of a series.
		bool flag = IsCurrentUserAdmin || CalendarManager.CurrentTeamMember.UserRights.CanOrganizeTeam;
		_comboBoxIteration.Enabled = IsEditable && !IsFinalized && flag && CalendarState.Instance.IsInPlanningMode && string.IsNullOrEmpty(Appointment.IterationTemplateId);
		_comboBoxIteration.Visible = _comboBoxIteration.Enabled;
		_labelIteration.Visible = _comboBoxIteration.Enabled;
		if (!IsFinalized && SelectedCategory != null && SelectedCategory.HasParticipants)
		{
			_customerListSelection.Enabled = true;
		}
		else
		{
			_customerListSelection.Enabled = false;
		}
		// The list ends up visible and enabled only for a category with participants and fixed
		// participants; otherwise the no-participants label takes its place.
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
	}

	private void CheckDates()
	{
		// Example: from 10:00 to 09:30 gives the end-before-start warning; once the end moves back
		// after 10:00 it is removed.
		HasDateError = End < Begin;
		if (HasDateError)
		{
			ShowWarning(_endBeforeStartWarning);
		}
		else
		{
			RemoveWarning(_endBeforeStartWarning);
		}
	}

	private void DateTimePickerDayValueChanged(object sender, EventArgs e)
	{
		DateTime date = _dateTimePickerDay.Value;
		// Keeps both times and moves only the date, so 09:00 to 10:30 stays 09:00 to 10:30 on the
		// new day.
		Begin = new DateTime(date.Year, date.Month, date.Day, Begin.Hour, Begin.Minute, Begin.Second);
		End = new DateTime(date.Year, date.Month, date.Day, End.Hour, End.Minute, End.Second);
		bool wasInitializing = IsInitializing;
		// Raised while the pickers are set, so their handlers only update Begin and End.
		IsInitializing = true;
		_dateTimePickerFrom.Value = Begin;
		_dateTimePickerTo.Value = End;
		IsInitializing = wasInitializing;
		if (!IsInitializing)
		{
			HasChanges = true;
			// Presence and occupancy depend on the day, so team members and resources are filtered
			// again.
			UpdateAvailableTeamMembers();
			if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
			{
				UpdateAvailableResources();
				CheckResourceOverlap();
			}
		}
	}

	private void DateTimePickerFromValueChanged(object sender, EventArgs e)
	{
		// Taken before Begin changes, so the end keeps the length: 09:00 to 10:30 with the start
		// moved to 10:00 becomes 10:00 to 11:30.
		TimeSpan duration = End - Begin;
		Begin = _dateTimePickerFrom.Value;
		if (!IsInitializing)
		{
			CheckDates();
			CheckAppointmentOverlap();
			HasChanges = true;
			// Setting To raises its handler, which runs the date and overlap checks again for the
			// new end.
			_dateTimePickerTo.Value = Begin.Add(duration);
			if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
			{
				UpdateAvailableResources();
				CheckResourceOverlap();
			}
		}
	}

	private void DateTimePickerToKeyPress(object sender, KeyPressEventArgs e)
	{
		_isManualChanged = true;
	}

	private void DateTimePickerToValueChanged(object sender, EventArgs e)
	{
		End = _dateTimePickerTo.Value;
		if (!IsInitializing)
		{
			CheckDates();
			CheckAppointmentOverlap();
			HasChanges = true;
			if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
			{
				UpdateAvailableResources();
				CheckResourceOverlap();
			}
		}
	}

	private void ComboBoxCategorySelectedIndexChanged(object sender, EventArgs e)
	{
		// Ignores selections made by the code itself.
		if (IsInitializing)
		{
			return;
		}
		Category category = (Category)((SimpleTextListItem)_comboBoxCategory?.SelectedItem)?.DataObject;
		// The empty category only refreshes the resource and team member lists.
		if (category == Category.Empty)
		{
			IsInitializing = true;
			if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
			{
				UpdateAvailableResources();
			}
			if (ShowTeamMember)
			{
				UpdateAvailableTeamMembers();
			}
			IsInitializing = false;
			return;
		}
		SelectedCategory = category;
		if (!string.IsNullOrEmpty(category.ResourceId))
		{
			// A category with a default resource selects it, or clears the selection if the list
			// does not offer it.
			SetSelectedResource(category.ResourceId);
		}
		_textBoxTitle.Text = SelectedCategory.Title;
		// Set while the end time, the controls and the lists are updated, so their handlers do not
		// react to these changes.
		IsInitializing = true;
		// Example: a start of 09:00 and a category duration of 45 minutes give an end of 09:45,
		// unless the user has typed in the To picker.
		DateTime end = _dateTimePickerFrom.Value.Add(AppointmentTypeConfiguration.StaticInstance.GetDurationForCategory(category.Id));
		if (!_isManualChanged)
		{
			_dateTimePickerTo.Value = end;
		}
		UpdateGui();
		if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
		{
			SetResources();
		}
		if (ShowTeamMember)
		{
			UpdateAvailableTeamMembers();
		}
		IsInitializing = false;
		HasChanges = true;
	}

	private void CustomerListSelectionCustomersAdded(object sender, Application.DataObjects.Customer[] customers)
	{
		// Null and non-empty arrays are passed on; an empty array is ignored. The removal handler
		// below works the same way.
		if (customers == null || customers.Length != 0)
		{
			AddCustomers(customers);
			HasChanges = true;
		}
	}

	private void CustomerListSelectionCustomerRemoved(object sender, Application.DataObjects.Customer[] customers)
	{
		if (customers == null || customers.Length != 0)
		{
			CustomersRemoved(customers);
			HasChanges = true;
		}
	}

	private void TextBoxTitleTextChanged(object sender, EventArgs e)
	{
		HasChanges = true;
	}

	private void ComboBoxIterationSelectedIndexChanged(object sender, EventArgs e)
	{
		if (IsInitializing)
		{
			return;
		}
		// The session is disposed when this handler returns, while the popup is still open. The OK
		// handler opens its own session.
		using (DatabaseSession databaseSession = new DatabaseSession())
		{
			if (SelectedIterationType == IterationType.Custom)
			{
				CustomIterationBuilder customIterationBuilder = new CustomIterationBuilder();
				// An existing custom series template is loaded into the builder for editing.
				if (!string.IsNullOrEmpty(Appointment.CustomIterationTemplateId))
				{
					_ = new IterationService();
					customIterationBuilder.IterationTemplate = IterationTemplateCacheService.Instance.GetCustomIterationTemplate(Appointment.CustomIterationTemplateId, Appointment, databaseSession.SessionId);
				}
				// AutoClose is off, so the popup stays open until OK or Cancel closes it.
				Popup popup = new Popup(customIterationBuilder)
				{
					AutoClose = false
				};
				popup.Closed += CheckCustomIterationPopupCloseCondition;
				customIterationBuilder.CanceledClicked += delegate
				{
					// Going back to None raises this handler again, and with None no popup opens.
					_comboBoxIteration.SelectedIndex = 0;
					_handledPopupClose = true;
					popup.Close();
				};
				customIterationBuilder.OkayClicked += delegate
				{
					using (DatabaseSession okSession = new DatabaseSession())
					{
						SaveCustomIterationTemplate(customIterationBuilder.IterationTemplate, okSession.SessionId);
					}
					// Writes the chosen repetition back into the appointment after the template is
					// saved.
					UpdateAppointment();
					_handledPopupClose = true;
					popup.Close();
				};
				popup.Show(_comboBoxIteration);
			}
		}
		HasChanges = true;
	}

	/// <summary>
	/// Runs on every close of the popup; OK and Cancel set the flag before closing it.
	/// </summary>
	private void CheckCustomIterationPopupCloseCondition(object sender, ToolStripDropDownClosedEventArgs e)
	{
		if (!_handledPopupClose)
		{
			MessageBox.Show("Unexpected close would be handled.");
			_handledPopupClose = false;
		}
	}

	private void TextBoxNotesTextChanged(object sender, EventArgs e)
	{
		ApplicationHelperTools.SvensDebugs("HasChanges set in TextBoxNotesTextChanged.");
		HasChanges = true;
	}

	private void ComboBoxResourceSelectedIndexChanged(object sender, EventArgs e)
	{
		// Ignores changes made while the lists are being built or refreshed.
		if (IsInitializing || _updatingResources)
		{
			return;
		}
		// Set so that the category refill and any selection change below do not start other
		// handlers.
		IsInitializing = true;
		if ((_comboBoxResource.SelectedItem == ResourceNone || _comboBoxResource.SelectedItem == null) && (_comboBoxTeamMember.SelectedItem == null || _comboBoxTeamMember.SelectedItem == TeamMemberNone))
		{
			ShowWarning(Localization.Application.NewAppointment_AppointmentNeedsResourceOrTeammember);
			// IsInitializing was set to true just above, so the else branch always runs. On this
			// path the flag is reset to false after the resource is restored.
			if (!IsInitializing)
			{
				IsInitializing = true;
				SelectedResource = Appointment?.Resource;
				IsInitializing = false;
			}
			else
			{
				SelectedResource = Appointment?.Resource;
			}
			IsInitializing = false;
		}
		else
		{
			RemoveWarning(Localization.Application.NewAppointment_AppointmentNeedsResourceOrTeammember);
			Resource resource = (Resource)((SimpleTextListItem)_comboBoxResource.SelectedItem)?.DataObject;
			if (Appointment != null)
			{
				// Written at once, because CheckResourceOverlap reads Appointment.ResourceId and
				// not the combo.
				Appointment.ResourceId = ((resource != null) ? resource.Id : null);
			}
			// The new resource can change which categories are allowed.
			UpdateAllowedCategories();
			CheckResourceOverlap();
			CheckAppointmentOverlap();
			IsInitializing = false;
		}
	}

	private void ComboBoxTeamMemberSelectedIndexChanged(object sender, EventArgs e)
	{
		// With neither a resource nor a team member chosen, a warning is shown and the list is
		// rebuilt, which restores the previous member. The overlap check in the else branch runs
		// even during initialization.
		if (!IsInitializing && (_comboBoxResource.SelectedItem == ResourceNone || _comboBoxResource.SelectedItem == null) && (_comboBoxTeamMember.SelectedItem == null || _comboBoxTeamMember.SelectedItem == TeamMemberNone))
		{
			ShowWarning(Localization.Application.NewAppointment_AppointmentNeedsResourceOrTeammember);
			UpdateAvailableTeamMembers();
		}
		else
		{
			RemoveWarning(Localization.Application.NewAppointment_AppointmentNeedsResourceOrTeammember);
			CheckAppointmentOverlap();
		}
	}

	private void CheckAppointmentOverlap()
	{
		// No team member means there is nothing to check.
		if (string.IsNullOrEmpty(SelectedTeamMemberId))
		{
			return;
		}
		// Looks for a conflicting single appointment or series occurrence of that team member
		// between Begin and End.
		HasOverlap = ExistsAppointmentAtDatetime(SelectedTeamMemberId, Begin, End, null) || AppointmentRepository.ExistsIterationAtDateTime(SelectedTeamMemberId, Begin, End, Appointment.IterationTemplateId);
		if (HasOverlap)
		{
			ShowWarning(_appointmentOverlapWarning);
		}
		else
		{
			RemoveWarning(_appointmentOverlapWarning);
		}
	}

	private void ShowWarning(string text)
	{
		// Texts are appended without a separator, and Contains keeps the same warning from being
		// added twice.
		if (!_labelWarning.Text.Contains(text))
		{
			_labelWarning.Text += text;
		}
		_panelWarning.Visible = true;
		// The panels move down by 30 pixels, the height of the warning panel, to make room for it.
		_panelElements.Location = new Point(0, 30);
		_customerListSelection.Location = new Point(_customerListSelection.Location.X, 30);
	}

	private void RemoveWarning(string text)
	{
		// Replace removes every copy of the text; the panel hides only when no text is left.
		_labelWarning.Text = _labelWarning.Text.Replace(text, "");
		if (_labelWarning.Text.Length == 0)
		{
			_panelWarning.Visible = false;
			_panelElements.Location = new Point(0, 0);
			_customerListSelection.Location = new Point(_customerListSelection.Location.X, 0);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The handlers wired here fire when later code sets values, so the constructors set
	/// IsInitializing before calling this. The element panel starts at y 30 and the warning panel
	/// starts hidden; InitializeElements moves the elements to 0.
	/// </summary>
	private void InitializeComponent()
	{
		this._labelNoParticipants = new System.Windows.Forms.Label();
		this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
		this._customerListSelection = new EvmeVio.GUI.Controls.Customer.CustomerListView();
		this._panelElements = new System.Windows.Forms.Panel();
		this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
		this._labelTitle = new System.Windows.Forms.Label();
		this._labelTeamMember = new System.Windows.Forms.Label();
		this._comboBoxTeamMember = new System.Windows.Forms.ComboBox();
		this._labelResource = new System.Windows.Forms.Label();
		this._comboBoxResource = new System.Windows.Forms.ComboBox();
		this._labelIteration = new System.Windows.Forms.Label();
		this._comboBoxIteration = new System.Windows.Forms.ComboBox();
		this._textBoxNotes = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
		this._labelNotes = new System.Windows.Forms.Label();
		this._textBoxTitle = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
		this._labelCategory = new System.Windows.Forms.Label();
		this._comboBoxCategory = new System.Windows.Forms.ComboBox();
		this._labelDate = new System.Windows.Forms.Label();
		this._labelTo = new System.Windows.Forms.Label();
		this._labelFrom = new System.Windows.Forms.Label();
		this._dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
		this._dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
		this._dateTimePickerDay = new System.Windows.Forms.DateTimePicker();
		this._panelWarning = new System.Windows.Forms.Panel();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this._labelWarning = new System.Windows.Forms.Label();
		this._panelElements.SuspendLayout();
		this._panelWarning.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
		base.SuspendLayout();
		this._labelNoParticipants.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this._labelNoParticipants.BackColor = System.Drawing.Color.Transparent;
		this._labelNoParticipants.Font = new System.Drawing.Font("Tahoma", 12f);
		this._labelNoParticipants.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
		this._labelNoParticipants.Location = new System.Drawing.Point(280, 302);
		this._labelNoParticipants.Name = "_labelNoParticipants";
		this._labelNoParticipants.Size = new System.Drawing.Size(520, 255);
		this._labelNoParticipants.TabIndex = 29;
		this._labelNoParticipants.Text = "Diesem Termintyp können keine Teilnehmer zugeordnet werden";
		this._labelNoParticipants.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this._evmeVioToolPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this._evmeVioToolPanel.DrawBackground = true;
		this._evmeVioToolPanel.DrawBottomLine = false;
		this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
		this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
		this._evmeVioToolPanel.Size = new System.Drawing.Size(280, 60);
		this._evmeVioToolPanel.TabIndex = 38;
		this._customerListSelection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this._customerListSelection.CreateCustomerDelegate = null;
		this._customerListSelection.CurrentLocation = null;
		this._customerListSelection.Customers = new EvmeVio.Application.DataObjects.Customer[0];
		this._customerListSelection.EditButtonText = "Mitglieder bearbeiten";
		this._customerListSelection.EditMode = false;
		this._customerListSelection.FinishAfterAddCustomers = true;
		this._customerListSelection.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this._customerListSelection.Location = new System.Drawing.Point(280, 30);
		this._customerListSelection.Name = "_customerListSelection";
		this._customerListSelection.SearchResultItemWidth = 100;
		this._customerListSelection.Size = new System.Drawing.Size(520, 530);
		this._customerListSelection.TabIndex = 88;
		this._customerListSelection.CustomersAdded += new EvmeVio.GUI.Controls.Customer.CustomersEventHandler(CustomerListSelectionCustomersAdded);
		this._customerListSelection.CustomersDeleted += new EvmeVio.GUI.Controls.Customer.CustomersEventHandler(CustomerListSelectionCustomerRemoved);
		this._panelElements.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
		this._panelElements.Controls.Add(this.verticalControlSpace2);
		this._panelElements.Controls.Add(this._labelTitle);
		this._panelElements.Controls.Add(this._labelTeamMember);
		this._panelElements.Controls.Add(this._comboBoxTeamMember);
		this._panelElements.Controls.Add(this._labelResource);
		this._panelElements.Controls.Add(this._comboBoxResource);
		this._panelElements.Controls.Add(this._labelIteration);
		this._panelElements.Controls.Add(this._comboBoxIteration);
		this._panelElements.Controls.Add(this._textBoxNotes);
		this._panelElements.Controls.Add(this._labelNotes);
		this._panelElements.Controls.Add(this._textBoxTitle);
		this._panelElements.Controls.Add(this._labelCategory);
		this._panelElements.Controls.Add(this._comboBoxCategory);
		this._panelElements.Controls.Add(this._labelDate);
		this._panelElements.Controls.Add(this._labelTo);
		this._panelElements.Controls.Add(this._labelFrom);
		this._panelElements.Controls.Add(this._dateTimePickerTo);
		this._panelElements.Controls.Add(this._dateTimePickerFrom);
		this._panelElements.Controls.Add(this._dateTimePickerDay);
		this._panelElements.Controls.Add(this._evmeVioToolPanel);
		this._panelElements.Location = new System.Drawing.Point(0, 30);
		this._panelElements.Name = "_panelElements";
		this._panelElements.Size = new System.Drawing.Size(280, 530);
		this._panelElements.TabIndex = 106;
		this.verticalControlSpace2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
		this.verticalControlSpace2.Location = new System.Drawing.Point(270, 0);
		this.verticalControlSpace2.Name = "verticalControlSpace2";
		this.verticalControlSpace2.Size = new System.Drawing.Size(10, 530);
		this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.BorderBasedDock;
		this.verticalControlSpace2.TabIndex = 122;
		this.verticalControlSpace2.Text = "verticalControlSpace2";
		this._labelTitle.BackColor = System.Drawing.Color.Transparent;
		this._labelTitle.Location = new System.Drawing.Point(11, 20);
		this._labelTitle.Name = "_labelTitle";
		this._labelTitle.Size = new System.Drawing.Size(100, 20);
		this._labelTitle.TabIndex = 111;
		this._labelTitle.Text = "Titel";
		this._labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this._labelTeamMember.Location = new System.Drawing.Point(11, 370);
		this._labelTeamMember.Name = "_labelTeamMember";
		this._labelTeamMember.Size = new System.Drawing.Size(100, 20);
		this._labelTeamMember.TabIndex = 121;
		this._labelTeamMember.Text = "TeamMember";
		this._labelTeamMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this._comboBoxTeamMember.DisplayMember = "DisplayName";
		this._comboBoxTeamMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this._comboBoxTeamMember.FormattingEnabled = true;
		this._comboBoxTeamMember.Location = new System.Drawing.Point(11, 390);
		this._comboBoxTeamMember.Name = "_comboBoxTeamMember";
		this._comboBoxTeamMember.Size = new System.Drawing.Size(250, 21);
		this._comboBoxTeamMember.TabIndex = 120;
		this._comboBoxTeamMember.SelectedIndexChanged += new System.EventHandler(ComboBoxTeamMemberSelectedIndexChanged);
		this._labelResource.Location = new System.Drawing.Point(11, 320);
		this._labelResource.Name = "_labelResource";
		this._labelResource.Size = new System.Drawing.Size(100, 20);
		this._labelResource.TabIndex = 119;
		this._labelResource.Text = "Ressource";
		this._labelResource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this._comboBoxResource.DisplayMember = "Title";
		this._comboBoxResource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this._comboBoxResource.FormattingEnabled = true;
		this._comboBoxResource.Location = new System.Drawing.Point(11, 340);
		this._comboBoxResource.Name = "_comboBoxResource";
		this._comboBoxResource.Size = new System.Drawing.Size(250, 21);
		this._comboBoxResource.TabIndex = 118;
		this._comboBoxResource.SelectedIndexChanged += new System.EventHandler(ComboBoxResourceSelectedIndexChanged);
		this._labelIteration.Location = new System.Drawing.Point(11, 270);
		this._labelIteration.Name = "_labelIteration";
		this._labelIteration.Size = new System.Drawing.Size(100, 20);
		this._labelIteration.TabIndex = 117;
		this._labelIteration.Text = "Wiederholung";
		this._labelIteration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this._comboBoxIteration.DisplayMember = "DisplayText";
		this._comboBoxIteration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this._comboBoxIteration.FormattingEnabled = true;
		this._comboBoxIteration.Location = new System.Drawing.Point(11, 290);
		this._comboBoxIteration.Name = "_comboBoxIteration";
		this._comboBoxIteration.Size = new System.Drawing.Size(250, 21);
		this._comboBoxIteration.TabIndex = 109;
		this._comboBoxIteration.ValueMember = "Item";
		this._comboBoxIteration.SelectedIndexChanged += new System.EventHandler(ComboBoxIterationSelectedIndexChanged);
		this._textBoxNotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
		this._textBoxNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this._textBoxNotes.Location = new System.Drawing.Point(10, 440);
		this._textBoxNotes.Multiline = true;
		this._textBoxNotes.Name = "_textBoxNotes";
		this._textBoxNotes.Size = new System.Drawing.Size(250, 70);
		this._textBoxNotes.TabIndex = 110;
		this._textBoxNotes.TextChanged += new System.EventHandler(TextBoxNotesTextChanged);
		this._labelNotes.Location = new System.Drawing.Point(11, 420);
		this._labelNotes.Name = "_labelNotes";
		this._labelNotes.Size = new System.Drawing.Size(100, 20);
		this._labelNotes.TabIndex = 116;
		this._labelNotes.Text = "Notizen";
		this._labelNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this._textBoxTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this._textBoxTitle.Enabled = false;
		this._textBoxTitle.Location = new System.Drawing.Point(11, 40);
		this._textBoxTitle.Name = "_textBoxTitle";
		this._textBoxTitle.Size = new System.Drawing.Size(250, 21);
		this._textBoxTitle.TabIndex = 104;
		this._textBoxTitle.TextChanged += new System.EventHandler(TextBoxTitleTextChanged);
		this._labelCategory.Location = new System.Drawing.Point(11, 70);
		this._labelCategory.Name = "_labelCategory";
		this._labelCategory.Size = new System.Drawing.Size(100, 20);
		this._labelCategory.TabIndex = 112;
		this._labelCategory.Text = "Kategorie";
		this._labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this._comboBoxCategory.DisplayMember = "Title";
		this._comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this._comboBoxCategory.FormattingEnabled = true;
		this._comboBoxCategory.Location = new System.Drawing.Point(11, 90);
		this._comboBoxCategory.Name = "_comboBoxCategory";
		this._comboBoxCategory.Size = new System.Drawing.Size(250, 21);
		this._comboBoxCategory.TabIndex = 105;
		this._comboBoxCategory.ValueMember = "Id";
		this._comboBoxCategory.SelectedIndexChanged += new System.EventHandler(ComboBoxCategorySelectedIndexChanged);
		this._labelDate.Location = new System.Drawing.Point(11, 120);
		this._labelDate.Name = "_labelDate";
		this._labelDate.Size = new System.Drawing.Size(100, 20);
		this._labelDate.TabIndex = 113;
		this._labelDate.Text = "Datum";
		this._labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this._labelTo.Location = new System.Drawing.Point(11, 220);
		this._labelTo.Name = "_labelTo";
		this._labelTo.Size = new System.Drawing.Size(100, 20);
		this._labelTo.TabIndex = 114;
		this._labelTo.Text = "bis";
		this._labelTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this._labelFrom.Location = new System.Drawing.Point(11, 170);
		this._labelFrom.Name = "_labelFrom";
		this._labelFrom.Size = new System.Drawing.Size(100, 20);
		this._labelFrom.TabIndex = 115;
		this._labelFrom.Text = "von";
		this._labelFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this._dateTimePickerTo.Enabled = false;
		this._dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
		this._dateTimePickerTo.Location = new System.Drawing.Point(11, 240);
		this._dateTimePickerTo.Name = "_dateTimePickerTo";
		this._dateTimePickerTo.ShowUpDown = true;
		this._dateTimePickerTo.Size = new System.Drawing.Size(250, 21);
		this._dateTimePickerTo.TabIndex = 108;
		this._dateTimePickerTo.ValueChanged += new System.EventHandler(DateTimePickerToValueChanged);
		this._dateTimePickerTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DateTimePickerToKeyPress);
		this._dateTimePickerFrom.Enabled = false;
		this._dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
		this._dateTimePickerFrom.Location = new System.Drawing.Point(11, 190);
		this._dateTimePickerFrom.Name = "_dateTimePickerFrom";
		this._dateTimePickerFrom.ShowUpDown = true;
		this._dateTimePickerFrom.Size = new System.Drawing.Size(250, 21);
		this._dateTimePickerFrom.TabIndex = 107;
		this._dateTimePickerFrom.ValueChanged += new System.EventHandler(DateTimePickerFromValueChanged);
		this._dateTimePickerDay.Enabled = false;
		this._dateTimePickerDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this._dateTimePickerDay.Location = new System.Drawing.Point(11, 140);
		this._dateTimePickerDay.Name = "_dateTimePickerDay";
		this._dateTimePickerDay.Size = new System.Drawing.Size(250, 21);
		this._dateTimePickerDay.TabIndex = 106;
		this._dateTimePickerDay.ValueChanged += new System.EventHandler(DateTimePickerDayValueChanged);
		this._panelWarning.BackColor = System.Drawing.SystemColors.Info;
		this._panelWarning.Controls.Add(this.pictureBox1);
		this._panelWarning.Controls.Add(this._labelWarning);
		this._panelWarning.Dock = System.Windows.Forms.DockStyle.Top;
		this._panelWarning.Location = new System.Drawing.Point(0, 0);
		this._panelWarning.Name = "_panelWarning";
		this._panelWarning.Size = new System.Drawing.Size(800, 30);
		this._panelWarning.TabIndex = 109;
		this._panelWarning.Visible = false;
		this.pictureBox1.Image = EvmeVio.GUI.Controls.Properties.Resources.bullet_error;
		this.pictureBox1.Location = new System.Drawing.Point(10, 5);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(20, 20);
		this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		this.pictureBox1.TabIndex = 107;
		this.pictureBox1.TabStop = false;
		this._labelWarning.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this._labelWarning.ForeColor = System.Drawing.Color.DarkRed;
		this._labelWarning.Location = new System.Drawing.Point(30, 5);
		this._labelWarning.Name = "_labelWarning";
		this._labelWarning.Size = new System.Drawing.Size(750, 20);
		this._labelWarning.TabIndex = 82;
		this._labelWarning.Text = "Enddatum befindet sich vor dem Startdatum";
		this._labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		base.Controls.Add(this._panelWarning);
		base.Controls.Add(this._customerListSelection);
		base.Controls.Add(this._labelNoParticipants);
		base.Controls.Add(this._panelElements);
		this.Font = new System.Drawing.Font("Tahoma", 8.25f);
		base.Name = "NewAppointmentWindow";
		base.Size = new System.Drawing.Size(800, 560);
		this._panelElements.ResumeLayout(false);
		this._panelElements.PerformLayout();
		this._panelWarning.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
		base.ResumeLayout(false);
	}
}

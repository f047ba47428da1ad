/*
 * Shows one appointment in a popup where the user can mark it finished, edit private and public
 * notes, and manage or count participants, then writes those values back through
 * UpdateAppointment. The constructor that takes an appointment locks controls for online bookings
 * and courses and looks up whether the appointment is already invoiced. It may also register the
 * popup with the CRM for customer identification, which it does only for a same-day, unfinished,
 * unbilled appointment whose category counts participants rather than fixing them. Identified
 * customers arrive in CustomerIdentificated and toggle a counter in the participant text box. Load
 * and each change of the finished box run UpdateGui to recompute what is visible and enabled, and
 * Dispose ends identification if it was started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using EvmeVio.GUI.Style;

using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.BackOffice;

using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Controls.Customer;

using static EvmeVio.Localization.Application;

namespace EvmeVio.GUI.Controls.CalendarControls
{
	using Customer = EvmeVio.Application.DataObjects.Customer;

	public partial class EditAppointmentPopup : EvmeVio.GUI.Controls.CalendarControls.EditAppointmentControl, ICustomerIdentificationHandler
	{
		#region Properties
		/// <summary>
		/// Filled by the appointment constructor from the invoice lookup; when true, identification
		/// is not started and checking "finished" shows a warning instead of creating invoice
		/// items.
		/// </summary>
		public bool AlreadyBilled = false;
		/// <summary>
		/// Raised from ResultsEdited, passing on the sender and arguments it received.
		/// </summary>
		public EventHandler TriggerCalendarReload;
		/// <summary>
		/// Set only when StartCustomerIdentification was called; Initialize reads it to show a
		/// disabled count box, and Dispose reads it to end identification.
		/// </summary>
		private bool _customerIdentificationActive;
		/// <summary>
		/// Internal ids of customers already counted through identification; a second
		/// identification of the same customer removes the id and decrements the count.
		/// </summary>
		private List<string> _tempAlreadyCountedCustomerIds;
		private ToolTip _toolTip = new ToolTip();

		public CalendarItem CalendarItem
		{
			get;
			set;
		}

		/// <summary>
		/// Proxies the edit button's visibility; InitializeGui may hide it again in strict editing
		/// mode.
		/// </summary>
		public bool ShowEditButton
		{
			get { return _buttonEdit.Visible; }
			set { _buttonEdit.Visible = value; }
		}
		public bool ParticipationChanged
		{
			get
			{
				return _customerListSelection.ParticipationChanged;

			}
		}
		#endregion

		#region Events

		/// <summary>
		/// Raised by ButtonEditClick with this popup as sender.
		/// </summary>
		public event EventHandler EditButtonClicked;
		#endregion

		#region Constructors

		/// <summary>
		/// Builds the same controls and button styling as the appointment constructor, but without
		/// the locking, the billing lookup, the finished-box rule or the results button check.
		/// </summary>
		public EditAppointmentPopup()
		{
			InitializeComponent();

			if (AlreadyBilled == false && Appointment != null && Appointment.IsFinished == false)
			{
				if (Appointment.Begin.Date == DateTime.Now.Date)
				{
					if (Appointment.CategoryObject != null)
					{
						if (Appointment.CategoryObject.IsFixedParticipants == false && Appointment.CategoryObject.HasParticipants == true)
						{
							EvmeVioApplication.Instance.CRM.StartCustomerIdentification(this);
							_customerIdentificationActive = true;
						}
					}
				}
			}


			// Runs after the identification flag is set, because Initialize uses that flag to show
			// the count box.
			Initialize();

			// Initialize has just set a localized text on the button; clearing it here leaves the
			// button showing only its icon.
			_buttonEdit.Text = "";
			_buttonEdit.Image = EvmeVio.GUI.Style.Properties.Resources.icon_edit_20_white;
			// Every appearance state uses the same product colour, so the button does not change
			// colour on hover or press.
			_buttonEdit.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
			_buttonEdit.FlatAppearance.CheckedBackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
			_buttonEdit.FlatAppearance.MouseOverBackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
			_buttonEdit.FlatAppearance.MouseDownBackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
			_buttonEdit.FlatAppearance.BorderColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
			_buttonEdit.FlatAppearance.BorderSize = 1;
			_toolTip.SetToolTip(this._checkBoxFinished, NewEditAppointmentWindow_FinishAppointmentWhenEnabled);
			_buttonEdit.MouseMove += (s, e) =>
			{
				_buttonEdit.Cursor = Cursors.Hand;
			};
		}

		/// <summary>
		/// Passes the appointment to the base constructor and also assigns Appointment, so the
		/// steps below can read it.
		/// </summary>
		public EditAppointmentPopup(CalendarManager calendarManager, Appointment appointment)
			: base(calendarManager, appointment)
		{
			Appointment = appointment;

			InitializeComponent();

			// The list receives the appointment before the lock calls configure it.
			_customerListSelection.Appointment = appointment;

			LockControlsForOnlineBookedAppointment(appointment.IsOnlineBooked);
			LockCustomerParticipationButtonsForOnlineCourse(appointment.IsOnlineCourse);

			// The session lives only for the invoice lookup; the result decides whether
			// identification may start and what finishing does.
			using (DatabaseSession session = new DatabaseSession())
			{
				AlreadyBilled = new InvoiceService().InvoiceItemExistsForAppointment(session.SessionId, (Appointment as Appointment));
			}

			if (AlreadyBilled == false && Appointment != null && Appointment.IsFinished == false)
			{
				if (Appointment.Begin.Date == DateTime.Now.Date)
				{
					if (Appointment.CategoryObject != null)
					{
						if (Appointment.CategoryObject.IsFixedParticipants == false && Appointment.CategoryObject.HasParticipants == true)
						{

							EvmeVioApplication.Instance.CRM.StartCustomerIdentification(this);
							_customerIdentificationActive = true;
						}
					}
				}
			}


			Initialize();

			_buttonEdit.Text = "";
			_buttonEdit.Image = EvmeVio.GUI.Style.Properties.Resources.icon_edit_20_white;
			_buttonEdit.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
			_buttonEdit.FlatAppearance.CheckedBackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
			_buttonEdit.FlatAppearance.MouseOverBackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
			_buttonEdit.FlatAppearance.MouseDownBackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
			_buttonEdit.FlatAppearance.BorderColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
			_buttonEdit.FlatAppearance.BorderSize = 1;
			_buttonEdit.MouseMove += (s, e) =>
			{
				_buttonEdit.Cursor = Cursors.Hand;
			};


			// Disables the box only for an iteration template whose begin date equals its original
			// iteration date; a template moved to another day, or any non-template appointment,
			// leaves it enabled.
			_checkBoxFinished.Enabled = (Appointment.IsIterationTemplate == false || !(Appointment.Begin.Date == Appointment.OrignalIterationDate.Date));

			CheckInternalResultsButton();
		}
		#endregion

		#region Methods

		/// <summary>
		/// Passes the online-booked flag to the list, while the note boxes depend only on the
		/// category: both are disabled for the course category and enabled otherwise.
		/// </summary>
		private void LockControlsForOnlineBookedAppointment(bool isOnlineBooked)
		{
			_customerListSelection.LockGUIElementsForOnlineBookedAppointments(isOnlineBooked);

			if (this.Appointment.CategoryId == Category.CourseAppointmentCategoryId)
			{
				this._textBoxNotes.Enabled = false;
				this._textBoxPublicNotes.Enabled = false;
			}
			else
			{
				this._textBoxNotes.Enabled = true;
				this._textBoxPublicNotes.Enabled = true;
			}
		}

		private void LockCustomerParticipationButtonsForOnlineCourse(bool isOnlineCourse)
		{
			_customerListSelection.LockCustomerParticipationButtons = isOnlineCourse;
		}

		/// <summary>
		/// Sets the localized texts and places the no-participants label over the same area as the
		/// customer list, so whichever of the two is visible fills that space.
		/// </summary>
		private void Initialize()
		{
			// Refresh texts.
			_buttonEdit.Text = Localization.Common.Edit;
			_labelHeadline.Text = Calendar_EditAppointmentLabelHeadline;
			_labelCategory.Text = Calendar_EditAppointmentLabelCategory;
			_labelNotes.Text = Localization.Common.Notes;
			_checkBoxFinished.Text = Calendar_AppointmentFinished;
			_labelParticipated.Text = Calendar_EditAppointmentLabelParticipated;
			_labelCompleteDate.Text = string.Format(Calendar_AppointmentDateFormatstring, Localization.Common.DateBrackets, Localization.Common.FromBrackets, Localization.Common.ToBrackets);
			_customerListSelection.EditButtonText = Calendar_EditAppointmentEditMembersButton;
			_buttonClose.Text = Localization.Common.ButtonDone;
			_labelNoParticipants.Location = _customerListSelection.Location;
			_labelNoParticipants.Height = _customerListSelection.Height;
			// The list calls this for each added customer so that attendance can be set
			// immediately.
			_customerListSelection.CustomerAddedDelegate = SetAttendanceForAddedCustomer;

			// Counting starts empty for each initialization.
			_tempAlreadyCountedCustomerIds = new List<string>();

			if (_customerIdentificationActive == true)
			{
				_labelParticipated.Visible = _textBoxParticipated.Visible = true;
				_textBoxParticipated.Enabled = false;
			}
		}

		/// <summary>
		/// Marks an added customer present only when the appointment begins today, and logs which
		/// branch was taken.
		/// </summary>
		void SetAttendanceForAddedCustomer(Customer customer, CustomerListItem customerListItem)
		{
			if (Appointment.Begin.Date == DateTime.Now.Date)
			{
				log4net.LogManager.GetLogger("EditAppointmentPopup").Error("SetAttendance activated.");

				(customerListItem as ParticipantListItem).ParticipantSetPresentDelegate((customerListItem as ParticipantListItem));
			}
			else
			{
				log4net.LogManager.GetLogger("EditAppointmentPopup").Error("SetAttendance _de_activated.");
			}
		}

		/// <summary>
		/// Copies the finished state and both notes back, derives the CRM location from the team
		/// member or else from the resource, and adjusts the participant number by the list's net
		/// change; for example, 5 participants with 2 added and 1 removed become 6.
		/// </summary>
		public override void UpdateAppointment()
		{
			Appointment.IsFinished = _checkBoxFinished.Checked;
			Appointment.Note = _textBoxNotes.Text;
			Appointment.PublicNotes = _textBoxPublicNotes.Text;

			if (!string.IsNullOrEmpty(Appointment?.TeamMemberId))
			{
				Appointment.CRMLocationId = EvmeVioApplication.Instance.UserManager.GetTeamMember(Appointment.TeamMemberId, false)?.CRMLocationId;
			}
			else if (!string.IsNullOrEmpty(Appointment?.ResourceId))
			{
				Appointment.CRMLocationId = Appointment?.Resource?.LocationId;
			}

			if(!string.IsNullOrEmpty(Appointment.UnknownParticipantsString))
			{
				// Removes the unknown-participants block that InitializeGui appended to the notes
				// box; the text must match that append exactly, otherwise the block is saved into
				// Note.
				Appointment.Note = Appointment.Note.Replace(Environment.NewLine + Environment.NewLine + "---------" + Environment.NewLine + Environment.NewLine + Calendar_InitUnknownParticipantsString + Appointment.UnknownParticipantsString, "");
			}

			Appointment.ManuallyEnteredNumberOfParticipants = this._textBoxParticipated.Text;
			Appointment.NumberOfParticipants = Appointment.NumberOfParticipants + this.AddedParticipants.Count - this.RemovedParticipants.Count;
		}

		/// <summary>
		/// Hides the count controls first; UpdateGui may show them again when the appointment is
		/// finished and its category counts participants.
		/// </summary>
		private void EditAppointmentPopupLoad(object sender, EventArgs e)
		{
			_labelParticipated.Visible = false;
			_textBoxParticipated.Visible = false;

			this.BackColor = EvmeVioStyle.Background;

			UpdateGui();
		}

		/// <summary>
		/// Loads the appointment's values into the controls; it does nothing when there is no
		/// application instance or no appointment.
		/// </summary>
		protected override void InitializeGui()
		{
			base.InitializeGui();

			if (EvmeVioApplication.Instance == null)
				return;
			if (Appointment == null)
				return;
			_labelHeadline.Text = Appointment.ConcreteTitle;
			_labelCategory.Text = string.Format(Calendar_EditAppointmentCategory, Appointment.CategoryObject.Title);
			_labelCompleteDate.Text = string.Format(Calendar_AppointmentDateFormatstring, Appointment.ActualBegin.ToShortDateString(), Appointment.ActualBegin.ToShortTimeString(), Appointment.ActualEnd.ToShortTimeString());
			_checkBoxFinished.Checked = Appointment.IsFinished;
			_textBoxNotes.Text = Appointment.Note;
			_textBoxPublicNotes.Text = Appointment.PublicNotes;
			_textBoxParticipated.Text = Appointment.ManuallyEnteredNumberOfParticipants;

			// Runs before the visibility block below, which then sets the final visibility of the
			// list and the label.
			CheckAndSetParticipantsOnlyMode();

			// Getting the category...
			if (SelectedCategory.HasParticipants || Appointment.EditOnlyParticipants)
			{
				// The list appears only for fixed-participant categories; categories that count
				// participants show the label, and participants-only editing forces the list.
				_customerListSelection.Visible = SelectedCategory.IsFixedParticipants;
				_labelNoParticipants.Visible = !SelectedCategory.IsFixedParticipants;
				if (Appointment.EditOnlyParticipants)
				{
					_labelNoParticipants.Visible = false;
					_customerListSelection.Visible = true;
				}
			}
			else
			{
				// COUNT = no participants
				_customerListSelection.Visible = false;
				_labelNoParticipants.Visible = true;
			}

			// Runs after the list visibility is set, because the button decision depends on it.
			CheckInternalResultsButton();

			// Load checked participants
			if (Appointment.Participants.Count > 0)
			{
				// With no participants and a category without participants, the appointment's
				// participants are cleared and its number is set to 0.
				_customerListSelection.CustomersByCustomerRelations = Appointment.Participants;
			}
			else
			{
				if (SelectedCategory.HasParticipants == false)
				{
					Appointment.Participants.Clear();
					Appointment.NumberOfParticipants = 0;
				}
			}

			// In strict editing mode the edit button is hidden outside planning mode.
			if (CalendarState.Instance.IsInPlanningMode == false && EvmeVioApplication.Instance.CalendarManager.Configuration.EditingMode == EditingMode.Strict)
			{
				_buttonEdit.Visible = false;
			}

			if (!string.IsNullOrEmpty(Appointment.UnknownParticipantsString))
			{
				// Appended only for display; UpdateAppointment strips it again before saving.
				_textBoxNotes.Text = _textBoxNotes.Text + Environment.NewLine + Environment.NewLine + "---------" + Environment.NewLine + Environment.NewLine + Calendar_InitUnknownParticipantsString + Appointment.UnknownParticipantsString;
			}
		}

		/// <summary>
		/// In participants-only mode the edit button is disabled, and with a positive participant
		/// maximum the list is unlocked.
		/// </summary>
		private void CheckAndSetParticipantsOnlyMode()
		{
			if (Appointment.EditOnlyParticipants)
			{
				_buttonEdit.Enabled = false;
				if (Appointment.MaximumParticipants > 0)
				{
					_customerListSelection.LockGUIElementsForOnlineBookedAppointments(false);
					_labelNoParticipants.Visible = false;
				}
			}
		}

		/// <summary>
		/// Notes are disabled when finalized or for the course category; the list is disabled once
		/// the appointment is marked finished; the count box is shown only when it is finished and
		/// its category counts rather than fixes participants.
		/// </summary>
		protected override void UpdateGui()
		{
			if (EvmeVioApplication.Instance == null)
				return;
			{
				_textBoxNotes.Enabled = !IsFinalized && Appointment?.CategoryId != Category.CourseAppointmentCategoryId;
				_customerListSelection.Enabled = !_checkBoxFinished.Checked;
				if ((_checkBoxFinished.Checked && SelectedCategory != null && SelectedCategory.HasParticipants && SelectedCategory.IsFixedParticipants == false))
				{
					_textBoxParticipated.Visible = true;
					_textBoxParticipated.Enabled = _checkBoxFinished.Checked;
					_labelParticipated.Visible = true;
				}
				else
				{
					_textBoxParticipated.Visible = false;
					_labelParticipated.Visible = false;
				}
				CheckInternalResultsButton();
			}
		}

		private void ButtonEditClick(object sender, EventArgs e)
		{
			if (EditButtonClicked != null)
				EditButtonClicked(this, new EventArgs());
		}

		private void CustomerListSelectionCustomersAdded(object sender, Customer[] customers)
		{
			// Empty arrays are ignored, while null still reaches AddCustomers.
			if (customers != null && customers.Length == 0)
				return;
			AddCustomers(customers);
			HasChanges = true;
		}

		private void CustomerListSelectionCustomerRemoved(object sender, Customer[] customers)
		{
			if (customers != null && customers.Length == 0)
				return;
			CustomersRemoved(customers);
			HasChanges = true;
		}

		private void ResultsEdited(object sender, System.EventArgs e)
		{
			HasChanges = true;

			if(TriggerCalendarReload != null)
			{
				TriggerCalendarReload(sender, e);
			}
		}

		private void ButtonCloseClick(object sender, EventArgs e)
		{
			// Closes only when the direct parent is a Popup.
			Popup window = (Parent as Popup);
			if (window != null)
				window.Close();
		}

		/// <summary>
		/// When the list is visible and enabled, results are handled by the list's addon and the
		/// button stays hidden; otherwise the button appears only if the category has results.
		/// </summary>
		private void CheckInternalResultsButton()
		{
			bool result = Application.Calendar.AppointmentResultService.AppointmentCategoryHasResults((Application.Calendar.Appointment)Appointment);
			if (!result)
			{
				HideInternalAppointmentResultsButton();
			}

			if (_customerListSelection.Visible && _customerListSelection.Enabled)
			{
				_customerListSelection.InitAppointmentResultsAddon((Application.Calendar.Appointment)Appointment);
				HideInternalAppointmentResultsButton();
			}
			else
			{
				if (result)
				{
					ShowInternalAppointmentResultsButton();
				}
			}
		}

		private void ShowInternalAppointmentResultsButton()
		{
			// Right-aligned with a 58-pixel margin; for a width of 750 and a button width of 110
			// the x position is 582.
			_internalAppointmentResultsButton.Location = new Point(Width - _internalAppointmentResultsButton.Width - 58, 0);
			// The designer never adds this button to Controls, so showing adds it and hiding
			// removes it.
			Controls.Add(_internalAppointmentResultsButton);
			_internalAppointmentResultsButton.Visible = true;
			_internalAppointmentResultsButton.BringToFront();
		}

		private void HideInternalAppointmentResultsButton()
		{
			_internalAppointmentResultsButton.Visible = false;
			Controls.Remove(_internalAppointmentResultsButton);
		}

		private void InternalAppointmentResultsButton_Click(object sender, EventArgs e)
		{

			// Results are saved only on OK; each is inserted or updated, and HasChanges is set
			// only if CreateAppointmentIfNonexistant returns true.
			AppointmentResultDialog appointmentResultDialog = new AppointmentResultDialog((Application.Calendar.Appointment)Appointment);
			appointmentResultDialog.Size = new System.Drawing.Size(346, 360);
			appointmentResultDialog.ShowDialog();

			if (appointmentResultDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				foreach (var result in appointmentResultDialog.GetResults())
				{
					Application.Calendar.AppointmentResultService.InsertOrUpdateDb(result);
				}

				if(Application.Calendar.AppointmentResultService.CreateAppointmentIfNonexistant((Application.Calendar.Appointment)Appointment))
				{
					HasChanges = true;
				}
			}
		}

		/// <summary>
		/// Shared by both note boxes; changes made during initialization do not mark the popup as
		/// changed.
		/// </summary>
		private void TextBoxNotesTextChanged(object sender, EventArgs e)
		{
			if (IsInitializing)
				return;
			HasChanges = true;
		}

		private void TextBoxParticipatedTextChanged(object sender, EventArgs e)
		{
			HasChanges = true;
		}

		/// <summary>
		/// Invoice items are created or a billing warning is shown only when the box becomes
		/// checked outside initialization; unchecking only marks changes and refreshes the GUI.
		/// </summary>
		private void CheckBoxFinishedCheckedChanged(object sender, EventArgs e)
		{
			HasChanges = true;
			if (_checkBoxFinished.Checked && !IsInitializing)
			{
				if (AlreadyBilled == true)
				{
					EvmeVioUI.Instance.ShowWarning(Appointment_AlreadyBilledMessage, Appointment_AlreadyBilledDetails, false);
				}
				else
				{
					using (DatabaseSession session = new DatabaseSession())
					{
						try
						{
							// Errors are shown to the user, and the GUI update still runs
							// afterwards.
							new InvoiceService().CreateInvoiceItemsFromAppointment(session.SessionId, (Appointment as Appointment));
						}
						catch (Exception ex)
						{
							EvmeVioUI.Instance.ShowError(Appointment_ErrorCreatingInvoiceItems, ex.Message, ex, true);
						}
					}
				}
			}

			UpdateGui();
		}

		/// <summary>
		/// Marshals calls from other threads onto the UI thread, then counts the customer once per
		/// identification, so identifying the same customer again undoes the count.
		/// </summary>
		public void CustomerIdentificated(CustomerIdentificationEventArgs args, Customer customer)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<CustomerIdentificationEventArgs, Customer>(CustomerIdentificated), new object[] { args, customer });
				return;
			}

			if (customer == null)
				return;

			if (Appointment.Begin.Date == DateTime.Now.Date)
			{
				if (Appointment.CategoryObject.IsFixedParticipants == false && Appointment.CategoryObject.HasParticipants == true)
				{
					int sign = 1;
					if (_tempAlreadyCountedCustomerIds.Contains(customer.Internal.InternalId))
					{
						sign = -1;
						_tempAlreadyCountedCustomerIds.Remove(customer.Internal.InternalId);
					}
					else
					{
						_tempAlreadyCountedCustomerIds.Add(customer.Internal.InternalId);
					}

					int participants = 0;
					// An empty box counts as 0, so the first identified customer gives 1.
					if (string.IsNullOrEmpty(_textBoxParticipated.Text))
						_textBoxParticipated.Text = "0";
					
					// If parsing fails, participants stays 0, so non-numeric text becomes "1" or
					// "-1".
					Int32.TryParse(_textBoxParticipated.Text, out participants);

					_textBoxParticipated.Text = (participants + sign).ToString();
					_labelParticipated.Visible = _textBoxParticipated.Visible = true;

					_textBoxParticipated.Enabled = _checkBoxFinished.Checked;
				}
			}
		}
		#endregion
        /// <summary>
        /// Ends CRM identification before disposing, but only if this popup started it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_customerIdentificationActive)
            {
                EvmeVioApplication.Instance.CRM.EndCustomerIdentification();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Serves as the base for controls that edit one calendar appointment, tracking participant changes
 * in three lists: the appointment's non-deleted participants at construction, customers added
 * since, and customers removed since, which together give the currently visible set. Customers
 * arrive and leave through the customer list child control. AddCustomers applies capacity, profile
 * and CRM addon checks before recording an addition, while CustomersRemoved records removals and
 * reports reminder participants to the participants service. Attendance clicks on list items save
 * the appointment at once and set HasChanges. Derived controls supply the GUI through the virtual
 * InitializeGui, UpdateGui and UpdateAppointment hooks, and OnLoad runs InitializeGui before
 * clearing IsInitializing.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.GUI.Controls.Customer.Addons;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Properties;
using Resources = EvmeVio.GUI.Style.Properties.Resources;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Controls.CalendarControls
{
    using Application = EvmeVio.Localization.Application;
    using Customer = EvmeVio.Application.DataObjects.Customer;

    public partial class EditAppointmentControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Backing value of IsFinalized; setting it through the property refreshes the GUI.
        /// </summary>
        bool _isLocked;
        bool _isEditable;

        /// <summary>
        /// Snapshot of the appointment's participants that were not marked deleted when the control
        /// was built. It is only read afterwards, so removals of these participants are tracked in
        /// _removedParticipants instead.
        /// </summary>
        readonly List<AppointmentCustomerRelation> _originalParticipants = new List<AppointmentCustomerRelation>();
        /// <summary>
        /// Participants added in this session; the entry for a customer is dropped again if that
        /// customer is later removed.
        /// </summary>
        readonly List<AppointmentCustomerRelation> _addedParticipants = new List<AppointmentCustomerRelation>();
        /// <summary>
        /// Participants removed in this session, including originals; re-adding an original
        /// customer takes it back out of this list.
        /// </summary>
        readonly List<AppointmentCustomerRelation> _removedParticipants = new List<AppointmentCustomerRelation>();

        #endregion

        #region Constructors

        /// <summary>
        /// IsInitializing stays true until OnLoad has run InitializeGui, and moving participants is
        /// allowed unless a caller turns it off.
        /// </summary>
        protected EditAppointmentControl()
        {
            IsInitializing = true;
            IsParticipantMoveAllowed = true;
        }

        protected EditAppointmentControl(CalendarManager calendarManager, Appointment appointment)
            : this()
        {
            CalendarManager = calendarManager;
            Appointment = appointment;

            // With no appointment the participant snapshot stays empty, and members that read
            // Appointment without a null check, such as AllowedResources, require it to be set
            // later.
            if (appointment == null)
            {
                return;
            }

            SelectedCategory.Id = appointment.CategoryId;
            // Soft-deleted participants are left out, so they never appear in VisibleParticipants.
            _originalParticipants.AddRange(appointment.Participants.Where(p => !p.IsDeleted));
        }

        #endregion

        /// <summary>
        /// Resolved on every read from the calendar manager and the appointment's current category,
        /// so a category change shows at once; Appointment must not be null here.
        /// </summary>
        protected IEnumerable<Resource> AllowedResources
        {
            get
            {
                return ResourceService.GetAllowedResourcesForCategory(CalendarManager, Appointment.CategoryObject);
            }
        }

        #region Events

        /// <summary>
        /// Raised through InvokeMoveParticipant when a list item's move button is clicked; nothing
        /// happens when no handler is attached.
        /// </summary>
        public event EventHandler<MoveParticipantEventArgs> MoveParticipant;

        #endregion

        #region Properties

        protected List<AppointmentCustomerRelation> OriginalParticipants
        {
            get { return _originalParticipants; }
        }

        public List<AppointmentCustomerRelation> AddedParticipants
        {
            get { return _addedParticipants; }
        }

        public List<AppointmentCustomerRelation> RemovedParticipants
        {
            get { return _removedParticipants; }
        }

        /// <summary>
        /// Builds a new list on each read: the original participants not found in
        /// RemovedParticipants, followed by all added ones. For example, originals A and B with B
        /// removed and C added yield A, C. List.Contains decides membership, and CustomersRemoved
        /// stores the original object itself when the customer was an original.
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

        private CalendarManager CalendarManager { get; set; }

        public Appointment Appointment { get; set; }

        /// <summary>
        /// Pass-through to the appointment's category id; reads give null and writes are ignored
        /// while there is no appointment.
        /// </summary>
        public String SelectedCategoryId
        {
            get
            {
                return Appointment != null ? Appointment.CategoryId : null;
            }

            set
            {
                if (Appointment != null)
                {
                    Appointment.CategoryId = value;
                }
            }
        }

        /// <summary>
        /// The getter returns the appointment's category object, while the setter writes only the
        /// new category's id into the appointment and is ignored while there is no appointment.
        /// </summary>
        public Category SelectedCategory
        {
            get
            {
                return Appointment != null ? Appointment.CategoryObject : null;
            }

            protected set
            {
                if (Appointment == null)
                {
                    return;
                }

                Appointment.CategoryId = value.Id;
            }
        }

        public Boolean IsParticipantMoveAllowed { get; set; }

        public IEnumerable<WorkShift> WorkShifts { get; set; }

        /// <summary>
        /// False both when WorkShifts is null and when it is empty.
        /// </summary>
        public Boolean HasWorkshift
        {
            get
            {
                return WorkShifts != null && WorkShifts.Any();
            }
        }

        /// <summary>
        /// Every assignment calls UpdateGui, even when the value does not change.
        /// </summary>
        public Boolean IsEditable
        {
            get
            {
                return _isEditable;
            }

            set
            {
                _isEditable = value;
                UpdateGui();
            }
        }

        /// <summary>
        /// Backed by _isLocked; like IsEditable, each assignment calls UpdateGui.
        /// </summary>
        public Boolean IsFinalized
        {
            get
            {
                return _isLocked;
            }

            set
            {
                _isLocked = value;
                UpdateGui();
            }
        }

        /// <summary>
        /// Set to true by the attendance handlers after they save the appointment with its
        /// participants.
        /// </summary>
        public Boolean HasChanges { get; protected set; }

        protected CustomerListView CustomerListSelection
        {
            get
            {
                // Looks only at direct children named _customerListSelection, not nested controls.
                // It returns null when there is none, and the cast throws if a control of another
                // type carries that name.
                return (CustomerListView)Controls.Find("_customerListSelection", false).FirstOrDefault();
            }
        }

        protected Boolean IsInitializing { get; set; }

        /// <summary>
        /// Set by InitializeParticipant only when the customer may join and the category does not
        /// just count participants.
        /// </summary>
        protected AppointmentCustomerRelation ReminderParticipant { get; set; }

        #endregion

        #region Methods

        public virtual void UpdateAppointment()
        {
        }

        /// <summary>
        /// Wires the list's item factory so every participant row is a ParticipantListItem with
        /// move and attendance callbacks; does nothing when the list control is absent.
        /// </summary>
        protected virtual void InitializeGui()
        {
            if (CustomerListSelection == null)
            {
                return;
            }

            CustomerListSelection.CreateCustomerDelegate = CustomerListSelectionCreateItem;
        }

        protected virtual void UpdateGui()
        {
        }

        /// <summary>
        /// Returns whether the reminder participant may join. Null input gives false, and so does a
        /// booked-out appointment, after a message. For categories with participants that are not
        /// fixed, only NumberOfParticipants grows by one and ReminderParticipant stays unset.
        /// Otherwise a customer already on the appointment is refused with a message, and a new one
        /// is stored in ReminderParticipant.
        /// </summary>
        public Boolean InitializeParticipant(AppointmentCustomerRelation reminderParticipant)
        {
            if (reminderParticipant == null)
            {
                return false;
            }

            if (Appointment.IsOccupied)
            {
                EvmeVioUI.Instance.ShowConfirm(Application.Calendar_AppointmentBookedOut);
                return false;
            }

            if (Appointment.CategoryObject.HasParticipants && !Appointment.CategoryObject.IsFixedParticipants)
            {
                Appointment.NumberOfParticipants++;
                return true;
            }

            if (Appointment.Participants.Any(p => p.CustomerId == reminderParticipant.CustomerId))
            {
                EvmeVioUI.Instance.ShowConfirm(Application.Calendar_AppointmentAlreadyContainsMember);
                return false;
            }

            ReminderParticipant = reminderParticipant;
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Without an application instance InitializeGui is skipped and IsInitializing remains
            // true.
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            InitializeGui();
            IsInitializing = false;
        }

        /// <summary>
        /// Processes each customer the list reports as added. A customer who was an original
        /// participant is only taken out of the removed list and skips every check. Others are
        /// checked in order against capacity, the CRM profile lock and the related CRM addon.
        /// Failing a check removes the customer from the list control again and moves on to the
        /// next customer.
        /// </summary>
        protected void AddCustomers(IEnumerable<Customer> customers)
        {
            foreach (Customer customer in customers)
            {
                //do not add existing customers
                if (_originalParticipants.Any(p => p.CustomerId == customer.Internal.InternalId))
                {
                    // Restores an original participant that had been removed earlier in this
                    // session.
                    _removedParticipants.RemoveAll(p => p.CustomerId == customer.Internal.InternalId);
                    continue;
                }

                //check number of allowed participants.
                Int32 maxParticipants = Math.Max(SelectedCategory.MaximumParticipants, Appointment.MaxAllowedCustomersOverride);
                // The larger of the category maximum and the appointment override wins, so 5 and 8
                // give 8. The list count already includes this customer, so a ninth entry is
                // removed. When both values are 0 or less, no limit applies.
                if (maxParticipants > 0 && CustomerListSelection.Customers.Length > maxParticipants) //numbers bigger 0 are valid, all else is unlimited.
                {
                    CustomerListSelection.RemoveCustomers(customer);
                    EvmeVioUI.Instance.ShowConfirm(String.Format(Application.Calendar_AppointmentBookedOut));
                    continue;
                }

                //check crm category
                if (SelectedCategory.HasProfileLock)
                {
                    //find the first original participant, otherwise the first added one
                    AppointmentCustomerRelation firstparticipant = _originalParticipants.FirstOrDefault() ?? _addedParticipants.FirstOrDefault();

                    //if there is a participant with a customer, compare the profiles and refuse the new customer if different
                    if (firstparticipant != null && firstparticipant.Customer != null)
                    {
                        // Compares against the first original participant, or the first added one
                        // when there are no originals; with no participant or no loaded customer,
                        // any profile is accepted.
                        if (customer.CRMInformation.CRMCategoryId != firstparticipant.Customer.CRMInformation.CRMCategoryId)
                        {
                            CustomerListSelection.RemoveCustomers(customer);
                            EvmeVioUI.Instance.ShowConfirm(string.Format(Application.Calendar_WrongCustomerProfile, firstparticipant.Customer.CRMInformation.CRMCategoryId));
                            continue;
                        }
                    }
                }

                //check appropriate crm addon selection...
                if (!String.IsNullOrEmpty(SelectedCategory.RelatedCRMAddonType))
                {
                    //... if none available, remove immediately
                    if (EvmeVio.Application.CustomerRelationManagement.CRMAddon.GetOpenUnitCount(customer, SelectedCategory.RelatedCRMAddonType) == 0)
                    {
                        // Reached only when the customer has no open units of the addon type; if
                        // the helper also reports no unit available, the customer is dropped.
                        if (!CRMAddonHelper.TestAddonUnitAvailable(customer, SelectedCategory.RelatedCRMAddonType, this))
                        {
                            CustomerListSelection.RemoveCustomers(customer);
                            continue;
                        }
                    }

                    //... otherwise go on after bringing the edit control back to front.
                    Parent.Show();
                    // Runs after Parent.Show so that this control has the focus again before the
                    // customer is recorded.
                    Focus();
                }

                // Reuses an existing added relation for the same customer before creating a new
                // one bound to the appointment.
                AppointmentCustomerRelation participant = AddedParticipants.FirstOrDefault(p => p.CustomerId == customer.Internal.InternalId) ??
                    new AppointmentCustomerRelation(customer, Appointment);

                //add
                _addedParticipants.Add(participant);
                // If the customer was in the removed list, that entry is dropped and the
                // participants service is notified.
                RemoveParticipantFromListIfExists(_removedParticipants, customer);
            }
        }

        /// <summary>
        /// Processes customers removed from the list. The original relation is reused when the
        /// customer was an original participant, otherwise a new relation is created for the
        /// removed list. Reminder participants are reported to the participants service, and any
        /// added entry for the same customer is dropped, which reports it to the service as well.
        /// </summary>
        protected void CustomersRemoved(IEnumerable<Customer> customers)
        {
            foreach (Customer customer in customers)
            {
                AppointmentCustomerRelation participant = _originalParticipants.FirstOrDefault(p => p.CustomerId == customer.Internal.InternalId) ??
                    new AppointmentCustomerRelation(customer, Appointment);

                _removedParticipants.Add(participant);

                if (!String.IsNullOrEmpty(participant.ReminderItemId))
                {
                    ParticipantsService.ReminderParticipantRemovedFromAppointment(participant, Appointment);
                }

                RemoveParticipantFromListIfExists(_addedParticipants, customer);
            }
        }

        protected void InvokeMoveParticipant(AppointmentCustomerRelation participant)
        {
            if (MoveParticipant != null)
            {
                MoveParticipant(this, new MoveParticipantEventArgs(participant));
            }
        }

        /// <summary>
        /// Returns whether the user has another appointment between startDate and endDate. When
        /// senderAppointment is given, the first result with its DBId and the first result whose
        /// AppointmentId equals its IterationTemplateId are discarded before counting, so an
        /// appointment does not collide with itself or its series template.
        /// </summary>
        protected Boolean ExistsAppointmentAtDatetime(String userId, DateTime startDate, DateTime endDate, Appointment senderAppointment = null)
        {
            var appointments = AppointmentService.GetAppointmentsAtDatetime(userId, startDate, endDate).ToList();
            RemoveOriginalItemFromList(senderAppointment, appointments);
            RemoveDependentIterationTemplateFromList(senderAppointment, appointments);

            return appointments.Count > 0;
        }

        private static void RemoveOriginalItemFromList(Appointment senderAppointment, List<Appointment> appointments)
        {
            if (senderAppointment == null)
            {
                return;
            }

            Appointment original = appointments.FirstOrDefault(a => a.DBId == senderAppointment.DBId);
            if (original != null)
            {
                appointments.Remove(original);
            }
        }

        private static void RemoveDependentIterationTemplateFromList(Appointment senderAppointment, List<Appointment> appointments)
        {
            if (senderAppointment == null)
            {
                return;
            }

            Appointment iterationTemplate = appointments.FirstOrDefault(a => a.AppointmentId == senderAppointment.IterationTemplateId);
            if (iterationTemplate != null)
            {
                appointments.Remove(iterationTemplate);
            }
        }

        /// <summary>
        /// Removes only the first relation for the customer, and notifies the participants service
        /// only when one was found.
        /// </summary>
        private void RemoveParticipantFromListIfExists(List<AppointmentCustomerRelation> list, global::EvmeVio.Application.DataObjects.Customer customer)
        {
            AppointmentCustomerRelation original = list.FirstOrDefault(rp => rp.CustomerId == customer.Internal.InternalId);
            if (original != null)
            {
                list.Remove(original);
                ParticipantsService.ReminderParticipantRemovedFromAppointment(original, Appointment);
            }
        }

        #endregion

        /// <summary>
        /// Item factory for the customer list. The move button shows unless the configured editing
        /// mode is Strict, and always while planning mode is on; the icon and background then
        /// reflect the participant's current attendance.
        /// </summary>
        private CustomerListItem CustomerListSelectionCreateItem(Customer customer)
        {
            var item = new ParticipantListItem(customer)
                                  {
                                      ParticipantMoveClickedDelegate = MoveParticipantSelected,
                                      ParticipantSetAbsentDelegate = ParticipantSetAbsentSelected,
                                      ParticipantSetPresentDelegate = ParticipantSetPresentSelected,
                                      ShowMoveButton = (EvmeVioApplication.Instance.CalendarManager.Configuration.EditingMode != EditingMode.Strict)
                                                    || CalendarState.Instance.IsInPlanningMode
                                  };

            SetCustomMouseOverIconForItem(item);

            return item;
        }

        private void MoveParticipantSelected(ParticipantListItem item)
        {
            AppointmentCustomerRelation participant = GetParticipantFromListItem(item);
            InvokeMoveParticipant(participant);
        }

        /// <summary>
        /// A participant already marked absent only has its icon refreshed. Otherwise the reminder
        /// is reported as not attended and the flag is set to false, including when it was unset.
        /// The appointment and its participants are then saved at once under the current user, and
        /// HasChanges is set.
        /// </summary>
        private void ParticipantSetAbsentSelected(ParticipantListItem item)
        {
            AppointmentCustomerRelation participant = GetParticipantFromListItem(item);
            if (participant.HasAttended == false)
            {
                SetCustomMouseOverIconForItem(item);
                return;
            }

            ParticipantsService.ReminderParticipantNotAttended(participant, Appointment);
            participant.HasAttended = false;

            //save participant and change attended
            AppointmentService.SaveAppointmentWithParticipants(Appointment, false, CalendarManager.CurrentUser.Id);
            ApplicationHelperTools.SvensDebugs("HasChanges set in ParticipantSetAbsentSelected.");
            HasChanges = true;

            SetCustomMouseOverIconForItem(item);
        }

        /// <summary>
        /// Marks a participant present. When the category has a related CRM addon type, a unit is
        /// booked for the appointment's actual begin first. If booking fails, the method returns
        /// before anything else changes, leaving the icon as it was. Otherwise the reminder is
        /// marked finished, the appointment is saved and HasChanges is set.
        /// </summary>
        private void ParticipantSetPresentSelected(ParticipantListItem item)
        {
            AppointmentCustomerRelation participant = GetParticipantFromListItem(item);
            if (participant.HasAttended == true)
            {
                SetCustomMouseOverIconForItem(item);
                return;
            }

            //reserve CRM Addon unit
            if (!String.IsNullOrEmpty(SelectedCategory.RelatedCRMAddonType))
            {
                if (!CRMAddonHelper.BookUnit(participant.Customer, SelectedCategory.RelatedCRMAddonType, Appointment.ActualBegin, this))
                {
                    return;
                }
            }

            //mark reminder item as finished
            ParticipantsService.ReminderParticipantFinished(participant, Appointment);

            //make customer present
            if (participant.HasAttended != true)
            {
                participant.HasAttended = true;
                AppointmentService.SaveAppointmentWithParticipants(Appointment, false, CalendarManager.CurrentUser.Id);
                HasChanges = true;
            }

            SetCustomMouseOverIconForItem(item);
            Parent.Show();
            Focus();
        }

        /// <summary>
        /// Looks up originals first, then added participants. For a customer in neither list, a
        /// fresh relation bound to the appointment is returned but not stored in either list, so
        /// SetCustomMouseOverIconForItem will not find it among the visible participants.
        /// </summary>
        private AppointmentCustomerRelation GetParticipantFromListItem(ParticipantListItem item)
        {
            AppointmentCustomerRelation participant = OriginalParticipants.FirstOrDefault(p => p.CustomerId == item.Customer.Internal.InternalId) ??
                AddedParticipants.FirstOrDefault(p => p.CustomerId == item.Customer.Internal.InternalId);

            //the item is new and not in the containers
            if (participant == null)
            {
                participant = new AppointmentCustomerRelation(item.Customer, Appointment);
            }

            return participant;
        }

        /// <summary>
        /// Only visible participants affect the row. Attended gives the green icon and a green tint
        /// at alpha 32, absent gives the red ones, and unset attendance clears the icon but keeps
        /// the background. For a customer who is not visible, the icons are cleared and HasAttended
        /// and the background stay as they were.
        /// </summary>
        private void SetCustomMouseOverIconForItem(ParticipantListItem item)
        {
            AppointmentCustomerRelation participant = VisibleParticipants.FirstOrDefault(p => p.CustomerId == item.Customer.Internal.InternalId);

            Bitmap icon = null;
            if (participant != null)
            {
                icon = participant.HasAttended == true ? Resources.icon_clientpresenceyes :
                                                         participant.HasAttended == false ? Resources.icon_clientpresenceno : null;
                item.HasAttended = participant.HasAttended;
                item.BackgroundColor = participant.HasAttended == true  ? Color.FromArgb(32, EvmeVioStyle.Green) :
                                       participant.HasAttended == false ? Color.FromArgb(32, EvmeVioStyle.Red) : item.BackgroundColor;
            }
            item.CustomMouseOverIcon = icon;
            item.NoImageIcon = icon;
            item.NoImageIconOver = icon;
        }

        /// <summary>
        /// Persists the template through the shared cache service together with the appointment and
        /// session id.
        /// </summary>
        protected void SaveCustomIterationTemplate(CustomIterationTemplate template, Int32 sessionId)
        {
            //Create IterationService
            var iterationService = new IterationService();

            IterationTemplateCacheService.Instance.SaveCustomIterationTemplate(template, Appointment, sessionId);
        }
    }
}

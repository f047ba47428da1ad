namespace EvmeVio.Application.Calendar
{
    using System;
    using EvmeVio.Application.Calendar.Repositories;
    using EvmeVio.Application.DataObjects;
    using EvmeVio.Application.Database;
    using EvmeVio.Application.Database.Attributes;
    using EvmeVio.Application.Reminder;
    using EvmeVio.Localization;

    /// <summary>
    /// Represents a connection between an appointment and a customer, helps with finding appointments in which a specific customer is
    /// participating. In future it can hold information about whether or not a customer has been present at the appointment.
    /// </summary>
    [DataTable("AppointmentCustomerRelation")]
    public class AppointmentCustomerRelation : AbstractDataObject, ICloneable
    {
        /// <summary>
        /// The customer associated with this relation.
        /// </summary>
        private Customer _customer;

        /// <summary>
        /// The reminder item associated with this relation.
        /// </summary>
        private JournaledReminderItemDBObject _reminderItem;

        /// <summary>
        /// The appointment identifier
        /// </summary>
        [DataFieldIndex("AppointmentIdIdx")]
        [DataField("AppointmentId", false, DataFieldTypes.VarChar, 36)]
        public string AppointmentId;

        /// <summary>
        /// The customer identifier
        /// </summary>
        [DataFieldIndex("CustomerId")]
        [DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
        public string CustomerId;

        /// <summary>
        /// Whether or not the HasAttended field is set or has it's default value
        /// </summary>
        [DataField("IsAttendedFilled", false, DataFieldTypes.Boolean)]
        public bool IsAttendedFilled;

        /// <summary>
        /// The attended field, true means the customer attended the appointment
        /// </summary>
        [DataField("HasAttended", false, DataFieldTypes.Boolean)]
        public bool HasAttendedDbValue;

        /// <summary>
        /// The reminder item identifier
        /// </summary>
        [DataField("ReminderItemId", false, DataFieldTypes.VarChar, 36)]
        public string ReminderItemId;

        /// <summary>
        /// The email address of customer when this entry has been saved. It's used for deleted Customers
        /// </summary>
        public string Email;

        /// <summary>
        /// Whether or not the relation is deleted.
        /// Because complex structure attribute is, that its not actually deleted but handled as such
        /// </summary>
        [DataFieldIndex("deleted_index")]
        [DataField("IsDeleted", false, DataFieldTypes.Boolean)]
        public bool IsDeleted;

        /// <summary>
        /// Holds the appointment date which this relation refers to.
        /// Is used as a optimization of the 'SELECT * FROM AppointmentCustomerRelation'
        /// </summary>
        [DataFieldIndex("AppointmentDateIdx")]
        [DataField("AppointmentDate", false, DataFieldTypes.Date)]
        public DateTime AppointmentDate;

        /// <summary>
        /// Holds the full name of the customer this relation refers to.
        /// Is used as a optimization of the 'SELECT * FROM AppointmentCustomerRelation'
        /// </summary>
        [DataField("CustomerFullName", false, DataFieldTypes.VarChar, 100)]
        public string CustomerFullName;

        /// <summary>
        /// Holds the <see cref="CustomerProfileId"/> of the customer this relation refers to.
        /// Is used as a optimization of the 'SELECT * FROM AppointmentCustomerRelation'
        /// </summary>
        [DataFieldIndex("CustomerProfileIdx")]
        [DataField("CustomerProfileId", false, DataFieldTypes.VarChar, 36)]
        public string CustomerProfileId;

        /// <summary>
        /// Holds the <see cref="ITeamMember.TeamMemberId"/> of the team this relation refers to.
        /// Is used as a optimization of the 'SELECT * FROM AppointmentCustomerRelation'
        /// </summary>
        [DataFieldIndex("TeamMemberIdIdx")]
        [DataField("TeamMemberId", false, DataFieldTypes.VarChar, 36)]
        public string TeamMemberId;

        /// <summary>
        /// Holds the <see cref="Location.CRMId"/> of the team this relation refers to.
        /// Is used as a optimization of the 'SELECT * FROM AppointmentCustomerRelation'
        /// </summary>
        [DataFieldIndex("LocationIdIdx")]
        [DataField("CRMLocationId", false, DataFieldTypes.VarChar, 36)]
        public string CRMLocationId;

        /// <summary>
        /// Attendance Status for older Databasefiles.
        /// </summary>
        [DataField("Status", false, DataFieldTypes.Integer)]
        public int Status = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="AppointmentCustomerRelation"/> class.
        /// </summary>
        public AppointmentCustomerRelation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppointmentCustomerRelation"/> class.
        /// </summary>
        /// <param name="customer">The customer.</param>
        private AppointmentCustomerRelation(Customer customer)
        {
            // Assigning through the property also copies CustomerId and Email from the customer
            // when it is not null.
            this.Customer = customer;

            if (customer == null)
            {
                // A null customer is only logged here, leaving profile id and full name unset,
                // unlike the public constructor which fills placeholders.
                log4net.LogManager.GetLogger(typeof(AppointmentCustomerRelation)).Error("Created appointmentCustomerRelation with customer==null!");
                return;
            }

            // This constructor reads CRMInformation without a null check, while the public
            // constructor guards it and falls back to an empty string.
            this.CustomerProfileId = customer.CRMInformation.CRMCategoryId;
            this.CustomerFullName = Localization.LocalizationProperties.LocalizedCustomerFullName(customer.Name, customer.GivenName);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppointmentCustomerRelation"/> class.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="appointment">The appointment.</param>
        public AppointmentCustomerRelation(Customer customer, Appointment appointment)
        {
            this.Customer = customer;

            if (customer != null)
            {
                // Denormalised copies of customer data so relation queries need not join the
                // customer table; a later change to the customer is not reflected here.
                this.CustomerProfileId = customer.CRMInformation != null ? customer.CRMInformation.CRMCategoryId : string.Empty;
                this.CustomerFullName = Localization.LocalizationProperties.LocalizedCustomerFullName(customer.Name, customer.GivenName);
            }
            else
            {
                this.CustomerProfileId = string.Empty;
                // With no customer the stored name is the localized "customer deleted" text and
                // the profile id is empty, so the row stays listable.
                this.CustomerFullName = Localization.Application.EventToAppointmentTranslator_CustomerDeleted;
            }

            // The customer fields above are already filled before this check, but a null
            // appointment still aborts construction with an exception.
            if (appointment == null)
            {
                throw new Exception("Tried to create AppointmentCustomerRelation with appointment==null!");
            }

            this.AppointmentId = appointment.AppointmentId;
            // Only the date part is kept, so lookups by AppointmentDate match whole days
            // regardless of the appointment's start time.
            this.AppointmentDate = appointment.Begin.Date;
            this.TeamMemberId = appointment.TeamMemberId;
            this.CRMLocationId = appointment.CRMLocationId;
        }

        /// <summary>
        /// Gets or sets the participation status of the participant
        /// </summary>
        /// <value>
        /// The participation status of the participant
        /// </value>
        public ParticipationStatus ParticipationStatus
        {
            get
            {
                // Status -1 marks rows from older databases that only carry the HasAttended flags;
                // any other value is taken directly as the enum.
                if (Status == -1)
                {
                    if (!HasAttended.HasValue)
                    {
                        // Old rows: unfilled flag maps to None, false to Noshowup, true to
                        // Participated.
                        return ParticipationStatus.None;
                    }
                    if (!HasAttended.Value)
                    {
                        return ParticipationStatus.Noshowup;
                    }
                    return ParticipationStatus.Participated;

                }
                else
                {
                    return (ParticipationStatus)Status;
                }
            }
            set
            {
                // The HasAttended setter below writes 0, 1 or 2 into Status, so Status is written
                // after it and WaitingList and NotSet keep their own values.
                switch (value)
                {
                    case ParticipationStatus.Noshowup:
                        this.HasAttended = false;
                        break;
                    case ParticipationStatus.None:
                        this.HasAttended = null;
                        break;
                    case ParticipationStatus.Participated:
                        this.HasAttended = true;
                        break;
                    case ParticipationStatus.WaitingList:
                        this.HasAttended = null;
                        break;
                    case ParticipationStatus.NotSet:
                        this.HasAttended = null;
                        break;
                    default:
                        break;
                }
                this.Status = (int)value;
            }
        }

        /// <summary>
        /// Gets the has attended flag.
        /// States wether a particpant has coven up to an appointment or not.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the filled flag of the participant is set to true, otherwise null
        /// </value>
        public bool? HasAttended
        {
            get
            {
                // IsAttendedFilled separates "not recorded" from a stored false, since the
                // HasAttended column itself cannot be null.
                if (!IsAttendedFilled)
                {
                    return null;
                }
                else
                {
                    return this.HasAttendedDbValue;
                }
            }
            set
            {
                if (value == null)
                {
                    // Clearing resets the stored bool to false and Status to 0, so the relation
                    // reads back as "not recorded", not as a no-show.
                    this.IsAttendedFilled = false;
                    this.HasAttendedDbValue = false;
                    Status = 0;
                }
                else
                {
                    // Status codes used here: 0 not recorded, 1 attended, 2 did not attend. This
                    // keeps Status in step with the bool flags.
                    Status = value == true ? 1 : 2;
                    this.IsAttendedFilled = true;
                    this.HasAttendedDbValue = (bool)value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the customer associated with an entry.
        /// </summary>
        /// <value>
        /// The customer.
        /// </value>
        /// <returns>The customer, who is associated with this relation</returns>
        public Customer Customer
        {
            get
            {
                // load customer if DB-Id is set and _customer is empty
                if (_customer == null && !String.IsNullOrEmpty(CustomerId))
                {
                    _customer = Customer.GetCustomerById(this.CustomerId);
                    if (_customer != null)
                    {
                        // store email-address of customer to have it for deleted customers
                        Email = _customer.Contact?.Email;
                    }
                }
                return _customer;
            }
            internal set
            {
                _customer = value;

                if (_customer != null)
                {
                    // Setting null keeps the previous CustomerId and Email, so the relation still
                    // points to the old customer id.
                    CustomerId = _customer.Internal.InternalId;
                    Email = _customer.Contact?.Email;
                }
            }
        }

        /// <summary>
        /// Gets or sets the reminder item associated with this relation.
        /// </summary>
        public JournaledReminderItemDBObject ReminderItem
        {
            get
            {
                // load reminder item if DB-Id is set and _reminder is empty
                if (this._reminderItem == null && !String.IsNullOrEmpty(this.ReminderItemId))
                {
                    int sessionId = -1;
                    try
                    {
                        sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
                        // Single quotes are doubled because the id is concatenated into the filter
                        // text.
                        var result = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                            sessionId,
                            typeof(JournaledReminderItemDBObject),
                            "ItemId='" + ReminderItemId.Replace("'", "''") + "'",
                            null,
                            false);
                        // Duplicate rows are only logged; the first non-null result wins.
                        if (result.Length > 1)
                        {
                            log4net.LogManager.GetLogger(this.ToString()).Warn("Found more than one ReminderItem for ReminderItemId " + ReminderItemId);
                        }
                        foreach (JournaledReminderItemDBObject item in result)
                        {
                            if (item != null)
                            {
                                this._reminderItem = item;
                                break;
                            }
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // The session is closed even when the select throws; -1 means opening
                        // failed and there is nothing to close.
                        if (sessionId != -1)
                        {
                            EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
                        }
                    }
                }
                return this._reminderItem;
            }

            set
            {
                this._reminderItem = value;
                // This reads the getter, so a null value with a ReminderItemId still set triggers
                // a database load. The id is not cleared on null.
                if (this.ReminderItem == null)
                {
                    return;
                }
                this.ReminderItemId = this._reminderItem.ItemId;
            }
        }

        /// <summary>
        /// Comparison function for AppointmentCustomerRelation entries only comparing the CustomerId
        /// </summary>
        /// <param name="obj">get 'System.Object' for comparison</param>
        /// <returns>true if same id</returns>
        public override bool Equals(object obj)
        {
            if (obj is AppointmentCustomerRelation)
            {
                // Two relations count as equal when their CustomerId matches, whatever appointment
                // they belong to. GetHashCode below stays reference-based, so equal relations can
                // hash differently and hash-based collections may not treat them as duplicates.
                return CustomerId == (obj as AppointmentCustomerRelation).CustomerId;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Returns the <see cref="object.GetHashCode()"/> result.
        /// </summary>
        /// <returns>
        /// A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A clone of this instance.
        /// </returns>
        public object Clone()
        {
            // The copy starts with attendance cleared; attendance from the source is not carried
            // over. The reminder item, customer and ids are shared with the source.
            return new AppointmentCustomerRelation
            {
                HasAttended = null,

                AppointmentId = AppointmentId,
                AppointmentDate = AppointmentDate,
                CRMLocationId = CRMLocationId,
                Customer = Customer,
                CustomerProfileId = CustomerProfileId,
                CustomerFullName = CustomerFullName,
                LocationId = LocationId,
                Email = Email,
                ReminderItem = ReminderItem,
                ReminderItemId = ReminderItemId,
                TeamMemberId = TeamMemberId,
                CustomerId = CustomerId
            };
        }

        /// <summary>
        /// Re-calculates the AppointmentCustomerRelation entries, which are used for e.g. statistic evaluation
        /// request can take a very dat long time and can produce a very large impact on running performance!
        /// </summary>
        internal static void UpgradeExistingAppointmentCustomerRelations(Action<double> ReportProgressAction)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                EvmeVioApplication.Instance.SetStatusBarText(Localization.Application.AppointmentCustomerRelation_ConvertingCalendarData);

                try
                {
                    // Only rows without AppointmentDate are selected, so rows already converted
                    // are skipped when this runs again.
                    AbstractDataObject[] objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(AppointmentCustomerRelation), "AppointmentDate IS NULL", false);
                    int convertedCounter = 0;

                    foreach (AppointmentCustomerRelation relation in objects)
                    {
                        if (relation == null)
                        {
                            log4net.LogManager.GetLogger(typeof(AppointmentCustomerRelation)).Error("Encountered realtion==null when upgrading AppountmentCustomerRelations!");
                            continue;
                        }

                        Appointment appointment = null;
                        Customer customer = null;

                        try
                        {
                            appointment = AppointmentRepository.GetAppointment(relation.AppointmentId);
                            if (appointment == null)
                            {
                                // The lookup is repeated once before the relation is treated as
                                // orphaned and deleted.
                                appointment = AppointmentRepository.GetAppointment(relation.AppointmentId);
                                if (appointment == null)
                                {
                                    log4net.LogManager.GetLogger(typeof(AppointmentCustomerRelation)).Error("Deleting orphaned AppointmentCustomerRelation " + relation.DBId + " for non existing appointment " + relation.AppointmentId);
                                    // This delete runs outside the session used for the updates
                                    // below.
                                    EvmeVioApplication.Instance.Datalayer.DeleteDataObject(relation);
                                    continue;
                                }
                            }

                            customer = Customer.GetCustomerById(relation.CustomerId);
                            if (customer == null)
                            {
                                // A customer that still cannot be found after a second lookup
                                // causes the relation to be deleted rather than kept with
                                // placeholder data.
                                customer = Customer.GetCustomerById(relation.CustomerId);
                                if (customer == null)
                                {
                                    log4net.LogManager.GetLogger(typeof(AppointmentCustomerRelation)).Error("Deleting AppointmentCustomerRelation " + relation.DBId + " for non existing Customer " + relation.CustomerId);
                                    EvmeVioApplication.Instance.Datalayer.DeleteDataObject(relation);
                                    continue;
                                }
                            }

                            // A temporary relation is built only to reuse the constructor's rules
                            // for the denormalised fields, which are then copied onto the stored
                            // row.
                            AppointmentCustomerRelation fillerRelation = new AppointmentCustomerRelation(customer, appointment);
                            relation.AppointmentDate = fillerRelation.AppointmentDate;
                            relation.CustomerFullName = fillerRelation.CustomerFullName;
                            relation.CustomerProfileId = fillerRelation.CustomerProfileId;
                            relation.TeamMemberId = fillerRelation.TeamMemberId;
                            relation.CRMLocationId = fillerRelation.CRMLocationId;
                            relation.Email = fillerRelation.Email;

                            EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session.SessionId, true, relation);
                            convertedCounter++;

                            // Progress is reported on counts 1, 21, 41 and so on. Example: 100
                            // rows gives 0.01, 0.21 and so on up to 0.81, then 1 at the end.
                            // Deleted rows are not counted.
                            if (objects.Length != 0 && convertedCounter % 20 == 1)
                            {
                                double progress = (double)convertedCounter / objects.Length;
                                ReportProgressAction(progress);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing row is logged and skipped so the rest of the upgrade can
                            // continue.
                            log4net.LogManager.GetLogger(typeof(AppointmentCustomerRelation)).Error(ex);
                            if (appointment != null)
                            {
                                log4net.LogManager.GetLogger(typeof(AppointmentCustomerRelation)).Error("Unconvertable Appointment: " + appointment.AppointmentId);
                            }
                            else
                            {
                                log4net.LogManager.GetLogger(typeof(AppointmentCustomerRelation)).Error("Unconvertable Appointment: appointment was null! Old relation contained AppointmentId:" + relation.AppointmentId);
                            }

                            if (customer != null)
                            {
                                log4net.LogManager.GetLogger(typeof(AppointmentCustomerRelation)).Error("Unconvertable Appointment, customer.InternalId: " + customer.Internal.InternalId);
                            }
                            else
                            {
                                log4net.LogManager.GetLogger(typeof(AppointmentCustomerRelation)).Error("Unconvertable Appointment: customer was null! Old relation contained CustomerId:" + relation.CustomerId);
                            }
                        }
                    }

                    ReportProgressAction(1);
                }
                catch (Exception ex)
                {
                    // Errors outside the per-row loop are logged only, so the final 100% progress
                    // report is skipped.
                    log4net.LogManager.GetLogger(typeof(AppointmentCustomerRelation)).Error("Error converting old style AppointmentCustomerRelation entries in database: " + ex);
                }
            }
        }
    }
}

/*
 * Models one calendar appointment, which is either a single event or the template of a repeating
 * series, and moves it between its database row, the participant rows that link customers to it,
 * and an external calendar sync. FromDataObject builds an instance from a stored row and repairs
 * zero-length times and duplicate exception days along the way. ToDataObject writes the instance
 * back with dates clamped to the SQL range. UpdateDb and its variants normally call
 * EnqueueSyncItem first and then save the row and the participants. Participant changes collect in
 * SyncAddedCustomers and SyncRemovedCustomers, and EnqueueSyncItem empties both on its next call:
 * for online courses it sends attendee updates directly, otherwise it queues appointment updates.
 * Category, resource and sync-calendar data come from application-wide singletons, so most members
 * need a running application instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;
using log4net;
using EvmeVio.Application.Calendar.CalendarSync;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Properties;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.SyncServices.SyncItemBuilder;
using EvmeVio.Localization;
using Newtonsoft.Json;

namespace EvmeVio.Application.Calendar
{
    public class Appointment : ICloneable
    {
        /// <summary>
        /// Smallest value the SQL datetime type accepts. The two date helpers below map it to and
        /// from DateTime.MinValue.
        /// </summary>
        static DateTime SqlMinDate => SqlDateTime.MinValue.Value;
        public string AppointmentId { get; set; }
        public string TeamMemberId { get; set; }
        public string Title { get; set; }
        public DateTime Begin { get; set; }
        public DateTime End { get; set; }
        /// <summary>
        /// An empty string means unlocked. Lock and Unlock compare against and reset to
        /// string.Empty, not null.
        /// </summary>
        public string LockedByUser = string.Empty;
        public DateTime CheckedOutForEdit { get; set; }
        public string Note { get; set; }
        public string PublicNotes { get; set; }
        public string JoinedNotes => ApplicationHelperTools.JoinAppointmentNotes(Note, PublicNotes);
        public string ManuallyEnteredNumberOfParticipants { get; set; }
        public bool IsFinished { get; set; }
        public bool IsCanceled = false;
        public bool IsDeleted = false;
        public bool IsExternalRestoreRequired = false;
        public int NumberOfParticipants { get; set; }
        public string CRMLocationId { get; set; }
        public DateTime IterationEnd { get; set; }
        public string IterationTemplateId { get; set; }
        public DateTime LastGoogleUpdate { get; set; }
        public string ExternalId { get; set; }
        public bool IsIterationTemplate { get; set; }
        /// <summary>
        /// None marks a single appointment. Any other value makes ActualBegin and ActualEnd split
        /// the per-occurrence time from the stored Begin and End.
        /// </summary>
        public IterationType IterationType = IterationType.None;
        public List<DateTime> IterationShowDates { get; internal set; }
        public string CustomIterationTemplateId { get; set; }
        public string ResourceId { get; set; }
        public bool IsResyncRequired { get; set; }
        public DateTime OrignalIterationDate { get; set; }
        public int SyncErrorCount { get; set; }
        public string UnknownParticipantsString { get; set; }
        public string ExternalProperties { get; set; }
        public List<DateTime> IterationExceptionDates { get; set; }
        /// <summary>
        /// Participant relations in memory. UpdateDb and SaveParticipants write them out, and
        /// NumberOfParticipants is usually recomputed from this list's count.
        /// </summary>
        public IList<AppointmentCustomerRelation> Participants { get; private set; } = new List<AppointmentCustomerRelation>();

        private Category _category;

        public bool IsBlockAppointment => CategoryId == Category.BlockId;
        /// <summary>
        /// True when at least one of ResourceId or TeamMemberId is non-empty, and false only when
        /// both are null or empty.
        /// </summary>
        public bool HasResourceOrTeamMember => !(string.IsNullOrEmpty(ResourceId) && string.IsNullOrEmpty(TeamMemberId));

        /// <summary>
        /// Counts only relations that carry a CustomerId and stores that count in
        /// NumberOfParticipants as a side effect. Example: three relations, one without a customer,
        /// gives 2. For a null or empty list it returns 0 and leaves NumberOfParticipants
        /// unchanged.
        /// </summary>
        public int GetNumberOfBookedParticipants()
        {
            if (Participants == null || Participants.Count < 1)
                return 0;
            else
                NumberOfParticipants = Participants.Where(p => { return !string.IsNullOrEmpty(p.CustomerId); }).Count();
            return NumberOfParticipants;
        }

        public string CategoryId { get; set; }

        [JsonIgnore]
        [JsonProperty(ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Category CategoryObject 
        { 
            // Resolves the category lazily and caches it in _category. The cache is refreshed
            // whenever CategoryId no longer matches the cached Id, so changing CategoryId directly
            // is enough to switch categories.
            get
            {
                if (string.IsNullOrEmpty(CategoryId))
                    return Category.Empty;
                if (CategoryId == Category.UnkownFromSyncId)
                    return Category.UnknownFromSync;
                // A lookup that finds nothing falls back to Category.Unknown. That fallback has
                // its own Id, so a stale CategoryId triggers a new lookup on each read.
                if (_category == null || _category.Id != CategoryId)
                    _category = AppointmentTypeConfiguration.StaticInstance.GetCategory(CategoryId) ?? Category.Unknown;
                return _category;
            }
            set
            {
                // Reads value.Id, so assigning null throws. Setting both fields keeps the cache
                // consistent without a configuration lookup.
                CategoryId = value.Id;
                _category = value;
            }
        }

        [JsonIgnore]
        public Resource Resource
        {
            get
            {
                if (string.IsNullOrEmpty(ResourceId))
                    return null;
                // Looked up on every read in the current user's resource list. Returns null when
                // ResourceId is empty or matches no resource.
                return EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources.FirstOrDefault(r => { return r.Id == ResourceId; });
            }
        }

        /// <summary>
        /// Replaces the list instance itself. Code holding the old list, such as HandleParticipants
        /// callers, keeps a reference to a list the appointment no longer uses.
        /// </summary>
        public IList<AppointmentCustomerRelation> ReplaceParticipantList
        {
            set
            {
                Participants = value;
            }
        }

        /// <summary>
        /// An appointment counts as occupied only for categories with fixed participants once the
        /// booked count reaches the maximum. Example: maximum 4 with 4 customer relations gives
        /// true. Reading this recounts participants through GetNumberOfBookedParticipants.
        /// </summary>
        public bool IsOccupied
        {
            get
            {
                if (CategoryObject == null)
                    return true;
                return CategoryObject.IsFixedParticipants && GetNumberOfBookedParticipants() >= MaximumParticipants;
            }
        }

        public int MaximumParticipants
        {
            get
            {
                // Any override of 0 or more wins over the category value, so -1 means no override.
                // A newly constructed appointment has the int default 0 here until the value is
                // set or loaded.
                if (this.MaxAllowedCustomersOverride > -1)
                    return this.MaxAllowedCustomersOverride;
                if (CategoryObject == null)
                    return -1;
                return CategoryObject.MaximumParticipants;
            }
        }


        public string ConcreteTitle
        {
            get
            {
                // Categories with non-editable titles show the category title, whatever Title
                // holds. The setter still writes Title, so a value just set may not be what this
                // getter returns.
                if (CategoryObject != null && !CategoryObject.IsTitleEditable)
                {
                    return CategoryObject.Title;
                }
                else
                {
                    return Title;
                }
            }
            set
            {
                Title = value;
            }
        }

        /// <summary>
        /// For series occurrences these hold the full date and time of the concrete occurrence,
        /// while Begin and End keep the template's date.
        /// </summary>
        private DateTime? _actualIterationBegin;
        private DateTime? _actualIterationEnd;

        public DateTime ActualBegin
        {
            get
            {
                // The stored occurrence value is used only when the appointment repeats and the
                // setter has run. Otherwise the template Begin is returned.
                if (IterationType != IterationType.None && _actualIterationBegin.HasValue)
                    return _actualIterationBegin.Value;
                return Begin;
            }
            set
            {
                // For a series, Begin keeps its own date and takes only the time of day from
                // value. Example: Begin on day D at 08:00 and value on a later day at 09:30 makes
                // Begin day D at 09:30, while ActualBegin returns the later day at 09:30.
                if (IterationType != IterationType.None)
                {
                    Begin = Begin.Date.Add(value - value.Date);
                }
                else
                {
                    Begin = value;
                }
                _actualIterationBegin = value;
            }
        }

        public DateTime ActualEnd
        {
            get
            {
                if (IterationType != IterationType.None && _actualIterationEnd.HasValue)
                    return _actualIterationEnd.Value;
                return End;
            }
            set
            {
                // Same split as ActualBegin: End keeps its date, takes the new time of day, and
                // the full value is remembered for ActualEnd.
                if (IterationType != IterationType.None)
                {
                    End = End.Date.Add(value - value.Date);
                }
                else
                {
                    End = value;
                }
                _actualIterationEnd = value;
            }
        }

        /// <summary>
        /// Compares time of day only and ignores the date, so appointments on different days with
        /// the same hours count as overlapping.
        /// </summary>
        internal static bool Overlaps(Appointment app1, Appointment app2)
        {
            return Appointment.Overlaps(app1.Begin.TimeOfDay, app1.End.TimeOfDay, app2.Begin.TimeOfDay, app2.End.TimeOfDay);
        }

        /// <summary>
        /// Intervals that only touch do not overlap. Example: 09:00–10:00 against 10:00–11:00 fails
        /// every test below because each comparison at 10:00 is strict or needs containment.
        /// 09:30–10:30 against 10:00–11:00 matches through the start of the second lying inside the
        /// first.
        /// </summary>
        internal static bool Overlaps(TimeSpan Begin1, TimeSpan End1, TimeSpan Begin2, TimeSpan End2)
        {
            // Identical or body in body
            if ((Begin1 >= Begin2) && (End1 <= End2))
                return true;

            // Other body in body
            if ((Begin2 >= Begin1) && (End2 <= End1))
                return true;

            // The start of the first lies strictly inside the second.
            if ((Begin1 > Begin2) && (Begin1 < End2))
                return true;

            if ((Begin2 > Begin1) && (Begin2 < End1))
                return true;

            // The end of the first lies strictly inside the second. The last check mirrors this
            // for the second interval.
            if ((End1 < End2) && (End1 > Begin2))
                return true;

            if ((End2 < End1) && (End2 > Begin1))
                return true;

            return false;
        }

        public TimeSpan Duration
        {
            get
            {
                // Uses the stored Begin and End, which for a series are the template values rather
                // than ActualBegin and ActualEnd.
                return End - Begin;
            }
        }
        
        #region Additional readonly/unused properties

        public string CreatedBy { get; set; }
        public string SyncToken { get; set; }
		/// <summary>
		/// Alarms in DDay.iCal form. ToDataObject and FromDataObject store them as serialized text
		/// joined by a separator.
		/// </summary>
		public List<IAlarm> Alarms { get; set; } = new List<IAlarm>();
        public int DBId { get; internal set; }
        public DateTime LastEditedOn { get; internal set; }
        public DateTime CreatedOn { get; internal set; }

        #endregion Additional readonly properties

        /// <summary>
        /// True when the category id is one of the import categories recognized by
        /// Category.IsImportCategoryId.
        /// </summary>
        public bool IsOnlineBooked
        {
            get
            {
                return Category.IsImportCategoryId(CategoryId);
            }
        }

        public bool IsOnlineCourse
        {
            get
            {
                return CategoryId == Category.CourseAppointmentCategoryId;
            }
        }


        /// <summary>
        /// Only code inside this assembly can set this.
        /// </summary>
        public OnlineBookingExtensions OnlineBookingExtensions { get; internal set; }
        public bool EditOnlyParticipants { get; set; }
        public string EvmevioV5ResourceCalendarId { get; set; }
        public string EvmevioV5TeamMemberCalendarId { get; set; }
        /// <summary>
        /// Set once CleanIterationExceptionDates has run on this instance, so the costly
        /// deduplication in AddIterationException happens at most once per object.
        /// </summary>
        public bool IterationExceptionDatesCleaned { get; private set; }
        public int MaxAllowedCustomersOverride { get; set; }
        public Guid? CourseId { get; set; }

        /// <summary>
        /// A null input yields a blank appointment rather than null. SQL minimum dates are mapped
        /// back to DateTime.MinValue, and IterationEnd is cut to its date. A non-empty CourseId
        /// must be a valid GUID string, because the Guid constructor throws otherwise.
        /// </summary>
        internal static Appointment FromDataObject(AppointmentDataObject appointmentDataObject)
        {
            if (appointmentDataObject == null)
                return new Appointment();

            // ResourceId is stored with a ResourceIdKey prefix followed by a colon. The prefix is
            // stripped here, so the in-memory value holds only the id.
            Appointment appointment = new Appointment
            {
                AppointmentId = appointmentDataObject.AppointmentId,
                TeamMemberId = appointmentDataObject.UserId,
                Title = appointmentDataObject.Title,
                Begin = Appointment.GetDateTimeFromSqlSafeDateTime(appointmentDataObject.Begin),
                End = Appointment.GetDateTimeFromSqlSafeDateTime(appointmentDataObject.End),
                CategoryId = appointmentDataObject.CategoryId,
                MaxAllowedCustomersOverride = appointmentDataObject.MaxAllowedCustomersOverride,
                CourseId = string.IsNullOrEmpty(appointmentDataObject.CourseId) ? (Guid?)null : new Guid(appointmentDataObject.CourseId),
                EditOnlyParticipants = appointmentDataObject.EditOnlyParticipants,
                CheckedOutForEdit = appointmentDataObject.CheckedOutForEdit,
                LockedByUser = appointmentDataObject.CheckedOutByUser,
				Note = appointmentDataObject.Note,
                PublicNotes = appointmentDataObject.PublicNotes,
                IsFinished = appointmentDataObject.IsFinished,
                NumberOfParticipants = appointmentDataObject.ParticipantsCount,
                ManuallyEnteredNumberOfParticipants = appointmentDataObject.ManuallyEnteredNumberOfParticipants,
                CRMLocationId = appointmentDataObject.CRMLocationId,
                IterationEnd = Appointment.GetDateTimeFromSqlSafeDateTime(appointmentDataObject.IterationEnd).Date,
                IterationTemplateId = appointmentDataObject.IterationTemplateId,
                IsDeleted = appointmentDataObject.IsDeleted,
                IsCanceled = appointmentDataObject.IsCanceled,
                LastGoogleUpdate = Appointment.GetDateTimeFromSqlSafeDateTime(appointmentDataObject.LastGoogleSync),
                ExternalId = appointmentDataObject.ExternalApiId,
                EvmevioV5TeamMemberCalendarId = appointmentDataObject.EvmevioV5TeamMemberCalendarId,
                EvmevioV5ResourceCalendarId = appointmentDataObject.EvmevioV5ResourceCalendarId,
                IsIterationTemplate = appointmentDataObject.IsIterationTemplate,
                IterationType = (IterationType)appointmentDataObject.IterationType,
                CustomIterationTemplateId = appointmentDataObject.CustomIterationTemplateId,
                ResourceId = string.IsNullOrEmpty(appointmentDataObject.ResourceId) ? string.Empty : appointmentDataObject.ResourceId.Replace(AppointmentTranslator.ResourceIdKey + ":", ""),
                IsResyncRequired = appointmentDataObject.SyncFailed,
                IsExternalRestoreRequired = appointmentDataObject.IsExternalRestoreRequired,
                OrignalIterationDate = Appointment.GetDateTimeFromSqlSafeDateTime(appointmentDataObject.OrignalIterationDate),
                SyncErrorCount = appointmentDataObject.SyncErrorCount,
                UnknownParticipantsString = appointmentDataObject.UnknownParticipantsString,
                ExternalProperties = appointmentDataObject.ExternalProperties,
                IterationExceptionDates = ConvertStringToDateTimeList(appointmentDataObject.IterationExceptionDatesString, out var overrideStoredDate),
                CreatedBy = appointmentDataObject.CreatedBy ?? String.Empty,
                SyncToken = appointmentDataObject.SyncToken,
                DBId = appointmentDataObject.DBId,
                LastEditedOn = appointmentDataObject.LastChange,
                CreatedOn = appointmentDataObject.Created
            };

            // A zero-length appointment gets a usable length: the category's default duration if
            // it is positive, else one hour. Example: Begin and End both 10:00 with a 45-minute
            // default gives End 10:45.
            if (appointment.Begin == appointment.End)
            {
                if (appointment.CategoryObject?.DefaultDuration.TotalMinutes > 0)
                    appointment.End = appointment.End.AddMinutes(appointment.CategoryObject.DefaultDuration.TotalMinutes);
                else
                    appointment.End = appointment.End.AddHours(1);
            }
            // Set when the stored exception string contained duplicate days, which makes the
            // cleanup below save a corrected row right away.
            appointment.AppointmentDataObjectShouldBeRewritten = overrideStoredDate;

            // Not every time clean too much data, just at 1000
            if ((!appointment.IterationExceptionDatesCleaned && appointment.IterationExceptionDates.Count > 1000) || appointment.AppointmentDataObjectShouldBeRewritten)
                using (DatabaseSession session = new DatabaseSession())
                    appointment.CleanIterationExceptionDates(session.SessionId, false);

            // Insert Alarms
            if (!string.IsNullOrEmpty(appointmentDataObject.Alarms))
            {
                // Each stored alarm chunk is wrapped in a minimal VCALENDAR with one VEVENT so the
                // iCalendar serializer can parse it. Only the first alarm of the first event is
                // kept per chunk.
                iCalendarSerializer serializer = new iCalendarSerializer();
                foreach (var alarm in appointmentDataObject.Alarms.Split(new[] { "#+---+#" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // The chunk is inserted as is, so END:VEVENT starts on its own line only if
                    // the chunk ends with a line break.
                    var iCal = "BEGIN:VCALENDAR" + Environment.NewLine +
                               "BEGIN:VEVENT" + Environment.NewLine +
                               alarm +
                               "END:VEVENT" + Environment.NewLine +
                               "END:VCALENDAR";
                    iCalendarCollection iCalendarCollection = (iCalendarCollection)serializer.Deserialize(new StringReader(iCal));
                    appointment.Alarms.Add(iCalendarCollection.First().Events.First().Alarms.First());
                }
            }

            // Everything below only touches the data object passed in, not the appointment built
            // above. An empty title just returns early.
            if (string.IsNullOrEmpty(appointmentDataObject.Title))
                return appointment;

            if (appointmentDataObject.Title.Contains(AppointmentTranslator.OriginalTitleKey))
                appointmentDataObject.Title = appointmentDataObject.Title.Replace($"{AppointmentTranslator.OriginalTitleKey}:", "");

            return appointment;
        }

        /// <summary>
        /// Parses a semicolon-separated list of exception dates in three accepted formats and keeps
        /// one entry per calendar day, the first one seen. Expects a non-null string, because Split
        /// is called on it directly.
        /// </summary>
        private static List<DateTime> ConvertStringToDateTimeList(string appointmentDataObject, out bool rewriteDataObject)
        {
            var exceptions = appointmentDataObject.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            List<DateTime> result = new List<DateTime>();
            rewriteDataObject = false;
            foreach (var ex in exceptions)
            {
                // The two day-only formats give midnight local values and need no conversion.
                if (DateTime.TryParseExact(ex, "dd.MM.yyyy", null, System.Globalization.DateTimeStyles.None, out DateTime outDate) ||
                    DateTime.TryParseExact(ex, "MM/dd/yyyy", null, System.Globalization.DateTimeStyles.None, out outDate))
                {
                }
                else if (DateTime.TryParseExact(ex, "yyyyMMddTHHmmssZ", null, System.Globalization.DateTimeStyles.None, out outDate))
                        outDate = outDate.ToLocalTime();
                else
                {
                    // An unparseable entry is logged and dropped. It does not set the rewrite
                    // flag, so on its own it does not trigger a resave.
                    LogManager.GetLogger(typeof(Appointment)).Error($"Error parsing appointment exception date '{ex}'.");
                    continue;
                }
                
                // A second entry for a day already present is dropped and marks the row for
                // rewriting. Example: entries for the same day at midnight and at 14:00 UTC keep
                // only the first.
                if (result.All(d => d.Date != outDate.Date))
                    result.Add(outDate);
                else
                    rewriteDataObject = true;
            }
            return result;
        }

        /// <summary>
        /// Builds the row to store. Every DateTime passes through GetSqlSafeDateTime so the SQL
        /// server never gets a value below its minimum. LocationId comes from the current CRM
        /// location, or is empty when none is set.
        /// </summary>
        internal AppointmentDataObject ToDataObject()
        {
            // Only warns the user. The id is still saved, cut to its first 64 characters.
            if (ExternalId?.Length > 64)
                ApplicationHelperTools.ShowWarning(SystemStrings.Error_ExternalApiIdTooLong, string.Format(SystemStrings.Error_ExternalApiIdTooLongDescription, Title, ExternalId), true, false);
            

            // A null ExternalId stays null: the length comparison is false for null, and the
            // conditional Substring also yields null.
            AppointmentDataObject appointmentDataObject = new AppointmentDataObject
            {
                AppointmentId = this.AppointmentId,
                UserId = this.TeamMemberId,
                Title = this.Title,
                Begin = Appointment.GetSqlSafeDateTime(Begin),
                End = Appointment.GetSqlSafeDateTime(End),
                CategoryId = this.CategoryId,
                MaxAllowedCustomersOverride = this.MaxAllowedCustomersOverride,
                CourseId = this.CourseId.HasValue ? this.CourseId.Value.ToString() : string.Empty,
                EditOnlyParticipants = this.EditOnlyParticipants,
                CheckedOutForEdit = Appointment.GetSqlSafeDateTime(CheckedOutForEdit),
                CheckedOutByUser = LockedByUser,
                Note = this.Note,
                PublicNotes = this.PublicNotes,
                IsFinished = this.IsFinished,
                ParticipantsCount = this.NumberOfParticipants,
                ManuallyEnteredNumberOfParticipants = this.ManuallyEnteredNumberOfParticipants,
                CRMLocationId = this.CRMLocationId,
                IterationEnd = Appointment.GetSqlSafeDateTime(IterationEnd),
                IterationTemplateId = this.IterationTemplateId,
                IsDeleted = this.IsDeleted,
                IsCanceled = this.IsCanceled,
                LastGoogleSync = Appointment.GetSqlSafeDateTime(LastGoogleUpdate),
                LocationId = EvmeVioApplication.Instance?.CRM?.CurrentLocation != null ? EvmeVioApplication.Instance.CRM.CurrentLocation.Id : "",
                ExternalApiId = ExternalId?.Length < 65 ? ExternalId : ExternalId?.Substring(0, 64),
                EvmevioV5TeamMemberCalendarId = EvmevioV5TeamMemberCalendarId,
                EvmevioV5ResourceCalendarId = EvmevioV5ResourceCalendarId,
                IsIterationTemplate = this.IsIterationTemplate,
                IterationType = (int)IterationType,
                CustomIterationTemplateId = this.CustomIterationTemplateId,
                ResourceId = this.ResourceId,
                SyncFailed = this.IsResyncRequired,
                IsExternalRestoreRequired = IsExternalRestoreRequired,
                OrignalIterationDate = Appointment.GetSqlSafeDateTime(OrignalIterationDate),
                SyncErrorCount = this.SyncErrorCount,
                UnknownParticipantsString = UnknownParticipantsString,
                ExternalProperties = ExternalProperties,
                CreatedBy = CreatedBy ?? string.Empty,
                LastChange = Appointment.GetSqlSafeDateTime(LastEditedOn),
                Created = Appointment.GetSqlSafeDateTime(CreatedOn),
                LastSync = Appointment.GetSqlSafeDateTime(LastGoogleUpdate),
                SyncToken = SyncToken,
                DBId = DBId

            };
            // Save iteration exceptions as string
            string[] exceptions = IterationExceptionDates != null ? IterationExceptionDates.Select(d => d.ToUniversalTime().ToString("yyyyMMddTHHmmssZ")).ToArray() : new string[0];
            // At most 3650 exception dates are stored. Any beyond that are logged, and only the
            // first 3650 in list order are written. All dates are written in UTC in the compact
            // format that ConvertStringToDateTimeList reads back.
            if (exceptions.Length <= 3650)
                appointmentDataObject.IterationExceptionDatesString = string.Join(";", exceptions);
            else
            {
                LogManager.GetLogger(typeof(Appointment)).Error("Too many exception dates (" + IterationExceptionDates.Count + "). Skipping...");
                appointmentDataObject.IterationExceptionDatesString = string.Join(";", exceptions, 0, 3650);
            }
            // Insert Alarms
            iCalendarSerializer serializer = new iCalendarSerializer();
            // Alarms are serialized one by one and joined with the same separator that
            // FromDataObject splits on.
            appointmentDataObject.Alarms = string.Join("#+---+#", this.Alarms.Select((IAlarm alarm) => serializer.SerializeToString(alarm)).ToArray());

            // Strips the OriginalTitleKey prefix with its colon from the stored title, but leaves
            // Title on the instance unchanged.
            if (appointmentDataObject.Title != null && appointmentDataObject.Title.Contains(AppointmentTranslator.OriginalTitleKey))
                appointmentDataObject.Title = appointmentDataObject.Title.Replace($"{AppointmentTranslator.OriginalTitleKey}:", "");
            
            return appointmentDataObject;
        }

        #region DateTime helper method
        // We may never write this values to the database because our database server (MS SQL) cannot handle them.
        public static DateTime GetDateTimeFromSqlSafeDateTime(DateTime field)
        {
            // Reverses GetSqlSafeDateTime. Any value stored as the SQL minimum comes back as
            // DateTime.MinValue.
            if (field == SqlMinDate)
                return DateTime.MinValue;
            else
                return field;
        }

        /// <summary>
        /// Clamps anything at or below the SQL minimum. Example: DateTime.MinValue is stored as the
        /// SQL minimum and read back as DateTime.MinValue, so any earlier date also comes back as
        /// DateTime.MinValue after a round trip.
        /// </summary>
        public static DateTime GetSqlSafeDateTime(DateTime value)
        {
            if (value <= SqlMinDate)
                return SqlMinDate;
            else
                return value;
        }
        #endregion DateTime helper method

        /// <summary>
        /// Adds a new Date to the iteration exceptions list.
        /// caller has to save the appointment after this method
        /// so that the exception is generated into the database!!
        /// </summary>
        public void AddIterationException(DateTime date, bool appointmentWillBeSavedByCaller, int sessionKey)
        {
            // Exceptions are unique per calendar day, so a second date on an already excepted day
            // is ignored regardless of its time.
            if (IterationExceptionDates.Any(d => { return d.Date == date.Date; }))
                return;

            // Not every time clean too much data, just at 1000
            if (!IterationExceptionDatesCleaned && IterationExceptionDates.Count > 1000)
                CleanIterationExceptionDates(sessionKey, appointmentWillBeSavedByCaller);

            // Past 3650 entries new exceptions are only logged. ToDataObject keeps the same upper
            // bound when saving.
            if(IterationExceptionDates.Count > 3650 )
                LogManager.GetLogger(typeof(Appointment)).Error("Too many exception dates (" + IterationExceptionDates.Count + "). Skipping new entry " + date.ToLongDateString());
            else
                IterationExceptionDates.Add(date);
        }

        /// <summary>
        /// Removes duplicate days from the exception list, keeping the first entry per day, and
        /// marks the instance as cleaned. If duplicates were found and the caller will not save, or
        /// the loaded row was flagged for rewriting, the row is saved right away and the flag
        /// cleared.
        /// </summary>
        void CleanIterationExceptionDates(int sessionKey, bool appointmentWillBeSavedByCaller)
        {
            if (IterationExceptionDates == null)
                return;

            LogManager.GetLogger("CleanIterationExceptionDates").Error($"Iterationexceptiondates-Filter for {AppointmentId}");
            bool rewriteDataObject = false;
            List<DateTime> cleanedExceptions = new List<DateTime>();
            LogManager.GetLogger("CleanIterationExceptionDates").Error($"found: {IterationExceptionDates.Count()}");
            foreach (DateTime exDate in IterationExceptionDates)
                if (cleanedExceptions.All(d => d.Date != exDate.Date))
                    cleanedExceptions.Add(exDate);
                else
                    rewriteDataObject = true; // We found a duplicate
            // The deduplicated list replaces the old one as a new instance, so lists shared with
            // another appointment keep their duplicates.
            IterationExceptionDates = cleanedExceptions;
            IterationExceptionDatesCleaned = true;


            LogManager.GetLogger("CleanIterationExceptionDates").Error($"remaining: {IterationExceptionDates.Count()}");

            
            // notes the appointment dataobject is somewhere saved
            if ((rewriteDataObject && !appointmentWillBeSavedByCaller) || AppointmentDataObjectShouldBeRewritten)
            {
                // Called during FromDataObject as well, so loading a row with duplicate days
                // writes the corrected row back in the same step.
                AppointmentDataObject appointmentDataObject = ToDataObject();
                appointmentDataObject.UpdateDb(sessionKey);
                DBId = appointmentDataObject.DBId;
                AppointmentDataObjectShouldBeRewritten = false;
            }
            
        }

        /// <summary>
        /// Covers online bookings, appointments from an unknown sync category, and online courses.
        /// </summary>
        public bool IsExternalAppointment => IsOnlineBooked || CategoryId == Category.UnkownFromSyncId || IsOnlineCourse;

        #region Participants
        /// <summary>
        /// Replaces Participants with the relations stored for this appointment, optionally
        /// including soft-deleted ones. Single quotes in the id are doubled because it is placed
        /// inside the SQL restriction text.
        /// </summary>
        public void LoadParticipants(int sessionKey, bool loadDeletedParticipants, bool loadThumbnails)
        {
            Participants = new List<AppointmentCustomerRelation>();
            string restrictions = $"AppointmentId='{AppointmentId?.Replace("'", "''")}'";
            if (!loadDeletedParticipants)
                restrictions += " AND (IsDeleted is NULL OR IsDeleted=0)";
            foreach (AbstractDataObject appointmentCustomerRelationDataObject in EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionKey, typeof(AppointmentCustomerRelation), restrictions, null, false))
            {
                AppointmentCustomerRelation participantRelation = (AppointmentCustomerRelation)appointmentCustomerRelationDataObject;
                // The customer and optional thumbnail are loaded before the duplicate check, so a
                // duplicate relation still costs a lookup.
                Customer customer = Customer.GetCustomerById(sessionKey, participantRelation.CustomerId);
                if (loadThumbnails)
                    customer?.LoadThumbnail(sessionKey);
                participantRelation.Customer = customer;
                // Only the first relation per CustomerId is kept, matching the customer-based
                // comparison used by ParticipantsMapper.
                if (Participants.Any(p => p.CustomerId == participantRelation.CustomerId))
                    continue;
                Participants.Add(participantRelation);
            }
        }

        /// <summary>
        /// Saves only the appointment row and leaves participant rows and NumberOfParticipants
        /// untouched. The flag stops EnqueueSyncItem from calling UpdateDb, which would also write
        /// participants. The finally resets it even if the sync step throws.
        /// </summary>
        internal void UpdateDbWithoutChangingParticipants(int sessionKey)
        {
            _skipImmediateSave = true;
            try
            {
                EnqueueSyncItem(sessionKey, false);
            }
            finally
            {
                _skipImmediateSave = false;
            }

            SyncService syncService = new SyncService();
            SyncToken = syncService?.GetCurrentSyncTokenForCalendar(TeamMemberId) ?? string.Empty;
            AppointmentDataObject appointmentDataObject = ToDataObject();
            appointmentDataObject.UpdateDb(sessionKey);
            DBId = appointmentDataObject.DBId;
        }


        /// <summary>
        /// Saves the full appointment. It syncs first unless skipSync, then takes a fresh sync
        /// token for the team member's calendar, writes the row, takes back its DBId and writes
        /// every participant. EnqueueSyncItem may call this again with skipSync true when it has
        /// updated the sync calendar ids, so the row can be written twice in one call.
        /// </summary>
        internal void UpdateDb(int sessionKey, bool skipSync = false)
        {
            if (!skipSync)
                EnqueueSyncItem(sessionKey, skipSync);

            SyncService syncService = new SyncService();
            // This counts every relation, including ones without a CustomerId, unlike
            // GetNumberOfBookedParticipants.
            NumberOfParticipants = Participants.Count;
            SyncToken = syncService?.GetCurrentSyncTokenForCalendar(TeamMemberId) ?? string.Empty;
            AppointmentDataObject appointmentDataObject = ToDataObject();
            appointmentDataObject.UpdateDb(sessionKey);
            DBId = appointmentDataObject.DBId;
            SaveParticipants(sessionKey, Participants);
        }

        /// <summary>
        ///  Places appointment into external sync queue
        /// </summary>
        private void EnqueueSyncItem(int sessionId, bool skipSync)
        {
            // Online courses send pending attendee changes straight to the sync API. A send that
            // is not Sent is queued for retry, and a confirmation is shown unless the status is
            // Offline or not syncable. The attendee branch runs even when skipSync is true; that
            // flag only affects the appointment update further down.
            if (IsOnlineCourse)
            {
                if ((SyncRemovedCustomers != null && SyncRemovedCustomers.Count > 0) || (SyncAddedCustomers != null && SyncAddedCustomers.Count > 0))
                {
                    if (SyncAddedCustomers.Count > 0)
                    {
                        SyncAttendeesDTO addAttendeeDTO = ItemConverters.CreateSyncAttendeesDTO(this, SyncAddedCustomers, new List<AppointmentCustomerRelation>(), sessionId);
                        SyncItemStatus itemStatus = SyncApiService.Instance.SendSyncAttendeesDTO(addAttendeeDTO, sessionId);
                        if ((itemStatus != SyncItemStatus.Sent) && (itemStatus != SyncItemStatus.Offline) && (itemStatus != SyncItemStatus.NonSyncableInternalOrDiscontinued))
                            ApplicationHelperTools.ShowConfirm(CreateSyncAttendeesErrorNotice(itemStatus, true));
                        if (itemStatus != SyncItemStatus.Sent)
                            MCSyncService.Instance.Enqueue(new SyncAttendeesStoreSyncItemBuilder(addAttendeeDTO).Build(), "Calendar.AttendeeUpdate");
                    }
                    if (SyncRemovedCustomers.Count > 0)
                    {
                        // When both additions and removals are sent, this waits one second between
                        // the two requests.
                        if (SyncAddedCustomers.Count > 0)
                            System.Threading.Thread.Sleep(1000);
                        SyncAttendeesDTO removeAttendeesDTO = ItemConverters.CreateSyncAttendeesDTO(this, new List<AppointmentCustomerRelation>(), SyncRemovedCustomers, sessionId);
                        SyncItemStatus itemStatus = SyncApiService.Instance.SendSyncAttendeesDTO(removeAttendeesDTO, sessionId);
                        if ((itemStatus != SyncItemStatus.Sent) && (itemStatus != SyncItemStatus.Offline) && (itemStatus != SyncItemStatus.NonSyncableInternalOrDiscontinued))
                            ApplicationHelperTools.ShowConfirm(CreateSyncAttendeesErrorNotice(itemStatus, false));
                        if (itemStatus != SyncItemStatus.Sent)
                            MCSyncService.Instance.Enqueue(new SyncAttendeesStoreSyncItemBuilder(removeAttendeesDTO).Build(), "Calendar.AttendeeUpdate");
                    }
                    // After attendee changes for a course, no appointment update is queued in this
                    // call.
                    skipSync = true;
                    SyncAddedCustomers.Clear();
                    SyncRemovedCustomers.Clear();
                }
                else
                {
                    // The pending lists are cleared in every branch, so each recorded change is
                    // handled at most once.
                    SyncAddedCustomers.Clear();
                    SyncRemovedCustomers.Clear();
                }
            }
            else
            {
                SyncAddedCustomers.Clear();
                SyncRemovedCustomers.Clear();
            }


            if (skipSync)
                return;

            // Online courses and online-booked appointments never get an appointment update queued
            // from here.
            if (IsOnlineCourse || Category.IsOnlineBookedCategory(CategoryId))
                return;

            bool updateAppointment = false;

            // NeedsSyncApiService also fills in the external calendar ids. When it reports they
            // changed, the row is saved again with sync skipped, unless
            // UpdateDbWithoutChangingParticipants is running.
            if (NeedsSyncApiService(out updateAppointment))
                MCSyncService.Instance.Enqueue(new AppoinmentUpdateSyncItemBuilder(this).Build(), "Calendar.Appointment");

            if (updateAppointment && !_skipImmediateSave)
                UpdateDb(sessionId, true);
        }

        /// <summary>
        /// Builds the localized failure text with the title, the occurrence date in the current
        /// culture's short date pattern, its start time and the status name.
        /// </summary>
        private string CreateSyncAttendeesErrorNotice(SyncItemStatus status, bool bookingIntoAppointment)
        {
            if (bookingIntoAppointment)
                return string.Format(Localization.Application.AppointmentCustomerRelation_BookingInFailed, Title, $"{ActualBegin.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern)} {Localization.Tools.GetStartTimeString(ActualBegin)}", ApplicationHelperTools.GetEnumName(status));
            else
                return string.Format(Localization.Application.AppointmentCustomerRelation_BookingOutFailed, Title, $"{ActualBegin.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern)} {Localization.Tools.GetStartTimeString(ActualBegin)}", ApplicationHelperTools.GetEnumName(status));
        }

        /// <summary>
        /// A session key of -1 makes this open its own session and close it in the finally. A
        /// caller-supplied session is left open.
        /// </summary>
        public void UpdateSingleParticipantAttendance(AppointmentCustomerRelation participant, int sessionKey = -1)
        {
            bool sessionCreated = false;
            if (sessionKey == -1)
            {
                sessionCreated = true;
                sessionKey = EvmeVioApplication.Instance.Datalayer.OpenSession();
            }

            try
            {
                participant.AppointmentDate = ActualBegin.Date;
                // A positive DBId means the relation already has a row and is updated. Otherwise a
                // new row is inserted.
                if (participant.DBId > 0)
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionKey, false, participant);
                else
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionKey, participant);
            }
            finally
            {
                if (sessionCreated && sessionKey != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(sessionKey);
                }
            }
        }

        /// <summary>
        /// Stamps each relation with the team member and the occurrence date before writing it, so
        /// stored relations follow moves of the appointment.
        /// </summary>
        private void SaveParticipants(int sessionKey, IEnumerable<AppointmentCustomerRelation> participants)
        {
            foreach (AppointmentCustomerRelation participant in participants)
            {
                participant.TeamMemberId = TeamMemberId;
                participant.AppointmentDate = ActualBegin.Date;

                if (participant.DBId > 0)
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionKey, false, participant);
                else
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionKey, participant);
            }

            // Uses the Participants count even when a different sequence was passed in.
            NumberOfParticipants = Participants.Count;
        }

        /// <summary>
        /// Removes participants from list and deletes them from database
        /// </summary>
        internal void RemoveParticipants(List<AppointmentCustomerRelation> removedParticipants, int sessionId, bool doNotSyncAttendeeUpdate, bool skipsync = false)
        {
            // EnqueueSyncItem runs before the list changes, so the removals recorded here are sent
            // or cleared now.
            if (!doNotSyncAttendeeUpdate)
                SyncRemovedCustomers.AddRange(removedParticipants);
            EnqueueSyncItem(sessionId, skipsync);
            // Every remaining participant is written again: a stored row is updated, a deleted row
            // is restored if one exists, otherwise a new row is inserted.
            foreach (AppointmentCustomerRelation participant in Participants)
            {
                // The removed relations are still in Participants at this point, so they are
                // written too before the loop below deletes them.
                participant.AppointmentDate = ActualBegin.Date;

                if (participant.DBId > 0)
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, false, participant);
                else if (Services.ParticipantsService.DeletedParticipantEntryAvailable(this, participant, sessionId))
                    Services.ParticipantsService.UndeleteParticipantEntry(this, participant, sessionId);
                else
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, participant);
            }
            // Only relations actually in the list are removed and deleted. Others in
            // removedParticipants are ignored apart from the sync record above.
            foreach (AppointmentCustomerRelation participant in removedParticipants)
                if (this.Participants.Contains(participant))
                {
                    this.Participants.Remove(participant);
                    Services.ParticipantsService.DeleteParticipant(this, participant);
                }
            NumberOfParticipants = Participants.Count;
        }

        /// <summary>
        /// Records additions and removals for attendee sync unless skipSync, applies them to the
        /// list and the database, then saves everything through UpdateDb, which writes all
        /// remaining participants again.
        /// </summary>
        public void UpdateParticipantsAndSaveAppointment(IEnumerable<AppointmentCustomerRelation> addedParticipants, IEnumerable<AppointmentCustomerRelation> removedParticipants, int sessionKey, bool skipSync = false)
        {
            if (!skipSync)
            {
                SyncRemovedCustomers.AddRange(removedParticipants);
                SyncAddedCustomers.AddRange(addedParticipants);
            }

            foreach (AppointmentCustomerRelation participant in addedParticipants)
            {
                participant.AppointmentDate = ActualBegin.Date;

                // A relation already in the list is skipped. A new one reuses a soft-deleted row
                // for the same participant when one exists, instead of inserting a second row.
                if (!Participants.Contains(participant))
                {
                    Participants.Add(participant);
                    if (Services.ParticipantsService.DeletedParticipantEntryAvailable(this, participant, sessionKey))
                    {
                        Services.ParticipantsService.UndeleteParticipantEntry(this, participant, sessionKey);
                    }
                    else
                        EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionKey, participant);
                }

            }

            foreach (AppointmentCustomerRelation participant in removedParticipants)
            {
                if (Participants.Contains(participant))
                {
                    Participants.Remove(participant);
                    Services.ParticipantsService.DeleteParticipant(this, participant);
                }
            }
            NumberOfParticipants = Participants.Count;
            UpdateDb(sessionKey, skipSync);

        }



        /// <summary>
        /// Uses its own database session and syncs before deleting the row of every participant in
        /// the list. The in-memory list itself is not emptied here.
        /// </summary>
        public void ClearParticipants()
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                EnqueueSyncItem(session.SessionId, false);
                foreach (AppointmentCustomerRelation participant in Participants)
                    Services.ParticipantsService.DeleteParticipant(this, participant, session.SessionId);
            }
            NumberOfParticipants = Participants.Count;
        }
        #endregion Participants

        /// <summary>
        /// Returns true when the appointment belongs to an external calendar. updateAppointment is
        /// true only when the cache supplied a non-empty id that was just copied into the V5 fields
        /// and should be saved. Example: no cached ids but a stored team member calendar id gives
        /// true with updateAppointment false. Neither gives false.
        /// </summary>
        internal bool NeedsSyncApiService(out bool updateAppointment)
        {
            var locationUuidForCurrentLocation = TeamMemberCalendarIdCache.Instance.GetExternalCalendarIdForTeamMember(TeamMemberId);
            var loacationUuidForCurrentLocation_ressource = TeamMemberCalendarIdCache.Instance.GetExternalCalendarIdForResource(ResourceId);
            if ((locationUuidForCurrentLocation.HasValue && locationUuidForCurrentLocation.Value != Guid.Empty) || (loacationUuidForCurrentLocation_ressource.HasValue && loacationUuidForCurrentLocation_ressource.Value != Guid.Empty))
            {
                if (locationUuidForCurrentLocation.HasValue && locationUuidForCurrentLocation.Value != Guid.Empty)
                    EvmevioV5TeamMemberCalendarId = locationUuidForCurrentLocation.Value.ToString();
                if (loacationUuidForCurrentLocation_ressource.HasValue && loacationUuidForCurrentLocation_ressource.Value != Guid.Empty)
                    EvmevioV5ResourceCalendarId = loacationUuidForCurrentLocation_ressource.Value.ToString();
                updateAppointment = true;
                return true;
            }
            
            if (!string.IsNullOrEmpty(EvmevioV5TeamMemberCalendarId) || !string.IsNullOrEmpty(EvmevioV5ResourceCalendarId))
            {
                updateAppointment = false;
                return true;
            }

            updateAppointment = false;
            return false;
        }

        /// <summary>
        /// Copies most scheduling and note fields into a new unsaved appointment. AppointmentId,
        /// ExternalId, alarms, exception dates, IterationEnd and IsIterationTemplate are not
        /// copied. Each participant relation is cloned through its own Clone.
        /// </summary>
        public object Clone()
        {
            Appointment newAppointment = new Appointment
            {
                TeamMemberId = this.TeamMemberId,
                Title = this.Title,
                Begin = this.Begin,
                End = this.End,
                CategoryId = this.CategoryId,
                MaxAllowedCustomersOverride = this.MaxAllowedCustomersOverride,
                CourseId = this.CourseId,
                CheckedOutForEdit = this.CheckedOutForEdit,
                LockedByUser = this.LockedByUser,
                Note = this.Note,
                PublicNotes = this.PublicNotes,
                ManuallyEnteredNumberOfParticipants = this.ManuallyEnteredNumberOfParticipants,
                IsFinished = this.IsFinished,
                NumberOfParticipants = this.NumberOfParticipants,
                CRMLocationId = this.CRMLocationId,
                IterationTemplateId = this.IterationTemplateId,
                OrignalIterationDate = this.OrignalIterationDate,
                IsDeleted = this.IsDeleted,
                IterationType = this.IterationType,
                ResourceId = this.ResourceId,
                CustomIterationTemplateId = this.CustomIterationTemplateId,
                EditOnlyParticipants = this.EditOnlyParticipants,
            };
            foreach (AppointmentCustomerRelation appointmentCustomerRelation in Participants)
            {
                AppointmentCustomerRelation clonedRelation = (AppointmentCustomerRelation)appointmentCustomerRelation.Clone();
                // The new appointment has no AppointmentId yet, so the cloned relations carry the
                // initializer's default until the copy is saved and ids are set.
                clonedRelation.AppointmentId = newAppointment.AppointmentId;
                newAppointment.Participants.Add(clonedRelation);
                newAppointment.NumberOfParticipants = newAppointment.Participants.Count();
            }
            return newAppointment;
        }

        /// <summary>
        /// Copies a slightly different field set from Clone: it includes IsIterationTemplate and
        /// IterationEnd but not ResourceId, OrignalIterationDate or CustomIterationTemplateId.
        /// Participants start as an empty list.
        /// </summary>
        public Appointment CloneWithoutParticipants()
        {
            return new Appointment
            {
                TeamMemberId = this.TeamMemberId,
                Title = this.Title,
                Begin = this.Begin,
                End = this.End,
                CategoryId = this.CategoryId,
                MaxAllowedCustomersOverride = this.MaxAllowedCustomersOverride,
                CourseId = this.CourseId,
                CheckedOutForEdit = this.CheckedOutForEdit,
                LockedByUser = this.LockedByUser,
                Note = this.Note,
                PublicNotes = this.PublicNotes,
                ManuallyEnteredNumberOfParticipants = this.ManuallyEnteredNumberOfParticipants,
                IsFinished = this.IsFinished,
                NumberOfParticipants = this.NumberOfParticipants,
                CRMLocationId = this.CRMLocationId,
                IterationTemplateId = this.IterationTemplateId,
                IsDeleted = this.IsDeleted,
                IsIterationTemplate = this.IsIterationTemplate,
                IterationType = this.IterationType,
                IterationEnd = this.IterationEnd,
                EditOnlyParticipants = this.EditOnlyParticipants
            };
        }

        /// <summary>
        /// Copies all values from the new DataObject to the existing one.
        /// We need this because all Appointments are stored in a collection. If we create a new Object the Collection needs to be updated, otherwise this appointment wouldn't not be synced
        /// </summary>
        public static void MapAppointmentDataToExistingAppointment(ref Appointment target, Appointment source, bool doNotSyncAttendeeUpdate, int sessionId)
        {
            //copy primitives & strings
            target.Alarms = source.Alarms;
            // Overwrites the existing instance field by field so collections holding it still see
            // the change. The Alarms, IterationExceptionDates and IterationShowDates lists are
            // shared with source rather than copied.
            target.AppointmentId = source.AppointmentId;
            target.Begin = source.Begin;
            // CategoryId is taken from source only when it is empty or an online-booked category.
            // Any other category on the target is kept.
            if (Category.IsOnlineBookedCategory(source.CategoryId) || string.IsNullOrEmpty(source.CategoryId))
                target.CategoryId = source.CategoryId;

            target.MaxAllowedCustomersOverride = source.MaxAllowedCustomersOverride;
            target.CourseId = source.CourseId;
            target.EditOnlyParticipants = source.EditOnlyParticipants;
            target.CheckedOutForEdit = source.CheckedOutForEdit;
            target.ConcreteTitle = source.ConcreteTitle;
            target.CreatedBy = source.CreatedBy;
            target.CreatedOn = source.CreatedOn;
            target.CRMLocationId = source.CRMLocationId;
            target.CustomIterationTemplateId = source.CustomIterationTemplateId;
            target.End = source.End;
            target.ExternalId = source.ExternalId;
            target.EvmevioV5TeamMemberCalendarId = source.EvmevioV5TeamMemberCalendarId;
            target.EvmevioV5ResourceCalendarId = source.EvmevioV5ResourceCalendarId;
            target.ExternalProperties = source.ExternalProperties;
            target.IsDeleted = source.IsDeleted;
            target.IsFinished = source.IsFinished;
            target.IsIterationTemplate = source.IsIterationTemplate;
            // A freshly mapped appointment is treated as in sync, so the retry flag is cleared
            // whatever the source holds.
            target.IsResyncRequired = false;
            target.IterationEnd = source.IterationEnd;
            target.IterationType = source.IterationType;
            target.IterationExceptionDates = source.IterationExceptionDates;
            target.IterationShowDates = source.IterationShowDates;
            target.IterationTemplateId = source.IterationTemplateId;
            target.LastEditedOn = source.LastEditedOn;
            target.LastGoogleUpdate = source.LastGoogleUpdate;
            target.ManuallyEnteredNumberOfParticipants = source.ManuallyEnteredNumberOfParticipants;
            target.Note = source.Note;
            target.PublicNotes = source.PublicNotes;
            target.NumberOfParticipants = source.NumberOfParticipants;
            target.OrignalIterationDate = source.OrignalIterationDate;
            target.ResourceId = source.ResourceId;
            target.SyncErrorCount = source.SyncErrorCount;
            target.SyncToken = source.SyncToken;
            target.TeamMemberId = source.TeamMemberId;
            target.Title = source.Title;
            // Participants are reconciled by customer before the remaining field is copied. This
            // may delete rows and record attendee changes.
            HandleParticipants(ref target, source, doNotSyncAttendeeUpdate, sessionId);

            target.UnknownParticipantsString = source.UnknownParticipantsString;
        }

        /// <summary>
        /// Clears and refills the target's existing list instead of assigning a new one, so
        /// references to that list stay valid.
        /// </summary>
        private static void HandleParticipants(ref Appointment target, Appointment source, bool doNotSyncAttendeeUpdate, int sessionId)
        {
            var participants = ParticipantsMapper(target, source, doNotSyncAttendeeUpdate, sessionId);
            
            target.Participants.Clear();

            foreach (var item in participants)
                target.Participants.Add(item);
        }

        /// <summary>
        /// Diffs the lists by CustomerId. Example: target A, B and source B, C give removed A, new
        /// C, and kept B with its status taken from source, so the result is B then C. The target's
        /// own objects are kept for matches so their DBIds stay.
        /// </summary>
        private static List<AppointmentCustomerRelation> ParticipantsMapper(Appointment target, Appointment source, bool doNotSyncAttendeeUpdate, int sessionId)
        {
            //Mark participants for deletion
            var updatedParticipants = target.Participants
                .Where(t => !source.Participants.Any(s => t.CustomerId == s.CustomerId)).ToList();


            // New relations are the source's own objects and keep whatever DBId they carry.
            List<AppointmentCustomerRelation> newParticipants = source.Participants
                .Where(s => !target.Participants.Any(t => t.CustomerId == s.CustomerId)).ToList();


            var existingParticipants = target.Participants.Where(t => source.Participants.Any(s => s.CustomerId == t.CustomerId)).ToList();


            foreach (var remainer in existingParticipants)
            {
                var sourceParticipant = source.Participants.FirstOrDefault(s => s.CustomerId == remainer.CustomerId);

                remainer.ParticipationStatus = sourceParticipant.ParticipationStatus;
            }

            List<AppointmentCustomerRelation> result = new List<AppointmentCustomerRelation>();
            result.AddRange(existingParticipants);
            result.AddRange(newParticipants);


            //update the target participants
            target.RemoveParticipants(updatedParticipants, sessionId, doNotSyncAttendeeUpdate, true);

            //if sync-attendees is false, we will track the change by changing it manually
            if (!doNotSyncAttendeeUpdate)
                target.SyncAddedCustomers.AddRange(newParticipants);
            return result;
        }

        /// <summary>
        /// Clears the lock without comparing userId with the current holder.
        /// </summary>
        public void Unlock(string userId)
        {
            LockedByUser = String.Empty;
        }

        /// <summary>
        /// Succeeds only when LockedByUser is exactly the empty string. A null value, which
        /// FromDataObject can copy from the row, also counts as locked.
        /// </summary>
        public bool Lock(string userId)
        {
            if (LockedByUser != String.Empty)
            {
                LogManager.GetLogger(GetType()).Error(
                    $"Appointment lock failed: Trying to lock appointment for \"{userId}\" failed because it was already locked by\"{LockedByUser}\".");
                return false;
            }

            LockedByUser = userId;
            return true;
        }

        /// <summary>
        /// Inclusive containment on the stored Begin and End. Example: an appointment 10:00–11:00
        /// lies between 10:00 and 11:00 on the same day.
        /// </summary>
        public bool IsBetween(DateTime begin, DateTime end)
        {
            return (begin <= Begin) && (end >= End);
        }

        /// <summary>
        /// Pending attendee changes to send on the next EnqueueSyncItem call, which clears both
        /// lists.
        /// </summary>
        public List<AppointmentCustomerRelation> SyncRemovedCustomers { get; } = new List<AppointmentCustomerRelation>();
        public List<AppointmentCustomerRelation> SyncAddedCustomers { get; } = new List<AppointmentCustomerRelation>();
        /// <summary>
        /// Set by FromDataObject when the stored exception dates held duplicates.
        /// CleanIterationExceptionDates clears it after saving.
        /// </summary>
        public bool AppointmentDataObjectShouldBeRewritten = false;
        /// <summary>
        /// True only while UpdateDbWithoutChangingParticipants runs, to keep EnqueueSyncItem from
        /// calling UpdateDb.
        /// </summary>
        private bool _skipImmediateSave = false;
    }
}

namespace EvmeVio.Application.Calendar
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.Linq;
    using EvmeVio.Application.Database;
    using EvmeVio.Application.Database.Attributes;
    using EvmeVio.Application.SyncServices;
    using log4net;

	[DataTable("Appointment")]
	internal class AppointmentDataObject : AbstractDataObject
	{
		/// <summary>
		/// Date fields default to the smallest value SQL Server's datetime type can hold, because
		/// DateTime.MinValue (year 1) falls outside that type's range and would fail on write.
		/// </summary>
		private static DateTime SqlMinDate
		{
			get
			{
				SqlDateTime minVal = SqlDateTime.MinValue;
                return minVal.Value;
			}
		}

		[DataField("AppointmentId", false, DataFieldTypes.VarChar, 36)]
		public string AppointmentId;
		[DataField("Title", false, DataFieldTypes.Text)]
		public String Title = "";


		[DataField("UserId", false, DataFieldTypes.VarChar, 36)]
		public string UserId;

		[DataField("Category", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex("CategoryIdx", false)]
		public string CategoryId;

		[DataField("DateBegin", false, DataFieldTypes.Date)]
        [DataFieldIndex("DateBegin", false)]
		public DateTime Begin = SqlMinDate;

		[DataField("DateEnd", false, DataFieldTypes.Date)]
        [DataFieldIndex("DateEnd", false)]
		public DateTime End = SqlMinDate;

        [DataField("EditOnlyParticipants", false, DataFieldTypes.Boolean)]
        public bool EditOnlyParticipants;

        [DataField("CheckedOutByUser", false, DataFieldTypes.VarChar, 128)]
        public String CheckedOutByUser;

        [DataField("Note", false, DataFieldTypes.Text)]
        public String Note;

        [DataField("PublicNotes", false, DataFieldTypes.Text)]
        public String PublicNotes;

        [DataField("IsFinished", false, DataFieldTypes.Boolean)]
        public bool IsFinished;

        /// <summary>
        /// Saves the number of people who attended the training participation.
        /// </summary>
        [DataField("ParticipantsCount", false, DataFieldTypes.Integer)]
        public Int32 ParticipantsCount;

        [Obsolete]
        [DataField("ReminderItemId", false, DataFieldTypes.VarChar, 36)]
        public string ReminderItemId = string.Empty;

		[Obsolete]
		[DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
        public string CustomerId = string.Empty;

        [DataField("CRMLocationId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex("CRMLocation", false)]
        public string CRMLocationId;

        [DataField("CheckedOutForEdit", false, DataFieldTypes.Date)]
        public DateTime CheckedOutForEdit = SqlMinDate;

        /// <summary>
        /// The column is named "Participated" but stores the manually entered participant count as
        /// text of up to 36 characters, unlike the integer ParticipantsCount.
        /// </summary>
        [DataField("Participated", false, DataFieldTypes.VarChar, 36)]
        public string ManuallyEnteredNumberOfParticipants = string.Empty;

        [DataField("IterationTemplateId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex("IterationTemplateIdx", false)]
        public string IterationTemplateId;

        [DataField("IterationEnd", false, DataFieldTypes.Date)]
        [DataFieldIndex("IterationEndIdx", false)]
        public DateTime IterationEnd = SqlMinDate;

        [DataField("IsDeleted", false, DataFieldTypes.Boolean)]
        [DataFieldIndex("IsDeletedIdx", false)]
        public bool IsDeleted;

        [DataField("IsCanceled", false, DataFieldTypes.Boolean)]
        public bool IsCanceled;

        [DataField("LastGoogleSync", false, DataFieldTypes.Date)]
        [DataFieldIndex("LastSyncIdx", false)]
        public DateTime LastGoogleSync = SqlMinDate;

        [DataField("ExternalId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex("ExternalIdx", false)]
        public string ExternalId;

        /// <summary>
        /// For team members, the ID within MC V5
        /// </summary>
        [DataField("V5TeamMemberCalendarid", false, DataFieldTypes.VarChar, 36)]
        public string EvmevioV5TeamMemberCalendarId;

        /// <summary>
        /// For resources, the ID within MC V5
        /// </summary>
        [DataField("V5ResourceCalendarid", false, DataFieldTypes.VarChar, 36)]
        public string EvmevioV5ResourceCalendarId;

        [DataField("ExternalApiId", false, DataFieldTypes.VarChar, 128)]
        [DataFieldIndex("ExternalApiIdx", false)]
        public string ExternalApiId;

        [DataField("IsIterationTemplate", false, DataFieldTypes.Boolean)]
        [DataFieldIndex("IsIterationTemplateIdx", false)]
        public bool IsIterationTemplate;


        /// <summary>
        /// Gets or sets the type of the serial appointment bevaviour - Possible types: <see cref="RecurEnding"/>
        /// </summary>
        [DataField("IterationType", false, DataFieldTypes.Integer)]
        public int IterationType;


        /// <summary>
        /// This ID references an iteration template. When it is set, a possible iteration definition is overridden.
        /// </summary>
        [DataField("CustomIterationTemplateId", false, DataFieldTypes.VarChar, 36)]
        public string CustomIterationTemplateId;

        /// <summary>
        /// For team members which are resources, this field contains the resource id.
        /// </summary>
        [DataField("ResourceId", false, DataFieldTypes.VarChar, 128)]
        [DataFieldIndex("ResourceIdx", false)]
        public string ResourceId;

        /// <summary>
        /// This is set to true, if the appointment which means the external appointment must be re-checked when command queue is done with sending
        /// </summary>
        [DataField("IsResyncRequired", false, DataFieldTypes.Boolean)]
        [DataFieldIndex("ResyncRequiredIdx", false)]
        public bool IsResyncRequired;

        /// <summary>
        /// This is set to true, if the appointment could not be synced in a previous attempt.
        /// </summary>
        [DataField("SyncFailed", false, DataFieldTypes.Boolean)]
        [DataFieldIndex("SyncFailedIdx", false)]
        public bool SyncFailed;

        /// <summary>
        /// This is set to true, if the appointment must be restored externally
        /// </summary>
        [DataField("IsExternalRestoreRequired", false, DataFieldTypes.Boolean)]
        public bool IsExternalRestoreRequired;


        /// <summary>
        /// This is icremented on each iteration of a failed sync.
        /// When this value reaches the max sync attempts, the element is removed.
        /// </summary>
        [DataField("SyncErrorCount", false, DataFieldTypes.Integer)]
        public int SyncErrorCount;

        /// <summary>
        /// This is the date (excluding time), which indicates when this iteration was the first time be available.
        /// When iteration ending is changed, we can calculate with this value all iterations from the beginning to the end ending
        /// </summary>
        [DataField("OrignalIterationDate", false, DataFieldTypes.Date)]
        [DataFieldIndex("OriginalIterationDateIdx", false)]
        public DateTime OrignalIterationDate = SqlMinDate;

        [DataField("UnknownParticipants", false, DataFieldTypes.Text)]       
        public string UnknownParticipantsString = string.Empty;

        [DataField("ExternalProperties", false, DataFieldTypes.Text)]
        public string ExternalProperties = string.Empty;

        [DataField("IterationExceptionDates", false, DataFieldTypes.Text)]
        public string IterationExceptionDatesString = string.Empty;

        [DataField("SyncToken", false, DataFieldTypes.VarChar, 64)]
        [DataFieldIndex("SyncTokenIdx", false)]
        public string SyncToken = string.Empty;

        [DataField("Alarms", false, DataFieldTypes.Text)]
        public string Alarms = string.Empty;

        /// <summary>
        /// A value of value -1 indicates, we dont know that value and want to get it from Parent Course (CRM) via API call
        /// </summary>
        [DataField("MaxAllowedCustomersOverride", false, DataFieldTypes.Integer)]
        public int MaxAllowedCustomersOverride = -1;

        [DataField("CourseId", false, DataFieldTypes.VarChar, 36)]
        public String CourseId;

        /// <summary>
        /// Saves the given appointment to the database, as it would be the new data to use for the appointment with the given Id.
        /// </summary>
        internal void UpdateDb( int sessionKey)
        {            
            // Single quotes are doubled so an id containing a quote stays inside the SQL string
            // literal, and a null id turns into an empty literal rather than throwing.
            string condition = "AppointmentId = '" + (AppointmentId ?? string.Empty).Replace("'", "''") + "'";
            AbstractDataObject[] existingObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionKey, typeof(AppointmentDataObject), condition, false);
            List<AppointmentDataObject> objectsList = ( existingObjects!=null ? existingObjects.Cast<AppointmentDataObject>().ToList() : null);

            // Having no matching rows means this appointment has never been stored, so it is
            // inserted rather than updated.
            if ( (objectsList == null) || ( objectsList?.Count == 0))
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionKey, this);
            }
            else 
            {
                // The rows are sorted by DBVersionComparer so that the row kept is chosen the same
                // way on every call, and the rest are treated as duplicates.
                objectsList?.Sort(DBVersionComparer);
                AppointmentDataObject reusedObj = objectsList.FirstOrDefault();
                // Taking over the kept row's DBId makes the update further down overwrite that row
                // rather than adding a new one.
                DBId = reusedObj.DBId;

                foreach (var existingApp in objectsList)
                {
                    // Every other row with the same AppointmentId is deleted and logged as an
                    // error, so at most one row per appointment is left after the save.
                    if (existingApp != reusedObj)
                    {
                        EvmeVioApplication.Instance.Datalayer.DeleteDataObject(sessionKey, existingApp);
                        LogManager.GetLogger(typeof(AppointmentDataObject)).Error("Removed duplicate database entry for appointment Id=" + existingApp.AppointmentId + " with dbId=" + existingApp.DBId + " leaving dbId=" + reusedObj.DBId + " in place.");
                    }
                }
                // The update runs after the duplicates are removed, and only the reused DBId ends
                // up holding this object's data.
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionKey, false, this);
            }            

        }

        /// <summary>
        /// Orders rows of one appointment: the highest Version first, equal versions by DBId.
        /// </summary>
        private static int DBVersionComparer(AppointmentDataObject x, AppointmentDataObject y)
        {
            int result = y.Version.CompareTo(x.Version);
            return result != 0 ? result : x.DBId.CompareTo(y.DBId);
        }

        /// <summary>
        /// The new way of properties check: on service api
        /// </summary>
		internal bool CheckIfAppointmentNeedsSyncApiService()
        {
            // Sync is needed as soon as either the team member or the resource is mapped to an
            // external calendar; the team member is checked first, and a null or empty Guid counts
            // as not mapped.
            Guid? teamMemberCalId = TeamMemberCalendarIdCache.Instance.GetExternalCalendarIdForTeamMember(this.UserId);
            if (teamMemberCalId != null  &&  teamMemberCalId != Guid.Empty)
            {
                return true;
            }
            Guid? resourceCalId = TeamMemberCalendarIdCache.Instance.GetExternalCalendarIdForResource(this.ResourceId);
            if (resourceCalId != null  &&  resourceCalId != Guid.Empty)
            {
                return true;
            }
            // When neither lookup gives a non-empty calendar id, the appointment stays local only.
            return false;
        }
	}
}

/*
 * Persists the journal state of one reminder item (status, text and follow-up date, keyed by user,
 * customer and item id) and carries the transitions that change it. Each transition sets Status
 * and FollowUpDate, then passes the object to the application's reminder manager through
 * UpdateJournal, which inserts or updates the row. Discarding and finishing also call
 * RemoveRelatedProgramReminderItem. That method finds the cached reminder item with the same
 * customer and item id and discards the CRM program reminder linked by its base item's ExternalId.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Reminder
{
	[Serializable]
	[DataTable("JournaledReminderItem")]
	public class JournaledReminderItemDBObject : AbstractDataObject
	{
		[DataField("UserId", false, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(false)]
		public string UserId;
		[DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(false)]
		public string CustomerId;
		[DataField("ItemId", false, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(true)]
		public string ItemId;
        [DataField("ItemStatus", false, DataFieldTypes.Integer)]
        public int Status = 0;
		[DataField("ItemText", false, DataFieldTypes.VarChar, 100)]
		public string Text;
		/// <summary>
		/// FollowUpDate starts at the moment of construction, so a row saved before any transition
		/// records its creation time.
		/// </summary>
		[DataField("FollowUpDate", false, DataFieldTypes.Date)]
		public DateTime FollowUpDate = DateTime.Now;


        public void MarkItemForDiscard()
        {
            Status = (int)ReminderItemStatus.Discard;
            FollowUpDate = DateTime.Now;
            // The journal is written before the CRM cleanup, so the new status is saved even when
            // the cached-item lookup finds nothing.
            EvmeVioApplication.Instance.Reminder.UpdateJournal(this);
            RemoveRelatedProgramReminderItem();
        }

        public void SetItemToFollowUp(DateTime followUp)
        {
            Status = (int)ReminderItemStatus.FollowUp;
            FollowUpDate = followUp;
            EvmeVioApplication.Instance.Reminder.UpdateJournal(this);
        }

        public void SetItemToAppointment(DateTime appointmentDate)
        {
            Status = (int)ReminderItemStatus.AppointmentGiven;
            FollowUpDate = appointmentDate;
            EvmeVioApplication.Instance.Reminder.UpdateJournal(this);
        }

        public void SetItemFinished()
        {
            Status = (int)ReminderItemStatus.Finished;
            FollowUpDate = System.DateTime.Now;
            EvmeVioApplication.Instance.Reminder.UpdateJournal(this);
            RemoveRelatedProgramReminderItem();
        }

        public void SetItemFinished(int session)
        {
            Status = (int)ReminderItemStatus.Finished;
            FollowUpDate = System.DateTime.Now;
            // This overload runs both the journal write and the CRM discard inside the caller's
            // database session.
            EvmeVioApplication.Instance.Reminder.UpdateJournal(session, this);
            RemoveRelatedProgramReminderItem(session);
        }

        /// <summary>
        /// The default session of -1 is passed unchanged to DiscardCRMProgramReminderItem. Nothing
        /// happens unless CustomerId and ItemId are set and the cached item, its base item and that
        /// item's ExternalId all exist.
        /// </summary>
        public void RemoveRelatedProgramReminderItem(int session = -1)
        {
            if (CustomerId == null || ItemId == null) return;

            var reminderItem = EvmeVioApplication.Instance.Reminder.GetItemById(CustomerId, ItemId);
            if (reminderItem == null || reminderItem.BaseItem == null || reminderItem.BaseItem.ExternalId == null) return;

            EvmeVio.Application.CustomerRelationManagement.ProgramReminderObject.DiscardCRMProgramReminderItem(reminderItem.BaseItem.ExternalId, session);
        }
	}
}

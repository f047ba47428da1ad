/*
 * Stores one journal entry per change of a reminder item, recording customer, text, follow-up date
 * and status at that moment, and writes it as an entry element. ReminderItemId links entries to
 * their item, and ReminderItemEntryId identifies each entry.
 */
using System;
using System.Xml;
using System.Globalization;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Reminder
{
	[DataTable("ReminderItemJournalEntry")]
	public class ReminderItemJournalEntry : AbstractDataObject
	{
		[DataField("ReminderItemId", true, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(false)]
		public string ReminderItemId;
		[DataField("ReminderItemEntryId", true, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(true)]
		public string ReminderItemEntryId;
		[DataField("CustomerName", false, DataFieldTypes.Text)]
		public string CustomerName;
		/// <summary>
		/// Nullable, so an entry may carry no follow-up date.
		/// </summary>
		[DataField("ItemFollowUpDate", false, DataFieldTypes.Date)]
		public DateTime? FollowUpDate;
		[DataField("ItemText", false, DataFieldTypes.Text)]
		public string Text;
		[DataField("ItemState", false, DataFieldTypes.Integer)]
		public int Status;
		[DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(false)]
		public string CustomerId;

		public void ToXml(XmlWriter xw)
		{
			xw.WriteStartElement("entry");
			xw.WriteAttributeString("id", this.ReminderItemEntryId);
			xw.WriteAttributeString("parentId", this.ReminderItemId);
			xw.WriteAttributeString("state", this.Status.ToString(CultureInfo.InvariantCulture));
			// A missing follow-up date is written as an empty element, and dates here use the
			// current culture's short date format.
			xw.WriteElementString("followUpDate", this.FollowUpDate.HasValue ? FollowUpDate.Value.ToShortDateString() : "");
			xw.WriteElementString("customerName", this.CustomerName);
			xw.WriteElementString("customerId", this.CustomerId);
			xw.WriteElementString("description", this.Text);
			// LastChange and ChangedBy are inherited from the base data object.
			xw.WriteElementString("changed", this.LastChange.ToShortDateString());
			xw.WriteElementString("changedBy", this.ChangedBy);
			xw.WriteEndElement();
		}
	}
}

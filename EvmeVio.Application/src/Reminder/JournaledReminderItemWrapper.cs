/*
 * Wraps a reminder item together with its journal row so callers see one object. Identity, due
 * date, customer and names are read from the wrapped item, while Status, FollowUpDate and
 * LastChange come from the row held in _extData. The row starts as a fresh object carrying only
 * the item name, and LoadData or SetJournalData replace it with a stored or fully keyed row.
 * Transitions are delegated to that row, which saves itself through the reminder manager. ToXml
 * and GetDisplayType turn the combined state into list attributes and a display category.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Localization;

namespace EvmeVio.Application.Reminder
{
	/// <summary>
	/// Extends a reminder item on database journaling level.
	/// </summary>
	[Serializable]
	public class JournaledReminderItemWrapper : IJournaledReminderItem
	{
		private readonly IReminderItem _baseItem;
		/// <summary>
		/// Until LoadData or SetJournalData runs, this row has no CustomerId or ItemId, so its own
		/// CRM cleanup returns without doing anything.
		/// </summary>
		private JournaledReminderItemDBObject _extData;

		public JournaledReminderItemWrapper(IReminderItem baseItem)
		{
			_baseItem = baseItem;
			_extData = new JournaledReminderItemDBObject();
			_extData.Text = baseItem.ItemName;
		}

		public IReminderItem BaseItem { get { return _baseItem; } }

		internal void SetJournalData(JournaledReminderItemDBObject data)
		{
			_extData = data;
		}

		public string ReminderItemId
		{
			get { return _baseItem.ReminderItemId; }
		}

		public DateTime DueDate
		{
			get { return _baseItem.DueDate; }
		}

		public DataObjects.Customer Customer
		{
			get { return _baseItem.Customer; }
		}

		public string ItemName
		{
			get { return _baseItem.ItemName; }
		}

		public string ItemTypeName
		{
			get { return _baseItem.ItemTypeName; }
		}

		public void ToXml(System.Xml.XmlWriter xw)
		{
			xw.WriteAttributeString("id", this.ReminderItemId);
			xw.WriteAttributeString("status", this.Status.ToString(CultureInfo.InvariantCulture));
			// The follow-up date uses the localized short date format from the controls UI
			// dictionary, while status and display type are written with the invariant culture.
			xw.WriteAttributeString("followUpDate", this.FollowUpDate.ToString(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "common.shortdateformat")));
			xw.WriteAttributeString("user", _extData.UserId);
			var displayType = this.GetDisplayType();
			xw.WriteAttributeString("ext-displayType", displayType.ToString(CultureInfo.InvariantCulture));
			// Follow-up and appointment items show the date the user set; every other status shows
			// the wrapped item's due date.
			DateTime displayDate = Status == (int)ReminderItemStatus.FollowUp || Status == (int)ReminderItemStatus.AppointmentGiven ? this.FollowUpDate : this.DueDate;
			xw.WriteAttributeString("date-year", displayDate.ToString("yyyy"));
			xw.WriteAttributeString("date-month", displayDate.ToString("MMM", LocalizationProperties.CurrentCulture));
			xw.WriteAttributeString("date-day", displayDate.ToString("dd"));
			_baseItem.ToXml(xw);
		}

		/// <summary>
		/// Compares today's date with the due or follow-up date, ignoring the time of day. For a
		/// current item, a due date of yesterday gives 2, today gives 1 and tomorrow gives 0. A
		/// follow-up item gives 1 on its follow-up day, 2 after it and NONE before it. An
		/// appointment gives 2 from the day after the appointment and NONE until then. Finished,
		/// discarded and any other status give NONE.
		/// </summary>
		public int GetDisplayType()
		{
			var displayType = DisplayType.NONE;
			switch (this.Status)
			{
				case (int)ReminderItemStatus.Finished:
				case (int)ReminderItemStatus.Discard:
					displayType = DisplayType.NONE;
					break;
				case (int)ReminderItemStatus.Current:
					displayType = 1;
					if (DateTime.Now.Date > this.DueDate.Date)
						displayType = 2;
					if (DateTime.Now.Date < this.DueDate.Date)
						displayType = 0;
					break;
				case (int)ReminderItemStatus.FollowUp:
					displayType = DisplayType.NONE;
					if (DateTime.Now.Date == this.FollowUpDate.Date)
						displayType = 1;
					if (DateTime.Now.Date > this.FollowUpDate.Date)
						displayType = 2;
					break;
				case (int)ReminderItemStatus.AppointmentGiven:
					displayType = DisplayType.NONE;
					if (DateTime.Now.Date >= this.FollowUpDate.Date.AddDays(1))
						displayType = 2;
					break;
			}
			return displayType;
		}

		public int Status
		{
			get { return _extData.Status; }
			set { _extData.Status = value; }
		}

		public DateTime FollowUpDate
		{
			get { return _extData.FollowUpDate; }
			set { _extData.FollowUpDate = value; }
		}

		public DateTime LastChange { get { return _extData.LastChange; } }

		public string ExternalId
		{
			get { return _baseItem.ExternalId; }
			set { _baseItem.ExternalId = value; }
		}

		public void LoadData(int session)
		{
			// Single quotes in the id are doubled before it goes into the filter, and a null id
			// becomes an empty string. When several rows match, the first one returned is used.
			var dataset = new List<JournaledReminderItemDBObject>(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(JournaledReminderItemDBObject), String.Format("ItemId='{0}'", (this.ReminderItemId ?? String.Empty).Replace("'", "''")), null, false).Cast<JournaledReminderItemDBObject>());
			if (dataset.Count > 0)
			{
				_extData = dataset[0];
			}
			else
			{
				// Without a stored row, a new one is keyed by the customer's internal id and the
				// item id so later saves and CRM cleanup can find it. This needs the base item's
				// Customer and its Internal part to be set.
				this._extData = new JournaledReminderItemDBObject
				{
					CustomerId = this._baseItem.Customer.Internal.InternalId,
					ItemId = this._baseItem.ReminderItemId,
					Text = this._baseItem.ItemName
				};
			}
		}

		public void MarkItemForDiscard()
		{
			// Here the program reminder is discarded by the wrapped item's ExternalId, before the
			// journal row runs its own lookup-based cleanup.
			EvmeVio.Application.CustomerRelationManagement.ProgramReminderObject.DiscardCRMProgramReminderItem(this.ExternalId, -1);
			_extData.MarkItemForDiscard();
		}

		public void SetItemToFollowUp(DateTime followUp)
		{
			_extData.SetItemToFollowUp(followUp);
		}

		public void SetItemToAppointment(DateTime appointmentDate)
		{
			_extData.SetItemToAppointment(appointmentDate);
		}

		public void Resolve(Control initiator, Action<IReminderItem, bool> callback)
		{
			// If the wrapped item does not implement IResolvableReminderItem, neither overload
			// calls the callback.
			var baseItem = _baseItem as IResolvableReminderItem;
			if (baseItem != null)
			{
				baseItem.Resolve(initiator, callback);
			}
		}

		public void Resolve(Action<IReminderItem, bool> callback)
		{
			var baseItem = _baseItem as IResolvableReminderItem;
			if (baseItem != null)
			{
				baseItem.Resolve(callback);
			}
		}

		public IEnumerable<ReminderItemJournalEntry> GetEntries(int session)
		{
			// Selects the journal entries whose ReminderItemId matches this item, ordered by their
			// Created field, using the same quote doubling as LoadData.
			return EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(ReminderItemJournalEntry), "ReminderItemId='" + (this.ReminderItemId ?? String.Empty).Replace("'", "''") + "'", "Created", false).Cast<ReminderItemJournalEntry>();
		}

		/// <summary>
		/// A session of -1 means the caller has no session, and the row is saved without one.
		/// </summary>
		public void SetItemFinished(int session = -1)
		{
			if (session != -1)
			{
				_extData.SetItemFinished(session);
			}
			else
			{
				_extData.SetItemFinished();
			}
		}
	}
}

/*
 * Read-only event data for arranging an appointment from a reminder: title, category, date,
 * customer and the journaled reminder item. It also carries a callback that takes a DateTime,
 * which a handler can invoke on success.
 */
using System;

using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;

namespace EvmeVio.GUI.Controls.MainFrame {
	using Customer = EvmeVio.Application.DataObjects.Customer;
	public class ReminderAppointmentArrangedEventArgs : EventArgs {

		/// <summary>
		/// No argument is checked, so any reference value, the callback included, may be null.
		/// </summary>
		public ReminderAppointmentArrangedEventArgs(string title, Category category, DateTime date, Customer customer, JournaledReminderItemDBObject reminderItem, Action<DateTime> succeededCallback) {
			Title = title;
			Category = category;
			Date = date;
			ReminderItem = reminderItem;
			Customer = customer;
			SucceededCallback = succeededCallback;
		}


		public string Title { get; private set; }
		public Category Category { get; private set; }
		public DateTime Date { get; private set; }
		public Customer Customer { get; private set; }
		public JournaledReminderItemDBObject ReminderItem { get; private set; }
		public Action<DateTime> SucceededCallback { get; private set; }
	}
}

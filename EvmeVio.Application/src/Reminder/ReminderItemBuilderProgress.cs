/*
 * Immutable snapshot of reminder cache building: the customer being processed and the percentage
 * done, creatable only inside this assembly.
 */
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Reminder
{
	public class ReminderItemBuilderProgress
	{
		public Customer Customer { get; private set; }
		public int Percent { get; private set; }

		internal ReminderItemBuilderProgress(Customer customer, int percent)
		{
			this.Customer = customer;
			this.Percent = percent;
		}
	}
}

using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// A reminder for a customer, compared against LanvaRio 3 by reminderId.
    /// </summary>
    [DataTable("ProgramReminder")]
    public class ProgramReminderDB : AbstractDataObject
    {
		/// <summary>
		/// reminder id to check against version in lanvario 3 (if different reminder needs insertion from MC3 side)
		/// </summary>
        [DataField("reminderId", false, DataFieldTypes.VarChar, 36)]
        public string ReminderId;
		
		/// <summary>
		/// uuid of the customer in lanvario 3
		/// </summary>
        [DataField("CustomerID", false, DataFieldTypes.VarChar, 36)]
        public string CustomerID;
		
		/// <summary>
		/// Number of check-ins, stored in column "CheckIns".
		/// </summary>
		[DataField("CheckIns", false ,DataFieldTypes.Integer)]
        public int NumberOfCheckIns;

        /// <summary>
        /// Nullable, unlike DueDate, so a reminder may have no trigger date.
        /// </summary>
        [DataField("TriggerDate", false, DataFieldTypes.Date)]
		public DateTime? TriggerDate;
		
        [DataField("ReminderType", false, DataFieldTypes.Integer)]
		public int ReminderType;
		
		/// <summary>
		/// Parameter and ReminderParameter are two separate text columns.
		/// </summary>
		[DataField("Parameter", false, DataFieldTypes.Text)]
        public string Parameter;

		[DataField("DueDate", false, DataFieldTypes.Date)]
		public DateTime DueDate;

		[DataField("ReminderParameter", false, DataFieldTypes.Text)]
        public string ReminderParameter;

		
    }
}

/*
 * Represents a reminder to handle a customer's workout feedback. BaseReminderItem keeps the check,
 * customer and due date. This type adds the feedback id, which together with the customer fixes
 * the item's id.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Cryptography;

namespace EvmeVio.GUI.Controls.Reminder {
    using Check = EvmeVio.Application.DataObjects.Check;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    [Serializable]
    public class WorkoutFeedbackReminderItem : BaseReminderItem {

        public new const String ITEM_TYPE_NAME = "workoutfeedback";

        /// <summary>
        /// Unlike ChatReminderItem, the id built from this leaves out the due date, so a new due
        /// date keeps the same id.
        /// </summary>
        private readonly string _feedbackId;

        public WorkoutFeedbackReminderItem(Check check, Customer customer, DateTime reCheckDate, string feedbackId) : base(check, customer, reCheckDate) {
            this._feedbackId = feedbackId;
        }

        public override String ItemTypeName => WorkoutFeedbackReminderItem.ITEM_TYPE_NAME;

        public override String ItemName => "Trainingsfeedback";

        /// <summary>
        /// The id is stable for a given customer and feedback id, so the same feedback maps to the
        /// same item.
        /// </summary>
        public override String ReminderItemId => HMACCreator.CreateHMAC((ItemName + this.Customer.Internal.InternalId + this._feedbackId), this._feedbackId);
    }
}

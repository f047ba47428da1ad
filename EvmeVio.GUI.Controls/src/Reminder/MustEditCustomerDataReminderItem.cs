/*
 * Reminder item that asks the user to edit a customer's data. Resolving it runs the application's
 * "EditCustomer" action for that customer and reports the action's success back through the
 * callback.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;

namespace EvmeVio.GUI.Controls.Reminder {
    using Check = EvmeVio.Application.DataObjects.Check;
    using Customer = EvmeVio.Application.DataObjects.Customer;

    [Serializable]
    public class MustEditCustomerDataReminderItem : BaseReminderItem {
        public const string ITEM_TYPE_NAME = "mustEditCustomerData";

        #region constructor

        public MustEditCustomerDataReminderItem(Check check, Customer customer, DateTime reCheckDate)
            : base(check, customer, reCheckDate)
        {
        }
 
        #endregion


        #region properties

        public override string ItemTypeName { get { return ITEM_TYPE_NAME; } }
        public override string ItemName { get { return "Kundendaten bearbeiten!"; } }

        #endregion //ende public properties

        /// <summary>
        /// The handler is attached before Execute, so a finish that fires during Execute still
        /// reaches the callback. If no "EditCustomer" action is registered, nothing runs and the
        /// callback is never invoked.
        /// </summary>
        public override void Resolve(Control initiator, Action<IReminderItem, bool> callback) {
            var editCustomer = EvmeVioApplication.Instance.Actions.GetAction("EditCustomer");
            if (editCustomer != null) {
                editCustomer.ActionFinished += delegate(IAction sender, ActionEventArgs args) {
                    callback(this, args.Success);
                };
                editCustomer.Execute(Customer);
            }

        } //ende Resolve()
    } //ende Klasse MustEditCustomerDataReminderItem
} //ende namespace GUI.Controls.Reminder

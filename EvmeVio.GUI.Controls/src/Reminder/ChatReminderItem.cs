/*
 * Represents an incoming chat message as a serializable reminder item that the user can answer in
 * a popup. Resolve opens a ChatControl in a Popup and, when the popup closes, reports through the
 * callback whether the item is done. The control's ReminderFinished event runs FinishReminder,
 * which marks the matching journal entry finished, refreshes the customer's reminders and closes
 * the popup. ReminderItemId links the item to that journal entry.
 */
using System;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.Application.Tools.Cryptography;
using System.Windows.Forms;
using EvmeVio.Application.Database;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Reminder {
    using Check = EvmeVio.Application.DataObjects.Check;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    /// <summary>
    /// Dieses Reminder-Item bildet eine Chat-Nachricht im Reminder-Center ab und ermöglicht das direkte Beantworten der Nachricht.
    /// </summary>
    [Serializable]
    public class ChatReminderItem : BaseReminderItem {
        /// <summary>
        /// Hides the base constant with new; ItemTypeName returns this value.
        /// </summary>
        public new const String ITEM_TYPE_NAME = "chat";

        /// <summary>
        /// The popup is left out of serialization and exists only after Resolve, hence the
        /// null-conditional Close in FinishReminder.
        /// </summary>
        [NonSerialized]
        private Popup _popup;
        private readonly ChatMessage _incomingMessage;

        public ChatReminderItem(Check check, Customer customer, DateTime reCheckDate, ChatMessage incomingMessage) :
            base(check, customer, reCheckDate) {
            this._incomingMessage = incomingMessage;
        }

        public override String ItemTypeName {
            get {
                return ITEM_TYPE_NAME;
            }
        }

        public override String ItemName {
            get {
                return "Chat-Anfrage";
            }
        }

        public override String ReminderItemId {
            get {
                // HMACCreator.CreateHMAC receives two strings: the item name, message text and
                // customer internal id joined, and the due date with the message send time in the
                // sortable "s" format. The same message, customer and due date give the same id,
                // which FinishReminder uses to find the journal entry.
                return HMACCreator.CreateHMAC(ItemName + _incomingMessage.Text + this.Customer.Internal.InternalId, this.DueDate.ToShortDateString() + _incomingMessage.SendOnDateTime.ToString("s"));
            }
        }

        public override void Resolve(Control initiator, Action<IReminderItem, bool> callback) {
            var chatControl = new ChatControl(this.Customer) {
                ShowFinishedButton = true
            };
            _popup = new Popup(chatControl);
            // A base size of 637 by 500, scaled by the chat control's AutoScaleDimensions.
            _popup.Size = _popup.AutoScaleSize(new System.Drawing.Size(637, 500), chatControl.AutoScaleDimensions);
            _popup.Closed += (sender, args) => {
                if (ToolStripDropDownCloseReason.AppFocusChange == args.CloseReason ||
                    args.CloseReason == ToolStripDropDownCloseReason.AppClicked) {
                    // Application lost focus or was clicked - don't finalize the item!
                    callback?.Invoke(this, false);
                } else {
                    // Popup was closed by user actions or programmatically. We'll fade out the item and are done with it.
                    callback?.Invoke(this, true);
                    chatControl.Close();
                }
            };

            chatControl.ReminderFinished += (sender, args) => this.FinishReminder();

            if (initiator == null) {
                _popup.Show();
            } else {
                _popup.Show(initiator);
            }
            chatControl.Initialize();
        }

        private void FinishReminder() {
            using (var session = new DatabaseSession()) {
                // Single quotes in the id are doubled so it fits inside the quoted ItemId literal.
                AbstractDataObject[] dbObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(JournaledReminderItemDBObject), "ItemId='" + this.ReminderItemId.Replace("'", "''") + "'", null, false);
                JournaledReminderItemDBObject journaledReminderItemDBObject;
                // Without a journal entry, a new one is created for the current user with status
                // 0; otherwise the first match is reused.
                if (dbObjects == null || dbObjects.Length == 0) {
                    journaledReminderItemDBObject = new JournaledReminderItemDBObject() {
                        UserId = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Id,
                        ItemId = this.ReminderItemId,
                        Status = 0,
                        CustomerId = this.Customer.Internal.InternalId,
                        Text = "Chat-Nachricht angenommen"
                    };
                } else {
                    journaledReminderItemDBObject = (JournaledReminderItemDBObject)dbObjects[0];
                }
                journaledReminderItemDBObject.SetItemFinished(session.SessionId);
                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(this.Customer);
                _popup?.Close();
            }
        }
    }
}

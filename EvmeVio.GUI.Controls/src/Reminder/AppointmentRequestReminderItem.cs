/*
 * Reminder entry for an appointment request, resolved through a confirmation popup. Accepting
 * finishes the reminder, then offers a prefilled confirmation reply; refusing offers an empty
 * denial reply, then finishes the reminder. A reply confirmed with OK is sent as a chat message to
 * the customer and finishes the reminder again. Finishing looks up a journaled record by
 * ReminderItemId, or builds a new one, and marks it finished.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Cryptography;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.Localization;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Database;
using EvmeVio.Application.SyncServices.Chat;

namespace EvmeVio.GUI.Controls.Reminder
{
    using Check = EvmeVio.Application.DataObjects.Check;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using Application = EvmeVio.Localization.Application;

    [Serializable]
    public class AppointmentRequestReminderItem : BaseReminderItem
    {
        public const string ITEM_TYPE_NAME = "appointment_request";
        private readonly AppointmentRequest _request;

        public AppointmentRequestReminderItem(Check check, Customer customer, DateTime reCheckDate, AppointmentRequest request)
            : base(check, customer, reCheckDate)
        {
            _request = request;
            ExternalId = request.ExternalMessageId;
        }

        public override string ItemTypeName
        {
            get
            {
                return ITEM_TYPE_NAME;
            }
        }

        public override string ItemName
        {
            get { return "Terminanfrage"; }
        }

        public override string ReminderItemId
        {
            // The id is an HMAC over category, customer id, due date, request start and message
            // id, so the same request and due date always give the same id; FinishReminder relies
            // on this to find the journaled record.
            get { return HMACCreator.CreateHMAC(ItemName + _request.CategoryId + Customer.Internal.InternalId, DueDate.ToShortDateString() + _request.Begin.ToString("s") + _request.ExternalMessageId); }
        }

        public override void Resolve(Control initiator, Action<IReminderItem, bool> callback)
        {
            // Returns without calling the callback, so the caller gets no notice.
            if (_request == null)
                return;
            
            var popupContent = new AppointmentRequestConfirmationControl(Customer, _request, this);
            var popup = new Popup(popupContent);
            popupContent.AppointmentSelected += (sender, args) =>
            {
                popup.Close();
                // Finishing and the reply dialog run before the callback reports the item as
                // resolved.
                AppointmentCreated(args.Appointment);
                callback(this, true);
            };
            popupContent.AppointmentRefused += (sender, args) =>
            {
                popup.Close();
                // The denial dialog comes first; FinishReminder then runs whether the dialog was
                // confirmed or cancelled.
                SendResponse(false);
                FinishReminder();
                callback(this, true);
            };

            if (initiator != null)
                popup.Show(initiator);
            else
                popup.Show();
        }

        private void SendResponse(bool isAccepted, Appointment appointment = null)
        {
            var responseControl = new AppointmentRequestResponseMessage { IsAccepted = isAccepted };
            // Only an accepted reply with an appointment gets prefilled text; otherwise the text
            // box stays as the control created it.
            if (isAccepted && appointment != null)
            {
                var user = EvmeVioApplication.Instance.UserManager.GetCurrentUser();
                responseControl.ResponseText = string.Format(Application.Appointment_AppointmentConfirmation,
                    Environment.NewLine,
                    appointment.ActualBegin.ToShortDateString(),
                    appointment.ActualBegin.ToShortTimeString(),
                    appointment.CategoryObject.Title,
                    user.Name);
            }
            var result = EvmeVioUI.Instance.ShowDialog(responseControl, Application.Appointment_AppointmentReplyHeadline, 600, 280);
            // Cancelling sends nothing; the caller decides whether the reminder was finished
            // beforehand.
            if (result == DialogResult.OK)
            {
                SendMessage(responseControl.ResponseText);
                FinishReminder();
            }
        }

        private void AppointmentCreated(Appointment appointment)
        {
            FinishReminder();
            SendResponse(true, appointment);
        }

        private void SendMessage(string text)
        {
            var message = new ChatMessage
            {
                CustomerId = Customer.Internal.InternalId,
                SendOnDateTime = DateTime.Now,
                IsReceivedMessage = false,
                SenderName = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).DisplayName,
                Text = text,
                ServerTimestamp = DateTime.Now,
                MessageType = 1
            };
            message.GenerateHash();

            // Sending is not awaited and the completion callback ignores the returned timestamp.
            ChatService.Instance.SendMessageAsync(message, Customer, timestamp => { });
        }

        private void FinishReminder()
        {
            using (var session = new DatabaseSession())
            {
                JournaledReminderItemDBObject reminder;
                // Looks up existing journal rows by a filter built from the computed reminder id.
                var items = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(JournaledReminderItemDBObject), "ItemId='" + ReminderItemId + "'", null);
                // When no row exists a new one with status 0 is built for the current user, so the
                // item can be marked finished either way.
                if (items == null || items.Length == 0)
                {
                    reminder = new JournaledReminderItemDBObject
                    {
                        UserId = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Id,
                        ItemId = ReminderItemId,
                        Status = 0,
                        CustomerId = Customer.Internal.InternalId,
                        Text = string.Empty
                    };
                }
                else
                {
                    reminder = (JournaledReminderItemDBObject)items[0];
                }
                reminder.SetItemFinished(session.SessionId);
                // The customer's reminders are refreshed so the finished item drops out.
                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(Customer);
            }
        }
    }
}

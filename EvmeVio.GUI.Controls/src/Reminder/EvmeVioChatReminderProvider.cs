/*
 * Builds reminder items for the given customers, at most one for the last chat message per
 * customer plus one for each open appointment request. Each customer is read in the given database
 * session and handled separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;

namespace EvmeVio.GUI.Controls.Reminder
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    /// <summary>
    /// Provides chat and appointment request reminders.
    /// </summary>
    public class EvmeVioChatReminderProvider : IReminderProvider
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EvmeVioChatReminderProvider));

        /// <summary>
        /// Creates reminder items from chat messages and appointment requests.
        /// </summary>
        public IReminderItem[] CreateItems(int dbSession, Customer[] customers)
        {
            // An empty customers array returns an empty array.
            var items = new List<IReminderItem>();

            foreach (var customer in customers)
            {
                try
                {
                    // Chat Messages
                    var lastChatMessage = ChatMessage.GetLastMessage(customer.Internal.InternalId, dbSession);
                    // Only a last message that was received from the customer produces a reminder,
                    // dated by its send time. A last message sent by the user produces none.
                    if (lastChatMessage != null && lastChatMessage.IsReceivedMessage)
                        items.Add(new ChatReminderItem(null, customer, lastChatMessage.SendOnDateTime, lastChatMessage));

                    // Appointment Requests
                    var appointmentRequests = AppointmentRequest.GetOpenRequests(customer.Internal.InternalId, dbSession);
                    if (appointmentRequests != null)
                        foreach (var request in appointmentRequests)
                            if (request.RequestStatus == 0)
                                items.Add(new AppointmentRequestReminderItem(null, customer, request.Created, request));
                }
                catch (Exception ex)
                {
                    // An error is logged and the loop moves on to the next customer. Items already
                    // added for the failing customer remain in the result.
                    Logger.Error(ex);
                }
            }

            return items.ToArray();
        }
    }
}

/*
 * Handles the participants of appointments. Deletion and undeletion go to ParticipantsRepository,
 * and the Reminder methods update a participant's linked reminder item when the participant is
 * removed, moved, finished or not attended. All four Reminder methods follow one pattern: skip
 * when there is no participant or reminder id, load the item once and keep it on the participant,
 * change its state, then refresh the reminder items for the customer. The static Cockpit
 * properties hold application-wide values and have no logic of their own.
 */
using System;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;
using EvmeVio.Localization;

namespace EvmeVio.Application.Calendar.Services
{
    public static class ParticipantsService
    {
        public static Customer CockpitSelectedCustomer { get; set; }
        public static Appointment CockpitTempAppointment { get; set; }
        public static Action<Appointment> CockpitTempAppointmentCreatedCallback { get; set; }
        public static JournaledReminderItemDBObject CockpitSelectedReminderItem { get; set; }

        public static void DeleteParticipant(Appointment appointment, AppointmentCustomerRelation participant)
        {
            // Opens a session just for this delete and disposes it afterwards.
            using (var session = new DatabaseSession())
            {
                DeleteParticipant(appointment, participant, session.SessionId);
            }
        }

        public static void DeleteParticipant(Appointment appointment, AppointmentCustomerRelation participant, int sessionId)
        {
            ParticipantsRepository.DeleteParticipant(appointment.AppointmentId, participant.CustomerId, sessionId);
            // The in-memory relation is flagged only after the repository call returns, so a
            // failed delete leaves it unflagged.
            participant.IsDeleted = true;
        }

        public static void DeleteParticipations(string customerId)
        {
            ParticipantsRepository.DeleteParticipations(customerId);
        }

        public static void ReminderParticipantRemovedFromAppointment(AppointmentCustomerRelation participant, Appointment appointment)
        {
            // A null participant or a participant without a reminder id is ignored.
            if (string.IsNullOrEmpty(participant?.ReminderItemId))
                return;

            if (participant.ReminderItem == null)
                participant.ReminderItem = GetReminderItem(participant.ReminderItemId);

            if (participant.ReminderItem == null)
                return;

            // The journal text is the customer's given name and name, or "Unknown" when there is
            // no customer.
            string infoText = participant.Customer != null ? participant.Customer.GivenName + " " + participant.Customer.Name : "Unknown";
            EvmeVioApplication.Instance.Reminder.AddJournalEntry(participant.ReminderItemId, infoText, EvmeVio.Localization.Application.CalendarManager_CustomerRemoved,
                                                                    appointment.ActualBegin, -1, participant.CustomerId);
            // Removal schedules the item for follow-up right away.
            participant.ReminderItem.SetItemToFollowUp(DateTime.Now);
            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(participant.Customer);
        }

        public static void ReminderParticipantMovedFromAppointment(AppointmentCustomerRelation participant, Appointment originalAppointment, Appointment movedToAppointment)
        {
            if (string.IsNullOrEmpty(participant?.ReminderItemId))
                return;

            if (participant.ReminderItem == null)
                participant.ReminderItem = GetReminderItem(participant.ReminderItemId);

            if (participant.ReminderItem == null)
                return;

            // Both dates and times use the localized short date and time patterns. They fill the
            // moved message in the order old date, old time, new date, new time.
            var oldDateAsString = originalAppointment.ActualBegin.ToString(LocalizationProperties.LocalizedShortDatePattern);
            var oldTimeAsString = originalAppointment.ActualBegin.ToString(LocalizationProperties.LocalizedShortTimePattern);
            var newDateAsString = movedToAppointment.ActualBegin.ToString(LocalizationProperties.LocalizedShortDatePattern);
            var newTimeAsString = movedToAppointment.ActualBegin.ToString(LocalizationProperties.LocalizedShortTimePattern);

            var infoText = participant.Customer != null ? participant.Customer.GivenName + " " + participant.Customer.Name : "Unknown";
            EvmeVioApplication.Instance.Reminder.AddJournalEntry(participant.ReminderItemId, infoText, string.Format(EvmeVio.Localization.Application.CalendarManager_CustomerMoved, oldDateAsString, oldTimeAsString, newDateAsString, newTimeAsString),
                                                                    movedToAppointment.ActualBegin, -1, participant.CustomerId);
            // Follow-up is set to the new appointment's begin, while removal and no-show use the
            // current time.
            participant.ReminderItem.SetItemToFollowUp(movedToAppointment.ActualBegin);
            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(participant.Customer);
        }

        public static void ReminderParticipantFinished(AppointmentCustomerRelation participant, Appointment appointment)
        {
            if (string.IsNullOrEmpty(participant?.ReminderItemId))
                return;

            if (participant.ReminderItem == null)
                participant.ReminderItem = GetReminderItem(participant.ReminderItemId);

            if (participant.ReminderItem == null)
                return;

            // Finishing closes the item instead of scheduling a follow-up.
            participant.ReminderItem.SetItemFinished();
            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(participant.Customer);
        }

        public static void ReminderParticipantNotAttended(AppointmentCustomerRelation participant, Appointment appointment)
        {
            if (string.IsNullOrEmpty(participant?.ReminderItemId))
                return;

            if (participant.ReminderItem == null)
                participant.ReminderItem = GetReminderItem(participant.ReminderItemId);

            if (participant.ReminderItem == null)
                return;

            // A no-show schedules follow-up right away and writes no journal entry.
            participant.ReminderItem.SetItemToFollowUp(DateTime.Now);
            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(participant.Customer);
        }

        public static JournaledReminderItemDBObject GetReminderItem(string id)
        {
            // Single quotes in the id are doubled for the quoted literal, and a null id becomes an
            // empty string.
            var lReply = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(JournaledReminderItemDBObject), "ItemId='" + (id ?? string.Empty).Replace("'", "''") + "'", null);
            // A null or empty result gives null; when several rows match, only the first is used.
            if (lReply == null || lReply.Length == 0)
                return null;

            return (JournaledReminderItemDBObject)lReply[0];
        }

        internal static bool DeletedParticipantEntryAvailable(Appointment appointment, AppointmentCustomerRelation participant, int sessionId)
        {
            // The repository is asked by the appointment's AppointmentId and the participant's
            // CustomerId.
            return ParticipantsRepository.DeletedParticipantEntryAvailable(appointment.AppointmentId, participant.CustomerId, sessionId);
        }

        internal static void UndeleteParticipantEntry(Appointment appointment, AppointmentCustomerRelation participant, int sessionId)
        {
            ParticipantsRepository.UndeleteParticipantEntry(appointment.AppointmentId, participant.CustomerId, sessionId);
        }

        internal static void DeleteParticipantInfoFromCalendar(string customerId)
        {
            ParticipantsRepository.DeleteParticipantInfoFromCalendar(customerId);
        }

        internal static void DeleteParticipantInfoFromCalendar(string customerId, int sessionKey)
        {
            // Passes the caller's session key through to the repository.
            ParticipantsRepository.DeleteParticipantInfoFromCalendar(customerId, sessionKey);
        }
    }
}

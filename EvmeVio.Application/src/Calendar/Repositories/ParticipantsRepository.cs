/*
 * Creates, removes and restores links between appointments and customers, stored as
 * AppointmentCustomerRelation rows. CreateByMailAddress and CreateById only build relation objects
 * and do not save them. The delete methods set IsDeleted on rows instead of removing them, and
 * UndeleteParticipantEntry clears that mark again. DeleteParticipantInfoFromCalendar keeps a
 * customer's rows but replaces the stored name. Overloads without a session argument open a
 * DatabaseSession for the call.
 */
using System.Linq;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using System;
using EvmeVio.Localization;

namespace EvmeVio.Application.Calendar.Repositories
{
    internal static class ParticipantsRepository
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Properties

        private static IDataLayer Datalayer
        {
            get { return EvmeVioApplication.Instance.Datalayer; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Searches the appointment's existing relations for a customer whose contact email equals
        /// mailAddress under case-sensitive string equality. For the first match it builds a fresh
        /// relation rather than returning the stored row. If none matches, the customer is looked
        /// up by email across all customers, and null comes back when that also fails.
        /// </summary>
        public static AppointmentCustomerRelation CreateByMailAddress(Appointment appointment, string mailAddress)
        {
            using (var session = new DatabaseSession())
            {
                ApplicationHelperTools.SvensDebugs("5");
                string condition = "AppointmentId='" + EscapeSqlValue(appointment.AppointmentId) + "'";
                // ToList materializes the relations before a customer is loaded for each one.
                // Relations whose customer can no longer be found are dropped.
                AppointmentCustomerRelation cu =
                    Datalayer.SelectDataObjects(session.SessionId, typeof (AppointmentCustomerRelation), condition).
                        Cast<AppointmentCustomerRelation>().ToList().Select(
                            participant => Customer.GetCustomerById(participant.CustomerId)).Where(
                            customer => customer != null).Where(
                            customer => customer.Contact.Email == mailAddress).Select(
                            customer => new AppointmentCustomerRelation(customer, appointment)).FirstOrDefault();


                if (cu == null)
                {
                    Customer customer = Customer.GetCustomerByEMail(mailAddress, session.SessionId);

                    if (customer == null)
                        return cu;

                    cu = new AppointmentCustomerRelation(customer, appointment);
                }

                return cu;
            }
        }

        /// <summary>
        /// Returns the stored relation if this customer is already linked to the appointment, even
        /// one marked deleted, since no IsDeleted filter applies. Otherwise it builds a new,
        /// unsaved relation, or returns null when no customer has that id.
        /// </summary>
        public static AppointmentCustomerRelation CreateById(Appointment appointment, string customerId)
        {
            using (var session = new DatabaseSession())
            {
                string condition = "AppointmentId='" + EscapeSqlValue(appointment.AppointmentId) + "'";

                var bCheckCondition =
                    Datalayer.SelectDataObjects(session.SessionId, typeof(AppointmentCustomerRelation), condition).
                        Cast<AppointmentCustomerRelation>().ToList().Where(ep => ep.CustomerId == customerId).
                        FirstOrDefault();

                if (bCheckCondition != null)
                {
                    return bCheckCondition;
                }

                Customer customer = Customer.GetCustomerById(customerId);

                if (customer == null)
                    return null;

                return new AppointmentCustomerRelation(customer, appointment);
            }
        }

        public static void LoadParticipants(Appointment appointment)
        {
            using (var session = new DatabaseSession())
            {
                appointment.LoadParticipants(session.SessionId, false, false);
            }
        }

        public static void DeleteParticipant(string appointmentId, string customerId)
        {
            using (var session = new DatabaseSession())
            {
                DeleteParticipant(appointmentId, customerId, session.SessionId);
            }
        }

        /// <summary>
        /// Soft delete: every active relation for the pair, duplicates included, gets IsDeleted set
        /// and is written back. Rows already marked are left alone.
        /// </summary>
        public static void DeleteParticipant(string appointmentId, string customerId, int sessionId)
        {
            string condition = "AppointmentId='" + EscapeSqlValue(appointmentId) + "' AND CustomerId='" + EscapeSqlValue(customerId) + "' AND (IsDeleted is NULL OR IsDeleted=0)";
            foreach (var participant in Datalayer.SelectDataObjects(sessionId, typeof(AppointmentCustomerRelation), condition).Cast<AppointmentCustomerRelation>())
            {
                participant.IsDeleted = true;
                Datalayer.UpdateDataObject(sessionId, true, participant);
            }
        }

        /// <summary>
        /// Same soft delete, applied across all appointments of one customer.
        /// </summary>
        public static void DeleteParticipations(string customerId)
        {
            using (var session = new DatabaseSession())
            {
                string condition = "CustomerId='" + EscapeSqlValue(customerId) + "' AND (IsDeleted is NULL OR IsDeleted=0)";
                foreach (var participant in Datalayer.SelectDataObjects(session.SessionId, typeof(AppointmentCustomerRelation), condition).Cast<AppointmentCustomerRelation>())
                {
                    participant.IsDeleted = true;
                    Datalayer.UpdateDataObject(session.SessionId, true, participant);
                }
            }
        }

        /// <summary>
        /// True when at least one relation for the pair is marked deleted. UndeleteParticipantEntry
        /// selects exactly those rows and clears the mark.
        /// </summary>
        internal static bool DeletedParticipantEntryAvailable(string appointmentId, string customerId, int sessionId)
        {
            string condition = "AppointmentId='" + EscapeSqlValue(appointmentId) + "' AND CustomerId='" + EscapeSqlValue(customerId) + "' AND IsDeleted=1";
            return Datalayer.SelectDataObjects(sessionId, typeof(AppointmentCustomerRelation), condition).Cast<AppointmentCustomerRelation>().Any();
        }

        internal static void UndeleteParticipantEntry(string appointmentId, string customerId, int sessionId)
        {
            string condition = "AppointmentId='" + EscapeSqlValue(appointmentId) + "' AND CustomerId='" + EscapeSqlValue(customerId) + "' AND IsDeleted=1";
            foreach (var participant in Datalayer.SelectDataObjects(sessionId, typeof(AppointmentCustomerRelation), condition).Cast<AppointmentCustomerRelation>())
            {
                participant.IsDeleted = false;
                Datalayer.UpdateDataObject(sessionId, true, participant);
            }
        }

        internal static void DeleteParticipantInfoFromCalendar(string customerId)
        {
            using (var session = new DatabaseSession())
            {
                DeleteParticipantInfoFromCalendar(customerId, session.SessionId);
            }
        }

        /// <summary>
        /// Overwrites CustomerFullName on every relation of the customer, deleted or not, with the
        /// localized replacement text formatted with the customerId. The rows themselves stay.
        /// </summary>
        internal static void DeleteParticipantInfoFromCalendar(string customerId, int sessionKey)
        {
            string condition = "CustomerId='" + EscapeSqlValue(customerId) + "'";
            foreach (var participant in Datalayer.SelectDataObjects(sessionKey, typeof(AppointmentCustomerRelation), condition).Cast<AppointmentCustomerRelation>())
            {
                participant.CustomerFullName = string.Format(EvmeVio.Localization.Application.DeletedCustomerReplacementString, customerId);
                Datalayer.UpdateDataObject(sessionKey, true, participant);
            }
        }

        /// <summary>
        /// Doubles single quotes, e.g. a'b becomes a''b, so values stay inside their quoted
        /// literals; null stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}

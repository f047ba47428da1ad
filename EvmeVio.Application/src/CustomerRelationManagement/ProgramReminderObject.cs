/*
 * Pairs a customer with a CRM program result, or with a user-defined title, to form one reminder.
 * It converts to and from ProgramReminderDB rows. StoreInDB inserts a new row, and
 * DiscardCRMProgramReminderItem deletes rows by reminder id.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class ProgramReminderObject
    {
        private Customer customer;

        private CRMProgramResult programResult;

        private string parameter;

        private DateTime dueDate;

        public CRMProgramSchemeReminderTypes ReminderType => programResult.ReminderType;

        public Customer Customer => customer;

        public string ParameterValue => parameter;

        public DateTime DueDate => dueDate;

        public string ReminderId { get; set; }

        public ProgramReminderObject(CRMProgramResult programResult, Customer customer)
        {
            this.programResult = programResult;
            this.customer = customer;
            // BailOut reminders take the customer's CRM category id as their parameter. All other
            // types take the program's reminder parameter.
            parameter = ((programResult.ReminderType != CRMProgramSchemeReminderTypes.BailOut) ? programResult.ReminderParameter : customer.CRMInformation.CRMCategoryId);
            // A trigger date that has already passed becomes the due date. A future or missing
            // trigger date gives today at midnight. For example, a trigger date of yesterday at
            // 15:00 stays as it is, and a trigger date of tomorrow becomes today at 00:00.
            if (programResult.TriggerDate.HasValue && programResult.TriggerDate.Value < DateTime.Now)
            {
                dueDate = programResult.TriggerDate.Value;
            }
            else
            {
                dueDate = DateTime.Now.Date;
            }
        }

        public ProgramReminderObject(string userReminderTitle, DateTime dueDate, Customer customer)
        {
            this.customer = customer;
            parameter = userReminderTitle;
            this.dueDate = dueDate;
            // A user-defined reminder gets a new id here. A reminder built from a program result
            // has a null ReminderId until one is assigned.
            ReminderId = ApplicationHelperTools.CreateId();
            programResult = new CRMProgramResult(CRMProgramSchemeReminderTypes.UserDefinedReminder);
        }

        public ProgramReminderDB ToDbObject()
        {
            return new ProgramReminderDB
            {
                CustomerID = Customer.Internal.InternalId,
                NumberOfCheckIns = programResult.NumberOfCheckIns,
                TriggerDate = programResult.TriggerDate,
                ReminderType = (int)ReminderType,
                ReminderParameter = programResult.ReminderParameter,
                Parameter = parameter,
                DueDate = DueDate,
                ReminderId = ReminderId
            };
        }

        public void StoreInDB(int sessionId)
        {
            ProgramReminderDB programReminderDB = ToDbObject();
            // The change time is stamped on the row just before the insert.
            programReminderDB.LastChange = DateTime.Now;
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, programReminderDB);
        }

        /// <summary>
        /// An empty or null id returns without doing anything. A negative session means no caller
        /// session, so one is opened and closed here. A caller's session is left open. Single
        /// quotes in the id are doubled for the SQL filter.
        /// </summary>
        internal static void DiscardCRMProgramReminderItem(string externalId, int dbSession = -1)
        {
            if (string.IsNullOrEmpty(externalId))
            {
                return;
            }
            bool usesCallerSession = true;
            if (dbSession < 0)
            {
                usesCallerSession = false;
                dbSession = EvmeVioApplication.Instance.Datalayer.OpenSession();
            }
            AbstractDataObject[] reminders = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(dbSession, typeof(ProgramReminderDB), "reminderId='" + externalId.Replace("'", "''") + "'", false);
            foreach (AbstractDataObject reminder in reminders)
            {
                EvmeVioApplication.Instance.Datalayer.DeleteDataObject(reminder);
            }
            if (!usesCallerSession)
            {
                EvmeVioApplication.Instance.Datalayer.CloseSession(dbSession);
            }
        }

        public static ProgramReminderObject FromDbObject(ProgramReminderDB reminderDB)
        {
            CRMProgramResult cRMProgramResult = new CRMProgramResult((CRMProgramSchemeReminderTypes)reminderDB.ReminderType);
            cRMProgramResult.NumberOfCheckIns = reminderDB.NumberOfCheckIns;
            cRMProgramResult.ReminderParameter = reminderDB.ReminderParameter;
            cRMProgramResult.TriggerDate = reminderDB.TriggerDate;
            // The constructor first derives parameter and due date. The initializer then
            // overwrites them with the stored values, so a reloaded reminder keeps what was saved
            // and not a recalculated value.
            return new ProgramReminderObject(cRMProgramResult, Customer.GetCustomerById(reminderDB.CustomerID))
            {
                parameter = reminderDB.Parameter,
                dueDate = reminderDB.DueDate,
                programResult = cRMProgramResult,
                ReminderId = reminderDB.ReminderId
            };
        }
    }
}

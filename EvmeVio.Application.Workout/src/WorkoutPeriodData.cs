/*
 * Maps one workout period of a customer to a row of the WorkoutPeriods table and writes it as XML.
 * Reminder kinds are stored as plain integers and exposed through enum-typed properties. Save
 * inserts a new row or updates an existing one, depending on whether a database id has been
 * assigned. ToXml emits only the period's type, dates, id and text fields; reminder settings and
 * the customer id stay out of the XML.
 */
using System;
using System.Xml;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Workout
{
    [DataTable("WorkoutPeriods")]
    public class WorkoutPeriodData:AbstractDataObject
    {
        [DataField("endReminderType",false,DataFieldTypes.Integer)]
        public int EndReminder;

        [DataField("startReminderType", false, DataFieldTypes.Integer)]
        public int StartReminder;
        /// <summary>
        /// Casts the stored integer in both directions, so a value with no PeriodReminderTypes
        /// member still round-trips unchanged.
        /// </summary>
        public PeriodReminderTypes StartReminderType
        {
            get { return (PeriodReminderTypes) StartReminder; }
            set { StartReminder = (int)value; }
        }
        public PeriodReminderTypes EndReminderType
        {
            get { return (PeriodReminderTypes)EndReminder; }
            set { EndReminder = (int)value; }
        }

        [DataField("color",false,DataFieldTypes.VarChar,10)]
        public string Color;

        [DataField("createEndReminder", false, DataFieldTypes.Boolean)]
        public bool CreateEndReminder;

        [DataField("createStartReminder", false, DataFieldTypes.Boolean)]
        public bool CreateStartReminder;

        [DataField("customerId",false,DataFieldTypes.VarChar,40)]
        [DataFieldIndex(false)]
        public string CustomerId;

        [DataField("endDate",false,DataFieldTypes.Date)]
        public DateTime EndDate;

        [DataField("goal",false,DataFieldTypes.Text)]
        public string Goal;

        [DataField("other",false,DataFieldTypes.Text)]
        public string Other;

        [DataField("PeriodId",false,DataFieldTypes.VarChar,40)]
        public string PeriodId;

        [DataField("periodType",false,DataFieldTypes.Integer)]
        public int PeriodType;

        [DataField("startDate",false,DataFieldTypes.Date)]
        public DateTime StartDate;

        [DataField("title",false,DataFieldTypes.Text)]
        public string Title;

        [DataField("userEndReminderTitle",false,DataFieldTypes.VarChar,255)]
        public string UserEndReminderTitle;

        [DataField("userStartReminderTitle",false,DataFieldTypes.VarChar,255)]
        public string UserStartReminderTitle;

        /// <summary>
        /// Opens its own DatabaseSession, saves within it and disposes it afterwards; use the
        /// overload to join an existing session.
        /// </summary>
        public void Save()
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                Save(session.SessionId);
            }
        }
        public void Save(int session)
        {
            // A DBId above zero means the row already exists and is updated; zero or less inserts
            // a new row.
            if(DBId>0)
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, this);
            else
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session,this);

        }

        public void ToXml(XmlTextWriter xw)
        {
            xw.WriteStartElement("period");
            // An integer without a matching PeriodTypes member is written as its number.
            xw.WriteAttributeString("periodType", ((PeriodTypes)PeriodType).ToString());
            // Both dates use the current culture's short date format, so the text depends on the
            // machine's regional settings; the time of day is dropped.
            xw.WriteAttributeString("start",StartDate.Date.ToShortDateString());
            xw.WriteAttributeString("end", EndDate.ToShortDateString());
            xw.WriteAttributeString("id", PeriodId);
            xw.WriteElementString("title", Title);
            xw.WriteElementString("goal", Goal);
            xw.WriteElementString("other", Other);
            xw.WriteElementString("color", Color);
            
            xw.WriteEndElement();
        }
    }
}

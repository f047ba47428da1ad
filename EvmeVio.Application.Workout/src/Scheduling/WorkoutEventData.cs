/*
 * Stores, loads and exports a client's dated training events. Common fields live on
 * WorkoutEventData, and each subclass packs its own fields into one '§'-separated text via ToData
 * and reads them back via FromData. Save writes everything into a WorkoutEventDataDb row. Load
 * selects rows by customer, and by day when a date is given, then CreateEventData picks the
 * subclass from the stored EventType number. The loaded object keeps its row in _dbData, so a
 * later Save or Delete acts on that same row. ToXml writes the shared elements and then asks the
 * subclass for its details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Workout.Scheduling
{
    /// <summary>
    /// One dated training event of a client; type-specific fields are packed into the Data string
    /// by ToData and unpacked by FromData.
    /// </summary>
    public abstract class WorkoutEventData
    {
        /// <summary>
        /// Null until the object is loaded or saved once. Save checks it to choose between
        /// inserting a fresh row and replacing the existing one.
        /// </summary>
        private WorkoutEventDataDb _dbData;
        /// <summary>
        /// Only the cardio subclass reads and writes this, as field 4 of its packed data; the other
        /// subclasses leave it untouched.
        /// </summary>
        public string Other { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// Stored in an integer column; CreateNew starts new events at 1.
        /// </summary>
        public int Intensity { get; set; }
        /// <summary>
        /// Save writes an empty string in place of null.
        /// </summary>
        public string Method { get; set; }
        public string Description { get; set; }
        public WorkoutEventDataType EventType { get; set; }
        /// <summary>
        /// Day-based loads and deletes compare only the date part, so the time of day does not
        /// decide which day an event belongs to.
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Used as the title element of the XML export; each subclass supplies a fixed or
        /// type-dependent text.
        /// </summary>
        public abstract string Title { get; }

        #region Sub-Types

        /// <summary>
        /// These numbers are stored in the EventType column, so existing values must not be
        /// renumbered.
        /// </summary>
        public enum WorkoutEventDataType
        {
            Undefined = 0,
            Cardio = 1,
            Strength = 2,
            Reha = 3,
            Mannschaftstraining=4,
            FunctionalTraining = 5
        }

        #endregion

        protected WorkoutEventData()
        {
        }

        /// <summary>
        /// Calls the abstract FromData before the subclass constructor body runs, so subclass
        /// defaults set in a parameterless constructor do not apply here.
        /// </summary>
        protected WorkoutEventData(string data)
        {
            FromData(data);
        }

        /// <summary>
        /// A loaded event deletes its old row and inserts the same object again, so it keeps its
        /// EventId; a new event gets a fresh id.
        /// </summary>
        public void Save(int session, Customer customer)
        {
            // For a new event, EventId comes from its own CreateId call rather than from the Id
            // property.
            if (_dbData == null)
                _dbData = new WorkoutEventDataDb
                              {
                                  EventId = ApplicationHelperTools.CreateId()
                              };
            else
            {
                // Needs _dbData from a previous Load or Save; Delete(session) removes that exact
                // row.
                this.Delete(session);
            }

            // The row is linked by the customer's internal id, which is also the key the Load and
            // Delete filters use.
            _dbData.CustomerId = customer.Internal.InternalId;
            _dbData.EventDate = Date;
            // The subclass packs its type-specific fields here, so the Data column only makes
            // sense together with the EventType written next.
            _dbData.Data = ToData();
            _dbData.EventType = (int) EventType;
            _dbData.Method = Method ?? string.Empty;
            _dbData.Intensity = Intensity;
            _dbData.Description = Description;

            // Insert follows the delete of the old row within the same session, so one call leaves
            // a single row for this EventId.
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, _dbData);
        }
        /// <summary>
        /// Removes all Events for given SpecifiedDate
        /// </summary>
        /// <param name="session"></param>
        /// <param name="customer"></param>
        /// <param name="date"></param>
        public static void Delete(int session,Customer customer, DateTime date)
        {
            // date.Date drops the time, and ConvertDate turns it into the data layer's date
            // literal. Every event type that customer has on that day is removed, not only one
            // object's row.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (WorkoutEventDataDb),
                                                                      string.Format("CustomerId='{0}' AND EventDate={1}",
                                                                                    EscapeSqlValue(customer.Internal.InternalId),
                                                                                    EvmeVioApplication.Instance.Datalayer.ConvertDate(date.Date)));
        }

        public void Delete(int session)
        {
            // Acts on the row kept in _dbData, so it needs a prior Load or Save.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, _dbData);
        }

        #region Static-Methods

        public static WorkoutEventData Load(int session, Customer customer ,DateTime date)
        {
            // Quotes in the customer id are doubled before being placed in the filter, the same
            // way Block escapes its ids.
            string sql = string.Format("CustomerId='{0}' AND EventDate={1}", EscapeSqlValue(customer.Internal.InternalId),
                                        EvmeVioApplication.Instance.Datalayer.ConvertDate(date.Date));
            AbstractDataObject[] eventDataObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                typeof(WorkoutEventDataDb), sql);

            // No match returns null rather than an empty result, so callers must check for null.
            if (eventDataObjects == null || eventDataObjects.Length==0)
                return null;

            WorkoutEventData result;

            // Only the first event of the day is returned even if more rows match.
            if (CreateEventData(eventDataObjects.Cast<WorkoutEventDataDb>().First(), out result))
                return result;

            // Reached when the first row's EventType is Undefined or a number the enum does not
            // name.
            return null;
        }
        /// <summary>
        /// Loads all Events from Database giving a customer. No dependency of timeperiod
        /// </summary>
        /// <param name="customer"></param>
        /// <returns></returns>
        public static WorkoutEventData[] Load(Customer customer)
        {
            // Filters only by customer, so events of every date and type are returned.
            string sql = string.Format("CustomerId='{0}'", EscapeSqlValue(customer.Internal.InternalId));
            AbstractDataObject[] eventDataObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                typeof (WorkoutEventDataDb), sql);

            // Unlike the dated Load, this returns an empty array and never null.
            if (eventDataObjects == null || eventDataObjects.Length == 0)
                return new WorkoutEventData[0];

            var l = new List<WorkoutEventData>();

            foreach (var o in eventDataObjects.Cast<WorkoutEventDataDb>())
            {
                WorkoutEventData r;
                // Rows with an unknown EventType are skipped instead of failing the whole load.
                if (CreateEventData(o, out r))
                    l.Add(r);
            }

            return l.ToArray();
        }

        /// <summary>
        /// Doubles each single quote, e.g. O'Neil becomes O''Neil, so the value stays inside its
        /// quoted filter literal.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static bool CreateEventData(WorkoutEventDataDb eventData, out WorkoutEventData load)
        {
            // Maps the stored number back to the enum. Undefined (0) and unknown numbers fall
            // through to the false result.
            switch ((WorkoutEventDataType) eventData.EventType)
            {
                case WorkoutEventDataType.Cardio:
                    // The data constructor runs FromData first, and the initializer then sets the
                    // common fields from the row. Keeping _dbData lets a later Save replace this
                    // row instead of adding a copy.
                    load = new CardioWorkoutEventData(eventData.Data)
                               {
                                   Intensity = eventData.Intensity,
                                   Method = eventData.Method,
                                   Date = eventData.EventDate,
                                   Id = eventData.EventId,
                                   Description = eventData.Description,
                                   EventType = (WorkoutEventDataType) eventData.EventType,
                                   _dbData = eventData
                               };
                    return true;
                case WorkoutEventDataType.Strength:
                    load = new StrengthWorkoutEventData(eventData.Data)
                               {
                                   Intensity = eventData.Intensity,
                                   Method = eventData.Method,
                                   Date = eventData.EventDate,
                                   Id = eventData.EventId,
                                   Description = eventData.Description,
                                   EventType = (WorkoutEventDataType) eventData.EventType,
                                   _dbData = eventData
                               };
                    return true;
                case WorkoutEventDataType.Reha:
                // All three share DefaultWorkoutEventData; only its Title differs, chosen from
                // EventType.
                case WorkoutEventDataType.Mannschaftstraining:
                case WorkoutEventDataType.FunctionalTraining:
                    load = new DefaultWorkoutEventData(eventData.Data)
                               {
                                   Intensity = eventData.Intensity,
                                   Method = eventData.Method,
                                   Date = eventData.EventDate,
                                   Id = eventData.EventId,
                                   Description = eventData.Description,
                                   EventType = (WorkoutEventDataType) eventData.EventType,
                                   _dbData = eventData
                               };
                    return true;
            }
            // The out value is null here, and callers treat a false result as a row to skip.
            load = null;
            return false;
        }

        /// <summary>
        /// New events start with intensity 1 and empty strings; unknown types fall back to the
        /// default event class.
        /// </summary>
        public static WorkoutEventData CreateNew(WorkoutEventDataType eventDataType, DateTime eventDate)
        {
            // Undefined and any unnamed value take the default branch, so they become
            // DefaultWorkoutEventData with the title "undefined".
            switch (eventDataType)
            {
                case WorkoutEventDataType.Cardio:
                    return new CardioWorkoutEventData
                               {
                                   Intensity = 1,
                                   Method = string.Empty,
                                   Date = eventDate,
                                   Id = ApplicationHelperTools.CreateId(),
                                   EventType = eventDataType,
                                   Description = string.Empty
                               };
                case WorkoutEventDataType.Strength:
                    return new StrengthWorkoutEventData
                               {
                                   Intensity = 1,
                                   Method = string.Empty,
                                   Description = string.Empty,
                                   Date = eventDate,
                                   Id = ApplicationHelperTools.CreateId(),
                                   EventType = eventDataType
                               };
                default:
                    return new DefaultWorkoutEventData
                               {
                                   Intensity = 1,
                                   Method = string.Empty,
                                   Description = string.Empty,
                                   Date = eventDate,
                                   Id = ApplicationHelperTools.CreateId(),
                                   EventType = eventDataType
                               };
            }
        }

        #endregion

        protected abstract void FromData(string data);

        protected abstract string ToData();

        public void ToXml(XmlTextWriter xw)
        {
            // Produces one event element holding date and type attributes, then title, method,
            // intensity, description and the subclass details, in that order.
            xw.WriteStartElement("event");
            // Uses the current culture's short date format, so the exported text differs by
            // locale.
            xw.WriteAttributeString("date", Date.ToShortDateString());
            xw.WriteAttributeString("type", EventType.ToString());

            // Null texts become empty elements, so every event always has the same child elements.
            xw.WriteElementString("title", Title??string.Empty);
            xw.WriteElementString("method", Method??string.Empty);
            xw.WriteElementString("intensity",Intensity.ToString());
            // Each description line becomes its own <line> element; a "\r\n" line break leaves a
            // trailing '\r' on each line.
            string[] lines = (Description ?? string.Empty).Split("\n".ToCharArray());
            xw.WriteStartElement("description");
            foreach (string line in lines)
            {
                // E.g. "warm up\ncool down" yields two line elements inside description; an empty
                // description yields one empty line.
                xw.WriteElementString("line",line);
            }

            xw.WriteEndElement();
            // Subclass elements are written before the event element is closed, so they sit inside
            // it.
            WriteDetailsToXml(xw);
            
            xw.WriteEndElement();
        }

        public abstract void WriteDetailsToXml(XmlTextWriter xw);
    }

    /// <summary>
    /// Endurance event; its packed data carries sport, pulse zone, two indexes, an amount with
    /// unit, and lower and upper pulse bounds.
    /// </summary>
    public class CardioWorkoutEventData : WorkoutEventData
    {
        public string Sport { get; set; }
        public string PulseArea { get; set; }
        public int PulseAreaIndex { get; set; }
        public int PulseAreaSportIndex { get; set; }
        public string OtherUnit { get; set; }
        public double PulseLower { get; set; }
        public double PulseUpper { get; set; }

        public CardioWorkoutEventData()
        {
            // -1 marks an index that has not been chosen; only events from CreateNew get it.
            PulseAreaIndex = -1;
            PulseAreaSportIndex = -1;
        }

        /// <summary>
        /// Properties come from FromData via the base constructor. When the data is empty or has
        /// the wrong field count, the two indexes stay 0 instead of -1.
        /// </summary>
        public CardioWorkoutEventData(string data)
            : base(data)
        {
        }

        public override string Title
        {
            get { return "Ausdauer"; }
        }

        /// <summary>
        /// Expects exactly 8 '§'-separated fields; any other count leaves the properties unchanged.
        /// Fields 2 and 3 must be integers or parsing throws.
        /// </summary>
        protected override void FromData(string data)
        {
            if (string.IsNullOrEmpty(data))
                return;

            // A '§' typed into any text field adds extra fields, and the length check below then
            // drops the whole record.
            string[] g = data.Split("§".ToCharArray());
            if (g.Length != 8)
                return;


            Sport = g[0];
            PulseArea = g[1];
            PulseAreaIndex = int.Parse(g[2]);
            PulseAreaSportIndex = int.Parse(g[3]);
            // Other is the amount, e.g. "30"; OtherUnit holds its unit, e.g. "min".
            Other = g[4];
            OtherUnit = g[5];
            // Pulse bounds default to 0 when their field does not parse.
            PulseLower = PulseUpper = 0;
            double d;
            if (double.TryParse(g[6],out d))
            {
                PulseLower = d;
            }

            if (double.TryParse(g[7], out d))
            {
                PulseUpper = d;
            }
        }

        protected override string ToData()
        {
            // Numbers are formatted with the current culture; a decimal comma read back under
            // another culture can parse differently.
            return string.Format("{0}§{1}§{2}§{3}§{4}§{5}§{6}§{7}", Sport ?? string.Empty, PulseArea ?? string.Empty, PulseAreaIndex,
                                 PulseAreaSportIndex, Other ?? string.Empty, OtherUnit ?? string.Empty,PulseLower,PulseUpper);
        }

        public override void WriteDetailsToXml(XmlTextWriter xw)
        {
            // Joins amount and unit with a space, e.g. "30 min"; a null amount gives " min".
            xw.WriteElementString("other", string.Format("{0} {1}", Other ?? string.Empty, OtherUnit));
            xw.WriteElementString("sport",Sport??string.Empty);
            xw.WriteElementString("PulseArea", PulseArea ?? string.Empty);
            // The load element repeats the pulse zone text.
            xw.WriteElementString("load", PulseArea ?? string.Empty);
            xw.WriteElementString("unit", OtherUnit ?? string.Empty);
        }
    }

    /// <summary>
    /// Strength event; its packed data carries sport, percent text and value, repetitions, sets and
    /// pause.
    /// </summary>
    public class StrengthWorkoutEventData : WorkoutEventData
    {
        public string Sport { get; set; }
        public string Percent { get; set; }
        public double PercentValue { get; set; }
        public string Repetitions { get; set; }
        public string Sets { get; set; }
        public string Pause { get; set; }

        public StrengthWorkoutEventData()
        {
            // -1 marks a percent value that was not derived; TryGetPercentValue also uses -1 for
            // unparseable text.
            PercentValue = -1;
        }

        /// <summary>
        /// When the data is empty or not six fields, PercentValue stays 0, not -1 as in the
        /// parameterless constructor.
        /// </summary>
        public StrengthWorkoutEventData(string data)
            : base(data)
        {
        }

        public override string Title
        {
            get { return "Kraft"; }
        }

        /// <summary>
        /// Expects exactly 6 fields; PercentValue uses double.Parse and throws on non-numeric text.
        /// </summary>
        protected override void FromData(string data)
        {
            if (string.IsNullOrEmpty(data))
                return;

            string[] g = data.Split("§".ToCharArray());
            if (g.Length != 6)
                return;


            Sport = g[0];
            Percent = g[1];
            // The value is parsed with the current culture, matching how ToData formats it.
            PercentValue = double.Parse(g[2]);
            Repetitions = g[3];
            Sets = g[4];
            Pause = g[5];


        }

        protected override string ToData()
        {
            // E.g. "Bankdrücken", "75 %", 75, "10", "3", "60s" gives "Bankdrücken§75
            // %§75§10§3§60s", which FromData splits back into six fields.
            return string.Format("{0}§{1}§{2}§{3}§{4}§{5}", Sport ?? string.Empty, Percent ?? string.Empty, PercentValue,
                                 Repetitions ?? string.Empty, Sets ?? string.Empty, Pause ?? string.Empty);
        }
        public override void WriteDetailsToXml(XmlTextWriter xw)
        {
            xw.WriteElementString("sport", Sport ?? string.Empty);
            xw.WriteElementString("load", Percent??string.Empty);
            // E.g. repetitions 10, sets 3 and pause 60s give "W: 10, S: 3, P: 60s".
            xw.WriteElementString("other",string.Format("W: {0}, S: {1}, P: {2}",Repetitions??string.Empty,Sets??string.Empty,Pause??string.Empty));
        }
        /// <summary>
        /// Derives PercentValue from the Percent text, e.g. " 75 % " gives 75; unparseable text
        /// gives -1.
        /// </summary>
        public void TryGetPercentValue()
        {
            double percent;
            // Removes every '%' and surrounding spaces before parsing, so "80%" and " 80 % " both
            // give 80.
            if (double.TryParse((Percent ?? string.Empty).Replace("%", string.Empty).Trim(), out percent))
            {
                PercentValue = percent;
            }
            else
            {
                PercentValue = -1;
            }
        }
    }

    /// <summary>
    /// Used for rehab, team and functional training, which store only sport and load.
    /// </summary>
    public class DefaultWorkoutEventData : WorkoutEventData
    {
        public string Sport { get; set; }
        public string Load { get; set; }

        public DefaultWorkoutEventData()
        {
        }

        public DefaultWorkoutEventData(string data) : base(data)
        {
        }

        public override string Title
        {
            get
            {
                return GetTitleByType();
            }
        }

        private string GetTitleByType()
        {
            // Also returns "undefined" if EventType was set to Cardio or Strength on this class.
            switch (EventType)
            {
                case WorkoutEventDataType.Reha:
                    return "Reha";
                case WorkoutEventDataType.FunctionalTraining:
                    return "Functional Training";
                case WorkoutEventDataType.Mannschaftstraining:
                    return "Mannschaftstraining";
                default:
                    return "undefined";
            }
        }

        /// <summary>
        /// Expects exactly 2 fields, Sport and Load; any other count leaves both unchanged.
        /// </summary>
        protected override void FromData(string data)
        {
            if (string.IsNullOrEmpty(data))
                return;
            // E.g. "Rudern§leicht" gives Sport "Rudern" and Load "leicht"; a '§' inside either
            // value makes three fields and nothing is set.
            string[] g = data.Split("§".ToCharArray());
            if (g.Length != 2)
                return;


            Sport = g[0];
            Load = g[1];
        }

        protected override string ToData()
        {
            // Null values are written as empty fields, so the text always has 2 fields.
            return string.Format("{0}§{1}", Sport, Load);
        }
        public override void WriteDetailsToXml(XmlTextWriter xw)
        {
            xw.WriteElementString("sport", Sport ?? string.Empty);
            xw.WriteElementString("load",Load??string.Empty);
            // Writes an empty other element so the export has the same elements as the other event
            // types.
            xw.WriteElementString("other",string.Empty);
        }
    }
    /// <summary>
    /// One row per event. EventType holds the enum number and Data the subclass's '§'-packed text,
    /// and both are needed to rebuild the object.
    /// </summary>
    [DataTable("WorkoutEventData")]
    public class WorkoutEventDataDb : AbstractDataObject
    {
        /// <summary>
        /// Matches the customer's internal id; all loads and day deletes filter on this column.
        /// </summary>
        [DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
        public string CustomerId;

        [DataField("EventData", false, DataFieldTypes.Text)]
        public string Data;

        [DataField("Description", false, DataFieldTypes.Text)]
        public string Description;

        /// <summary>
        /// Indexed because events are looked up per customer and date.
        /// </summary>
        [DataField("EventDate", false, DataFieldTypes.Date)]
        [DataFieldIndex(false)]
        public DateTime EventDate;

        /// <summary>
        /// Row key for the single-event Delete and for Save's replace step.
        /// </summary>
        [DataField("EventId", false, DataFieldTypes.VarChar, 36)]
        public string EventId;

        [DataField("EventType", false, DataFieldTypes.Integer)]
        public int EventType;

        [DataField("Intensity", false, DataFieldTypes.Integer)]
        public int Intensity;

        [DataField("EventMethod", false, DataFieldTypes.Text)]
        public string Method;
    }
}

/*
 * Describes a recurrence template that is stored as one row of the IterationTemplate table. Each
 * public field is mapped to a column by its DataField attribute, and the enum-typed properties
 * read and write the integer columns behind them. Days presents the semicolon-separated DaysValues
 * text as an observable list of integers and writes every change back to the text. EndDate stores
 * DateTime.MinValue as the SQL minimum date so that the column always holds a value SQL Server
 * datetime accepts. UpdateDb updates the row when DBId is positive and inserts it otherwise.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SqlTypes;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Calendar
{
    [DataTable("IterationTemplate")]
    public class CustomIterationTemplate : AbstractDataObject
    {
        /// <summary>
        /// Cache for Days; stays null until the first read of Days parses DaysValues.
        /// </summary>
        private ObservableCollection<int> _days;

        #region Public Variable

        [DataField("IterationTemplateId", false, DataFieldTypes.VarChar, 36)]
        public string IterationTemplateId;

        [DataField("IterationType", false, DataFieldTypes.Integer)]
        public int IterationTypeValue;

        [DataField("Interruption", false, DataFieldTypes.Integer)]
        public int Interruption = 0;

        [DataField("IterationSequenceValue", false, DataFieldTypes.Integer)]
        public int IterationSequenceValue;

        /// <summary>
        /// Holds integers joined by semicolons, such as "1;15" for days 1 and 15.
        /// </summary>
        [DataField("Days", false, DataFieldTypes.Text)]
        public string DaysValues = string.Empty;

        [DataField("WorkDays", false, DataFieldTypes.Integer)]
        public int WorkDaysValue;

        [DataField("Month", false, DataFieldTypes.Integer)]
        public int Month = 0;

        [DataField("UseSequence", false, DataFieldTypes.Boolean)]
        public bool UseSequence;

        /// <summary>
        /// Written through EndDate, this field never holds DateTime.MinValue; it defaults to the
        /// SQL minimum date.
        /// </summary>
        [DataField("EndDate", false, DataFieldTypes.Date)]
        public DateTime _endDate = SqlMinDate;
        #endregion

        #region Constructor

        public CustomIterationTemplate()
        {
            // Each new template gets a fresh GUID string, which is 36 characters long in the
            // default format and fits the VarChar(36) column.
            IterationTemplateId = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// SqlDateTime.MinValue is the smallest value SQL Server datetime accepts, which is later
        /// than DateTime.MinValue.
        /// </summary>
        private static DateTime SqlMinDate
        {
            get
            {
                var dt = System.Data.SqlTypes.SqlDateTime.MinValue;
                return dt.Value;
            }
        }

        #endregion

        public IterationType IterationType
        {
            get { return (IterationType)IterationTypeValue; }
            set { IterationTypeValue = (int)value; }
        }

        public IterationSequence IterationSequence
        {
            get { return (IterationSequence)IterationSequenceValue; }
            set { IterationSequenceValue = (int)value; }
        }

        /// <summary>
        /// Parsing happens only once: "3;x;7" gives [3, 7] because pieces that are not numbers are
        /// skipped. Later direct edits to DaysValues are not seen. The handler is attached after
        /// filling, so the initial adds do not rewrite DaysValues.
        /// </summary>
        public ObservableCollection<int> Days
        {
            get
            {
                if (_days == null)
                {
                    _days = new ObservableCollection<int>();

                    foreach (var s in DaysValues.Split(';'))
                    {
                        int i;
                        if (int.TryParse(s, out i))
                            _days.Add(i);
                    }

                    _days.CollectionChanged += DaysCollectionChanged;
                }

                return _days;
            }
        }

        public WorkDay WorkDays
        {
            get { return (WorkDay) WorkDaysValue; }
            set { WorkDaysValue = (int) value; }
        }

        /// <summary>
        /// Decodes the WorkDays flags in order from Monday to Sunday, so Monday|Friday gives
        /// [Monday, Friday]; each call builds a new list.
        /// </summary>
        public System.Collections.Generic.IEnumerable<DayOfWeek> DaysOfWeek
        {
            get
            {
                var days = new System.Collections.Generic.List<DayOfWeek>();

                if((WorkDays & WorkDay.Monday) == WorkDay.Monday)
                    days.Add(DayOfWeek.Monday);
                
                if((WorkDays & WorkDay.Tuesday) == WorkDay.Tuesday)
                    days.Add(DayOfWeek.Tuesday);
                
                if((WorkDays & WorkDay.Wednesday) == WorkDay.Wednesday)
                    days.Add(DayOfWeek.Wednesday);
                
                if((WorkDays & WorkDay.Thursday) == WorkDay.Thursday)
                    days.Add(DayOfWeek.Thursday);
                
                if((WorkDays & WorkDay.Friday) == WorkDay.Friday)
                    days.Add(DayOfWeek.Friday);
                
                if((WorkDays & WorkDay.Saturday) == WorkDay.Saturday)
                    days.Add(DayOfWeek.Saturday);
                
                if((WorkDays & WorkDay.Sunday) == WorkDay.Sunday)
                    days.Add(DayOfWeek.Sunday);

                return days;
            }
        }

        /// <summary>
        /// DateTime.MinValue round-trips: setting it stores the SQL minimum date, and reading that
        /// value back returns DateTime.MinValue.
        /// </summary>
        public DateTime EndDate
        {
            get { return GetDateTime(_endDate); }
            set { SetDateTime(ref _endDate, value); }
        }
        #region Method

        /// <summary>
        /// The copy gets a new IterationTemplateId from the constructor and DBId -1, so UpdateDb
        /// inserts it as a new row. It copies DaysValues but not the parsed Days cache, so the copy
        /// parses its own list on first access.
        /// </summary>
        internal CustomIterationTemplate Clone()
        {
            return new CustomIterationTemplate()
            {
                Interruption = this.Interruption,
                IterationSequence = this.IterationSequence,
                IterationSequenceValue = this.IterationSequenceValue,
                IterationType = this.IterationType,
                IterationTypeValue = this.IterationTypeValue,
                LastChange = this.LastChange,
                LastSync = this.LastSync,
                LocationId = this.LocationId,
                Month = this.Month,
                State = this.State,
                UseSequence = this.UseSequence,
                Version = this.Version,
                WorkDays = this.WorkDays,
                WorkDaysValue = this.WorkDaysValue,
                ChangedBy = this.ChangedBy,
                Created = this.Created,
                CreatedBy = this.CreatedBy,
                DaysValues = this.DaysValues,
                EndDate = this.EndDate,
                DBId = -1
            };
        }

        /// <summary>
        /// DBId greater than zero marks a row that is already stored; the caller's session key is
        /// passed through to the data layer.
        /// </summary>
        internal void UpdateDb(int sessionKey)
        {
            if (DBId > 0)
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionKey, true, this);
            else
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionKey, this);
        }

        private static DateTime GetDateTime(DateTime field)
        {
            if (field == SqlMinDate)
                return DateTime.MinValue;
            else
                return field;
        }

        private static void SetDateTime(ref DateTime field, DateTime value)
        {
            field = (value == DateTime.MinValue) ? SqlMinDate : value;
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Rebuilds DaysValues from the whole collection on any change, so [1, 15] becomes "1;15"
        /// and an empty list becomes an empty string. Days returns the existing cache here and does
        /// not re-parse.
        /// </summary>
        void DaysCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            DaysValues = string.Empty;

            foreach (var d in Days)
            {
                if (!string.IsNullOrEmpty(DaysValues))
                    DaysValues += ";";

                DaysValues += d.ToString();
            }
        }
        #endregion
    }
}

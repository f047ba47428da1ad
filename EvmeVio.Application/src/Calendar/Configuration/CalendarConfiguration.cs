/*
 * Defines the XML-serialized calendar settings: the root CalendarConfiguration with its working
 * hours, flags and user ids, plus the WorkingHours, ModifiedDuration, DayScheduleType and Daytime
 * types that describe parts of a calendar setup. Several types keep a richer in-memory value
 * (Color, TimeSpan) behind an ignored property and expose a plain string or number property for
 * XmlSerializer to read and write. CalendarConfiguration round-trips through FromXml and ToXml
 * using one shared serializer. Its parameterless constructor supplies the defaults that remain
 * when attributes are missing from the XML.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;
using EvmeVio.Application.Globalization;
using System.Configuration;

namespace EvmeVio.Application.Calendar.Configuration
{
    [XmlRoot("EvmeVioCalendarConfig")]
    public class CalendarConfiguration
    {
        #region Private mermber variables

        /// <summary>
        /// Starts as an empty array rather than null so the WorkingHours getter can test Length; an
        /// empty array is the signal to fill in the weekly defaults.
        /// </summary>
        private WorkingHours[] _workingHours = new WorkingHours[0];

        #endregion Private mermber variables

        #region Public properties

        [XmlAttribute("DefaultView")]
        public DefaultCalendarView DefaultView { get; set; } = DefaultCalendarView.Week;

        [XmlArray("WorkingHours")]
        [XmlArrayItem("WorkingHour")]
        public WorkingHours[] WorkingHours
        {
            // Filling is lazy and is stored, so any read of this property turns an empty
            // configuration into the seven default days. That includes XmlSerializer reading it in
            // ToXml, so those days are then written out.
            get
            {
                if (_workingHours.Length == 0)
                    FillDefaultWorkingHours();

                return _workingHours;
            }
            set
            {
                // Assigning an empty array does not last: the next read replaces it with the
                // defaults.
                _workingHours = value;
            }
        }

        [XmlArray("ExtendedCalendarUserIDs")]
        [XmlArrayItem("User")]
        public string[] ExtendedCalendarUserIds { get; set; }

        [XmlIgnore]
        public CalendarDefaultConfiguration DefaultConfig { get; private set; }

        [XmlAttribute("EditingMode")]
        public EditingMode EditingMode { get; set; }

        [XmlAttribute("NotifyParticipant")]
        public NotifyParticipant NotifyParticipant { get; set; }

        [Obsolete]
        [XmlAttribute("DateSelectionType")]
        public DateSelectionType DateSelectionType { get; set; }

        [XmlAttribute("UseAppointmentAllocationWindow")]
        public bool UseAppointmentAllocationWindow { get; set; }

        [XmlAttribute("UseWorkShifts")]
        public bool UseWorkShifts { get; set; }

        [XmlAttribute("ShowWorkShiftsInOrganisation")]
        public bool ShowWorkShiftsInOrganisation { get; set; }

        [XmlAttribute("UseResources")]
        public bool UseResources { get; set; }

        [XmlAttribute("ShowResourceCompactView")]
        public bool ShowResourceCompactView { get; set; }

        [XmlAttribute("IsWeekStartOnSunday")]
        public bool IsWeekStartOnSunday { get; set; }

        /// <summary>
        /// The XML attribute is named FilterByLocaton, unlike the property, and stored XML is
        /// matched by that attribute name.
        /// </summary>
        [XmlAttribute("FilterByLocaton")]
        public bool FilterByLocation { get; set; }

        #endregion Public properties

        #region Constrcutor
        /// <summary>
        /// Built once and shared by FromXml and ToXml, since creating an XmlSerializer for a type
        /// is costly.
        /// </summary>
        private static readonly XmlSerializer _xs = new XmlSerializer(typeof(CalendarConfiguration));

        /// <summary>
        /// XmlSerializer also calls this constructor when deserializing, so these values are the
        /// defaults for any attribute the XML omits. Flags not set here, such as UseWorkShifts or
        /// IsWeekStartOnSunday, default to false.
        /// </summary>
        public CalendarConfiguration()
        {
            ExtendedCalendarUserIds = new string[0];
            EditingMode = EditingMode.Basic;
            NotifyParticipant = NotifyParticipant.Question;
            DateSelectionType = DateSelectionType.Panel;
            DefaultView = DefaultCalendarView.Week;

            UseAppointmentAllocationWindow = true;
            UseResources = false;

            // Read from the application's "calendar" configuration section on every construction;
            // the result is null if that section is absent or is not a
            // CalendarDefaultConfiguration.
            DefaultConfig = ConfigurationManager.GetSection("calendar") as CalendarDefaultConfiguration;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// A null or empty string yields a fresh default instance instead of an error. Otherwise,
        /// malformed XML or a root element other than EvmeVioCalendarConfig makes Deserialize throw
        /// InvalidOperationException.
        /// </summary>
        public static CalendarConfiguration FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return new CalendarConfiguration();

            return _xs.Deserialize(new StringReader(xml)) as CalendarConfiguration;
        }

        /// <summary>
        /// Because the target is a StringWriter, the XML declaration states utf-16 encoding; the
        /// text is kept as a string and can be passed back to FromXml.
        /// </summary>
        public string ToXml()
        {
            using (var writer = new StringWriter())
            {
                writer.NewLine = Environment.NewLine;

                _xs.Serialize(writer, this);

                return writer.ToString();
            }
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Monday to Friday run 09:00 to 22:00 and Saturday and Sunday 09:00 to 23:00. Every entry
        /// uses 1 January 1900 as its date, so entries differ only in time of day.
        /// </summary>
        private void FillDefaultWorkingHours()
        {
            _workingHours = new WorkingHours[]
            {
                new WorkingHours { Day = DayOfWeek.Monday, Opening = new DateTime(1900, 1, 1, 9, 0, 0), Closing = new DateTime(1900, 1, 1, 22, 0, 0) },
                new WorkingHours { Day = DayOfWeek.Tuesday, Opening = new DateTime(1900, 1, 1, 9, 0, 0), Closing = new DateTime(1900, 1, 1, 22, 0, 0) },
                new WorkingHours { Day = DayOfWeek.Wednesday, Opening = new DateTime(1900, 1, 1, 9, 0, 0), Closing = new DateTime(1900, 1, 1, 22, 0, 0) },
                new WorkingHours { Day = DayOfWeek.Thursday, Opening = new DateTime(1900, 1, 1, 9, 0, 0), Closing = new DateTime(1900, 1, 1, 22, 0, 0) },
                new WorkingHours { Day = DayOfWeek.Friday, Opening = new DateTime(1900, 1, 1, 9, 0, 0), Closing = new DateTime(1900, 1, 1, 22, 0, 0) },
                new WorkingHours { Day = DayOfWeek.Saturday, Opening = new DateTime(1900, 1, 1, 9, 0, 0), Closing = new DateTime(1900, 1, 1, 23, 0, 0) },
                new WorkingHours { Day = DayOfWeek.Sunday, Opening = new DateTime(1900, 1, 1, 9, 0, 0), Closing = new DateTime(1900, 1, 1, 23, 0, 0) }
            };
        }
        #endregion Private methods

     
    }

    /// <summary>
    /// One day's opening and closing times; the day is written as an attribute and the two times as
    /// child elements in XML date-time form.
    /// </summary>
    public class WorkingHours
    {
        #region Public properties 

        [XmlAttribute("Day")]
        public DayOfWeek Day { get; set; }

        [XmlElement("Opening")]
        public DateTime Opening { get; set; }

        [XmlElement("Closing")]
        public DateTime Closing { get; set; }
        
        #endregion Public properties
    }

    /// <summary>
    /// A duration tied to a category id, defaulting to one hour when no Duration attribute is
    /// present.
    /// </summary>
    public class ModifiedDuration
    {
        #region Private member variables

        private TimeSpan _duration = new TimeSpan(1, 0, 0);

        #endregion Private member variables

        #region Public properties

        [XmlAttribute("CategoryId")]
        public string CategoryId { get; set; }

        [XmlIgnore]
        public TimeSpan Duration
        {
            get
            {
                return _duration;
            }
            set
            {
                _duration = value;
            }
        }

        /// <summary>
        /// The serialized form of Duration as a tick count: the one-hour default is written as
        /// 36000000000, since one tick is 100 nanoseconds.
        /// </summary>
        [XmlAttribute("Duration")]
        public long DurationTicks
        {
            get
            {
                return _duration.Ticks;
            }
            set
            {
                _duration = new TimeSpan(value);
            }
        }

        #endregion Public properties
    }

    public class DayScheduleType
    {
        #region Public properties


        /// <summary>
        /// Known Id values; being static they are not written by XmlSerializer, and DisplayText
        /// compares Id against AbsentId and PresentId.
        /// </summary>
        public static string PresentId = "present";
        public static string AbsentId = "absent";
        public static string SickId = "sick";
        public static string VacationId = "vacation";
        public static string ExcemptedId = "excempted";

        #endregion

        #region Private member variables

        private Color _color = Color.White;

        #endregion Private member variables

        #region Constructor
        /// <summary>
        /// AllowAppointments starts true so a type read from XML without that attribute still
        /// allows appointments; ShowInDefaultView starts false.
        /// </summary>
        public DayScheduleType()
        {
            AllowAppointments = true;
        }
        #endregion Constructor

        #region Public properties

        [XmlAttribute("Id")]
        public string Id { get; set; }

        [XmlIgnore]
        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        /// <summary>
        /// The serialized form of Color: named colors are written by name (White as "White") and
        /// others as #RRGGBB. For example, red 255, green 0, blue 0 becomes "#FF0000"; the alpha
        /// channel is not kept.
        /// </summary>
        [XmlAttribute("Color")]
        public string HtmlColor
        {
            get
            {
                return ColorTranslator.ToHtml(_color);
            }
            set
            {
                _color = ColorTranslator.FromHtml(value);
            }
        }

        [XmlAttribute("AllowAppointments")]
        public bool AllowAppointments { get; set; }

        [XmlAttribute("ShowInDefaultView")]
        public bool ShowInDefaultView { get; set; }

        /// <summary>
        /// Has no setter, so XmlSerializer does not write it. The lookup key is
        /// HomeControl.Calendar. followed by Id, but with UseWorkShifts on, absent and present get
        /// a WorkShiftMode suffix. Id absent then gives HomeControl.Calendar.absentWorkShiftMode,
        /// while Id sick always gives HomeControl.Calendar.sick.
        /// </summary>
        public string DisplayText
        {
            get
            {
                // Without a globalization manager the label is empty; EvmeVioApplication.Instance
                // is still assumed non-null below.
                if (GlobalizationManager.Instance == null)
                    return string.Empty;

                var typeId = EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts && (this.Id == AbsentId || this.Id == PresentId) ? Id + "WorkShiftMode" : Id;

                return GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar." + typeId);

            }
        }

        #endregion
    }

    /// <summary>
    /// A named time range of the day read from string attributes; From and To are parsed copies
    /// kept in step with the strings.
    /// </summary>
    public class Daytime
    {
        #region Private member variables

        private string _beginString;
        private string _endString;

        #endregion Private member variables

        #region Public properties

        [XmlAttribute("Id")]
        public string Id { get; set; }

        [XmlAttribute("Title")]
        public string Title { get; set; }

        [XmlAttribute("FromString")]
        public string BeginString
        {
            get
            {
                return _beginString;
            }
            // Parses on every assignment, including when XmlSerializer sets the attribute, using
            // current-culture TimeSpan rules. "08:30" gives 8 hours 30 minutes, while null or
            // unparseable text gives TimeSpan.Zero and the raw string is still kept.
            set
            {
                _beginString = value;

                if (TimeSpan.TryParse(_beginString, out var resultValue))
                {
                    From = resultValue;
                }
                else
                {
                    From = TimeSpan.Zero;
                }
            }
        }

        /// <summary>
        /// Changed only through BeginString, so it stays zero until a parsable string is assigned.
        /// </summary>
        [XmlIgnore]
        public TimeSpan From { get; private set; }

        [XmlAttribute("ToString")]
        public string EndString
        {
            get
            {
                return _endString;
            }
            // Parsed the same way as BeginString, setting To to TimeSpan.Zero when the text does
            // not parse; its XML attribute is named ToString.
            set
            {
                _endString = value;

                if (TimeSpan.TryParse(_endString, out var resultValue))
                {
                    To = resultValue;
                }
                else
                {
                    To = TimeSpan.Zero;
                }
            }
        }

        [XmlIgnore]
        public TimeSpan To { get; private set; }

        [XmlAttribute("ImageTitle")]
        public string ImageTitle { get; set; }

        #endregion Public properties
    }
}

/*
 * Describes a customer category as an XmlSerializer data object, with attribute and element names
 * taken from the Xml attributes and field initializers supplying the values used when an attribute
 * is absent. Timespan kinds are stored as ints and exposed as TimeSpanType through read-only
 * XmlIgnore properties. Per-module extra values sit in repeated moduleProperty elements that
 * GetPropery reads.
 */
using System.Linq;
using EvmeVio.Application.DataObjects;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class CustomerCategory
    {
        [XmlAttribute("id")]
        public string CategoryId;

        [XmlAttribute("locked")]
        public bool Locked = true;

        [XmlElement("defaultTemplate")]
        public string DefaultTemplate;

        [XmlElement("description")]
        public string Description;

        [XmlAttribute("displayName")]
        public string DisplayName;

        [XmlAttribute("explicit")]
        public bool Explicit;

        [XmlAttribute("reCheckTimeSpanType")]
        public int ReCheckTimeSpanType;

        [XmlAttribute("timespanUntilNextReCheck")]
        public int TimeSpanUntilNextReCheck = -1;

        [XmlAttribute("timespanUntilNextWorkout")]
        public int TimeSpanUntilNextWorkout = 3;

        [XmlAttribute("workoutTimeSpanType")]
        public int WorkoutTimeSpanType;

        [XmlAttribute("showFirstCheck")]
        public bool ShowFirstCheck;

        [XmlAttribute("showReChecks")]
        public bool ShowReChecks;

        [XmlAttribute("showFirstWorkout")]
        public bool ShowFirstWorkout;

        [XmlAttribute("showWorkouts")]
        public bool ShowWorkouts;

        [XmlAttribute("showTrainingFeedbackReminder")]
        public bool ShowTrainingFeedbackReminder;

        [XmlAttribute("showBirthdays")]
        public bool ShowBirthdays = true;

        /// <summary>
        /// Each entry is written as its own moduleProperty element directly inside the category,
        /// with no wrapping container element.
        /// </summary>
        [XmlElement("moduleProperty")]
        public ModuleProperty[] Properties = {};


        [XmlAttribute("CRMProgramID")]
        public string CRMProgramID = "";


        [XmlIgnore]
        public TimeSpanType ReCheckTimeSpanMode
        {
            get
            {
                // A plain cast: an int with no matching TimeSpanType member still converts and
                // gives an unnamed enum value.
                return (TimeSpanType) ReCheckTimeSpanType;
            }
        }

        [XmlIgnore]
        public TimeSpanType WorkOutTimeSpanMode
        {
            get
            {
                return (TimeSpanType) WorkoutTimeSpanType;
            }
        }

        /// <summary>
        /// Written and read as the enum member's name.
        /// </summary>
        [XmlAttribute("StandardProfileType")]
        public StandardProfileType StandardProfileType;

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return DisplayName ?? base.ToString();
        }


        public string GetPropery(string key)
        {
            // Returns the Content of the first entry whose ModuleId equals key, or null when none
            // matches or Properties is null.
            return Properties?.Where(property => property.ModuleId == key).Select(property => property.Content).FirstOrDefault();
        }
    }
}

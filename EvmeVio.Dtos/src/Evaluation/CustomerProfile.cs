/*
 * XML-mapped customer profile with display data, check and workout reminder settings, a standard
 * profile type and module-specific properties, plus a lookup that finds a property's content by
 * module id.
 */
using System.Linq;
using System.Xml.Serialization;

namespace EvmeVio.Dtos.Evaluation
{
    public class CustomerProfile
    {
        [XmlAttribute("CRMProgramID")]
        public string CRMProgramID = "";

        [XmlAttribute("id")]
        public string CategoryId;

        [XmlElement("defaultTemplate")]
        public string DefaultTemplate;

        [XmlElement("description")]
        public string Description;

        [XmlAttribute("displayName")]
        public string DisplayName;

        [XmlAttribute("explicit")]
        public bool Explicit;

        /// <summary>
        /// Locked starts true, so a profile whose XML has no locked attribute deserializes as
        /// locked.
        /// </summary>
        [XmlAttribute("locked")]
        public bool Locked = true;

        [XmlAttribute("reCheckTimeSpanType")]
        public int ReCheckTimeSpanType;

        [XmlAttribute("showFirstCheck")]
        public bool ShowFirstCheck;

        [XmlAttribute("showFirstWorkout")]
        public bool ShowFirstWorkout;

        [XmlAttribute("showReChecks")]
        public bool ShowReChecks;

        [XmlAttribute("showTrainingFeedbackReminder")]
        public bool ShowTrainingFeedbackReminder;

        [XmlAttribute("showWorkouts")]
        public bool ShowWorkouts;

        /// <summary>
        /// Zero or more moduleProperty elements with no wrapper element. The field starts as an
        /// empty array, but it can be set to null, which GetPropery tolerates.
        /// </summary>
        [XmlElement("moduleProperty")]
        public ModuleProperty[] Properties = new ModuleProperty[0];

        /// <summary>
        /// The defaults -1 here and 3 for the workout timespan remain whenever the matching
        /// attributes are absent.
        /// </summary>
        [XmlAttribute("timespanUntilNextReCheck")]
        public int TimeSpanUntilNextReCheck = -1;

        [XmlAttribute("timespanUntilNextWorkout")]
        public int TimeSpanUntilNextWorkout = 3;

        [XmlAttribute("workoutTimeSpanType")]
        public int WorkoutTimeSpanType;

        [XmlAttribute("StandardProfileType")]
        public StandardProfileType StandardProfileType;

        /// <summary>
        /// Falls back to object.ToString, the type name, when DisplayName is null.
        /// </summary>
        public override string ToString()
        {
            return DisplayName ?? base.ToString();
        }

        /// <summary>
        /// Returns the Content of the first property whose ModuleId equals key, using ordinal,
        /// case-sensitive comparison. It returns null when Properties is null or nothing matches.
        /// With two entries for the same key, the first one wins.
        /// </summary>
        public string GetPropery(string key)
        {
            if (Properties != null)
            {
                return Properties.Where(property => property.ModuleId == key).Select(property => property.Content).FirstOrDefault();
            }
            return null;
        }
    }

    public class ModuleProperty
    {
        [XmlAttribute("moduleId")]
        public string ModuleId;

        [XmlText]
        public string Content;
    }
}

using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using System.Xml.Serialization;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// Base row for workouts. The fields map both to database columns and to XML attributes.
    /// </summary>
    public abstract class AbtractWorkoutDB : AbstractDataObject
    {
        [DataField("WorkoutId", true, DataFieldTypes.VarChar, 36)]
        [XmlAttribute("id")]
        public string Id;
        [DataField("Name", false, DataFieldTypes.VarChar, 250)]
        [XmlAttribute("name")]
        public string name;
        /// <summary>
        /// Kept for existing data and XML even though it is marked obsolete.
        /// </summary>
        [DataField("UseTrainingsaufteilung", false, DataFieldTypes.Boolean)]
        [XmlAttribute("useTrainingsaufteilung")]
        [Obsolete]
        public bool UseTrainingsaufeilung;
    }
}

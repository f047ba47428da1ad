/*
 * Stores an alert text and an info text under a string key. The DataTable and DataField attributes
 * map it to a database table, and XmlAttribute maps the two texts to XML attributes. Both texts
 * start empty rather than null.
 */
namespace EvmeVio.Application.Workout.Exercises
{
    using System;
    using System.Xml.Serialization;

    using EvmeVio.Application.Database;
    using EvmeVio.Application.Database.Attributes;

    [XmlRoot("ExerciseAdditionalData")]
    [DataTable("ExerciseAdditionalData")]
    public class ExerciseAdditionalData : AbstractDataObject
    {
        /// <summary>
        /// Key column CustomerCrossExerciseId, a VarChar of up to 74 characters, indexed under
        /// "keyindex".
        /// </summary>
        [DataField("CustomerCrossExerciseId", true, DataFieldTypes.VarChar, 74)]
        [DataFieldIndex("keyindex", true)]
        public string Id;

        [DataField("infoText", true, DataFieldTypes.Text)]
        [XmlAttribute("infoText")]
        public string InfoText = string.Empty;

        [DataField("alertText", true, DataFieldTypes.Text)]
        [XmlAttribute("alertText")]
        public string AlertText = string.Empty;

        public ExerciseAdditionalData(string alertText, string infoText)
        {
            this.AlertText = alertText;
            this.InfoText = infoText;
        }

        public ExerciseAdditionalData()
        {
        }
    }
}

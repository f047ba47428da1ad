using System.Xml.Serialization;

namespace EvmeVio.Application.Workout.Exercises
{
    /// <summary>
    ///     Should define an Element, that can hold text in exercise preview document
    /// </summary>
    public abstract class TextHolder
    {
        /// <summary>
        ///     Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        [XmlElement("text")]
        public abstract string Text { get; set; }
    }
}

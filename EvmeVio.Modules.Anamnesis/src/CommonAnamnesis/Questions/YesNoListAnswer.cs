using System.Xml.Serialization;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    /// <summary>
    /// A single item in a <see cref="YesNoListQuestion" />.
    /// </summary>
    public class YesNoListAnswer : Answer
    {
        /// <summary>
        /// Value for "No".
        /// </summary>
        [XmlAttribute("valueNo")]
        public long ValueNo;

        /// <summary>
        /// Konstruktor von YesNoListAnswer
        /// </summary>
        public YesNoListAnswer()
        {
        }

        /// <summary>
        /// Konstruktor mit parametern
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="category">Category</param>
        /// <param name="valueYes">ValueYes</param>
        /// <param name="valueNo">ValueNo</param>
        /// <param name="text">Text</param>
        /// <param name="textHeight">TextHeight</param>
        public YesNoListAnswer(string id, string category, int valueYes, int valueNo, string text, int textHeight)
            : base(id, category, valueYes, text, textHeight)
        {
            // The yes value goes to the base constructor. Only the no value is kept here, and it
            // is serialized as the "valueNo" attribute.
            this.ValueNo = valueNo;
        }
    }
}

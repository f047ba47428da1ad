/*
 * Extends the questionnaire Answer with the name of a linked ailment. XML serialization writes
 * that name as the ailmentName attribute alongside the base answer data.
 */
using System.Xml.Serialization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions.AilmentMultipleSelection
{
    /// <summary>
    /// Eine Antwort der AilmentMultipleSelection-Frage
    /// </summary>
    public class AilmentAnswer: Answer
    {
        /// <summary>
        /// Starts as an empty string, so an answer built without a name reads back as empty rather
        /// than null.
        /// </summary>
        private string _ailmentName = "";

        public AilmentAnswer()
        {
            
        }

        public AilmentAnswer(string id, string category, int value, string text, int height) : base(id, category, value, text, height)
        {
        }

        /// <summary>
        /// Runs the five-argument constructor first, then stores the name through the property.
        /// </summary>
        public AilmentAnswer(string id, string category, int value, string text, int height, string ailmentName) : this(id, category, value, text, height)
        {
            AilmentName = ailmentName;
        }

        [XmlAttribute("ailmentName")]
        public string AilmentName
        {
            get { return _ailmentName; }
            set { _ailmentName = value; }
        }

    }
}

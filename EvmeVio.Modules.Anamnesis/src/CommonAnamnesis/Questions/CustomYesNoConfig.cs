/*
 * Holds the yes and no answer texts that XmlSerializer reads from a "configuration" element; both
 * default to empty.
 */
using System.Xml.Serialization;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    [XmlRoot("configuration")]
	public class CustomYesNoConfig
	{
        [XmlElement("answerNo")]
        public string AnswerNo = "";
        [XmlElement("answerYes")]
        public string AnswerYes = "";
	}
}

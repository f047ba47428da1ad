/*
 * One <moduleElement> entry: id and help attributes, the finding implementation and display name,
 * and the raw <config> node for Configure.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Modules.MedicalChecks
{
	public class MedicalModuleElement
	{
		[XmlAttribute("id")]
		public string Id;
		[XmlAttribute("help")]
		public string Help;

		[XmlElement("findingElement")]
		public string FindingElementInplementation;

		[XmlElement("displayName")]
		public string DisplayName;

		[XmlElement("config")]
		public XmlNode Configuration;
	}
}

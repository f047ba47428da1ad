/*
 * Deserializes a <module> root's <moduleElement> children into MedicalModuleElement objects, using
 * one static XmlSerializer shared by all calls.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Modules.MedicalChecks
{
	[XmlRoot("module")]
	public class MedicalModuleConfiguration
	{
		[XmlElement("moduleElement")]
		public MedicalModuleElement[] Elements = new MedicalModuleElement[0];

		public static MedicalModuleConfiguration FromXml(XmlNode node)
		{
			return _xs.Deserialize(new XmlNodeReader(node)) as MedicalModuleConfiguration;
		}
	

		private static XmlSerializer _xs = new XmlSerializer(typeof(MedicalModuleConfiguration));
	}
}

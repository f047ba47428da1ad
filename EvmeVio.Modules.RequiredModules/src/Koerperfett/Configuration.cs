/*
 * Maps the module's XML settings: a mode attribute on the root <module> element plus lists of
 * validation, service and norm entries. A list missing from the XML keeps its empty-array
 * initializer, so callers get an empty array rather than null.
 */
using System.Xml.Serialization;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
	[XmlRoot("module")]
	public class Configuration
	{
		/// <summary>
		/// Gibt den Modus an.
		/// </summary>
		[XmlAttribute("mode")]
		public Modes Mode = Modes.normal;

		[XmlArray("validations")]
		[XmlArrayItem("field")]
		public ValidationConfiguration[] Validations = new ValidationConfiguration[0];

		[XmlArray("services")]
		[XmlArrayItem("service")]
		public ServiceConfiguration[] Services = new ServiceConfiguration[0];

		[XmlArray("normValues")]
		[XmlArrayItem("norm")]
		public NormValueConfiguration[] NormValues = new NormValueConfiguration[0];

		/// <summary>
		/// Reads from an XML node that is already loaded; a root element other than &lt;module&gt;
		/// makes Deserialize throw InvalidOperationException.
		/// </summary>
		public static Configuration FromXml(System.Xml.XmlNode node)
		{
			var ser = new XmlSerializer(typeof(Configuration));

			return ser.Deserialize(new System.Xml.XmlNodeReader(node)) as Configuration;
		}

		public enum Modes
		{
			simple,
			normal
		}
	}

	public class ServiceConfiguration
	{
		[XmlAttribute("id")]
		public string Id = "";

		[XmlAttribute("displayName")]
		public string DisplayName = "";

		public override string ToString()
		{
			return this.DisplayName;
		}
	}
}

/*
 * Maps the user settings file, whose root element is settings, to optional override blocks for the
 * data layer, dongle, printing and user configuration storage, plus a global role. A block left
 * out of the XML stays null, which EvmeVioConfiguration treats as no override.
 */
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Configuration
{
	[XmlRootAttribute("settings")]
	public class InternalUserConfiguration
	{
		[XmlAttribute("globalRole")]
		public GlobalRole GlobalRole;

		[XmlElement("datalayerSettings")]
		public DataConnectorConfiguration Datalayer;

		[XmlElement("dongleSettings")]
		public DongleConfiguration Dongle;

		[XmlElement("printSettings")]
		public PrintingConfiguration Printing;

		[XmlElement("configSettings")]
		public UserConfigurationConfig UserConfiguration;

		/// <summary> Loading a new instance from xml.</summary>
		/// <param name="xml">xml configuration text</param>
		/// <returns>a new instance of InternalUserConfiguration</returns>
		public static InternalUserConfiguration FromXml(string xml)
		{
			XmlSerializer ser = new XmlSerializer(typeof(InternalUserConfiguration));

			return ser.Deserialize(new StringReader(xml)) as InternalUserConfiguration;
		}

		public static InternalUserConfiguration FromXml(Stream stream)
		{
			XmlSerializer ser = new XmlSerializer(typeof(InternalUserConfiguration));

			// An empty stream yields an instance with all blocks null, instead of the exception
			// Deserialize raises for a document with no root element.
			if (stream.Length == 0)
			{
				return new InternalUserConfiguration();
			}

			return ser.Deserialize(stream) as InternalUserConfiguration;
		}
	}
}

/*
 * Lets the .NET configuration system build the common section by deserializing its XmlNode into a
 * CommonConfiguration.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Configuration;

namespace EvmeVio.Application.Configuration
{
	public class CommonConfigurationSectionHandler : IConfigurationSectionHandler
	{
		public object Create(object parent, object configContext, XmlNode section)
		{
			XmlSerializer ser = new XmlSerializer(typeof(CommonConfiguration));
			return ser.Deserialize(new XmlNodeReader(section));
		}
	}
}

/*
 * Turns the applicationServer config section into StartUpOptions by XML-deserializing the section
 * node, with element names fixed by the serializer attributes.
 */
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;

namespace com.evmevio.application.server
{
    public class ApplicationServerConfigurationSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var serializer = new XmlSerializer(typeof(StartUpOptions));
            return serializer.Deserialize(new XmlNodeReader(section));
        }
    }
}

/*
 * Stores a user's active flag, protocol type and protocol connection settings, converting them to
 * and from an XML string under a tanita root through one shared XmlSerializer.
 */
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace EvmeVio.Application.Interfaces.Tanita
{
  [XmlRoot("tanita")]
  public class TanitaInterfaceUserConfig
  {
    [XmlElement("isActive")]
    public bool IsActive;

    [XmlElement("protocolType")]
    public TanitaController.ProtocolType ProtocolType;

    [XmlElement("protocolConfig")]
    public string ProtocolConfig = "";

    public TanitaInterfaceUserConfig()
    {
    }

    public TanitaInterfaceUserConfig(TanitaController.ProtocolType protocol, string xmlConnectionParameters)
    {
      this.ProtocolType = protocol;
      this.ProtocolConfig = xmlConnectionParameters;
    }

    public static TanitaInterfaceUserConfig FromXml(string xml)
    {
      // Null or empty input gives a default instance: inactive, the protocol enum's zero value and
      // an empty config string.
      if (!string.IsNullOrEmpty(xml))
      {
        using (StringReader reader = new StringReader(xml))
        using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
        {
          return (TanitaInterfaceUserConfig)_serializer.Deserialize(xmlReader);
        }
      }
      else
      {
        return new TanitaInterfaceUserConfig();
      }
    }

    public string ToXml()
    {
      using (StringWriter writer = new StringWriter())
      {
        _serializer.Serialize(writer, this);
        return writer.ToString();
      }
    }

    /// <summary>
    /// Created once for the type; static initialization runs before FromXml or ToXml can use it,
    /// even though the field is declared last.
    /// </summary>
    private static XmlSerializer _serializer = new XmlSerializer(typeof(TanitaInterfaceUserConfig));
  }
}

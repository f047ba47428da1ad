/*
 * Per-user settings as XML: the active flag as an attribute and the imported signature path as an
 * element. FromString and ToXmlString round-trip it with XmlSerializer; a null path is left out on
 * output and comes back as the empty default.
 */
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.ClueMedical
{
  [XmlRoot( "cluemedical" )]
  public class ClueMedicalUserConfiguration
  {
    [XmlAttribute("isActive")]
    public bool IsActive;

    [XmlElement("signature")]
    public string SignaturePath = "";

    internal static ClueMedicalUserConfiguration FromString(string xml)
    {
      var serializer = new XmlSerializer(typeof(ClueMedicalUserConfiguration));

      using (var reader = new StringReader(xml))
      {
        return (ClueMedicalUserConfiguration) serializer.Deserialize(reader);
      }
    }

    internal string ToXmlString()
    {
      var serializer = new XmlSerializer(typeof(ClueMedicalUserConfiguration));

      using (var writer = new StringWriter())
      {
        serializer.Serialize(writer, this);

        return writer.ToString();
      }
    }
  }
}

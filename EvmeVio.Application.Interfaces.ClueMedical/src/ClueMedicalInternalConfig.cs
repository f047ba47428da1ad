/*
 * Internal settings deserialized from a cluemedical XML node. They hold the export command
 * template with its bracketed placeholders, the signature, temp and working directories, and the
 * list of result descriptions.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.ClueMedical
{
  [XmlRoot("cluemedical")]
  public class ClueMedicalInternalConfig
  {
    [XmlElement("exportcommand")]
    public string ExportCommand;

    [XmlElement("signaturePath")]
    public string SignaturePath;

    [XmlElement("tempPath")]
    public string TempPath;

    [XmlElement("workingDirectory")]
    public string WorkingDirectory;
    
    [XmlArray("resultDescription")]
    [XmlArrayItem("description")]
    public ClueMedicalResult[] ResultConfigs = new ClueMedicalResult[0];
    
    internal static ClueMedicalInternalConfig FromXmlNode(XmlNode node)
    {
      var serializer = new XmlSerializer(typeof(ClueMedicalInternalConfig));

      return (ClueMedicalInternalConfig)serializer.Deserialize(new XmlNodeReader(node));
    }
  }
}

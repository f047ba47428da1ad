/*
 * One rated value; -1 marks a missing wert or bewertung element, and both texts are filled in
 * outside the XML.
 */
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.ClueMedical
{
  public class ClueMedicalValueResult
  {
    [XmlIgnore]
    public string Description = "";

    [XmlElement("wert")]
    public double MeasurementValue = -1;

    [XmlElement("bewertung")]
    public int Result = -1;

    [XmlIgnore]
    public string Warning = "";
  }
}

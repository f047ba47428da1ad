/*
 * Maps an XML result description to a rated value: the type and the rating are attributes,
 * valueText is a short text, and the element text is the longer description.
 */
using System.Xml.Serialization;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Interfaces.ClueMedical
{
  public enum ClueMedicalTypes
  {
    Gesamturteil,
    Balance,
    Herzfrequenz,
    VHF,
    HRVCV,
    Stress
  }
  
  public class ClueMedicalResult
  {
    [XmlAttribute("cluemedicalType")]
    public ClueMedicalTypes ClueMedicalType;
    [XmlText]
    public string Description;
    [XmlAttribute("result")]
    public int Result;
    [XmlAttribute("valueText")]
    public string ResultText;


  }
}

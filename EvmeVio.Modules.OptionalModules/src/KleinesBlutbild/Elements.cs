/*
 * XML-bound settings for the module: BlutbildConfiguration is the root, holding a flag, a summary
 * id and an ordered array of elements, and FromXml turns a configuration node into it through one
 * shared XmlSerializer. Entries named moduleElement become BlutbildModuleElement with norm ranges,
 * unit and handler settings, while headlineElement entries stay plain BlutbildElement.
 */
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.OptionalModules.KleinesBlutbild {
  [XmlRoot("module")]
  public class BlutbildConfiguration {
    static XmlSerializer _xs = new XmlSerializer(typeof(BlutbildConfiguration));

    [XmlAttribute("showConfiguration")]
    public bool ShowConfiguration = true;

    /// <summary>
    /// Both element names fill this one array in document order; field initialisers give the
    /// defaults for attributes left out.
    /// </summary>
    [XmlElement("moduleElement", typeof(BlutbildModuleElement))]
    [XmlElement("headlineElement", typeof(BlutbildElement))]
    public BlutbildElement[] Elements = new BlutbildElement[]{};

    [XmlAttribute("summaryId")]
    public string SummaryId = "kleinesBlutbild";

    public static BlutbildConfiguration FromXml(XmlNode node) {      
      return _xs.Deserialize(new XmlNodeReader(node)) as BlutbildConfiguration;
    }

  }
  public class BlutbildModuleElement: BlutbildElement {
    [XmlAttribute("normMinMale")]
    public double NormMinMale;
    [XmlAttribute("normMaxMale")]
    public double NormMaxMale;
    [XmlAttribute("normMinFemale")]
    public double NormMinFemale;
    [XmlAttribute("normMaxFemale")]
    public double NormMaxFemale;
    [XmlAttribute("unit")]
    public string Unit;
    [XmlAttribute("milli")]
    public bool Milli;

    [XmlAttribute("scaleInverse")]
    public bool ScaleInverse;

    [XmlElement("brokerHandler")]
    public string BrokerHandler; 
    
    [XmlAttribute("readonly")]
    public bool ReadOnly;

    [XmlAttribute("scaleType")]
    public ScaleType ScaleType = ScaleType.GreenYellowRed;
  }
  public class BlutbildElement {
    [XmlAttribute("id")]
    public string Id;
    [XmlAttribute("displayName")]
    public string DisplayName;
  }
}

/*
 * Holds one property preset as XML-serializable data. The root element PropertyPreset carries an
 * image id plus seven named entries, each a PropertyConfigurationData with a default value and a
 * use type written as attributes. A preset of this type is passed to CreateMeasurement together
 * with its image.
 */
using System;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.EasyTorque.Configuration
{
  [XmlRoot("PropertyPreset")]
  public class PropertyConfiguration
  {
    [XmlElement("imageId")]
    public string ImageId = "";

    [XmlElement("rueckenpolster")]
    public PropertyConfigurationData Rueckenpolster = new PropertyConfigurationData();
    [XmlElement("brustpolster")]
    public PropertyConfigurationData Brustpolster = new PropertyConfigurationData();
    [XmlElement("seitenpolster")]
    public PropertyConfigurationData Seitenpolster = new PropertyConfigurationData();
    [XmlElement("fusspolster")]
    public PropertyConfigurationData Fusspolster = new PropertyConfigurationData();
    [XmlElement("oberschenkelpolster")]
    public PropertyConfigurationData Oberschenkelpolster = new PropertyConfigurationData();
    [XmlElement("griff")]
    public PropertyConfigurationData Griff = new PropertyConfigurationData();
    [XmlElement("messhebel")]
    public PropertyConfigurationData Messhebel = new PropertyConfigurationData();
  }

  /// <summary>
  /// XmlSerializer writes and reads this in the useType attribute by member name, not by its
  /// number.
  /// </summary>
  public enum PropertyUseType
  {
    Unused = 0,
    Presetting = 1,
    Customer = 2
  }

  public class PropertyConfigurationData
  {
    /// <summary>
    /// Starts empty, so a preset missing the default attribute deserializes to an empty string
    /// rather than null.
    /// </summary>
    [XmlAttribute("default")]
    public string DefaultValue = String.Empty;
    
    /// <summary>
    /// With no initializer, an absent attribute leaves this at Unused (0).
    /// </summary>
    [XmlAttribute("useType")]
    public PropertyUseType UseType;
  }
}

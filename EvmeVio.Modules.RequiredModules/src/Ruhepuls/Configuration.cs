/*
 * Maps the module's XML configuration section onto plain objects and defines the event that
 * carries a new Ruhepuls value. Module reads the section once through FromXml and keeps the result
 * in a static field. DataWatcher raises RuhepulsChangedEventArgs, which Module publishes to the
 * broker under the watcher name "default".
 */
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Interfaces.TallaNex.HealthCareManager;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.RequiredModules.SimpleTestModuleBase;

namespace EvmeVio.Modules.RequiredModules.Ruhepuls
{
  [XmlRoot("module")]
  public class Configuration
  {
      /// <summary>
      /// Defaults to 30 when the multiplierValue element is absent.
      /// </summary>
      [XmlElement("multiplierValue")]public double MultiplierValue = 30;
			/// <summary>
			/// XmlArray plus XmlArrayItem expects a "validations" wrapper element holding repeated
			/// "field" children; the initializer starts it as an empty array rather than null.
			/// </summary>
			[XmlArray("validations"),XmlArrayItem("field")] public ValidationConfiguration[] Validations = new ValidationConfiguration[0];
      [XmlArray("scaleValues"), XmlArrayItem("scaleValue")] public ScaleValueConfiguration[] ScaleValues = new ScaleValueConfiguration[0];

      /// <summary>
      /// The XmlNodeReader feeds the serializer directly from the node, so the node's root element
      /// must be named "module" to match XmlRoot. The "as" cast yields a Configuration or null,
      /// never another type.
      /// </summary>
      public static Configuration FromXml(XmlNode node)
      {
        var serializer = new XmlSerializer(typeof(Configuration));
        return serializer.Deserialize(new XmlNodeReader(node)) as Configuration;
      }
  }

  public class ValidationConfiguration
  {
    [XmlAttribute("id")] public string Id = "";
    [XmlAttribute("min")] public double Min = -1;
    [XmlAttribute("max")] public double Max = -1;
  }

  public class ScaleValueConfiguration
  {
    [XmlAttribute("value")] public int Value = -1;
    [XmlAttribute("min")] public double Min = -1;
    [XmlAttribute("max")] public double Max = -1;
  }

  public class DataWatcher : IModuleDataWatcher
  {
    public event DataChangedEventHandler DataChanged;

    /// <summary>
    /// Raises DataChanged only when something is subscribed, so calling this with no listeners does
    /// nothing.
    /// </summary>
    public void OnDataChange(double ruhepuls)
    {
      if (DataChanged != null)
      {
        DataChanged(this, new RuhepulsChangedEventArgs(ruhepuls));
      }
    }
  }

  public class RuhepulsChangedEventArgs : DataChangeEventArgs
  {
    private readonly double _ruhepuls = -1;
    public RuhepulsChangedEventArgs(double ruhepuls)
    {
      _ruhepuls = ruhepuls;
    }

    public double Ruhepuls
    {
      get { return _ruhepuls; }
    }
  }
}
